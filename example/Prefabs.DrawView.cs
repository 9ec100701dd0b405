using UnityEngine;

public static partial class Prefabs
{
    public static GameObject DrawView()
    {
        return Root<global::DrawView>("DrawView").gameObject;
    }
}
