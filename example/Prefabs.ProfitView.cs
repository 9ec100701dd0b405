// ProfitView: the share-coin page (ShareCoin) and, inside it, the apprentice page (MyApprent).
using UnityEngine;
using UnityEngine.UI;

public static partial class Prefabs
{
    public static GameObject ProfitView()
    {
        global::ProfitView view = Root<global::ProfitView>("ProfitView");
        ShareCoin share = Add<ShareCoin>(view.transform, "ShareCoin");
        Transform s = share.transform;

        // The share-coin page: the slider background (shown in OnEnable), the page Return shows, the five markers.
        share.SliderBG = (RectTransform)Hidden(s, "SliderBG").transform;
        share.SpeedMytaicl = Hidden(s, "SpeedMytaicl").GetComponent<Image>();
        share.SliderContent = new RectTransform[5];
        for (int i = 0; i < 5; i++) share.SliderContent[i] = (RectTransform)At(s, "SliderContent" + (i + 1)).transform;

        // The apprentice page, shown by InviteBtn / FriendCoinBtn; its Return shows the share-coin slider again.
        GameObject page = Hidden(s, "MyApprent");
        MyApprent apprent = page.AddComponent<MyApprent>();
        Transform a = page.transform;
        share.MyApprentView = page.GetComponent<Image>();
        apprent.SliderBG = share.SliderBG;

        // Two tabs: OneBtn shows the earnings (ApprentCoinView, the first tab), TwoBtn the list (MyApprentView).
        apprent.ApprentCoinView = (RectTransform)At(a, "ApprentCoinView").transform;
        GameObject list = Hidden(a, "MyApprentView");
        apprent.MyApprentView = (RectTransform)list.transform;
        apprent.Content = (RectTransform)At(list.transform, "Content").transform;
        apprent.HintText = Hidden(list.transform, "HintText").GetComponent<Text>();
        foreach (string tab in new[] { "Friend", "DiffFriend", "Activate" }) Click(list.transform, tab, apprent.ListApprent);

        // The five invite red packets (1, 3, 5, 10, 20 apprentices), each with "Icon" and "Content".
        apprent.BoxContent = new RectTransform[5];
        for (int i = 0; i < 5; i++) apprent.BoxContent[i] = (RectTransform)At(a, "BoxContent" + (i + 1)).transform;
        return view.gameObject;
    }
}
