// The quiz (AnswerView) opened from MainView's PlaySpine.
using System.Linq;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuizTests : GameTest
{
    const string V = "Canvas/AnswerView/";
    static readonly string[] Buttons = { V + "Content/A", V + "Content/B", V + "Content/C", V + "Content/D" };

    /// <summary>
    /// The right button is the one whose label equals CorrentAnswer's text; Single fails if two
    /// options share that text.
    /// </summary>
    static string Right() { return Buttons.Single(b => TextOf(b + "/Text") == TextOf(V + "CorrentAnswer")); }
    /// <summary>
    /// Calls Right for each button, so the result always follows the question now shown.
    /// </summary>
    static string[] Wrong() { return Buttons.Where(b => b != Right()).ToArray(); }

    /// <summary>A right answer, then the next question: past the random coin popup when it shows.</summary>
    static void AnswerRight()
    {
        Tap(Right());
        // Half a second lets the next question load and the coin popup appear if it was rolled, so
        // the popup is closed before the next tap.
        Host.Wait(0.5f);
        if (Find(V + "GetCoinView").activeSelf) Tap(V + "GetCoinView/BG/Return");
    }

    [Fact]
    public void PlaySpineSpendsEnergyOnAQuestionThatIsMarkedAndHinted()
    {
        LogIn();
        // Each PlaySpine tap that opens the quiz spends one energy.
        int energy = MyConstResource.Energy;
        Tap("Canvas/MainView/PlaySpine");
        Assert.Equal(energy - 1, MyConstResource.Energy);
        Assert.Equal("AnswerView", TopView());
        string title = TextOf(V + "Content/Text");
        string[] options = Buttons.Select(b => TextOf(b + "/Text")).ToArray();
        // The question shown must match an Answer1 entry by title and by all four options, in
        // order A to D.
        using (JsonDocument answers = JsonDocument.Parse(Resources.Load<TextAsset>("Answer1").text))
            Assert.Contains(answers.RootElement.EnumerateArray(), q => q.GetProperty("title").GetString() == title
                && options.SequenceEqual(new[] { "answer1", "answer2", "answer3", "answer4" }.Select(a => q.GetProperty(a).GetString())));
        Assert.Equal("本轮答题:1/10题", TextOf(V + "Slider/Text"));

        string wrong = Wrong()[0], right = Right();
        // A wrong tap marks that button with the cross hint but does not move to the next
        // question, so the right answer is tapped on the same question.
        Tap(wrong);
        Assert.Equal("End错误", SpriteOf(wrong));
        Assert.True(Find(wrong + "/Hint").activeSelf);
        Assert.Equal("错号", SpriteOf(wrong + "/Hint"));
        Tap(right);
        Assert.True(Find(right + "/Hint").activeSelf);
        Assert.Equal("对号", SpriteOf(right + "/Hint"));
        Assert.Equal("End正确", SpriteOf(right));
        Host.Wait(0.5f);
        if (Find(V + "GetCoinView").activeSelf) Tap(V + "GetCoinView/BG/Return");
        // Only the right answer moved the counter to 2 and replaced the title.
        Assert.Equal("本轮答题:2/10题", TextOf(V + "Slider/Text"));
        Assert.NotEqual(title, TextOf(V + "Content/Text"));

        // The hint: one spent, two wrong answers crossed out and disabled, the right one left alone.
        int hints = MyConstResource.HintIndex;
        // A normal start gives at least one free hint, unlike the next test's later start.
        Assert.True(hints >= 1);
        Tap(V + "Hint/hintBtn");
        Assert.Equal(hints - 1, MyConstResource.HintIndex);
        // Exactly two of the three wrong buttons carry the crossed sprite after the hint.
        string[] crossed = Wrong().Where(b => SpriteOf(b) == "End错误").ToArray();
        Assert.Equal(2, crossed.Length);
        Assert.All(crossed, b => Assert.True(Find(b + "/Hint").activeSelf && !Find(b).GetComponents<Button>().Single().enabled));
        // Right is looked up again because the earlier value belongs to the first question.
        right = Right();
        Assert.Equal("End未选", SpriteOf(right));
        Assert.False(Find(right + "/Hint").activeSelf);
        Assert.True(Find(right).GetComponents<Button>().Single().enabled);
    }

    [Fact]
    public void WithoutHintsOrEnergyTheButtonsAskForAds()
    {
        PlayerPrefs.SetInt("WheifCurrentTimeSky", 1);   // a later start: no free hints
        // One energy: the first PlaySpine uses it, so the second finds none.
        PlayerPrefs.SetInt("Energy", 1);
        LogIn();
        Tap("Canvas/MainView/PlaySpine");
        Assert.Equal(0, MyConstResource.HintIndex);
        Tap(V + "Hint/hintBtn");
        // With no hints the hint button requests an ad instead and leaves every option unselected.
        Assert.Equal("showAd(1, 3)", Host.AndroidCalls[^1]);
        Assert.Equal(4, MyConstResource.WatchVideo);
        Assert.All(Buttons, b => Assert.Equal("End未选", SpriteOf(b)));

        // Leaving goes through ReturnView's confirm before MainView is back on top.
        Tap(V + "Return");
        Tap(V + "ReturnView/BG/Enter");
        Assert.Equal("MainView", TopView());
        Tap("Canvas/MainView/PlaySpine");
        // With zero energy PlaySpine requests an ad and stays on MainView without opening the
        // quiz.
        Assert.Equal("showAd(1, 0)", Host.AndroidCalls[^1]);
        Assert.Equal(1, MyConstResource.WatchVideo);
        Assert.Equal(0, MyConstResource.Energy);
        Assert.Equal("MainView", TopView());
    }

    [Fact]
    public void TenRightAnswersEndTheRoundAndRoundTenRaisesTheMapLevel()
    {
        // Saved as round 9, so the answers below complete round 10.
        PlayerPrefs.SetInt("CurrentAnswerRound", 9);
        LogIn();
        Tap("Canvas/MainView/PlaySpine");
        for (int i = 1; i < 10; i++)
        {
            Assert.False(Find(V + "CloseView").activeSelf);
            AnswerRight();
        }
        Assert.Equal("本轮答题:10/10题", TextOf(V + "Slider/Text"));
        // After nine right answers the slider shows the tenth question while AnswerRound is still
        // 9; the tenth answer raises it to 10 and opens CloseView.
        Assert.Equal(9, MyConstResource.AnswerRound);
        AnswerRight();
        Assert.Equal(10, MyConstResource.AnswerRound);
        Assert.True(Find(V + "CloseView").activeSelf);
        Assert.Equal("恭喜通关50金币待领取", TextOf(V + "CloseView/LogoText"));

        Tap(V + "CloseView/BG/EnterBtn");
        Assert.Equal("showAd(1, 14)", Host.AndroidCalls[^1]);
        Assert.Equal(14, MyConstResource.WatchVideo);
        Host.Wait(4f);
        Tap(V + "ReturnView/BG/Enter");
        Assert.Equal("MainView", TopView());
        // The map level rises only on the next PlaySpine after round 10, and that step also grants
        // one phone draw.
        Assert.Equal(0, MyConstResource.MapLevel);
        Tap("Canvas/MainView/PlaySpine");
        Assert.Equal(1, MyConstResource.MapLevel);
        Assert.Equal(1, MyConstResource.GetPhoneDrawIndex);
        AnswerRight();
        Assert.Equal(1, MyConstResource.GetPhoneDrawIndex);   // the level's phone draw is given once, not per question
    }
}
