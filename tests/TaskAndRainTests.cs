/*
 * Tests the task list and the red-packet rain opened from MainView. The task test claims a task
 * that saved progress marks as finished, checks the coins, the upGold report and the stream ad
 * that follows, then reopens the list to show it cannot pay twice. The rain test starts the rain
 * through the reward ad and taps one packet. It then waits out the countdown relative to the start
 * time and checks that the counted coins reach the closing ad request and the payout.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TaskAndRainTests : GameTest
{

    [Fact]
    public void ClaimingAFinishedTaskPaysItOnceAndMarksItDone()
    {
        PlayerPrefs.SetInt("AnswerOneIndex", 1);   // saved progress: a quiz answered today
        LogIn();
        int coins = MyConstResource.UserCoin;
        Tap("Canvas/MainView/Content/TaskBtn");
        Host.Wait(0.5f);
        Assert.Equal("TaskView", TopView());
        // The first task, answered today, shows the claim sprite; the second is still to do.
        Assert.Equal("立即领取", SpriteOf("Canvas/TaskView/Task/Enter"));
        Assert.Equal("任务去完成", SpriteOf("Canvas/TaskView/Task1/Enter"));

        Tap("Canvas/TaskView/Task/Enter");
        Assert.Equal(coins + 200, MyConstResource.UserCoin);
        // The claim reports the 200 coins first and then asks for a stream ad, in that order.
        Assert.Equal(new[] { "upGold(200, 10, 主线答题任务奖励)", "showStreamAdDialog(0, 20, false)" }, Host.AndroidCalls.TakeLast(2));
        Assert.Equal("已完成", SpriteOf("Canvas/TaskView/Task/Enter"));
        Assert.Equal(1, MyConstResource.GetTaskIndex);
        Assert.Equal(-100, MyConstResource.AnswerOneIndex);
        Assert.Equal((coins + 200).ToString(), TextOf("Canvas/TaskView/CoinText"));

        // A task still to do leads back to the main screen; back in the list, the claimed one stays done and pays no more.
        Tap("Canvas/TaskView/Task1/Enter");
        Assert.Equal("MainView", TopView());
        Tap("Canvas/MainView/Content/TaskBtn");
        Assert.Equal("已完成", SpriteOf("Canvas/TaskView/Task/Enter"));
        // The second tap on the done task must add no coins and make no Android call.
        int calls = Host.AndroidCalls.Count;
        Tap("Canvas/TaskView/Task/Enter");
        Assert.Equal(coins + 200, MyConstResource.UserCoin);
        Assert.Equal(calls, Host.AndroidCalls.Count);
    }

    [Fact]
    public void RedRainDropsPacketsCountsTheTappedOnesAndAsksForTheVideoAtTheEnd()
    {
        LogIn();
        Tap("Canvas/MainView/Content/RedRainBtn");
        Assert.Equal("showAd(1, 11)", Host.AndroidCalls[^1]);
        Host.Send("Main Camera", "rewardAdCallBack", "1");
        Host.Frame();
        Assert.Equal("RedRainView", TopView());
        Assert.False(Find("Canvas/RedRainView/GetCoinView").activeSelf);
        // Time.time at the start anchors the later waits, so they end at fixed points of the rain
        // whatever earlier steps took.
        float start = Time.time;

        Host.Wait(0.5f);
        Transform packets = Find("Canvas/RedRainView/RedContent").transform;
        Assert.Equal(1, packets.childCount);
        Assert.Equal("Red", packets.GetChild(0).tag);
        Tap("Canvas/RedRainView/RedContent/Red(Clone)");
        Assert.False(Host.Tap(Find("Canvas/RedRainView/RedContent/Red(Clone)").GetComponent<Button>()));   // a packet pays once
        Host.Wait(0.6f);
        // The counter is read once the tapped packet's coins are added; it must land between 10
        // and 49.
        int coin = int.Parse(TextOf("Canvas/RedRainView/Coin"));
        Assert.InRange(coin, 10, 49);
        // Waits until 4.75 s into the rain: drops at 0.5, 1.0 … 4.5 s make nine packets, and
        // removing the tapped one leaves eight.
        Host.Wait(4.75f - (Time.time - start));
        Assert.Equal(8, packets.childCount);   // one every half second (0.5 .. 4.5 s), less the tapped one

        Host.Wait(19.9f - (Time.time - start));   // the 20 s countdown
        Assert.Equal("RedRainView", TopView());
        // Just past 20 s the rain closes, requests the stream ad with the counted coins and
        // returns to MainView.
        Host.Wait(0.2f);
        Assert.Equal("showStreamAdDialog(0, " + coin + ", false)", Host.AndroidCalls[^1]);
        Assert.Equal(coin, MyConstResource.GetRedCoinTextIndex);
        Assert.Equal(16, MyConstResource.AndoridVideoType);
        Assert.Equal("MainView", TopView());
        // The callback pays ten times the counted coins, so 25 counted reports upGold(250, 2,
        // ...).
        Host.Send("Main Camera", "videoPickTypeCallBack", "0");
        Assert.Equal("upGold(" + coin * 10 + ", 2, 红包雨)", Host.AndroidCalls[^1]);
    }
}
