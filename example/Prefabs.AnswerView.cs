using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Prefabs
{
    /// <summary>The quiz: four answer buttons, the popups (hidden) with their scripts, one box on the progress bar.</summary>
    public static GameObject AnswerView()
    {
        global::AnswerView view = Root<global::AnswerView>("AnswerView");
        Transform t = view.transform;
        view.AnswerHint = QuizButtons(t, view.SelectResult);
        Hidden(t, "Content/Photo");   // shown for picture questions
        Hidden(t, "ReturnView");
        view.HowView = HowPanel(t);
        view.GetCoinView = (RectTransform)Add<GetCoinView>(t, "GetCoinView").transform;
        view.BoxShowView = (RectTransform)Add<BoxShowView>(t, "BoxShowView").transform;
        view.BoxList = new[] { Click(t, "Slider/Box", view.BoxHandle) };
        CloseView close = Add<CloseView>(t, "CloseView");
        close.SliderBox = (RectTransform)t.Find("Slider");
        close.BoxList = view.BoxList;
        view.CloseView = (RectTransform)close.transform;
        foreach (string popup in new[] { "GetCoinView", "BoxShowView", "CloseView" }) Hidden(t, popup);
        return view.gameObject;
    }

    /// <summary>A quiz's four AnswerBtn buttons "Content/A".."D" (Text, hidden Hint), in the order of AnswerHint.</summary>
    static Text[] QuizButtons(Transform view, UnityAction select)
    {
        Text[] texts = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            Transform button = Click(view, "Content/" + "ABCD"[i], select).transform;
            button.gameObject.tag = "AnswerBtn";
            texts[i] = button.Find("Text").GetComponent<Text>();
            Hidden(button, "Hint");
        }
        return texts;
    }

    /// <summary>The how-to-play panel (hidden) with HowView: four answer buttons "BG/A".."D" calling AnswerBtn,
    /// their Hint images off until a mark is shown.</summary>
    static RectTransform HowPanel(Transform view)
    {
        HowView how = Add<HowView>(view, "HowView");
        Text[] texts = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            Transform button = Click(how.transform, "BG/" + "ABCD"[i], how.AnswerBtn).transform;
            texts[i] = button.Find("Text").GetComponent<Text>();
            button.Find("Hint").GetComponent<Image>().enabled = false;
        }
        how.A = texts[0]; how.B = texts[1]; how.C = texts[2]; how.D = texts[3];
        how.gameObject.SetActive(false);
        return (RectTransform)how.transform;
    }
}
