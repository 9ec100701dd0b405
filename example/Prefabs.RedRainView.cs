using UnityEngine;

public static partial class Prefabs
{
    public static GameObject RedRainView()
    {
        return Root<global::RedRainView>("RedRainView").gameObject;
    }
}
