using UnityEngine;

public static partial class Prefabs
{
    public static GameObject TaskView()
    {
        return Root<global::TaskView>("TaskView").gameObject;
    }
}
