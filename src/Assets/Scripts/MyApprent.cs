/*
 * Drives a referral screen: it fetches the user's prentice and disciple lists from the server,
 * fills a scrolling list with one prefab entry per person, computes and shows earnings totals, and
 * unlocks milestone boxes by prentice count. Start wires the buttons and launches ApprentRequest
 * once. ApprentRequest may then start TimeRead for each reached milestone whose status is "0", and
 * TimeRead credits a fixed coin amount. CutApprentMethod and ListApprent read the clicked object's
 * name from the EventSystem and pass it to ApprentReadLoad, which clears Content and rebuilds it
 * from a fresh fetch of the same endpoint. Running totals live in static MyConstResource fields,
 * and all three requests send MyConstResource.ServerGetCookie as their Cookie header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.UI;

public class MyApprent : MonoBehaviour
{
    public Text Notice;

    public Text HintText;

    public RectTransform Content;

    /// <summary>
    /// Sum of allReward over the prentice list, built by ApprentRequest and shown in
    /// AccumuInviteEarining; it is also the first term of the overall total. It starts at zero for
    /// each component and is only ever added to.
    /// </summary>
    private int InviteTextIndex;

    /// <summary>
    /// Milestone boxes in order. ApprentRequest expects them to line up with the prentice
    /// thresholds 1, 3, 5, 10 and 20 and with the first five entries of userSucRedPicketStatus.
    /// Each box needs children named "Icon" and "Content".
    /// </summary>
    public RectTransform[] BoxContent;

    public Button ShareBtn;

    /// <summary>
    /// Filled image whose fillAmount is the prentice count divided by 20.
    /// </summary>
    public Image PrenticeSlider;

    public Text PrenticeIndex;

    public Text InviteEarning;

    public Text Prentice;

    public Text Disciple;

    public Text AccumuEarnings;

    public Text AccumuInviteEarining;

    public Text AccumuPrentice;

    public Text AccumuDisciple;

    public RectTransform SliderBG;

    public Text OneText;

    public Text TwoText;

    /// <summary>
    /// The two tab panels that CutApprentMethod swaps: one is passed to Global.Push while the other
    /// is passed to Global.Pop.
    /// </summary>
    public RectTransform ApprentCoinView;

    public RectTransform MyApprentView;

    public Button OneBtn;

    public Button TwoBtn;

    Port port;

    private void Start()
    {
        ShareBtn.onClick.AddListener(ShareMethod);
        // Return handler: passes HintText to Global.Pop and destroys every entry in Content so the
        // next rebuild starts empty. It then passes SliderBG to Global.Push and this screen's own
        // object to Global.Pop.
        transform.Find("Return").GetComponent<Button>().onClick.AddListener(delegate
        {
            Global.Pop(HintText.gameObject);
            for (int i = 0; i < Content.childCount; i++)
            {
                // Destroy is deferred to the end of the frame, so childCount does not shrink
                // during this loop and indexing by i reaches every child.
                UnityEngine.Object.Destroy(Content.GetChild(i).gameObject);
            }

            Global.Push(SliderBG.gameObject);
            Global.Pop(transform.gameObject);
        });
        // Both tab buttons share one handler, which tells them apart by the name of the currently
        // selected object rather than by which listener fired.
        OneBtn.onClick.AddListener(CutApprentMethod);
        TwoBtn.onClick.AddListener(CutApprentMethod);
        // Start runs only when the component first starts. Re-enabling the object calls OnEnable
        // again but not Start, so the list and totals are not refetched here.
        StartCoroutine(ApprentRequest());
    }

    public void ShareMethod()
    {
        // Calls startShareActivity on the current Android activity, reached through
        // UnityPlayer.currentActivity; the sharing itself happens in that Java method.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("startShareActivity");
    }

    private void OnEnable()
    {
        // Runs on every enable, and before Start on the first one, so the invite code text is
        // refreshed each time the screen is shown.
        Notice.text = "我的邀请码:" + MyConstResource.PersonNotice;
    }

    public IEnumerator ApprentRequest()
    {
        string url = PortUrl.GetUrl() + "/user/master/index";
        using (UnityWebRequest www = UnityWebRequest.Get(url))
        {
            www.SetRequestHeader("Cookie", MyConstResource.ServerGetCookie);
            // The coroutine pauses here until the request completes; the using block disposes the
            // request after the response is handled.
            yield return www.SendWebRequest();

            // On a network or HTTP error the code only logs, leaving every label, the slider and
            // the list unchanged.
            if (www.isNetworkError || www.isHttpError)
            {
                Debug.Log(www.error);
                Debug.Log(www.downloadHandler.text);
                Debug.Log("错误请求");
            }
            else
            {
                Debug.Log(www.error);
                Debug.Log(www.downloadHandler.text);
                JsonData jsonData = JsonMapper.ToObject(www.downloadHandler.text);
                Debug.Log(jsonData["code"]);
                // The prentice count is stored in a shared static, and every threshold check below
                // uses this stored value.
                MyConstResource.PrenticeList = jsonData["data"]["prenticeList"].Count;
                // Example: 5 prentices give a fill of 0.25, and 20 give 1.
                PrenticeSlider.fillAmount = MyConstResource.PrenticeList / 20f;
                PrenticeIndex.text = "徒弟数:" + MyConstResource.PrenticeList;
                Debug.Log(MyConstResource.PrenticeList);
                // Each prentice adds one "Apprent" prefab under Content. It also adds its
                // advNumOfToday, advNumAll and todayReward onto the MyConstResource totals with
                // +=, on top of whatever those statics already hold; nothing in this class resets
                // them.
                for (int i = 0; i < jsonData["data"]["prenticeList"].Count; i++)
                {
                    GameObject Apprentcoins = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Apprent"));
                    Apprentcoins.transform.SetParent(Content.transform);
                    // SetParent keeps world position by default, which can leave scale and depth
                    // off. Resetting scale and z afterwards keeps the entry at unit size and on
                    // the canvas plane.
                    Apprentcoins.transform.localScale = Vector3.one;
                    Apprentcoins.transform.localPosition = new Vector3(Apprentcoins.transform.localPosition.x, Apprentcoins.transform.localPosition.y, 0);
                    Apprentcoins.transform.Find("Text").GetComponent<Text>().text = jsonData["data"]["prenticeList"][i]["id"].ToString();
                    // The head image loads in its own coroutine, so entries can appear before
                    // their pictures.
                    StartCoroutine(Global.Instance.Base64ToImage(Apprentcoins.transform.Find("Head/Image").GetComponent<Image>(), jsonData["data"]["prenticeList"][i]["headUrl"].ToString()));
                    // int.Parse throws on a non-numeric value, which ends this coroutine with the
                    // list and totals only partly built.
                    MyConstResource.PrenictadvNumOfTodayIndex += int.Parse(jsonData["data"]["prenticeList"][i]["advNumOfToday"].ToString());
                    MyConstResource.AllPrenictadvNumOfTodayIndex += int.Parse(jsonData["data"]["prenticeList"][i]["advNumAll"].ToString());
                    MyConstResource.InvitesEarnings += int.Parse(jsonData["data"]["prenticeList"][i]["todayReward"].ToString());
                    // A null allReward adds nothing to InviteTextIndex.
                    if (jsonData["data"]["prenticeList"][i]["allReward"] != null)
                    {
                        InviteTextIndex += int.Parse(jsonData["data"]["prenticeList"][i]["allReward"].ToString());
                    }

                    // These two labels are rewritten on each pass, so after the loop they hold the
                    // final sums times 50. Example: advNumOfToday values 2 and 3, starting from 0,
                    // show "250". With an empty list the labels keep whatever they held.
                    Prentice.text = (MyConstResource.PrenictadvNumOfTodayIndex * 50).ToString();
                    AccumuPrentice.text = "￥" + (MyConstResource.AllPrenictadvNumOfTodayIndex * 50).ToString();
                }

                InviteEarning.text = MyConstResource.InvitesEarnings.ToString();
                AccumuInviteEarining.text = "￥" + InviteTextIndex.ToString();
                // Disciples feed only the two disciple labels and the overall total, using the
                // same pattern with a factor of 10. Example: advNumAll values 4 and 6, starting
                // from zero, show "￥100".
                for (int i = 0; i < jsonData["data"]["discipleList"].Count; i++)
                {
                    MyConstResource.GrandadvNumOfTodayIndex += int.Parse(jsonData["data"]["discipleList"][i]["advNumOfToday"].ToString());
                    MyConstResource.AllGranddvNumOfTodayIndex += int.Parse(jsonData["data"]["discipleList"][i]["advNumAll"].ToString());
                    Disciple.text = (MyConstResource.GrandadvNumOfTodayIndex * 10).ToString();
                    AccumuDisciple.text = "￥" + (MyConstResource.AllGranddvNumOfTodayIndex * 10).ToString();
                }

                // Overall total is the allReward sum, plus the all-time prentice count times 50,
                // plus the all-time disciple count times 10. Example: InviteTextIndex 300,
                // prentice total 8 and disciple total 10 give 300 + 400 + 100 = 800.
                int AccumuEarning = InviteTextIndex + MyConstResource.AllPrenictadvNumOfTodayIndex * 50 + MyConstResource.AllGranddvNumOfTodayIndex * 10;
                AccumuEarnings.text = "￥" + AccumuEarning;
                // Each threshold reads its own userSucRedPicketStatus entry, from index 0 for 1
                // prentice up to index 4 for 20. When that status is "0" it starts TimeRead with
                // the index plus one. The blocks are not exclusive, so 10 prentices run the first
                // four.
                if (MyConstResource.PrenticeList >= 1)
                {
                    if (jsonData["data"]["userSucRedPicketStatus"][0]["status"].ToString() == "0")
                    {
                        StartCoroutine(TimeRead(1));
                    }

                    // The first threshold touches only box 0.
                    Global.LoadResource(BoxContent[0].transform.Find("Icon").gameObject, "Load/未解锁宝箱");
                    Global.Pop(BoxContent[0].transform.Find("Content").gameObject);
                }

                if (MyConstResource.PrenticeList >= 3)
                {
                    if (jsonData["data"]["userSucRedPicketStatus"][1]["status"].ToString() == "0")
                    {
                        StartCoroutine(TimeRead(2));
                    }

                    // Box ranges are counted back from the array end. With five boxes, 3 prentices
                    // cover indices 0 to 1, 5 cover 0 to 2, 10 cover 0 to 3, and 20 cover all
                    // five. Lower boxes are loaded again by each higher block.
                    for (int a = 0; a < BoxContent.Length - 3; a++)
                    {
                        Global.LoadResource(BoxContent[a].transform.Find("Icon").gameObject, "Load/未解锁宝箱");
                        Global.Pop(BoxContent[a].transform.Find("Content").gameObject);
                    }
                }

                if (MyConstResource.PrenticeList >= 5)
                {
                    if (jsonData["data"]["userSucRedPicketStatus"][2]["status"].ToString() == "0")
                    {
                        StartCoroutine(TimeRead(3));
                    }

                    for (int b = 0; b < BoxContent.Length - 2; b++)
                    {
                        Global.LoadResource(BoxContent[b].transform.Find("Icon").gameObject, "Load/未解锁宝箱");
                        Global.Pop(BoxContent[b].transform.Find("Content").gameObject);
                    }
                }

                if (MyConstResource.PrenticeList >= 10)
                {
                    if (jsonData["data"]["userSucRedPicketStatus"][3]["status"].ToString() == "0")
                    {
                        StartCoroutine(TimeRead(4));
                    }

                    for (int c = 0; c < BoxContent.Length - 1; c++)
                    {
                        Global.LoadResource(BoxContent[c].transform.Find("Icon").gameObject, "Load/未解锁宝箱");
                        Global.Pop(BoxContent[c].transform.Find("Content").gameObject);
                    }
                }

                if (MyConstResource.PrenticeList >= 20)
                {
                    if (jsonData["data"]["userSucRedPicketStatus"][4]["status"].ToString() == "0")
                    {
                        StartCoroutine(TimeRead(5));
                    }

                    for (int d = 0; d < BoxContent.Length; d++)
                    {
                        Global.LoadResource(BoxContent[d].transform.Find("Icon").gameObject, "Load/未解锁宝箱");
                        Global.Pop(BoxContent[d].transform.Find("Content").gameObject);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Claims milestone ID by requesting redPicket/get/ID. When the response's data is non-null, it
    /// adds the matching fixed amount to MyConstResource.UserCoin and reports the same amount to
    /// Global.Instance.UpLoadingCoin, with 20 and the reward label. IDs outside 1 to 5 change
    /// nothing.
    /// </summary>
    IEnumerator TimeRead(int ID)
    {
        string url = PortUrl.GetUrl() + "/user/master/redPicket/get/" + ID;
        using (UnityWebRequest www = UnityWebRequest.Get(url))
        {
            www.SetRequestHeader("Cookie", MyConstResource.ServerGetCookie);
            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                Debug.Log(www.error);
                Debug.Log(www.downloadHandler.text);
                Debug.Log("错误请求");
            }
            else
            {
                Debug.Log(www.error);
                Debug.Log(www.downloadHandler.text);
                JsonData jsonData = JsonMapper.ToObject(www.downloadHandler.text);
                JsonData data = jsonData["data"];
                // A null data adds no coins, and so does an error response.
                if (data != null)
                {
                    switch (ID)
                    {
                        case 1:
                            // The local balance and the upload move by the same amount; for
                            // example, ID 3 adds 20000 to both.
                            MyConstResource.UserCoin += 3000;
                            Global.Instance.UpLoadingCoin(3000, 20, "累计收徒奖励");
                            break;
                        case 2:
                            MyConstResource.UserCoin += 10000;
                            Global.Instance.UpLoadingCoin(10000, 20, "累计收徒奖励");
                            break;
                        case 3:
                            MyConstResource.UserCoin += 20000;
                            Global.Instance.UpLoadingCoin(20000, 20, "累计收徒奖励");
                            break;
                        case 4:
                            MyConstResource.UserCoin += 30000;
                            Global.Instance.UpLoadingCoin(30000, 20, "累计收徒奖励");
                            break;
                        case 5:
                            MyConstResource.UserCoin += 50000;
                            Global.Instance.UpLoadingCoin(50000, 20, "累计收徒奖励");
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Tab switch. When the selected object is named "OneBtn", that button gets the selected
    /// sprite, opaque white and white text, while TwoBtn is cleared to a transparent image with the
    /// other text colour, and the panels are swapped. Any other name does the mirror image and also
    /// starts ApprentReadLoad with that object.
    /// </summary>
    public void CutApprentMethod()
    {
        // Relies on the clicked button being the EventSystem's current selection when onClick
        // fires; a null selection throws on Btn.name.
        GameObject Btn = EventSystem.current.currentSelectedGameObject;
        if (Btn.name == "OneBtn")
        {
            OneBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("选中");
            OneBtn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            TwoBtn.GetComponent<Image>().sprite = null;
            TwoBtn.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            Global.Push(ApprentCoinView.gameObject);
            Global.Pop(MyApprentView.gameObject);
           Global.LoadTextRGBColor(OneText.gameObject, "#FFFFFF", OneText.GetComponent<Text>());
            Global.LoadTextRGBColor(TwoText.gameObject, "#a16012", TwoText.GetComponent<Text>());

        }
        else
        {
            // Called with TwoBtn's object, so ApprentReadLoad takes its "TwoBtn" branch and
            // rebuilds the prentice list.
            StartCoroutine(ApprentReadLoad(Btn));
            TwoBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("选中");
            TwoBtn.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            OneBtn.GetComponent<Image>().sprite = null;
            OneBtn.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            Global.Pop(ApprentCoinView.gameObject);
            Global.Push(MyApprentView.gameObject);
            Global.LoadTextRGBColor(TwoText.gameObject, "#FFFFFF", TwoText.GetComponent<Text>());
            Global.LoadTextRGBColor(OneText.gameObject, "#a16012", OneText.GetComponent<Text>());

        }
    }

    /// <summary>
    /// Clears the list, refetches the master index, then fills Content according to Btn.name.
    /// "TwoBtn" and "Friend" list prentices, "DiffFriend" lists disciples, "Activate" only passes
    /// HintText to Global.Push, and any other name leaves the list empty. Unlike ApprentRequest, it
    /// touches no totals or boxes.
    /// </summary>
    public IEnumerator ApprentReadLoad(GameObject Btn)
    {
        // HintText goes to Global.Pop before each rebuild, so only the "Activate" branch passes it
        // back to Global.Push.
        Global.Pop(HintText.gameObject);
        // Clearing happens before the request, so after a failed request the list stays empty.
        for (int i = 0; i < Content.childCount; i++)
        {
            UnityEngine.Object.Destroy(Content.GetChild(i).gameObject);
        }

        string url = PortUrl.GetUrl() + "/user/master/index";
        using (UnityWebRequest www = UnityWebRequest.Get(url))
        {
            www.SetRequestHeader("Cookie", MyConstResource.ServerGetCookie);
            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                Debug.Log(www.error);
                Debug.Log(www.downloadHandler.text);
                Debug.Log("错误请求");
            }
            else
            {
                Debug.Log(www.error);
                Debug.Log(www.downloadHandler.text);
                JsonData jsonData = JsonMapper.ToObject(www.downloadHandler.text);
                if (Btn.name == "TwoBtn") //收徒列表
                {
                    for (int i = 0; i < jsonData["data"]["prenticeList"].Count; i++)
                    {
                        GameObject Apprentcoins = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Apprent"));
                        Apprentcoins.transform.SetParent(Content.transform);
                        Apprentcoins.transform.localScale = Vector3.one;
                        Apprentcoins.transform.localPosition = new Vector3(Apprentcoins.transform.localPosition.x, Apprentcoins.transform.localPosition.y, 0);
                        Apprentcoins.transform.Find("Text").GetComponent<Text>().text = jsonData["data"]["prenticeList"][i]["id"].ToString();
                        StartCoroutine(Global.Instance.Base64ToImage(Apprentcoins.transform.Find("Head/Image").GetComponent<Image>(), jsonData["data"]["prenticeList"][i]["headUrl"].ToString()));
                    }
                }

                if (Btn.name == "Friend") //徒弟列表
                {
                    for (int i = 0; i < jsonData["data"]["prenticeList"].Count; i++)
                    {
                        GameObject Apprentcoins = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Apprent"));
                        Apprentcoins.transform.SetParent(Content.transform);
                        Apprentcoins.transform.localScale = Vector3.one;
                        Apprentcoins.transform.localPosition = new Vector3(Apprentcoins.transform.localPosition.x, Apprentcoins.transform.localPosition.y, 0);
                        Apprentcoins.transform.Find("Text").GetComponent<Text>().text = jsonData["data"]["prenticeList"][i]["id"].ToString();
                        StartCoroutine(Global.Instance.Base64ToImage(Apprentcoins.transform.Find("Head/Image").GetComponent<Image>(), jsonData["data"]["prenticeList"][i]["headUrl"].ToString()));
                    }
                }

                if (Btn.name == "DiffFriend") //孙徒列表
                {
                    for (int i = 0; i < jsonData["data"]["discipleList"].Count; i++)
                    {
                        GameObject Apprentcoins = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Apprent"));
                        Apprentcoins.transform.SetParent(Content.transform);
                        Apprentcoins.transform.localScale = Vector3.one;
                        Apprentcoins.transform.localPosition = new Vector3(Apprentcoins.transform.localPosition.x, Apprentcoins.transform.localPosition.y, 0);
                        Apprentcoins.transform.Find("Text").GetComponent<Text>().text = jsonData["data"]["discipleList"][i]["id"].ToString();
                        StartCoroutine(Global.Instance.Base64ToImage(Apprentcoins.transform.Find("Head/Image").GetComponent<Image>(), jsonData["data"]["discipleList"][i]["headUrl"].ToString()));
                    }
                }

                if (Btn.name == "Activate") //激活奖励
                {
                    Global.Push(HintText.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same name-based dispatch as the tab buttons, for whichever object is selected; its
    /// name decides which list ApprentReadLoad builds.
    /// </summary>
    public void ListApprent()
    {
        GameObject Apprenttype = EventSystem.current.currentSelectedGameObject;
        StartCoroutine(ApprentReadLoad(Apprenttype));
    }

    private void Update()
    {
    }
}
