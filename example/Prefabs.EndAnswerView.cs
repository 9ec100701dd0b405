using UnityEngine;

public static partial class Prefabs
{
    /// <summary>The challenge quiz: four answer buttons, the return and how-to popups and CloseView (hidden).</summary>
    public static GameObject EndAnswerView()
    {
        EndAnswer view = Root<EndAnswer>("EndAnswerView");
        Transform t = view.transform;
        view.AnswerHint = QuizButtons(t, view.SelectResult);
        Hidden(t, "ReturnView");
        HowPanel(t);
        Add<CloseView>(t, "CloseView").gameObject.SetActive(false);
        return view.gameObject;
    }
}
