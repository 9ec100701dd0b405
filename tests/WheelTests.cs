using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WheelTests : GameTest
{
    const string Draw = "Canvas/DrawView/";

    static float PointerAngle() { return Find(Draw + "Turntable/Poinet").transform.localEulerAngles.z; }

    [Fact]
    public void SpinStopsOnItsPrizeThenTheChestOpensAndNoDrawsAskForAnAd()
    {
        LogIn();
        Assert.Equal(3, MyConstResource.DrawIndexTime);
        Tap("Canvas/MainView/Content/DrawBtn");
        Host.Wait(0.5f);
        Assert.Equal("DrawView", TopView());
        Assert.False(Find(Draw + "GetView").activeSelf);
        Slider slider = Find(Draw + "BoxList/Slider").GetComponent<Slider>();

        // videos[prize - 1] is the ad asked for each prize: 1 to 4 are coin amounts, 5 and 6 use
        // type 1.
        string[] videos = { "showStreamAdDialog(0, 100, false)", "showStreamAdDialog(0, 200, false)", "showStreamAdDialog(0, 500, false)",
                            "showStreamAdDialog(0, 1000, false)", "showStreamAdDialog(1, 1, false)", "showStreamAdDialog(1, 3, false)" };
        UnityEngine.Random.InitState(8);   // the first two spins roll the same prize, the smallest coins
        for (int spin = 1; spin <= 3; spin++)
        {
            Tap(Draw + "Enter");
            Assert.Equal(3 - spin, MyConstResource.DrawIndexTime);
            Assert.Equal((3 - spin).ToString(), TextOf(Draw + "DrawIndexTime"));
            Assert.Equal(spin, slider.value);
            Assert.False(Host.Tap(Find(Draw + "Enter").GetComponent<Button>()), "Enter works while the wheel turns");

            // Four seconds lets the wheel stop; the unchanged angle on the next frame proves it
            // has.
            Host.Wait(4f);
            int prize = MyConstResource.DrawIndex;
            Assert.Equal(prize, MyConstResource.IsDrawIndexTime);
            float angle = PointerAngle();
            Host.Frame();
            Assert.Equal(angle, PointerAngle());
            // Stopped over the prize's segment ("One" = [0, 60) degrees, "Two" = [60, 120)...), at most one step (14) on.
            Assert.InRange((angle - 60 * (prize - 1) + 360) % 360, 0, 74);
            if (spin < 3) Assert.Equal(videos[prize - 1], Host.AndroidCalls[^1]);
        }

        // The third spin unlocks the first chest; opening it asks for the chest ad and shows it done.
        Assert.Equal(3, slider.value);
        Assert.False(Find(Draw + "BoxList/Box1/box").activeSelf);
        Tap(Draw + "BoxList/Box1/Spine");
        Assert.Equal("showAd(1, 6)", Host.AndroidCalls[^1]);
        Host.Wait(0.5f);
        Assert.False(Find(Draw + "BoxList/Box1/Spine").activeSelf);
        Assert.True(Find(Draw + "BoxList/Box1/box").activeSelf);
        Assert.Equal("完成", Find(Draw + "BoxList/Box1/box").GetComponent<Image>().sprite.name);

        // No draws left: Enter asks for the ad that gives three more.
        Assert.Equal(0, MyConstResource.DrawIndexTime);
        Tap(Draw + "Enter");
        Assert.Equal("showAd(1, 4)", Host.AndroidCalls[^1]);
        // DrawTotalIndex counts the times more draws were asked for.
        Assert.Equal(1, MyConstResource.DrawTotalIndex);
        Host.Send("Main Camera", "rewardAdCallBack", "1");
        Assert.Equal(3, MyConstResource.DrawIndexTime);
    }
}
