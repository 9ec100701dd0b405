/*
 * Saves chosen values in PlayerPrefs, logs in and reads the main view: energy, coins, the progress
 * bar, the player and house sprites, and the fruit on the trees. Time passes through Host.Wait.
 * Time spent away is faked by saving an hour and a minute before login, and the start turns that
 * gap into energy and fruit. The fruit test goes on to the coin video request and to the Main
 * Camera reply that pays for it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainScreenTests : GameTest
{
    const string M = "Canvas/MainView/";

    [Fact]
    public void FirstStartShowsThePopupsAndEnergyGrowsEvery240s()
    {
        LogIn(coins: 1200);
        Assert.True(Find(M + "OneLoginGetCoinView").activeSelf);
        Assert.True(Find(M + "SignView").activeSelf);
        Assert.Equal("5/10", TextOf(M + "EnergyText"));
        Assert.Equal("1200", TextOf(M + "CoinText"));
        Assert.Equal(3, MyConstResource.HintIndex);
        Assert.Equal(3, MyConstResource.DrawIndexTime);
        // At the start level, Host.Tap on the house returns false, meaning the button can't be
        // used.
        Assert.False(Host.Tap(Find(M + "House").GetComponent<Button>()), "the house opens below level 1");
        // At 230 s the energy has not grown yet, and by 240 s it has grown by one, from 5 to 6.
        Host.Wait(230f);
        Assert.Equal("5/10", TextOf(M + "EnergyText"));
        Host.Wait(10f);
        Assert.Equal("6/10", TextOf(M + "EnergyText"));
    }

    [Fact]
    public void SavedProgressComesBack()
    {
        PlayerPrefs.SetInt("Energy", 3);
        PlayerPrefs.SetInt("CurrentLevel", 1);
        PlayerPrefs.SetInt("CurrentAnswerRound", 10);
        PlayerPrefs.SetInt("CurrentHintIndex", 2);
        PlayerPrefs.SetInt("CurrentSignNumber", 1);
        LogIn();
        // Each saved key maps to one value: Energy, CurrentLevel to MapLevel, CurrentAnswerRound
        // to AnswerRound, CurrentHintIndex to HintIndex and CurrentSignNumber to SignNumber.
        Assert.Equal((3, 1, 10, 2, 1), (MyConstResource.Energy, MyConstResource.MapLevel, MyConstResource.AnswerRound,
                                         MyConstResource.HintIndex, MyConstResource.SignNumber));
        Assert.Equal("3/10", TextOf(M + "EnergyText"));
        // At level 1 the player shown is People/2, and the house sprite is 02.
        Assert.True(Find(M + "People/2").activeSelf);
        Assert.False(Find(M + "People/1").activeSelf);
        Assert.Equal("02", Find(M + "House").GetComponents<Image>().Single().sprite.name);
        // Round 10 at level 1 fills the bar to 100%, and the box on the bar becomes active.
        Assert.True(Find(M + "SliderBox/SpineBox").activeSelf);
        Assert.Equal("100%", TextOf(M + "SliderBox/SliderImage/Text"));
    }

    /// <summary>Saves the time the player left the game, some minutes ago (00:00 would read as nothing saved).</summary>
    static void LeftMinutesAgo(int minutes)
    {
        System.DateTime left = System.DateTime.Now.AddMinutes(-minutes);
        if (left.Hour == 0 && left.Minute == 0) left = left.AddMinutes(-1);
        PlayerPrefs.SetInt("DateTimeIndexHour", left.Hour);
        PlayerPrefs.SetInt("DateTimeIndexMinute", left.Minute);
    }

    [Fact]
    public void AnHourAndAHalfAwayFillsTheEnergy()
    {
        PlayerPrefs.SetInt("Energy", 1);
        PlayerPrefs.SetInt("CurrentHintIndex", 2);
        LeftMinutesAgo(90);
        LogIn();
        // Starting from 1, the energy gained over 90 minutes away is capped at the 10 shown as the
        // maximum.
        Assert.Equal("10/10", TextOf(M + "EnergyText"));
    }

    [Fact]
    public void FiveMinutesAwayGrowOneFruitInTheNextPlaceOnTreesWithRoom()
    {
        PlayerPrefs.SetInt("OneSaveTreeGetChichout", 3);
        PlayerPrefs.SetInt("TwoSaveTreeGetChichout", 1);
        LeftMinutesAgo(5);
        LogIn();
        // Tree starts with three fruit and gets none. Tree1 goes from one fruit to two, with the
        // new one in its second place. Tree2 goes from none to one in its first place.
        Assert.Equal(3, Find(M + "Tree").transform.childCount);
        Transform tree = Find(M + "Tree1").transform;
        Assert.Equal(2, tree.childCount);
        Assert.Equal(new Vector3(-20, 220, 0), tree.GetChild(1).localPosition);
        Assert.Equal(new Vector3(-90, 170, 0), Find(M + "Tree2").transform.GetChild(0).localPosition);
    }

    [Fact]
    public void TenMinutesAwayGrowTwoFruitsOnEachTree()
    {
        LeftMinutesAgo(9);
        LogIn();
        foreach (string tree in new[] { "Tree", "Tree1", "Tree2", "Tree4" })
            Assert.Equal(2, Find(M + tree).transform.childCount);
    }

    // Ratios that print shorter than four characters ("0.5", "1", "0.2") must break neither the start nor the
    // return to the main screen (OnResume).
    [Theory]
    [InlineData(16, 0.5f, "50%")]
    [InlineData(22, 1f, "100%")]
    [InlineData(25, 0.2f, "20%")]
    public void ProgressBarShowsTheRoundsFillAtStartAndOnReturn(int round, float fill, string label)
    {
        PlayerPrefs.SetInt("CurrentAnswerRound", round);
        LogIn();
        Assert.Equal(fill, Find(M + "slider").GetComponents<Image>().Single().fillAmount);
        Assert.Equal(label, TextOf(M + "SliderBox/SliderImage/Text"));

        // Going to DrawView and back makes the main view rebuild the label when it resumes. The
        // label must match, and nothing starting with Error may be logged.
        Tap(M + "Content/DrawBtn");
        Assert.Equal("DrawView", TopView());
        Tap("Canvas/DrawView/Return");
        Assert.Equal("MainView", TopView());
        Assert.Equal(label, TextOf(M + "SliderBox/SliderImage/Text"));
        Assert.DoesNotContain(Host.Logs, l => l.StartsWith("Error"));
    }

    [Fact]
    public void TreeFruitFliesOffAndAsksForTheCoinVideo()
    {
        PlayerPrefs.SetInt("OneSaveTreeGetChichout", 1);
        PlayerPrefs.SetInt("FourSaveTreeGetChichout", 1);
        LogIn();
        // The one saved fruit on Tree is its only child. Tree4 also has a saved fruit.
        Assert.Equal(1, Find(M + "Tree").transform.childCount);
        int coins = MyConstResource.UserCoin, energy = MyConstResource.Energy;

        // A tapped fruit moves from its tree into TreeContent while it flies, and while it does,
        // Tree4 can't be tapped.
        Tap(M + "Tree");
        Assert.Equal(0, Find(M + "Tree").transform.childCount);
        Assert.Equal(1, Find(M + "TreeContent").transform.childCount);
        Assert.False(Host.Tap(Find(M + "Tree4").GetComponent<Button>()));
        Host.Wait(1.5f);
        // The coin amount n is chosen between 50 and 99 and sent in the video request.
        int n = MyConstResource.TreeVideoCoin;
        Assert.InRange(n, 50, 99);
        Assert.Equal("showStreamAdDialog(0, " + n + ", false)", Host.AndroidCalls[^1]);
        Assert.Equal(24, MyConstResource.AndoridVideoType);
        Host.Send("Main Camera", "videoPickTypeCallBack", "0");
        // The reply "0" raises the balance by n × 10 + 8 and uploads n × 10; for n = 60, the
        // balance grows by 608 and the upload is 600.
        Assert.Equal(coins + n * 10 + 8, MyConstResource.UserCoin);
        Assert.Equal("upGold(" + n * 10 + ", 1, 摇钱树)", Host.AndroidCalls[^1]);

        // Tree4's fruit pays one energy point instead of coins, and TreeContent is empty once it
        // has landed.
        Tap(M + "Tree4");
        Host.Wait(1.5f);
        Assert.Equal(energy + 1, MyConstResource.Energy);
        Assert.Equal(0, Find(M + "TreeContent").transform.childCount);
    }
}
