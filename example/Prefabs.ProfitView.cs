using UnityEngine;

public static partial class Prefabs
{
    public static GameObject ProfitView()
    {
        return Root<global::ProfitView>("ProfitView").gameObject;
    }
}
