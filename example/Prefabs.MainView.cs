// MainView: the main screen, with its popups MapView, SignView, PeopleSkinView, HouseView, NewPeopleWell and
// DrawPhoneView (the last under a ScrollRect), the trees, the worn skin and the level progress box.
using UnityEngine;
using UnityEngine.UI;

public static partial class Prefabs
{
    public static GameObject MainView()
    {
        global::MainView view = Root<global::MainView>("MainView");
        Transform m = view.transform;

        // The trees (Tree[0..3]; the fruit grows as their children), their buttons calling TreeBtn.
        foreach (string tree in new[] { "Tree", "Tree1", "Tree2", "Tree4" }) Click(m, tree, view.TreeBtn).tag = "Tree";

        // The player: skins "1".."21" (child MapLevel is worn), "1" at start; the button opens only from level 1 on.
        view.PeopleSkin = (RectTransform)At(m, "People").transform;
        for (int i = 1; i <= 21; i++) Tagged(view.PeopleSkin, i.ToString(), "PeopleSkin").SetActive(i == 1);
        view.PeopleSkin.GetComponent<Button>().enabled = false;
        view.House = At(m, "House").GetComponent<Image>();
        view.House.enabled = false;

        // The level progress box: BoxBG until the level's box can be claimed, then SpineBox.
        view.SliderBox = (RectTransform)At(m, "SliderBox").transform;
        Hidden(view.SliderBox, "SpineBox");

        // Popups and red dots that the scripts show.
        view.OneLoginGetCoinView = Hidden(m, "OneLoginGetCoinView").GetComponent<Image>();
        view.GetCoinView = (RectTransform)Hidden(m, "GetCoinView").transform;
        foreach (string path in new[] { "HintView", "OneView", "New/GetPhone/HintRed", "New/NewPeopleWeflme/HintRed",
                                        "New/VideoGetCoin/HintRed", "Content/TaskBtn/HintRed", "Content/DrawBtn/HintRed" })
            Hidden(m, path);

        MainSign(m);
        MainMap(m, view.SliderBox);
        MainSkins<PeopleSkinView>(m, "PeopleSkinView", "Skin", v => v.TaskSkin);
        MainSkins<HouseView>(m, "HouseView", "House", v => v.TaskHouse);
        MainNewPeopleWell(m);
        MainDrawPhone(m);
        return view.gameObject;
    }

    // Daily sign-in: seven days, each with "Title" and a "Cover" shown once claimed.
    static void MainSign(Transform m)
    {
        global::SignView sign = Hidden(m, "SignView").AddComponent<global::SignView>();
        sign.SignTime = new Image[7];
        for (int i = 0; i < 7; i++)
        {
            sign.SignTime[i] = At(sign.transform, "SignTime" + (i + 1)).GetComponent<Image>();
            Hidden(sign.SignTime[i].transform, "Cover");
        }
    }

    // Level map: nodes "1".."20" tagged Map, each Not, Slider, ProgressText and the box button (box, SpineBox, Hint).
    static void MainMap(Transform m, RectTransform sliderBox)
    {
        global::MapView map = Hidden(m, "MapView").AddComponent<global::MapView>();
        map.SliderBox = sliderBox;
        map.MapContent = (RectTransform)At(map.transform, "MapContent").transform;
        for (int i = 1; i <= 20; i++)
        {
            Transform node = Tagged(map.MapContent, i.ToString(), "Map").transform;
            foreach (string part in new[] { "Not", "Slider", "ProgressText" }) At(node, part);
            Transform box = Click(node, "Box", map.GetLoadBoxCoinLevel).transform;
            At(box, "box");
            Hidden(box, "SpineBox");
            Hidden(box, "Hint");
        }
    }

    // Skins or houses: "PeopleSkin", "PeopleSkin1".."PeopleSkin20", each People, Name and Use; the first is unlocked.
    static void MainSkins<T>(Transform m, string name, string tag, System.Func<T, UnityEngine.Events.UnityAction> handler) where T : Component
    {
        T skins = Hidden(m, name).AddComponent<T>();
        for (int i = 0; i <= 20; i++)
        {
            Transform item = Click(skins.transform, i == 0 ? "PeopleSkin" : "PeopleSkin" + i, handler(skins)).transform;
            item.tag = tag;
            At(item, "People").SetActive(i == 0);
            At(item, "Name").SetActive(i == 0);
            Hidden(item, "Use");
        }
    }

    // Newcomer plan: five day nodes (buttons to CurrentTime, enabled as the days come) and their task contents.
    static void MainNewPeopleWell(Transform m)
    {
        string[] days = { "One", "Twp", "Three", "Four", "Five" };
        global::NewPeopleWell well = Hidden(m, "NewPeopleWell").AddComponent<global::NewPeopleWell>();
        Hidden(well.transform, "HintView");
        well.CurrentSky = new Image[5];
        well.CurrentContent = new RectTransform[5];
        for (int i = 0; i < 5; i++)
        {
            well.CurrentSky[i] = At(well.transform, days[i]).GetComponent<Image>();
            Click(well.transform, days[i], well.CurrentTime).enabled = false;
            well.CurrentContent[i] = (RectTransform)At(well.transform, "CurrentContent" + (i + 1)).transform;
            foreach (string task in new[] { "Map", "Video" }) Click(well.CurrentContent[i], task + "/TaskBtn", well.GetTaskBtn);
        }
    }

    // Phone-fragment draw: the scroll view "DrawPhoneView" (a ScrollRect, by the stand-in's rule 2) holds
    // Viewport/Content/DrawPhone with the script; its Hint popup lies on the scroll view (TransformParnt).
    static void MainDrawPhone(Transform m)
    {
        GameObject scroll = Hidden(m, "DrawPhoneView");
        global::DrawPhoneView draw = Add<global::DrawPhoneView>(scroll.transform, "Viewport/Content/DrawPhone");
        draw.TransformParnt = (RectTransform)scroll.transform;
        Hidden(scroll.transform, "Hint");
        draw.GetAwardView = Hidden(draw.transform, "GetAward").GetComponent<Image>();
        draw.SignAward = new Image[7];
        for (int i = 0; i < 7; i++) draw.SignAward[i] = At(draw.transform, "SignAward" + (i + 1)).GetComponent<Image>();
        draw.DrawAward = new Image[8];
        for (int i = 0; i < 8; i++) draw.DrawAward[i] = At(draw.transform, "DrawAward" + (i + 1)).GetComponent<Image>();
    }
}
