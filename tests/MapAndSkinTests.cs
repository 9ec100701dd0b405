/*
 * Saves a level, a round and a box state in PlayerPrefs, logs in, and works the map and skin views
 * that sit under MainView. The box tests check that a level box can be claimed only once. A claim
 * asks Android for an ad and sets MapLevelBoxGet and MapLevelCoinIndex, and the Main Camera ad
 * reply then pays the coins. The skin test checks that only unlocked player skins and houses
 * change the main view.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MapAndSkinTests : GameTest
{
    const string M = "Canvas/MainView/";


    [Fact]
    public void LevelBoxIsClaimedOnceForTheAdAndTheLevelCoins()
    {
        PlayerPrefs.SetInt("CurrentLevel", 1);
        PlayerPrefs.SetInt("CurrentAnswerRound", 10);
        PlayerPrefs.SetInt("MapLevelBoxGet", 0);
        LogIn();
        const string Box = M + "MapView/MapContent/1/Box";
        // Tapping the box on the progress bar opens the map, where level 1's box is shown as ready
        // to claim.
        Tap(M + "SliderBox/SpineBox");
        Assert.True(Find(Box + "/SpineBox").activeSelf);

        // The claim requests an ad, records the box as taken and sets the level coins to 1000. It
        // also swaps the box's look to MapNotBox and shows its hint.
        Tap(Box);
        Assert.Equal("showAd(1, 12)", Host.AndroidCalls[^1]);
        Assert.Equal((1, 1000), (MyConstResource.MapLevelBoxGet, MyConstResource.MapLevelCoinIndex));
        Assert.False(Find(Box + "/SpineBox").activeSelf);
        Assert.Equal("MapNotBox", SpriteOf(Box + "/box"));
        Assert.True(Find(Box + "/Hint").activeSelf);
        // A second tap makes no new Android call and leaves MapLevelBoxGet at 1.
        int calls = Host.AndroidCalls.Count;
        Tap(Box);
        Assert.Equal(calls, Host.AndroidCalls.Count);
        Assert.Equal(1, MyConstResource.MapLevelBoxGet);

        int coins = MyConstResource.UserCoin;
        // The ad reply after the claim pays 10000 coins and uploads them with reason 18.
        Host.Send("Main Camera", "rewardAdCallBack", "1");
        Assert.Equal(coins + 10000, MyConstResource.UserCoin);
        Assert.Equal("upGold(10000, 18, 地图等级)", Host.AndroidCalls[^1]);

        // Once the box is claimed, the bar shows BoxBG in place of the box animation.
        Tap(M + "MapView/Return");
        Assert.True(Find(M + "SliderBox/BoxBG").activeSelf);
        Assert.False(Find(M + "SliderBox/SpineBox").activeSelf);
    }

    [Fact]
    public void MapShowsTheLevelsProgressDone()
    {
        PlayerPrefs.SetInt("CurrentLevel", 1);
        PlayerPrefs.SetInt("CurrentAnswerRound", 16);
        PlayerPrefs.SetInt("MapLevelBoxGet", 1);
        LogIn();
        Tap(M + "SliderBox/BoxBG");
        // Level 1 at round 16 shows the next level's progress as 50%, the same fill the bar shows
        // for round 16.
        Assert.Equal("50%", TextOf(M + "MapView/MapContent/2/ProgressText"));
    }

    [Fact]
    public void ABoxLeftBehindCanStillBeClaimedAtALaterLevel()
    {
        PlayerPrefs.SetInt("CurrentLevel", 2);
        PlayerPrefs.SetInt("CurrentAnswerRound", 25);
        PlayerPrefs.SetInt("MapLevelBoxGet", 0);
        LogIn();
        Tap(M + "SliderBox/BoxBG");
        // At level 2, the unclaimed box of level 1 is still shown as ready to claim, and claiming
        // it sets the same 1000 coins.
        Assert.True(Find(M + "MapView/MapContent/1/Box/SpineBox").activeSelf);
        Tap(M + "MapView/MapContent/1/Box");
        Assert.Equal((1, 1000), (MyConstResource.MapLevelBoxGet, MyConstResource.MapLevelCoinIndex));
    }

    [Fact]
    public void UnlockedSkinsAndHousesCanBeWornLockedOnesNot()
    {
        PlayerPrefs.SetInt("CurrentLevel", 1);
        LogIn();
        const string P = M + "PeopleSkinView/";
        Tap(M + "People");
        // At level 1 the first skin is unlocked and the second is locked.
        Assert.True(Find(P + "PeopleSkin1/People").activeSelf);
        Assert.False(Find(P + "PeopleSkin2/People").activeSelf);

        Tap(P + "PeopleSkin");
        Assert.True(Find(M + "People/1").activeSelf);
        Assert.False(Find(M + "People/2").activeSelf);
        Assert.True(Find(P + "PeopleSkin/Use").activeSelf);
        // Tapping the locked skin leaves People/1 shown and gives it no Use mark.
        Tap(P + "PeopleSkin2");
        Assert.True(Find(M + "People/1").activeSelf);
        Assert.False(Find(M + "People/3").activeSelf);
        Assert.False(Find(P + "PeopleSkin2/Use").activeSelf);

        Tap(P + "Return");
        Tap(M + "House");
        const string H = M + "HouseView/";
        // Each house choice sets the House sprite. The locked third choice keeps the sprite at 02.
        Tap(H + "PeopleSkin");
        Assert.Equal("01", SpriteOf(M + "House"));
        Tap(H + "PeopleSkin1");
        Assert.Equal("02", SpriteOf(M + "House"));
        Tap(H + "PeopleSkin2");
        Assert.Equal("02", SpriteOf(M + "House"));
    }
}
