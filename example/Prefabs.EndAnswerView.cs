using UnityEngine;

public static partial class Prefabs
{
    public static GameObject EndAnswerView()
    {
        return Root<EndAnswer>("EndAnswerView").gameObject;
    }
}
