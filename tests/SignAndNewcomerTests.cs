/*
 * Tests the daily sign-in panel on MainView and the newcomer plan page. The sign-in tests set
 * saved counters and the last play date before LogIn, tap the panel's button and check the video
 * request, the sign counter and the coins paid when videoPickTypeCallBack returns. The newcomer
 * test checks that finished tasks are added to the plan's bar on the first opening only and that
 * only days already reached can be opened.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SignAndNewcomerTests : GameTest
{
    const string M = "Canvas/MainView/";


    [Fact]
    public void FirstDaySignInAsksForTheDayOneVideoAndHides()
    {
        LogIn();
        Assert.Equal("领取", TextOf(M + "SignView/EnterBtn/Text"));
        Tap(M + "SignView/EnterBtn");
        // Day one asks for a stream ad with 1000 as its second argument, the same 1000 coins paid
        // on the callback.
        Assert.Equal("showStreamAdDialog(0, 1000, false)", Host.AndroidCalls[^1]);
        Assert.Equal(1, MyConstResource.SignNumber);
        Assert.Equal(9, MyConstResource.AndoridVideoType);
        Assert.False(Find(M + "SignView").activeSelf);
        Assert.True(Find(M + "SignView/SignTime1/Cover").activeSelf);

        int coins = MyConstResource.UserCoin;
        // The callback pays the day's 1000 coins and reports that same amount through upGold.
        Host.Send("Main Camera", "videoPickTypeCallBack", "0");
        Assert.Equal(coins + 1000, MyConstResource.UserCoin);
        Assert.Equal("upGold(1000, 2, 签到第1天)", Host.AndroidCalls[^1]);
    }

    // After a full week the next day's sign-in is day one again; so is a count past seven, whatever the day.
    [Theory]
    [InlineData(7, true)]
    [InlineData(8, false)]
    public void AfterAFullWeekSigningStartsAgainAtDayOne(int signed, bool newDay)
    {
        // 7 is a full week and 8 is past it; the first row logs in with today's server date so a
        // new day has begun, while the second resets under the default login.
        PlayerPrefs.SetInt("CurrentSignNumber", signed);
        PlayerPrefs.SetString("UpDateTime", "2000/1/1");   // last played long ago
        System.DateTime now = System.DateTime.Now;
        if (newDay) LogIn(now.Year + "-" + now.Month + "-" + now.Day + " 12:00:00");   // the server's day is today's
        else LogIn();
        Assert.DoesNotContain(Host.Logs, l => l?.StartsWith("Error:") == true);
        Assert.Equal("待领取", TextOf(M + "SignView/SignTime1/Title"));
        Tap(M + "SignView/EnterBtn");
        Assert.Equal(1, MyConstResource.SignNumber);
        Assert.Equal("showStreamAdDialog(0, 1000, false)", Host.AndroidCalls[^1]);
    }

    [Fact]
    public void NewcomerPlanAddsTheDaysFinishedTasksOnce()
    {
        // The plan is switched on with level 2 and five videos already saved, which finish the
        // first day's map and video tasks.
        PlayerPrefs.SetInt("NewPeopleWeflare", 1);
        PlayerPrefs.SetInt("CurrentLevel", 2);
        PlayerPrefs.SetInt("WatchVideoTime", 5);
        LogIn();
        const string W = M + "NewPeopleWell/";
        Tap(M + "New/NewPeopleWeflme");
        Assert.Equal("getValidUser()", Host.AndroidCalls[^1]);
        // The two finished tasks together bring the bar to 10 out of 100.
        Assert.Equal(10f, Find(W + "slier").GetComponents<Slider>().Single().value);
        Assert.Equal("10/100", TextOf(W + "SliderText"));
        Assert.Equal("已完成", SpriteOf(W + "CurrentContent1/Map/TaskBtn"));
        Assert.Equal("已完成", SpriteOf(W + "CurrentContent1/Video/TaskBtn"));
        Assert.Equal((1, 1), (MyConstResource.OneMap, MyConstResource.OneVideo));

        // Closing and reopening must keep 10/100: finished tasks are counted once, not on every
        // opening.
        Tap(W + "BG/Return");
        Assert.False(Find(M + "NewPeopleWell").activeSelf);
        Tap(M + "New/NewPeopleWeflme");
        Assert.Equal("10/100", TextOf(W + "SliderText"));

        // Only the days reached so far can be opened.
        Assert.True(Host.Tap(Find(W + "One").GetComponent<Button>()));
        Assert.True(Find(W + "CurrentContent1").activeSelf);
        // Host.Tap returns false for the second day's button because that day is not reached yet,
        // and its content stays hidden.
        Assert.False(Host.Tap(Find(W + "Twp").GetComponent<Button>()));
        Assert.False(Find(W + "CurrentContent2").activeSelf);
    }
}
