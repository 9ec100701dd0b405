/*
 * Follows the two start paths of the loading view. A first start asks Android for the device id
 * and then logs in. A later start, marked by a saved numberApp, checks the cookie and then fetches
 * the coin balance. Each step is driven by sending the Android reply to LoadView and checking the
 * next Android call that it makes.
 */
using UnityEngine;
using Xunit;

public class LoginTests : GameTest
{
    [Fact]
    public void FirstStartLogsInAndOpensTheMainScreen()
    {
        Host.LoadScene("LobbyScene");
        Host.Frame();
        Assert.Equal(new[] { "getDeviceId()" }, Host.AndroidCalls);
        Host.Send("LoadView", "deviceIdCallBack", "device-1");
        Assert.Equal("straightLogin()", Host.AndroidCalls[1]);

        Host.Send("LoadView", "loginCallBack", "{\"loginTime\":\"2026-12-10 16:20:00\",\"userAmount\":1200,\"user\":{\"id\":123456}}");
        Assert.Equal(1200, MyConstResource.UserCoin);
        Assert.Equal("123456", MyConstResource.PersonNotice);
        // ServerTime holds the day of the month taken from loginTime, and CurrentHour holds its
        // hour.
        Assert.Equal("10", MyConstResource.ServerTime);
        Assert.Equal("16", MyConstResource.CurrentHour);

        Host.Wait(1f);
        // One second into loading, the bar text reads 30%. Three more seconds bring the main
        // scene.
        Assert.Equal("(30%)", TextOf("LoadView/LoadingText"));
        Host.Wait(3f);
        Assert.Equal("MainScene", Host.ActiveScene);
        Assert.Equal("MainView", TopView());
    }

    [Fact]
    public void LaterStartChecksTheCookieAndFetchesTheCoins()
    {
        PlayerPrefs.SetInt("numberApp", 1);
        Host.LoadScene("LobbyScene");
        Host.Frame();
        Assert.Equal(new[] { "checkCookieValid()" }, Host.AndroidCalls);

        Host.Send("LoadView", "cookieValidCallBack", "2026-12-11 09:05:00");
        Assert.Equal("getUserCash()", Host.AndroidCalls[1]);
        Assert.Equal("11", MyConstResource.ServerTime);
        Assert.Equal("2026-12-11", MyConstResource.CurrentTimeData);

        Host.Send("LoadView", "goldNumCallBack", "{\"userCash\":5400}");
        Assert.Equal(5400, MyConstResource.UserCoin);
        Host.Wait(4f);
        Assert.Equal("MainScene", Host.ActiveScene);
    }
}
