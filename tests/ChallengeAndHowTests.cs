// The challenge quiz (EndAnswerView, from MainView's Content/SnatchBtn) and the
// how-to-play panel (HowView) of both quizzes.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChallengeAndHowTests : GameTest
{

    [Fact]
    public void ARightAnswerMovesTheChallengeOnAndAWrongOneFailsIt()
    {
        const string V = "Canvas/EndAnswerView/";
        // These are the paths of the four answer buttons A to D. Each button has a Text child and
        // a Hint child that marks it.
        string[] buttons = "ABCD".Select(c => V + "Content/" + c).ToArray();
        LogIn();
        Tap("Canvas/MainView/Content/SnatchBtn");
        Assert.Equal("EndAnswerView", TopView());
        Assert.Equal("1/10", TextOf(V + "Title"));

        // The right button is found by matching its text against the CorrentAnswer label, so the
        // test works whatever question comes up. Single fails if no button matches or if two do.
        string right = buttons.Single(b => TextOf(b + "/Text") == TextOf(V + "CorrentAnswer"));
        Tap(right);
        Assert.True(Find(right + "/Hint").activeSelf);
        Assert.Equal("对号", SpriteOf(right + "/Hint"));
        Host.Wait(0.5f);
        Assert.Equal("2/10", TextOf(V + "Title"));

        // A hint crosses out two wrong answers; pressed again on the same question it spends nothing and keeps them.
        int hints = MyConstResource.HintIndex;
        Tap(V + "Hint/hintBtn");
        // The crossed-out buttons are the ones whose Hint child is active once the hint has been
        // used.
        string[] crossed = buttons.Where(b => Find(b + "/Hint").activeSelf).ToArray();
        Assert.Equal(2, crossed.Length);
        Tap(V + "Hint/hintBtn");
        // After two taps the count has dropped by only one, which shows that the second tap on the
        // same question spent nothing.
        Assert.Equal(hints - 1, MyConstResource.HintIndex);
        Assert.Equal(crossed, buttons.Where(b => Find(b + "/Hint").activeSelf));

        // Of the four buttons, one is right and two are crossed out, so exactly one wrong button
        // is left to tap. Single would fail on any other count.
        Tap(buttons.Single(b => TextOf(b + "/Text") != TextOf(V + "CorrentAnswer") && !crossed.Contains(b)));
        Assert.False(Find(V + "ReturnView").activeSelf);
        // The failure panel is hidden right after the tap and appears only after 0.3 s.
        Host.Wait(0.3f);
        Assert.True(Find(V + "ReturnView").activeSelf);
        Assert.Equal("挑战失败", SpriteOf(V + "ReturnView/BG/Title"));
    }

    [Theory]
    [InlineData("Canvas/MainView/PlaySpine", "Canvas/AnswerView/")]
    [InlineData("Canvas/MainView/Content/SnatchBtn", "Canvas/EndAnswerView/")]
    public void HowToPlayShowsTheFirstItemAndMarksAnswers(string open, string view)
    {
        // The theory runs once for each quiz, and each quiz has its own HowView under its view.
        string how = view + "HowView/";
        LogIn();
        Tap(open);
        Tap(view + "HowBtn");
        Assert.True(Find(view + "HowView").activeSelf);
        Assert.Equal("16 ÷ 8 = ?", TextOf(how + "Topic"));
        Assert.Equal(new[] { "3", "1", "5", "2" }, "ABCD".Select(c => TextOf(how + "BG/" + c + "/Text")));
        Assert.Equal("2", TextOf(view + "HowAnswerText"));

        // Returns the one Image on a button's Hint child. Single fails if the child has none or
        // more than one.
        Image Hint(char c) { return Find(how + "BG/" + c + "/Hint").GetComponents<Image>().Single(); }
        Tap(how + "BG/D");
        Assert.True(Hint('D').enabled);
        Assert.Equal("对号", Hint('D').sprite.name);
        Tap(how + "BG/A");
        Assert.True(Hint('A').enabled);
        Assert.Equal("错号", Hint('A').sprite.name);
        Assert.False(Hint('B').enabled);
        Host.Wait(2f);   // the hand's animation ends on B, a wrong answer
        Assert.True(Hint('B').enabled);
        Assert.Equal("错号", Hint('B').sprite.name);

        // Closing the panel hides it and disables all four marks, so the next opening starts
        // unmarked.
        Tap(how + "BG/Return");
        Assert.False(Find(view + "HowView").activeSelf);
        Assert.All("ABCD", c => Assert.False(Hint(c).enabled));
    }
}
