/*
 * Sends Android-style replies through Host.Send to the handlers on the Main Camera object, then
 * checks the shared static MyConstResource values, PlayerPrefs and the Android calls that Host
 * records. Each test logs in first so that the main scene exists. In the reward tests, WatchVideo
 * or AndoridVideoType is set before each message, because the handler picks the reward from that
 * value.
 */
using UnityEngine;
using Xunit;

public class CameraLoadTests : GameTest
{
    /// <summary>
    /// Every message in this file goes to the object named Main Camera, and the answer string is
    /// the argument the handler receives.
    /// </summary>
    static void Ad(string method, string answer) { Host.Send("Main Camera", method, answer); }

    [Fact]
    public void RewardAdPaysByWhatWasWatched()
    {
        LogIn();
        int energy = MyConstResource.Energy, hints = MyConstResource.HintIndex, coins = MyConstResource.UserCoin;
        MyConstResource.WatchVideo = 1;
        Ad("rewardAdCallBack", "1");
        Assert.Equal(energy + 1, MyConstResource.Energy);
        MyConstResource.WatchVideo = 2;
        Ad("rewardAdCallBack", "1");
        Assert.Equal(hints + 3, MyConstResource.HintIndex);
        // For WatchVideo 5 the test sets DrawTotalIndex to 1 first, and the reward is three more
        // draws, which raises DrawIndexTime by 3.
        MyConstResource.WatchVideo = 5;
        MyConstResource.DrawTotalIndex = 1;
        int draws = MyConstResource.DrawIndexTime;
        Ad("rewardAdCallBack", "1");
        Assert.Equal(draws + 3, MyConstResource.DrawIndexTime);
        // With WatchVideo 6 and DrawIndex 3 the balance rises by 10000, and the last Android call
        // uploads that same 10000.
        MyConstResource.WatchVideo = 6;
        MyConstResource.DrawIndex = 3;
        Ad("rewardAdCallBack", "1");
        Assert.Equal(coins + 10000, MyConstResource.UserCoin);
        Assert.Equal("upGold(10000, 7, 抽奖翻倍奖励)", Host.AndroidCalls[^1]);

        // An answer of "0" pays nothing. This is checked by the call count, which gets no new
        // upGold call, and by the balance, which stays where the last paid reward left it.
        int calls = Host.AndroidCalls.Count;
        Ad("rewardAdCallBack", "0");
        Assert.Equal(calls, Host.AndroidCalls.Count);
        Assert.Equal(coins + 10000, MyConstResource.UserCoin);
    }

    [Fact]
    public void RewardAdAsksForTheNextVideoAtTheEndOfTheFrame()
    {
        LogIn();
        MyConstResource.WatchVideo = 18;
        Ad("rewardAdCallBack", "1");
        // AndoridVideoType changes as soon as the reply arrives, but the next video request
        // appears among the Android calls only after Host.Frame has run a frame.
        Assert.Equal(5, MyConstResource.AndoridVideoType);
        Host.Frame();
        Assert.Equal("showStreamAdDialog(0, 10000, false)", Host.AndroidCalls[^1]);
    }

    [Fact]
    public void VideoPickTypePaysCoinsOnZeroAndEnergyOtherwise()
    {
        LogIn();
        int coins = MyConstResource.UserCoin, energy = MyConstResource.Energy;
        MyConstResource.AndoridVideoType = 16;
        MyConstResource.GetRedCoinTextIndex = 123;
        Ad("videoPickTypeCallBack", "0");
        Assert.Equal(coins + 1230, MyConstResource.UserCoin);
        Assert.Equal("upGold(1230, 2, 红包雨)", Host.AndroidCalls[^1]);
        MyConstResource.AndoridVideoType = 8;
        Ad("videoPickTypeCallBack", "1");
        Assert.Equal(energy + 6, MyConstResource.Energy);
        Assert.Equal(coins + 1230, MyConstResource.UserCoin);

        // The wheel's third prize and the second sign-in day: the balance gets what was shown and uploaded.
        MyConstResource.AndoridVideoType = 5;
        Ad("videoPickTypeCallBack", "0");
        Assert.Equal(coins + 11230, MyConstResource.UserCoin);
        Assert.Equal("upGold(10000, 7, 抽奖奖励)", Host.AndroidCalls[^1]);
        MyConstResource.AndoridVideoType = 10;
        Ad("videoPickTypeCallBack", "0");
        Assert.Equal(coins + 21230, MyConstResource.UserCoin);
        Assert.Equal("upGold(10000, 2, 签到第2天)", Host.AndroidCalls[^1]);
    }

    [Fact]
    public void MessagesAreStoredAndPauseSavesTheProgress()
    {
        LogIn();
        // The count arrives as the decimal string "4.0" and is stored as the whole number 4.
        Ad("validUserNumCallBack", "4.0");
        Assert.Equal(4, MyConstResource.InviteFriendIndex);
        Ad("cookieCallBack", "SESSION=abc");
        Assert.Equal("SESSION=abc", MyConstResource.ServerGetCookie);

        MyConstResource.Energy = 7;
        MyConstResource.MapLevel = 3;
        MyConstResource.AnswerRound = 12;
        // Pausing is what writes these values. MapLevel is saved under the key CurrentLevel and
        // AnswerRound under CurrentAnswerRound.
        Host.Pause(true);
        Assert.Equal(7, PlayerPrefs.GetInt("Energy"));
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentLevel"));
        Assert.Equal(12, PlayerPrefs.GetInt("CurrentAnswerRound"));
    }
}
