using UnityEngine;

public static partial class Prefabs
{
    public static GameObject MainView()
    {
        return Root<global::MainView>("MainView").gameObject;
    }
}
