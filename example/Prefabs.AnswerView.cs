using UnityEngine;

public static partial class Prefabs
{
    public static GameObject AnswerView()
    {
        return Root<global::AnswerView>("AnswerView").gameObject;
    }
}
