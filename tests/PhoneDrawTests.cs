/*
 * Drives the phone-draw page through the shared GameTest helpers. One test signs in on a saved
 * draw, which fills the phone bar, then runs a seeded draw that hands out one of three prize
 * kinds. The other checks that a saved fragment count is shown, not added again, each time the
 * page reopens. Each step taps a UI path, answers the Android ad request through Host.Send, then
 * checks sprites, slider values, coins and the last recorded Android call.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PhoneDrawTests : GameTest
{
    /// <summary>
    /// Every path below is built on this prefix, so a move of the DrawPhone node in the scene only
    /// changes this constant.
    /// </summary>
    const string D = "Canvas/MainView/DrawPhoneView/Viewport/Content/DrawPhone/";

    /// <summary>
    /// Single fails the test if the node carries no Slider or more than one, instead of reading
    /// some other bar.
    /// </summary>
    static float ValueOf(string path) { return Find(path).GetComponents<Slider>().Single().value; }

    // The roll is seeded just before the draw so that each kind of prize is drawn and claimed once.
    [Theory]
    [InlineData(1, "手机碎片", "1")]
    [InlineData(5, "红包碎片", "5")]
    [InlineData(2, "Coin", null)] // the amount on the wheel's fourth prize
    public void SigningAddsFragmentsAndADrawsPrizeIsClaimed(int seed, string prize, string amount)
    {
        // One saved draw, so the draw button shows a count of one before signing.
        PlayerPrefs.SetInt("GetPhoneDrawIndex", 1);
        LogIn();
        Tap("Canvas/MainView/New/GetPhone");
        Assert.Equal("抽奖次数*1", TextOf(D + "DrawBtn/Text"));

        Tap(D + "SignBtn");
        Assert.Equal("showAd(1, 10)", Host.AndroidCalls[^1]);
        // Simulates the finished reward ad; the following frame lets the sign-in result reach the
        // UI before it is checked.
        Host.Send("Main Camera", "rewardAdCallBack", "1");
        Host.Frame();
        Assert.Equal(1, MyConstResource.SignGetPhone);
        Assert.Equal("已签到", SpriteOf(D + "SignAward1"));
        Assert.Equal(5f, ValueOf(D + "Phoneslider"));
        Assert.Equal("End已签到", SpriteOf(D + "SignBtn"));

        // Seeding right before the tap fixes which segment the wheel lands on for each InlineData
        // row.
        UnityEngine.Random.InitState(seed);
        Tap(D + "DrawBtn");
        Assert.Equal("showAd(1, 9)", Host.AndroidCalls[^1]);
        Assert.Equal("抽奖次数*0", TextOf(D + "DrawBtn/Text"));
        Host.Send("Main Camera", "rewardAdCallBack", "1");
        Host.Wait(9f);
        Assert.True(Find(D + "GetAward").activeSelf);
        Assert.Equal(prize, SpriteOf(D + "GetAward/BG/Award"));
        // For coins the expected amount is not fixed in the data, so it is read from the fourth
        // wheel segment's label.
        Assert.Equal(amount ?? TextOf(D + "DrawAward4/Prize/Text"), TextOf(D + "GetAward/BG/Award/Text"));
        // Exactly one of the eight segments carries the lit sprite; Single fails if none or
        // several are lit.
        string lit = Enumerable.Range(1, 8).Select(i => D + "DrawAward" + i).Single(p => SpriteOf(p) == "转盘1");
        Assert.Equal(TextOf(lit + "/Prize/Text"), TextOf(D + "GetAward/BG/Award/Text"));   // the prize the wheel stopped on
        int n = int.Parse(TextOf(D + "GetAward/BG/Award/Text"));
        float phone = ValueOf(D + "Phoneslider"), red = ValueOf(D + "Slider");
        int coins = MyConstResource.UserCoin;
        Tap(D + "GetAward/EnterBtn");
        Assert.False(Find(D + "GetAward").activeSelf);
        switch (prize)
        {
            case "手机碎片": Assert.Equal(phone + n, ValueOf(D + "Phoneslider")); break;
            case "红包碎片": Assert.Equal(red + n, ValueOf(D + "Slider")); break;
            case "Coin":
                // Coins are paid at ten per unit shown, so an award reading 3 adds 30 coins and
                // reports upGold(30, 17, ...).
                Assert.Equal(coins + n * 10, MyConstResource.UserCoin);
                Assert.Equal("upGold(" + n * 10 + ", 17, 手机抽奖奖励)", Host.AndroidCalls[^1]);
                break;
        }

        // With the only draw spent, a second tap shows the hint and must not request another ad,
        // so the Android call count stays unchanged.
        int calls = Host.AndroidCalls.Count;
        Tap(D + "DrawBtn");
        Assert.True(Find("Canvas/MainView/DrawPhoneView/Hint").activeSelf);
        Assert.Equal(calls, Host.AndroidCalls.Count);
    }

    [Fact]
    public void SavedFragmentsFillTheBarOnceEachTimeItOpens()
    {
        // Three fragments already saved; the loop checks that the bar shows 3 on both openings,
        // not 6 after the second.
        PlayerPrefs.SetFloat("PhoneDebris", 3);
        LogIn();
        for (int open = 1; open <= 2; open++)
        {
            Tap("Canvas/MainView/New/GetPhone");
            Host.Wait(1.1f);
            Assert.Equal(3f, ValueOf(D + "Phoneslider"));
            Tap(D + "Return");
        }
        // After the app is paused the saved count must still be 3, so neither opening added to it.
        Host.Pause(true);
        Assert.Equal(3f, PlayerPrefs.GetFloat("PhoneDebris"));
    }
}
