/*
 * Runs the main screen. Start copies saved PlayerPrefs values into the static MyConstResource
 * store, credits energy and tree fruit for the minutes passed since the saved hour and minute, and
 * wires every button. Update ticks three one-second countdowns (energy refill, tree regrowth,
 * video-coin cooldown), copies timer and fruit state back into MyConstResource, and refreshes
 * labels and red dots. A tree tap moves that tree's fruit into TreeContent and tweens it away;
 * TimeDestoryTree then adds energy or starts a coin video reward. Start and OnResume both rebuild
 * the progress bar and level box from AnswerRound, and both read the Tree and MainPeople arrays
 * that OnEnable fills before Start runs.
 */
using DG.Tweening;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using MoleMole;



/// <summary>
/// A BaseView whose four context lifecycle overrides each keep it last among its siblings, so it
/// draws above them. The Unity callbacks OnEnable, Start and Update do the main work and share the
/// fields below with TreeBtn and its coroutines.
/// </summary>
public class MainView : BaseView
{

    /// <summary>
    /// OnEnter reassigns this to the parent RectTransform. Every click and collect sound in this
    /// class is played through the AudioSource on that object, so the handlers assume OnEnter has
    /// run and that the parent carries an AudioSource.
    /// </summary>
    public RectTransform Light;
    /// <summary>
    /// Holding parent for fruit picked off a tree. TreeBtn reparents the tapped tree's children
    /// here before tweening them, and each TimeDestoryTree run counts this object's children and
    /// destroys one of them by index.
    /// </summary>
    public RectTransform TreeContent;
    /// <summary>
    /// Scratch values for the progress-bar math. SliderFillAmount holds the rounds done inside the
    /// current AnswerRound tier, FloatSliderFillAmount holds that count divided by the tier size,
    /// and SliderStr holds its text form, which is cut to four characters so the bar shows only two
    /// decimals.
    /// </summary>
    private string SliderStr;
    private int SliderFillAmount;
    private float FloatSliderFillAmount;
    /// <summary>
    /// Minutes elapsed since the saved hour and minute, computed once in Start. Its band (4–7,
    /// 8–11, 12–15 and so on up to 40 and above) decides how much energy and how much fruit are
    /// credited for the time away.
    /// </summary>
    private int TimeIndex;
    private bool EnergyIndexReset;
    /// <summary>
    /// 倒计时时间
    /// </summary>
    private int LoadCoinIndex = 1;
    /// <summary>
    /// Starting value in seconds for the energy countdown GameTime. Start replaces it with the
    /// saved AddEnergyDataTime when that is nonzero and the saved energy is below 10, so an
    /// unfinished countdown resumes across launches.
    /// </summary>
    private float CountDownTime = 240;
    /// <summary>
    /// Starting value for the tree regrowth countdown. Unlike the energy countdown it is never
    /// restored from PlayerPrefs, so regrowth starts again from 240 seconds on each launch.
    /// </summary>
    private float TreeCountDownTime = 240;


    /// <summary>
    /// 能量时间
    /// </summary>
    public Text EnergyText;
    /// <summary>
    /// 存取按钮
    /// </summary>
    public Button Deposit;

    /// <summary>
    /// 金币文本
    /// </summary>
    public Text CoinText;

    /// <summary>
    /// 视频获取金币文本
    /// </summary>
    public Text VideoGetCoinText;

    /// <summary>
    /// Starting value for the video-coin cooldown. Start loads it from saved values, and Update
    /// sets it to 600 when the VideoRedTimeBool flag is consumed.
    /// </summary>
    private float VideoAwardTime;
    /// <summary>
    /// Live video-coin cooldown in seconds, lowered by one each second in Update. When it is
    /// exactly 0 the button and its red dot are turned on. It keeps falling below zero after that,
    /// and because Update copies it into VideoGetCoinTime each frame, a negative saved value is
    /// what makes Start hide the countdown text on the next launch.
    /// </summary>
    private float GameVideoTime;
    /// <summary>
    /// Live energy countdown in seconds. It starts from whole numbers and drops by exactly 1, so
    /// the equality test against 0 in Update is reached. At 0 one energy point is added if energy
    /// is below 10, and the countdown restarts at 240.
    /// </summary>
    private float GameTime;
    /// <summary>
    /// Live tree regrowth countdown. When it is exactly 0, Update adds one fruit to every tree
    /// holding fewer than three, as long as LoadCoinIndex has not reached 4, and then sets it back
    /// to 240.
    /// </summary>
    public float TreeGameTime;
    /// <summary>
    /// Accumulates Time.deltaTime so that all three countdowns drop once per real second rather
    /// than once per frame.
    /// </summary>
    float timer;

    /// <summary>
    /// 收取金币界面
    /// </summary>
    public RectTransform GetCoinView;

    /// <summary>
    /// Shows the energy countdown as minutes, a full-width colon and two-digit seconds. Update
    /// hides it whenever energy is 10 or more.
    /// </summary>
    public Text GameCountTimeText;

    //房屋图片
    public Image House;
    //人物皮肤
    public RectTransform PeopleSkin;
    /// <summary>
    /// Sprites loaded from Resources/House in Start and indexed by MapLevel. The array therefore
    /// needs an entry at every level that reaches the house-sprite assignment.
    /// </summary>
    private Sprite[] HouseSp;
    /// <summary>
    /// Objects tagged Tree, filled in OnEnable. Start and Update index entries 0 to 3 directly, so
    /// at least four tagged objects must exist. The one named Tree4 grows EnergSpine prefabs; every
    /// other tree grows CoinSpine prefabs.
    /// </summary>
    private GameObject[] Tree;
    /// <summary>
    /// Objects tagged PeopleSkin. All of them are passed to Global.Pop before the child of
    /// PeopleSkin at index MapLevel is passed to Global.Push, so only one character matches the
    /// current level.
    /// </summary>
    private GameObject[] MainPeople;

    /// <summary>
    /// Image whose fillAmount shows progress through the current AnswerRound tier, from 0 for an
    /// empty tier to 1 for a full one.
    /// </summary>
    public Image slider;

    /// <summary>
    /// Parent of the percentage label SliderImage/Text and of the BoxBG and SpineBox pair. The pair
    /// is swapped once the box for a finished tier can be claimed.
    /// </summary>
    public RectTransform SliderBox;
    /// <summary>
    /// Last fruit prefab instantiated. It is only held briefly while the new object is parented,
    /// scaled and positioned.
    /// </summary>
    private GameObject CoinEnergy;
    /// <summary>
    /// Coin amount that TimeDestoryTree computes from MapLevel and the number of picked fruit, then
    /// copies into MyConstResource.TreeVideoCoin.
    /// </summary>
    private int TreeCoinIndex;

    //第一次登陆的时候领取的金币
    public Image OneLoginGetCoinView;

    /// <summary>
    /// Takes the parent RectTransform into Light, which every click handler uses for sound. It then
    /// moves this view to the end of its sibling list so it draws above the others.
    /// </summary>
    public override void OnEnter(BaseContext context)
    {
        Light = transform.parent.GetComponent<RectTransform>();
        transform.SetAsLastSibling();
    }
    /// <summary>
    /// Same sibling-order step as OnEnter. Nothing else changes when the view is paused.
    /// </summary>
    public override void OnPause(BaseContext context)
    {
        transform.SetAsLastSibling();
    }
    /// <summary>
    /// Rebuilds the level-dependent parts of the screen when another context returns here. This
    /// covers the house and character for MapLevel, the map resources at levels 4, 9, 14 and 19,
    /// the phone red dot, the progress bar and the box. The bar and box blocks are the same as the
    /// ones in Start, so a change to one copy needs the same change in the other.
    /// </summary>
    public override void OnResume(BaseContext context)
    {
        Debug.Log("返回获取到的等级" + MyConstResource.MapLevel);
        // EnergyView is popped on every resume, just as OnEnable does.
        Global.Pop(this.transform.Find("EnergyView").gameObject);
        // Only level 1 turns on the house image and the character button here; Start turns them on
        // for every level above 0.
        if (MyConstResource.MapLevel == 1)
        {
            House.enabled = true;
            PeopleSkin.GetComponent<Button>().enabled = true;
        }

        // Level 0 keeps the default house and character. For any other level, every
        // PeopleSkin-tagged object is popped first, so only the PeopleSkin child at index MapLevel
        // ends up pushed. HouseSp and PeopleSkin must both have an entry at that index.
        if (MyConstResource.MapLevel != 0)
        {
            MainPeople = GameObject.FindGameObjectsWithTag("PeopleSkin");
            foreach (GameObject go in MainPeople)
            {
                Global.Pop(go);
            }
            House.sprite = HouseSp[MyConstResource.MapLevel];
            Global.Push(PeopleSkin.transform.GetChild(MyConstResource.MapLevel).gameObject);
        }
        // Map resources are loaded under this view only when the level equals 4, 9, 14 or 19
        // exactly. Each OnResume at one of those levels loads them again.
        if (MyConstResource.MapLevel == 4)
        {
            Global.LoadResource(transform.gameObject, "Map/场景2");
        }
        if (MyConstResource.MapLevel == 9)
        {
            Global.LoadResource(transform.gameObject, "Map/场景3");
        }
        if (MyConstResource.MapLevel == 14)
        {
            Global.LoadResource(transform.gameObject, "Map/场景4");
        }
        if (MyConstResource.MapLevel == 19)
        {
            Global.LoadResource(transform.gameObject, "Map/场景5");
        }
        // A nonzero WatchVideoTime turns the phone-draw red dot back on.
        if (MyConstResource.WatchVideoTime != 0)
        {
            Global.Push(this.transform.Find("New/GetPhone/HintRed").gameObject);
        }
        Debug.Log("主页面返回");
        // AnswerRound is split into tiers of growing size: 1–10 (10 rounds), 11–22 (12), 23–37
        // (15), and then sizes 20, 25 and so on in steps of 5, up to 958–1057 (100). Each block
        // sets fillAmount to the rounds done inside the tier divided by the tier size. Round 0 and
        // rounds above 1057 match no block and leave the bar unchanged. The first tier divides
        // directly, so round 3 gives 0.3 and the label reads 30%.
        if (MyConstResource.AnswerRound > 0 && MyConstResource.AnswerRound <= 10)
        {
            slider.fillAmount = MyConstResource.AnswerRound / 10.0f;
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 10 && MyConstResource.AnswerRound <= 22)
        {
            // Later tiers truncate instead of rounding. Round 15 is 5 rounds into the 12-round
            // tier: 5/12 = 0.41666…, the string cut to four characters reads 0.41, and the label
            // shows that value times 100. Mathf.Min guards short strings: round 22 gives 12/12 =
            // 1, whose string is a single character. Each upper bound is inclusive, so a tier's
            // last round shows a full bar.
            SliderFillAmount = MyConstResource.AnswerRound - 10;
            FloatSliderFillAmount = (SliderFillAmount) / 12.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 22 && MyConstResource.AnswerRound <= 37)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 22;
            FloatSliderFillAmount = (SliderFillAmount) / 15.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 37 && MyConstResource.AnswerRound <= 57)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 37;
            FloatSliderFillAmount = (SliderFillAmount) / 20.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 57 && MyConstResource.AnswerRound <= 82)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 57;
            FloatSliderFillAmount = (SliderFillAmount) / 25.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 82 && MyConstResource.AnswerRound <= 112)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 82;
            FloatSliderFillAmount = (SliderFillAmount) / 30.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 112 && MyConstResource.AnswerRound <= 147)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 112;
            FloatSliderFillAmount = (SliderFillAmount) / 35.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 147 && MyConstResource.AnswerRound <= 187)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 147;
            FloatSliderFillAmount = (SliderFillAmount) / 40.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 187 && MyConstResource.AnswerRound <= 232)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 187;
            FloatSliderFillAmount = (SliderFillAmount) / 45.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 232 && MyConstResource.AnswerRound <= 282)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 232;
            FloatSliderFillAmount = (SliderFillAmount) / 50.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 282 && MyConstResource.AnswerRound <= 337)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 282;
            FloatSliderFillAmount = (SliderFillAmount) / 55.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 337 && MyConstResource.AnswerRound <= 397)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 337;
            FloatSliderFillAmount = (SliderFillAmount) / 60.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 397 && MyConstResource.AnswerRound <= 462)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 397;
            FloatSliderFillAmount = (SliderFillAmount) / 65.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 462 && MyConstResource.AnswerRound <= 532)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 462;
            FloatSliderFillAmount = (SliderFillAmount) / 70.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 532 && MyConstResource.AnswerRound <= 607)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 532;
            FloatSliderFillAmount = (SliderFillAmount) / 75.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 607 && MyConstResource.AnswerRound <= 687)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 607;
            FloatSliderFillAmount = (SliderFillAmount) / 80.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 687 && MyConstResource.AnswerRound <= 772)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 687;
            FloatSliderFillAmount = (SliderFillAmount) / 85.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 772 && MyConstResource.AnswerRound <= 862)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 772;
            FloatSliderFillAmount = (SliderFillAmount) / 90.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 862 && MyConstResource.AnswerRound <= 957)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 862;
            FloatSliderFillAmount = (SliderFillAmount) / 95.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 957 && MyConstResource.AnswerRound <= 1057)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 957;
            FloatSliderFillAmount = (SliderFillAmount) / 100.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        // Box blocks. The k-th range, counting from 0 (10–21, then 22–36, and so on up to 1057 and
        // above), pairs with MapLevelBoxGet == k. When both match, BoxBG is popped and SpineBox is
        // pushed. These ranges include the lower bound and exclude the upper one, the reverse of
        // the bar tiers, so a box becomes ready on the round that fills its tier. For example,
        // round 10 fills the first tier and, with MapLevelBoxGet still 0, swaps in SpineBox.
        if (MyConstResource.AnswerRound >= 10 && MyConstResource.AnswerRound < 22 && MyConstResource.MapLevelBoxGet == 0)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 22 && MyConstResource.AnswerRound < 37 && MyConstResource.MapLevelBoxGet == 1)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 37 && MyConstResource.AnswerRound < 57 && MyConstResource.MapLevelBoxGet == 2)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 57 && MyConstResource.AnswerRound < 82 && MyConstResource.MapLevelBoxGet == 3)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 82 && MyConstResource.AnswerRound < 112 && MyConstResource.MapLevelBoxGet == 4)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 112 && MyConstResource.AnswerRound < 147 && MyConstResource.MapLevelBoxGet == 5)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 147 && MyConstResource.AnswerRound < 187 && MyConstResource.MapLevelBoxGet == 6)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 187 && MyConstResource.AnswerRound < 232 && MyConstResource.MapLevelBoxGet == 7)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 232 && MyConstResource.AnswerRound < 282 && MyConstResource.MapLevelBoxGet == 8)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 282 && MyConstResource.AnswerRound < 337 && MyConstResource.MapLevelBoxGet == 9)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }

        if (MyConstResource.AnswerRound >= 337 && MyConstResource.AnswerRound < 397 && MyConstResource.MapLevelBoxGet == 10)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 397 && MyConstResource.AnswerRound < 462 && MyConstResource.MapLevelBoxGet == 11)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 462 && MyConstResource.AnswerRound < 532 && MyConstResource.MapLevelBoxGet == 12)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 532 && MyConstResource.AnswerRound < 607 && MyConstResource.MapLevelBoxGet == 13)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 607 && MyConstResource.AnswerRound < 687 && MyConstResource.MapLevelBoxGet == 14)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 687 && MyConstResource.AnswerRound < 772 && MyConstResource.MapLevelBoxGet == 15)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 772 && MyConstResource.AnswerRound < 862 && MyConstResource.MapLevelBoxGet == 16)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 862 && MyConstResource.AnswerRound < 957 && MyConstResource.MapLevelBoxGet == 17)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }

        if (MyConstResource.AnswerRound >= 957 && MyConstResource.AnswerRound < 1057 && MyConstResource.MapLevelBoxGet == 18)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        // This last range has no upper bound. Above 1057, only MapLevelBoxGet 19 triggers the
        // swap.
        if (MyConstResource.AnswerRound >= 1057 && MyConstResource.MapLevelBoxGet == 19)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        transform.SetAsLastSibling();
    }
    /// <summary>
    /// Same sibling-order step as OnEnter. No other state is touched on exit.
    /// </summary>
    public override void OnExit(BaseContext context)
    {
        transform.SetAsLastSibling();
    }
    /// <summary>
    /// Runs every time the object is enabled, and before Start on the first enable. If
    /// CurrentDateTime differs from UpDateTime, the day has changed since the saved date, and three
    /// red dots are turned on. The Tree and MainPeople lookups here are what Start and Update
    /// depend on. Entries keep the order FindGameObjectsWithTag returns, which decides which tree
    /// is Tree[0] through Tree[3].
    /// </summary>
    private void OnEnable()
    {
        if (MyConstResource.CurrentDateTime != MyConstResource.UpDateTime)
        {
            Global.Push(this.transform.Find("New/GetPhone/HintRed").gameObject);
            Global.Push(this.transform.Find("New/NewPeopleWeflme/HintRed").gameObject);
            Global.Push(this.transform.Find("Content/TaskBtn/HintRed").gameObject);
        }
        
        Global.Pop(this.transform.Find("EnergyView").gameObject);
        MainPeople = GameObject.FindGameObjectsWithTag("PeopleSkin");
        Tree = GameObject.FindGameObjectsWithTag("Tree");
    }

    // Start is called before the first frame update
    void Start()
    {
        // Loaded before any later step of Start indexes it by MapLevel.
        HouseSp = Resources.LoadAll<Sprite>("House");




        // Each PlayerPrefs read falls back to 0, 0f or an empty string when its key was never
        // saved. That default is what lets the first-launch branches below recognise a fresh
        // install.
        int isIndex = PlayerPrefs.GetInt("IsIndexVideo");
        string PersonNoticeIndex = PlayerPrefs.GetString("PersonNotice");
        //结束答题版时
        int endIndex = PlayerPrefs.GetInt("EndAnswerTimeIndex");
        // Kept in a local so the branch below can store an empty string rather than whatever the
        // read returned.
        string ShareStr = PlayerPrefs.GetString("ShareStr");//分享类型

        //收支平衡
        //1元
        int oneMap = PlayerPrefs.GetInt("OneMap");
        int OneVideo = PlayerPrefs.GetInt("OneVideo");

        //2元
        int TwoMap = PlayerPrefs.GetInt("TwoMap");
        int TwoVideo = PlayerPrefs.GetInt("TwoVideo");

        //3元
        int ThreeMap = PlayerPrefs.GetInt("ThreeMap");
        int ThreeVideo = PlayerPrefs.GetInt("ThreeVideo");
        int ThreeFriend = PlayerPrefs.GetInt("ThreeFriend");

        //4元
        int FourMap = PlayerPrefs.GetInt("FourMap");
        int FourVideo = PlayerPrefs.GetInt("FourVideo");
        int FourFriend = PlayerPrefs.GetInt("FourFriend");

        //5元
        int FiveMap = PlayerPrefs.GetInt("FiveMap");
        int FiveVideo = PlayerPrefs.GetInt("FiveVideo");
        int FiveFriend = PlayerPrefs.GetInt("FiveFriend");


        int AccumuTimeIndex = PlayerPrefs.GetInt("AccumuTimeIndex");//累签天数


        ///首次登陆副本领取的金币次数
        int PlayGameTimeIndex = PlayerPrefs.GetInt("PlayGameTimeIndex");

        //提现时观看视频 增加金币两次刷新时间可领取的时间超过10秒分钟
        int VideoGetCoinIndex = PlayerPrefs.GetInt("VideoGetCoinIndex");
        float VideoGetCoinTime = PlayerPrefs.GetFloat("VideoGetCoinTime");
        //主页面小游戏领取金币
        int CurrentRedIndex = PlayerPrefs.GetInt("CurrentRedIndex");
        int VideoGetCoin = PlayerPrefs.GetInt("VideoGetCoin");//视频领取金币次数
                                                              //当天看视频抽奖
        int DrawTotalIndex = PlayerPrefs.GetInt("DrawTotalIndex");
        //进入游戏默认看视频抽奖
        int DrawEnterVideo = PlayerPrefs.GetInt("DrawEnterVideo");

        //签到领取视屏两次按钮隐藏
        int SignVideoBoxIndex = PlayerPrefs.GetInt("SignVideoBoxIndex");
        int TaskVideoTime = PlayerPrefs.GetInt("TaskVideoTime");//每日任务看视频时长
        int AnswerOneIndex = PlayerPrefs.GetInt("AnswerOneIndex");//答题金币第一类型总产出
        //金币收集
        int GetTaskIndex = PlayerPrefs.GetInt("GetTaskIndex");//领取任务币
        int GetCoinTreeIndex = PlayerPrefs.GetInt("GetCoinTreeIndex");//小树领取币的结算
        int SmollGameIndex = PlayerPrefs.GetInt("SmollGameIndex");//小游戏看视频领取币
        int ConsumeEnergy = PlayerPrefs.GetInt("ConsumeEnergy");//收集领取的消耗能量
                                                                //答题消耗能量次数
        int MapLevelBoxGet = PlayerPrefs.GetInt("MapLevelBoxGet");
        //能量添加时间
        float AddEnergyDataTime = PlayerPrefs.GetFloat("AddEnergyDataTime");

        //第一次进入果树查看按钮领取的次数
        int OneSaveTreeGetChichout = PlayerPrefs.GetInt("OneSaveTreeGetChichout");
        int TwoSaveTreeGetChichout = PlayerPrefs.GetInt("TwoSaveTreeGetChichout");
        int ThreeSaveTreeGetChichout = PlayerPrefs.GetInt("ThreeSaveTreeGetChichout");
        int FourSaveTreeGetChichout = PlayerPrefs.GetInt("FourSaveTreeGetChichout");

        // The reads from here to the end of the block feed the energy, level, date and draw
        // defaults. Several of them are only copied into MyConstResource after the tree fruit has
        // been restored.
        int EnergyIndex = PlayerPrefs.GetInt("Energy");//能量
        int CurrentLevel = PlayerPrefs.GetInt("CurrentLevel");//答题等级
        int CurrentAnswerRound = PlayerPrefs.GetInt("CurrentAnswerRound");//答题轮数
        int CurrentHintIndex = PlayerPrefs.GetInt("CurrentHintIndex");//答题的次数
        int CurrentSignNumber = PlayerPrefs.GetInt("CurrentSignNumber");//签到的次数
        string DataTime = PlayerPrefs.GetString("DataTime");//当前时间
        int NewPeopleWeflare = PlayerPrefs.GetInt("NewPeopleWeflare");//新人福利
        int WatchVideoTime = PlayerPrefs.GetInt("WatchVideoTime");//看视屏倒计时
        int SignGetPhone = PlayerPrefs.GetInt("SignGetPhone");//签到领取手机
        int GetPhoneDrawIndex = PlayerPrefs.GetInt("GetPhoneDrawIndex");//领取手机抽奖的次数
        float RedDebris = PlayerPrefs.GetFloat("RedDebris");//红包碎片进度条
        float PhoneDebris = PlayerPrefs.GetFloat("PhoneDebris");//手机碎片进度条
        float NewPeopleRedProgress = PlayerPrefs.GetFloat("NewPeopleRedProgress");//新人福利进度条
        string UpDateTime = PlayerPrefs.GetString("UpDateTime");//之前的时间
        int DrawIndexTime = PlayerPrefs.GetInt("DrawIndexTime");//抽奖的次数
        float DrawViewIndex = PlayerPrefs.GetFloat("DrawViewIndex");//抽奖轮盘
        // EnterGameIndex, read from the key WheifCurrentTimeSky, is 0 on a first launch. The draw
        // count, hint count, starting energy and first-login coin view below all depend on that 0.
        int EnterGameIndex = PlayerPrefs.GetInt("WheifCurrentTimeSky");//第几次进入游戏
        // Saved hour and minute used to measure the time away. If both are 0, the pair is treated
        // as never saved.
        int DateTimeIndexHour = PlayerPrefs.GetInt("DateTimeIndexHour");//过去的小时
        int DateTimeIndexMinute = PlayerPrefs.GetInt("DateTimeIndexMinute");//过去的分钟

        // A missing or empty share string is stored as empty; any other value is kept exactly as
        // read.
        if (ShareStr == string.Empty || ShareStr == null)
        {
            MyConstResource.ShareStr = string.Empty;
        }
        else
        {
            MyConstResource.ShareStr = ShareStr;
        }

        // PersonNotice is filled from PlayerPrefs only while the static value is still empty, so a
        // value set earlier in the same session is not overwritten.
        if (MyConstResource.PersonNotice == string.Empty || MyConstResource.PersonNotice == null)
        {
            MyConstResource.PersonNotice = PersonNoticeIndex;
        }
        MyConstResource.IsIndexVideo = isIndex;

        // Plain copies into MyConstResource. No value is checked here, so a key that was never
        // saved arrives as 0.
        MyConstResource.EndAnswerTimeIndex = endIndex;
        MyConstResource.OneMap = oneMap;
        MyConstResource.OneVideo = OneVideo;
        MyConstResource.TwoMap = TwoMap;
        MyConstResource.TwoVideo = TwoVideo;
        MyConstResource.ThreeMap = ThreeMap;
        MyConstResource.ThreeVideo = ThreeVideo;
        MyConstResource.ThreeFriend = ThreeFriend;
        MyConstResource.FourMap = FourMap;
        MyConstResource.FourVideo = FourVideo;
        MyConstResource.FourFriend = FourFriend;
        MyConstResource.FiveMap = FiveMap;
        MyConstResource.FiveVideo = FiveVideo;
        MyConstResource.FiveFriend = FiveFriend;

        MyConstResource.AccumuTimeIndex = AccumuTimeIndex;
        MyConstResource.PlayGameTimeIndex = PlayGameTimeIndex;
        MyConstResource.VideoGetCoinIndex = VideoGetCoinIndex;
        MyConstResource.VideoGetCoinTime = VideoGetCoinTime;
        MyConstResource.CurrentRedIndex = CurrentRedIndex;
        MyConstResource.VideoGetCoin = VideoGetCoin;
        MyConstResource.DrawTotalIndex = DrawTotalIndex;
        MyConstResource.DrawEnterVideo = DrawEnterVideo;
        MyConstResource.SignVideoBoxIndex = SignVideoBoxIndex;
        MyConstResource.TaskVideoTime = TaskVideoTime;
        MyConstResource.AnswerOneIndex = AnswerOneIndex;
        MyConstResource.GetTaskIndex = GetTaskIndex;
        MyConstResource.GetCoinTreeIndex = GetCoinTreeIndex;
        MyConstResource.SmollGameIndex = SmollGameIndex;
        MyConstResource.ConsumeEnergy = ConsumeEnergy;
        MyConstResource.UpDateTime = UpDateTime;
        MyConstResource.MapLevelBoxGet = MapLevelBoxGet;
        MyConstResource.AddEnergyDataTime = AddEnergyDataTime;

        // Saved per-tree fruit counts. The blocks below use them to rebuild each tree's fruit
        // before the time-away credit runs.
        MyConstResource.OneSaveTreeGetChichout = OneSaveTreeGetChichout;
        MyConstResource.TwoSaveTreeGetChichout = TwoSaveTreeGetChichout;
        MyConstResource.ThreeSaveTreeGetChichout = ThreeSaveTreeGetChichout;
        MyConstResource.FourSaveTreeGetChichout = FourSaveTreeGetChichout;



        // A VideoGetCoin above 1 seeds the cooldown, but the next test overrides it whenever
        // VideoGetCoinTime is 0 or more. The VideoGetCoin value therefore survives only when the
        // saved time is negative, and in that case the countdown text is hidden.
        if (MyConstResource.VideoGetCoin > 1)
        {
            VideoAwardTime = MyConstResource.VideoGetCoin;
            GameVideoTime = MyConstResource.VideoGetCoin;
        }
        // A saved cooldown of 0 or more shows the countdown text and resumes from that value; this
        // includes the default 0 on a first launch, which unlocks the button on the first Update.
        // A negative value, left by Update counting past zero, hides the text.
        if (MyConstResource.VideoGetCoinTime >= 0)
        {
            VideoGetCoinText.enabled = true;
            VideoAwardTime = MyConstResource.VideoGetCoinTime;
            GameVideoTime = MyConstResource.VideoGetCoinTime;
        }
        else
        {
            VideoGetCoinText.enabled = false;
        }

        // Resumes the energy countdown where it was saved, but only while energy is below 10.
        // Otherwise GameTime starts from CountDownTime's default of 240.
        if (MyConstResource.AddEnergyDataTime != 0 && EnergyIndex < 10)
        {
            Debug.Log("能量时间" + MyConstResource.AddEnergyDataTime);
            GameTime = MyConstResource.AddEnergyDataTime;
            CountDownTime = MyConstResource.AddEnergyDataTime;
        }
        Debug.Log("果树1   " + MyConstResource.OneSaveTreeGetChichout);
        Debug.Log("果树2   " + MyConstResource.TwoSaveTreeGetChichout);
        Debug.Log("果树3   " + MyConstResource.ThreeSaveTreeGetChichout);
        Debug.Log("果树4    " + MyConstResource.FourSaveTreeGetChichout);

        // Restores saved fruit on Tree[0]. A saved count of 1, 2 or 3 re-creates that many
        // CoinSpine prefabs, placed at Pos1, then Pos2, then Pos3 and scaled to 0.7. Any other
        // nonzero count creates nothing. Restoring before the time-away credit lets that credit
        // see the real child counts and stop each tree at three.
        if (MyConstResource.OneSaveTreeGetChichout != 0)
        {
            Vector3 Pos1 = new Vector3(-90, 170, 0);
            Vector3 Pos2 = new Vector3(-20, 220, 0);
            Vector3 Pos3 = new Vector3(80, 188, 0);
            switch (MyConstResource.OneSaveTreeGetChichout)
            {
                case 1:
                    CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                    CoinEnergy.transform.SetParent(Tree[0].transform);
                    CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                    CoinEnergy.transform.localPosition = Pos1;
                    break;
                case 2:
                    for (int i = 0; i < 2; i++)
                    {
                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                        CoinEnergy.transform.SetParent(Tree[0].transform);
                        CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                        switch (i)
                        {
                            case 0:
                                CoinEnergy.transform.localPosition = Pos1;
                                break;
                            case 1:
                                CoinEnergy.transform.localPosition = Pos2;
                                break;
                        }

                    }
                    break;
                case 3:
                    for (int i = 0; i < 3; i++)
                    {
                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                        CoinEnergy.transform.SetParent(Tree[0].transform);
                        CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                        switch (i)
                        {
                            case 0:
                                CoinEnergy.transform.localPosition = Pos1;
                                break;
                            case 1:
                                CoinEnergy.transform.localPosition = Pos2;
                                break;
                            case 2:
                                CoinEnergy.transform.localPosition = Pos3;
                                break;

                        }

                    }
                    break;

            }
        }
        // Same restore for Tree[1], with the same three slots and the same coin prefab.
        if (MyConstResource.TwoSaveTreeGetChichout != 0)
        {
            Vector3 Pos1 = new Vector3(-90, 170, 0);
            Vector3 Pos2 = new Vector3(-20, 220, 0);
            Vector3 Pos3 = new Vector3(80, 188, 0);
            switch (MyConstResource.TwoSaveTreeGetChichout)
            {
                case 1:
                    CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                    CoinEnergy.transform.SetParent(Tree[1].transform);
                    CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                    CoinEnergy.transform.localPosition = Pos1;
                    break;
                case 2:
                    for (int i = 0; i < 2; i++)
                    {
                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                        CoinEnergy.transform.SetParent(Tree[1].transform);
                        CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                        switch (i)
                        {
                            case 0:
                                CoinEnergy.transform.localPosition = Pos1;
                                break;
                            case 1:
                                CoinEnergy.transform.localPosition = Pos2;
                                break;
                        }

                    }
                    break;
                case 3:
                    for (int i = 0; i < 3; i++)
                    {
                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                        CoinEnergy.transform.SetParent(Tree[1].transform);
                        CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                        switch (i)
                        {
                            case 0:
                                CoinEnergy.transform.localPosition = Pos1;
                                break;
                            case 1:
                                CoinEnergy.transform.localPosition = Pos2;
                                break;
                            case 2:
                                CoinEnergy.transform.localPosition = Pos3;
                                break;

                        }

                    }
                    break;

            }
        }
        // Same restore for Tree[2].
        if (MyConstResource.ThreeSaveTreeGetChichout != 0)
        {
            Vector3 Pos1 = new Vector3(-90, 170, 0);
            Vector3 Pos2 = new Vector3(-20, 220, 0);
            Vector3 Pos3 = new Vector3(80, 188, 0);
            switch (MyConstResource.ThreeSaveTreeGetChichout)
            {
                case 1:
                    CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                    CoinEnergy.transform.SetParent(Tree[2].transform);
                    CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                    CoinEnergy.transform.localPosition = Pos1;
                    break;
                case 2:
                    for (int i = 0; i < 2; i++)
                    {
                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                        CoinEnergy.transform.SetParent(Tree[2].transform);
                        CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                        switch (i)
                        {
                            case 0:
                                CoinEnergy.transform.localPosition = Pos1;
                                break;
                            case 1:
                                CoinEnergy.transform.localPosition = Pos2;
                                break;
                        }

                    }
                    break;
                case 3:
                    for (int i = 0; i < 3; i++)
                    {
                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                        CoinEnergy.transform.SetParent(Tree[2].transform);
                        CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                        switch (i)
                        {
                            case 0:
                                CoinEnergy.transform.localPosition = Pos1;
                                break;
                            case 1:
                                CoinEnergy.transform.localPosition = Pos2;
                                break;
                            case 2:
                                CoinEnergy.transform.localPosition = Pos3;
                                break;

                        }

                    }
                    break;

            }
        }
        // Tree[3] restores EnergSpine prefabs instead of coins, in the same slots.
        if (MyConstResource.FourSaveTreeGetChichout != 0)
        {
            Vector3 Pos1 = new Vector3(-90, 170, 0);
            Vector3 Pos2 = new Vector3(-20, 220, 0);
            Vector3 Pos3 = new Vector3(80, 188, 0);
            switch (MyConstResource.FourSaveTreeGetChichout)
            {
                case 1:
                    CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("EnergSpine"));
                    CoinEnergy.transform.SetParent(Tree[3].transform);
                    CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                    CoinEnergy.transform.localPosition = Pos1;
                    break;
                case 2:
                    for (int i = 0; i < 2; i++)
                    {
                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("EnergSpine"));
                        CoinEnergy.transform.SetParent(Tree[3].transform);
                        CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                        switch (i)
                        {
                            case 0:
                                CoinEnergy.transform.localPosition = Pos1;
                                break;
                            case 1:
                                CoinEnergy.transform.localPosition = Pos2;
                                break;
                        }

                    }
                    break;
                case 3:
                    for (int i = 0; i < 3; i++)
                    {
                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("EnergSpine"));
                        CoinEnergy.transform.SetParent(Tree[3].transform);
                        CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                        switch (i)
                        {
                            case 0:
                                CoinEnergy.transform.localPosition = Pos1;
                                break;
                            case 1:
                                CoinEnergy.transform.localPosition = Pos2;
                                break;
                            case 2:
                                CoinEnergy.transform.localPosition = Pos3;
                                break;

                        }

                    }
                    break;

            }
        }
        // Copied now so the draw and hint defaults below can test EnterGameIndex. The hour and
        // minute are checked again before the time-away credit.
        MyConstResource.DateTimeIndexHour = DateTimeIndexHour;
        MyConstResource.DateTimeIndexMinute = DateTimeIndexMinute;
        MyConstResource.EnterGameIndex = EnterGameIndex;
        
        Debug.Log("进入获取到的等级" + CurrentLevel);
        Debug.Log("进入获取到的轮数" + CurrentAnswerRound);

        MyConstResource.SignNumber = CurrentSignNumber;
        // Every branch leaves CurrentDateTime equal to today's date, written as year/month/day
        // without zero padding; the stored DataTime only decides which expression produces it. The
        // new-day comparisons in OnEnable, TimeSign and later in Start depend on both dates using
        // this exact format, and Split('/')[2] takes its day part.
        if (DataTime == null || DataTime == string.Empty)
        {
            MyConstResource.CurrentDateTime = System.DateTime.Now.Year + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Day;
        }
        else
        {
            if (DataTime != System.DateTime.Now.Year + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Day)
            {
                DataTime = System.DateTime.Now.Year + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Day;
                MyConstResource.CurrentDateTime = DataTime;
            }
            else
            {
                MyConstResource.CurrentDateTime = DataTime;
            }
        }
        Debug.Log("现在的时间" + MyConstResource.CurrentDateTime);

        // The phone-draw countdown is copied as it is. OnResume pushes the phone red dot while it
        // is nonzero.
        MyConstResource.WatchVideoTime = WatchVideoTime;


        // A stored 0 means the welcome-day count was never saved, so it starts at 1. From 7 on,
        // the welcome button is popped. The new-day increment near the end of Start comes after
        // this test, and Start does not run the test again.
        if (NewPeopleWeflare == 0)
        {
            MyConstResource.NewWeflare = 1;
        }
        else
        {
            MyConstResource.NewWeflare = NewPeopleWeflare;
        }
        if (MyConstResource.NewWeflare >= 7)
        {
            Global.Pop(transform.Find("New/NewPeopleWeflme").gameObject);
        }
        Debug.Log("获取到的新人福利天数" + MyConstResource.NewWeflare);
        // An empty UpDateTime means no earlier date was saved. It becomes today, so the new-day
        // comparisons later in this launch stay false.
        if (MyConstResource.UpDateTime == string.Empty || MyConstResource.UpDateTime == null)
        {
            MyConstResource.UpDateTime = System.DateTime.Now.Year + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Day;
        }
        else
        {
            MyConstResource.UpDateTime = UpDateTime;//将当前时间赋值给之前的时间 
        }
        Debug.Log("之前的时间" + MyConstResource.UpDateTime);
        // Energy as saved. The first-launch rule below may set it to 5, and the time-away credit
        // may raise it, with a cap of 10.
        MyConstResource.Energy = EnergyIndex;
        Debug.Log("获取到的能量" + MyConstResource.Energy);
        MyConstResource.DrawViewIndex = DrawViewIndex;


        Debug.Log("是否是第一次进入" + MyConstResource.EnterGameIndex);
        // A saved draw count is kept. With none saved, a first launch grants 3 draws and any later
        // launch grants 0.
        if (DrawIndexTime != 0)
        {
            MyConstResource.DrawIndexTime = DrawIndexTime;
        }
        else
        {
            if (MyConstResource.EnterGameIndex == 0)
            {
                MyConstResource.DrawIndexTime = 3;
            }
            else
            {
                MyConstResource.DrawIndexTime = 0;
            }
        }
        Debug.Log("抽奖的次数" + MyConstResource.DrawIndexTime);
        MyConstResource.NewPeopleRedProgress = NewPeopleRedProgress;
        MyConstResource.PhoneDebris = PhoneDebris;
        MyConstResource.RedDebris = RedDebris;
        MyConstResource.GetPhoneDrawIndex = GetPhoneDrawIndex;
        MyConstResource.SignGetPhone = SignGetPhone;
        // MapLevel and AnswerRound are set here because the house, character, bar and box blocks
        // below read them.
        MyConstResource.MapLevel = CurrentLevel;
        MyConstResource.AnswerRound = CurrentAnswerRound;
        // Same first-launch rule for hints. On a first launch it also sets energy to 5, overriding
        // the value just loaded.
        if (CurrentHintIndex != 0)
        {
            MyConstResource.HintIndex = CurrentHintIndex;
        }
        else
        {
            if (MyConstResource.EnterGameIndex == 0)
            {
                MyConstResource.HintIndex = 3;
                MyConstResource.Energy = 5;
            }
            else
            {
                MyConstResource.HintIndex = 0;
            }
        }
        // Both tests come down to MapLevel above 0. The next block repeats the house and character
        // choice from OnResume and needs HouseSp and the PeopleSkin child at index MapLevel.
        if (MyConstResource.MapLevel > 0 && MyConstResource.MapLevel != 0)
        {
            House.enabled = true;
            PeopleSkin.GetComponent<Button>().enabled = true;
        }
        if (MyConstResource.MapLevel != 0)
        {
            House.sprite = HouseSp[MyConstResource.MapLevel];
            foreach (GameObject go in MainPeople)
            {
                Global.Pop(go);
            }
            Global.Push(PeopleSkin.transform.GetChild(MyConstResource.MapLevel).gameObject);
        }
        // Progress bar and box, using the same tier tables as OnResume. Both copies must change
        // together.
        if (MyConstResource.AnswerRound > 0 && MyConstResource.AnswerRound <= 10)
        {
            slider.fillAmount = MyConstResource.AnswerRound / 10.0f;
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 10 && MyConstResource.AnswerRound <= 22)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 10;
            FloatSliderFillAmount = (SliderFillAmount) / 12.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 22 && MyConstResource.AnswerRound <= 37)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 22;
            FloatSliderFillAmount = (SliderFillAmount) / 15.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 37 && MyConstResource.AnswerRound <= 57)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 37;
            FloatSliderFillAmount = (SliderFillAmount) / 20.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 57 && MyConstResource.AnswerRound <= 82)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 57;
            FloatSliderFillAmount = (SliderFillAmount) / 25.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 82 && MyConstResource.AnswerRound <= 112)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 82;
            FloatSliderFillAmount = (SliderFillAmount) / 30.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 112 && MyConstResource.AnswerRound <= 147)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 112;
            FloatSliderFillAmount = (SliderFillAmount) / 35.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 147 && MyConstResource.AnswerRound <= 187)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 147;
            FloatSliderFillAmount = (SliderFillAmount) / 40.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 187 && MyConstResource.AnswerRound <= 232)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 187;
            FloatSliderFillAmount = (SliderFillAmount) / 45.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 232 && MyConstResource.AnswerRound <= 282)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 232;
            FloatSliderFillAmount = (SliderFillAmount) / 50.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 282 && MyConstResource.AnswerRound <= 337)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 282;
            FloatSliderFillAmount = (SliderFillAmount) / 55.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 337 && MyConstResource.AnswerRound <= 397)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 337;
            FloatSliderFillAmount = (SliderFillAmount) / 60.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 397 && MyConstResource.AnswerRound <= 462)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 397;
            FloatSliderFillAmount = (SliderFillAmount) / 65.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 462 && MyConstResource.AnswerRound <= 532)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 462;
            FloatSliderFillAmount = (SliderFillAmount) / 70.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 532 && MyConstResource.AnswerRound <= 607)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 532;
            FloatSliderFillAmount = (SliderFillAmount) / 75.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 607 && MyConstResource.AnswerRound <= 687)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 607;
            FloatSliderFillAmount = (SliderFillAmount) / 80.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 687 && MyConstResource.AnswerRound <= 772)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 687;
            FloatSliderFillAmount = (SliderFillAmount) / 85.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 772 && MyConstResource.AnswerRound <= 862)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 772;
            FloatSliderFillAmount = (SliderFillAmount) / 90.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 862 && MyConstResource.AnswerRound <= 957)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 862;
            FloatSliderFillAmount = (SliderFillAmount) / 95.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound > 957 && MyConstResource.AnswerRound <= 1057)
        {
            SliderFillAmount = MyConstResource.AnswerRound - 957;
            FloatSliderFillAmount = (SliderFillAmount) / 100.0f;
            SliderStr = FloatSliderFillAmount.ToString();
            slider.fillAmount = float.Parse(SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)));
            SliderBox.transform.Find("SliderImage/Text").GetComponent<Text>().text = slider.fillAmount * 100 + "%";
        }
        if (MyConstResource.AnswerRound >= 10 && MyConstResource.AnswerRound < 22 && MyConstResource.MapLevelBoxGet == 0)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 22 && MyConstResource.AnswerRound < 37 && MyConstResource.MapLevelBoxGet == 1)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 37 && MyConstResource.AnswerRound < 57 && MyConstResource.MapLevelBoxGet == 2)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 57 && MyConstResource.AnswerRound < 82 && MyConstResource.MapLevelBoxGet == 3)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 82 && MyConstResource.AnswerRound < 112 && MyConstResource.MapLevelBoxGet == 4)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 112 && MyConstResource.AnswerRound < 147 && MyConstResource.MapLevelBoxGet == 5)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 147 && MyConstResource.AnswerRound < 187 && MyConstResource.MapLevelBoxGet == 6)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 187 && MyConstResource.AnswerRound < 232 && MyConstResource.MapLevelBoxGet == 7)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 232 && MyConstResource.AnswerRound < 282 && MyConstResource.MapLevelBoxGet == 8)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 282 && MyConstResource.AnswerRound < 337 && MyConstResource.MapLevelBoxGet == 9)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }

        if (MyConstResource.AnswerRound >= 337 && MyConstResource.AnswerRound < 397 && MyConstResource.MapLevelBoxGet == 10)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 397 && MyConstResource.AnswerRound < 462 && MyConstResource.MapLevelBoxGet == 11)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 462 && MyConstResource.AnswerRound < 532 && MyConstResource.MapLevelBoxGet == 12)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 532 && MyConstResource.AnswerRound < 607 && MyConstResource.MapLevelBoxGet == 13)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 607 && MyConstResource.AnswerRound < 687 && MyConstResource.MapLevelBoxGet == 14)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 687 && MyConstResource.AnswerRound < 772 && MyConstResource.MapLevelBoxGet == 15)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 772 && MyConstResource.AnswerRound < 862 && MyConstResource.MapLevelBoxGet == 16)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 862 && MyConstResource.AnswerRound < 957 && MyConstResource.MapLevelBoxGet == 17)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }

        if (MyConstResource.AnswerRound >= 957 && MyConstResource.AnswerRound < 1057 && MyConstResource.MapLevelBoxGet == 18)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        if (MyConstResource.AnswerRound >= 1057 && MyConstResource.MapLevelBoxGet == 19)
        {
            Global.Pop(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Push(SliderBox.transform.Find("SpineBox").gameObject);
        }
        // If both saved fields are 0, the pair counts as unsaved: the reference becomes the
        // current hour and minute, so no time away is credited on that launch. The minute test
        // reads the local hour loaded from PlayerPrefs, because the static hour may already have
        // been replaced just above.
        if (MyConstResource.DateTimeIndexHour == 0 && MyConstResource.DateTimeIndexMinute == 0)
        {
            MyConstResource.DateTimeIndexHour = System.DateTime.Now.Hour;
        }
        else
        {
            MyConstResource.DateTimeIndexHour = DateTimeIndexHour;
        }
        if (MyConstResource.DateTimeIndexMinute == 0 && DateTimeIndexHour == 0)
        {
            MyConstResource.DateTimeIndexMinute = System.DateTime.Now.Minute;
        }
        else
        {
            MyConstResource.DateTimeIndexMinute = DateTimeIndexMinute;
        }
        // Elapsed minutes within one day. If the current minute is below the saved one, 60 minutes
        // are borrowed from the hour. Saved 10:50 and now 11:05 gives 5 + 60 − 50 = 15, plus ((11
        // + 23 − 10) % 24) × 60 = 0, so 15. Otherwise, saved 23:10 and now 01:30 gives 20 + ((1 +
        // 24 − 23) % 24) × 60 = 140. The modulo wraps past midnight, so any gap folds into the
        // range 0–1439 minutes.
        if (System.DateTime.Now.Minute != MyConstResource.DateTimeIndexMinute || System.DateTime.Now.Hour != MyConstResource.DateTimeIndexHour)
        {
            if (System.DateTime.Now.Minute < MyConstResource.DateTimeIndexMinute)
            {
                TimeIndex = System.DateTime.Now.Minute + 60 - MyConstResource.DateTimeIndexMinute + (System.DateTime.Now.Hour + 23 - MyConstResource.DateTimeIndexHour) % 24 * 60;
            }
            else
            {
                TimeIndex = System.DateTime.Now.Minute - MyConstResource.DateTimeIndexMinute + (System.DateTime.Now.Hour + 24 - MyConstResource.DateTimeIndexHour) % 24 * 60;
            }
            Debug.Log("之前的时间" + MyConstResource.DateTimeIndexMinute);
            Debug.Log("获取到的时间增加" + TimeIndex);
            // For 4–7 minutes away: one energy point if energy is below 10, and one fruit on each
            // tree holding fewer than three. The fruit is parented first, so childCount already
            // includes it and picks the slot: a first child goes to Pos1, a second to Pos2, a
            // third to Pos3. Tree4 gets EnergSpine and the other trees get CoinSpine.
            if (TimeIndex >= 4 && TimeIndex < 8)
            {
                if (MyConstResource.Energy < 10)
                {
                    MyConstResource.Energy += 1;

                }
                foreach (GameObject go in Tree)
                {
                    if (go.transform.childCount >= 3)
                    {
                        continue;
                    }
                    if (go.name == "Tree4")
                    {
                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("EnergSpine"));
                    }
                    else
                    {
                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                    }
                    CoinEnergy.transform.SetParent(go.transform);
                    Vector3 Pos1 = new Vector3(-90, 170, 0);
                    Vector3 Pos2 = new Vector3(-20, 220, 0);
                    Vector3 Pos3 = new Vector3(80, 188, 0);
                    CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                    if (go.transform.childCount == 1)
                    {
                        CoinEnergy.transform.localPosition = Pos1;
                    }
                    else if (go.transform.childCount == 2)
                    {
                        CoinEnergy.transform.localPosition = Pos2;
                    }
                    else if (go.transform.childCount == 3)
                    {
                        CoinEnergy.transform.localPosition = Pos3;
                    }
                }
            }
            // For 8–11 minutes: two energy points if energy is below 10. Trees holding 0 or 1
            // fruit get up to two more, at Pos1 and then Pos2, because the inner loop acts only on
            // the same tree (go1 == go) and stops at three. A tree holding 2 gets one more at
            // Pos1.
            if (TimeIndex >= 8 && TimeIndex < 12)
            {
                if (MyConstResource.Energy < 10)
                {
                    MyConstResource.Energy += 2;
                }
                foreach (GameObject go in Tree)
                {
                    if (go.transform.childCount == 0 || go.transform.childCount == 1)
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            foreach (GameObject go1 in Tree)
                            {
                                if (go1 == go && go1.transform.childCount < 3)
                                {
                                    if (go1.name == "Tree4")
                                    {
                                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("EnergSpine"));
                                    }
                                    else
                                    {
                                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                                    }
                                    CoinEnergy.transform.SetParent(go1.transform);
                                    Vector3 Pos1 = new Vector3(-90, 170, 0);
                                    Vector3 Pos2 = new Vector3(-20, 220, 0);
                                    CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                                    switch (j)
                                    {
                                        case 0:
                                            CoinEnergy.transform.localPosition = Pos1;
                                            break;
                                        case 1:
                                            CoinEnergy.transform.localPosition = Pos2;
                                            break;
                                    }
                                }
                            }
                        }

                    }
                    else if (go.transform.childCount == 2)
                    {
                        foreach (GameObject go1 in Tree)
                        {
                            if (go1 == go && go1.transform.childCount < 3)
                            {
                                if (go1.name == "Tree4")
                                {
                                    CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("EnergSpine"));
                                }
                                else
                                {
                                    CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                                }
                                CoinEnergy.transform.SetParent(go1.transform);
                                Vector3 Pos1 = new Vector3(-90, 170, 0);
                                CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                                CoinEnergy.transform.localPosition = Pos1;
                            }
                        }
                    }
                }

            }
            // For 12–15 minutes: three energy points if energy is below 10. The fruit for this
            // band comes from the next block, which handles every gap of 12 minutes or more.
            if (TimeIndex >= 12 && TimeIndex < 16)
            {
                if (MyConstResource.Energy < 10)
                {
                    MyConstResource.Energy += 3;
                }

            }

            // From 12 minutes on, the inner loops act on every tree still below three fruit, not
            // only on go; go's own count only sets how many rounds run (3, 2 or 1). With all four
            // trees empty, the first outer pass adds one fruit to each tree for j = 0, 1 and 2,
            // filling all of them to three at Pos1, Pos2 and Pos3. Later outer passes then find
            // three children and add nothing.
            if (TimeIndex >= 12)
            {
                foreach (GameObject go in Tree)
                {
                    if (go.transform.childCount == 0)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            foreach (GameObject go1 in Tree)
                            {
                                if (go1.transform.childCount < 3)
                                {
                                    if (go1.name == "Tree4")
                                    {
                                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("EnergSpine"));
                                    }
                                    else
                                    {
                                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                                    }
                                    CoinEnergy.transform.SetParent(go1.transform);
                                    Vector3 Pos1 = new Vector3(-90, 170, 0);
                                    Vector3 Pos2 = new Vector3(-20, 220, 0);
                                    Vector3 Pos3 = new Vector3(80, 188, 0);
                                    CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                                    switch (j)
                                    {
                                        case 0:
                                            CoinEnergy.transform.localPosition = Pos1;
                                            break;
                                        case 1:
                                            CoinEnergy.transform.localPosition = Pos2;
                                            break;
                                        case 2:
                                            CoinEnergy.transform.localPosition = Pos3;
                                            break;
                                    }

                                }
                            }
                        }

                    }
                    else if (go.transform.childCount == 1)
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            foreach (GameObject go1 in Tree)
                            {
                                if (go1.transform.childCount < 3)
                                {
                                    if (go1.name == "Tree4")
                                    {
                                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("EnergSpine"));
                                    }
                                    else
                                    {
                                        CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                                    }
                                    CoinEnergy.transform.SetParent(go1.transform);
                                    Vector3 Pos1 = new Vector3(-90, 170, 0);
                                    Vector3 Pos2 = new Vector3(-20, 220, 0);
                                    CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                                    switch (j)
                                    {
                                        case 0:
                                            CoinEnergy.transform.localPosition = Pos1;
                                            break;
                                        case 1:
                                            CoinEnergy.transform.localPosition = Pos2;
                                            break;
                                    }
                                }
                            }
                        }

                    }
                    else if (go.transform.childCount == 2)
                    {
                        foreach (GameObject go1 in Tree)
                        {
                            if (go1.transform.childCount < 3)
                            {
                                if (go1.name == "Tree4")
                                {
                                    CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("EnergSpine"));
                                }
                                else
                                {
                                    CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                                }
                                CoinEnergy.transform.SetParent(go1.transform);
                                Vector3 Pos1 = new Vector3(-90, 170, 0);
                                CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                                CoinEnergy.transform.localPosition = Pos1;
                            }
                        }
                    }
                }

            }
            // From 16 minutes the energy credit grows by one point per 4-minute band: 4 for 16–19,
            // up to 10 for 40 and above. These bands skip the below-10 test, and the clamp after
            // them caps energy at 10.
            if (TimeIndex >= 16 && TimeIndex < 20)
            {
                MyConstResource.Energy += 4;

            }
            if (TimeIndex >= 20 && TimeIndex < 24)
            {
                MyConstResource.Energy += 5;

            }
            if (TimeIndex >= 24 && TimeIndex < 28)
            {
                MyConstResource.Energy += 6;

            }
            if (TimeIndex >= 28 && TimeIndex < 32)
            {
                Debug.Log("大于");
                MyConstResource.Energy += 7;

            }
            if (TimeIndex >= 32 && TimeIndex < 36)
            {
                MyConstResource.Energy += 8;

            }
            if (TimeIndex >= 36 && TimeIndex < 40)
            {
                MyConstResource.Energy += 9;

            }
            if (TimeIndex >= 40)
            {
                MyConstResource.Energy += 10;

            }

            // Caps energy at 10. For example, energy 9 with a 14-minute gap becomes 12 and is then
            // cut back to 10.
            if (MyConstResource.Energy >= 10)
            {
                MyConstResource.Energy = 10;
            }
        }
        // Seeds the three live countdowns that Update lowers. TreeGameTime always starts at 240;
        // the other two start from the values restored above.
        GameTime = CountDownTime;
        TreeGameTime = TreeCountDownTime;
        GameVideoTime = VideoAwardTime;
        // TimeSign waits one second before deciding whether to show the first-login and sign-in
        // views.
        StartCoroutine(TimeSign());
        
        // On a new day whose day part equals ServerTime, the red-rain tap counter goes back to 0.
        if(MyConstResource.CurrentDateTime != MyConstResource.UpDateTime)
        {
            if (MyConstResource.CurrentDateTime.Split('/')[2] == MyConstResource.ServerTime)
            {
                MyConstResource.CurrentRedIndex = 0;
            }
        }
        // The box pair, the level sign and its label all open MapView.
        this.transform.Find("SliderBox/BoxBG").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Push(this.transform.Find("MapView").gameObject);
        });
        this.transform.Find("SliderBox/SpineBox").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Push(this.transform.Find("MapView").gameObject);
        });
        this.transform.Find("Sign").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Push(this.transform.Find("MapView").gameObject);
        });
        // Playing costs one energy point and then pushes the answer context; ConsumeEnergy counts
        // the spend unless GetTaskIndex is 6. With zero energy it instead sets WatchVideo to 1 and
        // calls Global.Instance.GetAdv(1, 0), and no context is pushed.
        this.transform.Find("PlaySpine").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioClip a = Resources.Load<AudioClip>("Audio/1006");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            if (MyConstResource.Energy != 0)
            {
                MyConstResource.Energy -= 1;
                if (MyConstResource.GetTaskIndex != 6)
                {
                    MyConstResource.ConsumeEnergy++;
                }
                ContextManager.Instance.Push(new AnswerContext());
               
            }
            else
            {
                MyConstResource.WatchVideo = 1;
                Global.Instance.GetAdv(1, 0); //开始观看广告
            }
        });
        // Deposit and ProfitRed are bound to the named methods below, so their behaviour lives in
        // DepositView and AcceptProfitView.
        Deposit.onClick.AddListener(DepositView);

        this.transform.Find("ProfitRed").GetComponent<Button>().onClick.AddListener(AcceptProfitView);
        // The counter is raised before the test. Taps one to three set WatchVideo to 12 and call
        // GetAdv(1, 11); the fourth and later taps open HintView. CurrentRedIndex is reset on a
        // new day in Start and during the 00:00 minute in Update. SmollGameIndex counts each
        // allowed tap unless GetTaskIndex is 6.
        this.transform.Find("Content/RedRainBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioClip a = Resources.Load<AudioClip>("Audio/1006");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            MyConstResource.CurrentRedIndex += 1;
            if (MyConstResource.CurrentRedIndex > 3)
            {
                Global.Push(this.transform.Find("HintView").gameObject);

            }
            else
            {
                MyConstResource.WatchVideo = 12;
                Global.Instance.GetAdv(1, 11);//开始观看广告
                if (MyConstResource.GetTaskIndex != 6)
                {
                    MyConstResource.SmollGameIndex += 1 ;
                }
                
            }
        });
        // The draw and snatch buttons only play the click clip and push their contexts; the
        // remaining draw count affects nothing but the red dot in Update.
        this.transform.Find("Content/DrawBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioClip a = Resources.Load<AudioClip>("Audio/1006");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            ContextManager.Instance.Push(new DrawContent());

        });
        this.transform.Find("Content/SnatchBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioClip a = Resources.Load<AudioClip>("Audio/1006");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            ContextManager.Instance.Push(new EndAnswerContext());
        });
        // Opening the task list also pops the red dot that OnEnable pushes on a new day.
        this.transform.Find("Content/TaskBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioClip a = Resources.Load<AudioClip>("Audio/1006");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            Global.Pop(this.transform.Find("Content/TaskBtn/HintRed").gameObject);
            ContextManager.Instance.Push(new TaskContent());

        }); this.transform.Find("People").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioClip a = Resources.Load<AudioClip>("Audio/1006");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            Global.Push(this.transform.Find("PeopleSkinView").gameObject);
        });
        this.transform.Find("House").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioClip a = Resources.Load<AudioClip>("Audio/1006");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            Global.Push(this.transform.Find("HouseView").gameObject);
        });
        // Return, cancel and confirm all close the coin view. Confirm also plays a different clip.
        GetCoinView.transform.Find("BG/Return").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(GetCoinView.gameObject);
        });
        GetCoinView.transform.Find("BG/CancalBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(GetCoinView.gameObject);
        });
        GetCoinView.transform.Find("BG/EnterBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioClip a = Resources.Load<AudioClip>("Audio/1005");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            Global.Pop(GetCoinView.gameObject);
        });
        this.transform.Find("HintView/BG/Return").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(this.transform.Find("HintView").gameObject);
        });

        // OneDepositBtn and VideoGetCoin are methods, so their gating on PlayGameTimeIndex and
        // VideoGetCoinIndex happens at tap time, not here.
        this.transform.Find("New/OneDeposit").GetComponent<Button>().onClick.AddListener(OneDepositBtn);
        this.transform.Find("New/VideoGetCoin").GetComponent<Button>().onClick.AddListener(this.VideoGetCoin);
        // Opening DrawPhoneView pops the phone red dot that OnEnable or OnResume pushed.
        this.transform.Find("New/GetPhone").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioClip a = Resources.Load<AudioClip>("Audio/1006");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            Global.Pop(this.transform.Find("New/GetPhone/HintRed").gameObject);
            Global.Push(this.transform.Find("DrawPhoneView").gameObject);

        });
        // The welcome button pops its own red dot before pushing NewPeopleWell. Start pops the
        // button itself once the welcome-day count reaches 7.
        this.transform.Find("New/NewPeopleWeflme").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioClip a = Resources.Load<AudioClip>("Audio/1006");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            Global.Pop(this.transform.Find("New/NewPeopleWeflme/HintRed").gameObject);
            Global.Push(this.transform.Find("NewPeopleWell").gameObject);
        });
        this.transform.Find("HintView/BG/Return").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(this.transform.Find("HintView").gameObject);
        });
        this.transform.Find("OneView/BG/Return").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(this.transform.Find("OneView").gameObject);
        });

        OneLoginGetCoinView.transform.Find("BG/Return").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(OneLoginGetCoinView.gameObject);
        });
        // Closing the first-login view sets AndoridVideoType to 23 first, so that value is in
        // place when StartVideoReward is called with the string argument given here.
        OneLoginGetCoinView.transform.Find("BG/EnterBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(OneLoginGetCoinView.gameObject);
            MyConstResource.AndoridVideoType = 23;
            Global.Instance.StartVideoReward(0, "18888", false);
        });




        // New-day increase of the welcome-day count. It runs after the test against 7 above, so
        // the button stays for the rest of this run.
        if (MyConstResource.CurrentDateTime != MyConstResource.UpDateTime)
        {
            if (MyConstResource.CurrentDateTime.Split('/')[2] == MyConstResource.ServerTime)
            {
                MyConstResource.NewWeflare += 1;
            }
        }

        // Both calls come last, after all static state is loaded. GetCookie calls into the Android
        // activity, and ReadShareData fills the ProfitRed label from CurrentTimeData.
        GetCookie();
        ReadShareData();
    }
    /// <summary>
    /// Walks the JSON array in the Earning text asset and compares one field of each row, as text,
    /// with MyConstResource.CurrentTimeData. A matching row's second field is written into
    /// ProfitRed/Text. If several rows match, the last one wins; if none match, the label keeps its
    /// current text.
    /// </summary>
    public void ReadShareData()
    {
        TextAsset shareTask = Resources.Load<TextAsset>("Earning");
        JsonData EarningUp = JsonMapper.ToObject(shareTask.text);
        for (int i = 0; i < EarningUp.Count; i++)
        {
            if (EarningUp[i]["时间"].ToString() == MyConstResource.CurrentTimeData)
            {
                transform.Find("ProfitRed/Text").GetComponent<Text>().text = EarningUp[i]["昨日收益（每人）"].ToString();
            }
        }
    }


    /// <summary>
    /// 获取COOKIE 
    /// </summary>
    public void GetCookie()
    {
        // Reaches the current Android activity through the static currentActivity field of
        // UnityPlayer and invokes its getCookie method. The call returns nothing to this class,
        // and it needs the Android player to find those Java classes.
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 	//获取Unity主类  
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); //获取安卓应用类  
        currentActivity.Call("getCookie");//调用安卓方法
    }

    /// <summary>
    /// 首次登陆游戏可领取金币
    /// </summary>
    /// <returns></returns>
    private IEnumerator TimeSign()
    {
        // Waits one second, then decides which daily views to show. A first launch (EnterGameIndex
        // 0) pushes the first-login coin view and SignView and counts one play day. A new day
        // matching ServerTime counts another day and pushes SignView. Finally SignView is pushed
        // whenever SignNumber differs from PlayGameTimeIndex. For example, SignNumber 4 and
        // PlayGameTimeIndex 4 on a new day: the count becomes 5, which now differs, so SignView is
        // pushed from both blocks.
        yield return new WaitForSeconds(1.0f);
        if (MyConstResource.EnterGameIndex == 0)
        {
            Global.Push(OneLoginGetCoinView.gameObject);
            MyConstResource.PlayGameTimeIndex += 1;
            MyConstResource.AccumuTimeIndex += 1;
            Global.Push(transform.Find("SignView").gameObject);

        }
        if (MyConstResource.CurrentDateTime != MyConstResource.UpDateTime)
        {
            if (MyConstResource.CurrentDateTime.Split('/')[2] == MyConstResource.ServerTime)
            {
                MyConstResource.PlayGameTimeIndex += 1;
                MyConstResource.AccumuTimeIndex += 1;
                Global.Push(transform.Find("SignView").gameObject);
            }
        }
      
        if (MyConstResource.SignNumber != MyConstResource.PlayGameTimeIndex)
        {
            Debug.Log("签到调用");
            Global.Push(transform.Find("SignView").gameObject);
        }
    }
    /// <summary>
    /// 点击小树收取金币
    /// </summary>
    public void TreeBtn()
    {
        // Takes EventSystem.current.currentSelectedGameObject as the tapped tree, so the method
        // must be bound to a tree's Button. A tree with no fruit returns at once, and no counter
        // changes.
        GameObject go = EventSystem.current.currentSelectedGameObject;
        if (go.transform.childCount == 0)
        {
            Debug.Log("没有金币领取");
            return;
        }
        else
        {
            // Moves the tree's one to three fruit under TreeContent. GetChild(0) is used every
            // time because each reparent shifts the remaining children down by one index.
            switch (go.transform.childCount)
            {
                case 1:
                    go.transform.GetChild(0).SetParent(TreeContent.transform);
                    break;
                case 2:
                    go.transform.GetChild(0).SetParent(TreeContent.transform);
                    go.transform.GetChild(0).SetParent(TreeContent.transform);
                    break;
                case 3:
                    go.transform.GetChild(0).SetParent(TreeContent.transform);
                    go.transform.GetChild(0).SetParent(TreeContent.transform);
                    go.transform.GetChild(0).SetParent(TreeContent.transform);
                    break;
            }
            // Each collecting tap counts once in GetCoinTreeIndex, whatever the number of fruit,
            // unless GetTaskIndex is 6.
            if (MyConstResource.GetTaskIndex != 6)
            {
                MyConstResource.GetCoinTreeIndex += 1;
            }
            // Resets the regrowth counter, so Update can add fruit again the next three times
            // TreeGameTime reaches 0.
            LoadCoinIndex = 1;
            // Each fruit in TreeContent gets a one-second tween and its own TimeDestoryTree run
            // carrying its index. Fruit from the coin trees (named Tree, Tree1 and Tree2) flies to
            // 1.3 times HeadCoin's x at HeadCoin's height. Fruit from Tree4 flies to 100 units
            // left of Energy. A tree with any other name moves nothing and starts no run.
            for (int i = 0; i < TreeContent.transform.childCount; i++)
            {
                if (go.name != "Tree4")
                {
                    if (go.name == "Tree")
                    {
                        TreeContent.transform.GetChild(i).DOLocalMove(new Vector3(transform.Find("HeadCoin").localPosition.x * (1.3f), transform.Find("HeadCoin").localPosition.y, 0), 1f);
                        StartCoroutine(TimeDestoryTree(TreeContent.gameObject, i, go));

                    }
                    else if (go.name == "Tree1")
                    {
                        TreeContent.transform.GetChild(i).DOLocalMove(new Vector3(transform.Find("HeadCoin").localPosition.x * (1.3f), transform.Find("HeadCoin").localPosition.y, 0), 1f);
                        StartCoroutine(TimeDestoryTree(TreeContent.gameObject, i, go));
                    }
                    else if (go.name == "Tree2")
                    {
                        TreeContent.transform.GetChild(i).DOLocalMove(new Vector3(transform.Find("HeadCoin").localPosition.x * (1.3f), transform.Find("HeadCoin").localPosition.y, 0), 1f);
                        StartCoroutine(TimeDestoryTree(TreeContent.gameObject, i, go));
                    }
                }
                else
                {
                    TreeContent.transform.GetChild(i).DOLocalMove(new Vector3(transform.Find("Energy").localPosition.x - 100, transform.Find("Energy").localPosition.y, 0), 1f);
                    StartCoroutine(TimeDestoryTree(TreeContent.gameObject, i, go));
                }

            }
            // All tree buttons stay disabled until TimeDestoryTree re-enables them 1.2 seconds
            // later, after the one-second tweens end. Without this, a second tap could add another
            // tree's fruit to TreeContent while the first tap's indices are still in use.
            foreach (GameObject tree in Tree)
            {
                tree.GetComponent<Button>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Runs once per picked fruit, 1.2 seconds after TreeBtn. go is TreeContent, Index is the
    /// fruit's position there, and Btn is the tapped tree. For Tree4, each run adds one energy
    /// point. For coin trees, each run works out a coin amount, but only the first run within a
    /// 2-second window starts the video reward. Every run then destroys its own fruit.
    /// </summary>
    private IEnumerator TimeDestoryTree(GameObject go, int Index, GameObject Btn)
    {
        yield return new WaitForSeconds(1.2f);
        foreach (GameObject tree in Tree)
        {
            tree.GetComponent<Button>().enabled = true;
        }
        // All three Tree4 branches add one point, so each energy fruit is worth one point whatever
        // the count; three fruit mean three runs and three points.
        if (Btn.name == "Tree4")
        {
            Debug.Log("收取生成的能量");
            Debug.Log(go.transform.childCount);
            if (go.transform.childCount == 1)
            {
                MyConstResource.Energy += 1;
            }
            else if (go.transform.childCount == 2)
            {
                MyConstResource.Energy += 1;
            }
            else
            {
                MyConstResource.Energy += 1;
            }

        }
        else
        {
            // Coin path: plays the collect clip once per run, then reads how many fruit
            // TreeContent still holds. Destroy is deferred to the end of the frame, so runs that
            // resume in the same frame all see the full count and their indices stay valid.
            AudioClip a = Resources.Load<AudioClip>("Audio/1004");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            Debug.Log("收取生成的金币");
            int count = go.transform.childCount;
            // The base amount is Random.Range over the band for MapLevel, with the upper bound
            // excluded: 50–99 at level 0, 50n+50 to 50n+149 for levels 1 to 19, and 1000–1499 at
            // level 20. It is doubled for two fruit and tripled for three. Example: level 2 draws
            // from 150–249, say 180, and three fruit give 540. Levels outside 0–20 match no case,
            // and TreeVideoCoin keeps its previous value.
            switch (MyConstResource.MapLevel)
            {
                case 0:
                    TreeCoinIndex = UnityEngine.Random.Range(50, 100);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 1:
                    TreeCoinIndex = UnityEngine.Random.Range(100, 200);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 2:
                    TreeCoinIndex = UnityEngine.Random.Range(150, 250);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 3:
                    TreeCoinIndex = UnityEngine.Random.Range(200, 300);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 4:
                    TreeCoinIndex = UnityEngine.Random.Range(250, 350);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 5:
                    TreeCoinIndex = UnityEngine.Random.Range(300, 400);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 6:
                    TreeCoinIndex = UnityEngine.Random.Range(350, 450);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 7:
                    TreeCoinIndex = UnityEngine.Random.Range(400, 500);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 8:
                    TreeCoinIndex = UnityEngine.Random.Range(450, 550);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 9:
                    TreeCoinIndex = UnityEngine.Random.Range(500, 600);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 10:
                    TreeCoinIndex = UnityEngine.Random.Range(550, 650);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 11:
                    TreeCoinIndex = UnityEngine.Random.Range(600, 700);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 12:
                    TreeCoinIndex = UnityEngine.Random.Range(650, 750);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 13:
                    TreeCoinIndex = UnityEngine.Random.Range(700, 800);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 14:
                    TreeCoinIndex = UnityEngine.Random.Range(750, 850);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 15:
                    TreeCoinIndex = UnityEngine.Random.Range(800, 900);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 16:
                    TreeCoinIndex = UnityEngine.Random.Range(850, 950);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 17:
                    TreeCoinIndex = UnityEngine.Random.Range(900, 1000);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 18:
                    TreeCoinIndex = UnityEngine.Random.Range(950, 1050);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 19:
                    TreeCoinIndex = UnityEngine.Random.Range(1000, 1100);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
                case 20:
                    TreeCoinIndex = UnityEngine.Random.Range(1000, 1500);
                    if (count == 2)
                    {
                        TreeCoinIndex *= 2;
                    }
                    else if (count == 3)
                    {
                        TreeCoinIndex *= 3;
                    }
                    MyConstResource.TreeVideoCoin = TreeCoinIndex;
                    break;
            }

            // IsTreeVideo lets only one of the runs start the reward. The first run sets it, sets
            // AndoridVideoType to 24 and passes the amount as a string. TimeTreeIsVideo clears the
            // flag after 2 seconds.
            if (MyConstResource.IsTreeVideo == false)
            {
                MyConstResource.IsTreeVideo = true;
                MyConstResource.AndoridVideoType = 24;
                Global.Instance.StartVideoReward(0, MyConstResource.TreeVideoCoin+"", false);
                StartCoroutine(TimeTreeIsVideo());
            }
        }
        // Destroys this run's fruit using the index it had when TreeBtn started the run.
        Destroy(go.transform.GetChild(Index).gameObject);
    }

    /// <summary>
    /// Clears the guard after 2 seconds, so the next tree tap can start a reward again.
    /// </summary>
    private IEnumerator TimeTreeIsVideo()
    {
        yield return new WaitForSeconds(2.0f);
        MyConstResource.IsTreeVideo = false;


    }

    /// <summary>
    /// Draws 300–499 coins, upper bound excluded. Unless VideoGetCoinIndex is 3, the draw is stored
    /// in VideoGetCoinIndexCount, and the Android method showVideoRewardDialogOne receives it times
    /// 10, so 350 becomes 3500. At 3, HintView opens instead. Update's VideoRedTimeBool branch is
    /// what raises the count. The local TreeCoinIndex hides the field of the same name.
    /// </summary>
    public void VideoGetCoin()
    {
        AudioClip a = Resources.Load<AudioClip>("Audio/1006");
        Light.GetComponent<AudioSource>().PlayOneShot(a);
        GameObject btn = EventSystem.current.currentSelectedGameObject;

        int TreeCoinIndex = UnityEngine.Random.Range(300, 500);
        if (MyConstResource.VideoGetCoinIndex != 3)
        {
            MyConstResource.VideoGetCoinIndexCount = TreeCoinIndex;
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 	//获取Unity主类  
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); //获取安卓应用类  
            currentActivity.Call("showVideoRewardDialogOne", TreeCoinIndex * 10);//调用安卓方法
        }
        else
        {
            Global.Push(this.transform.Find("HintView").gameObject);
        }
    }
    /// <summary>
    /// Only after more than one play day (PlayGameTimeIndex above 1) does it play the click clip
    /// and call showOneDollarWithdrawDialog on the Android activity with MapLevel and UserCoin.
    /// Before that it opens OneView, silently.
    /// </summary>
    public void OneDepositBtn()
    {
        if (MyConstResource.PlayGameTimeIndex > 1)
        {
            AudioClip a = Resources.Load<AudioClip>("Audio/1006");
            Light.GetComponent<AudioSource>().PlayOneShot(a);
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 	//获取Unity主类  
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); //获取安卓应用类  
            currentActivity.Call("showOneDollarWithdrawDialog", MyConstResource.MapLevel, MyConstResource.UserCoin);//调用安卓方法
        }
        else
        {
            Global.Push(this.transform.Find("OneView").gameObject);
        }
    }
    /// <summary>
    /// Plays the click clip and calls startMyIncomeActivity on the Android activity with MapLevel.
    /// This screen keeps no state of its own for the call.
    /// </summary>
    public void DepositView()
    {
        AudioClip a = Resources.Load<AudioClip>("Audio/1006");
        Light.GetComponent<AudioSource>().PlayOneShot(a);
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startMyIncomeActivity", MyConstResource.MapLevel);
    }
    /// <summary>
    /// 领取红包弹窗
    /// </summary>
    public void AcceptProfitView()
    {
        AudioClip a = Resources.Load<AudioClip>("Audio/1006");
        Light.GetComponent<AudioSource>().PlayOneShot(a);
        ContextManager.Instance.Push(new ProfitContent());
    }
    /// <summary>
    /// 跳转到答题界面
    /// </summary>
    public void EventTriggerPlay()
    {
        ContextManager.Instance.Push(new AnswerContext());
    }
    // Update is called once per frame
    void Update()
    {
        // Each frame copies the live video and energy countdowns into VideoGetCoinTime and
        // AddEnergyDataTime, the fields Start restores from PlayerPrefs keys of the same names.
        // The four trees' current fruit counts go into the TreeGetChichout fields, which requires
        // Tree[0] to Tree[3] to exist on every frame.
        MyConstResource.VideoGetCoinTime = GameVideoTime;
        MyConstResource.AddEnergyDataTime = GameTime;
        MyConstResource.OneTreeGetChichout = Tree[0].transform.childCount;
        MyConstResource.TwoTreeGetChichout = Tree[1].transform.childCount;
        MyConstResource.ThreeTreeGetChichout = Tree[2].transform.childCount;
        MyConstResource.FourTreeGetChichout = Tree[3].transform.childCount;

        // The coin and energy labels refresh every frame from the static store, so changes made by
        // other contexts show up here without a callback.
        CoinText.text = MyConstResource.UserCoin + "";
        EnergyText.text = MyConstResource.Energy + "/10";
        //遍历小树果子
        if (TreeGameTime == 0)
        {
            // LoadCoinIndex starts at 1 and rises to 4 over three regrowth rounds; after that,
            // regrowth pauses until TreeBtn resets it to 1, though TreeGameTime still restarts at
            // 240 each time. Each round adds one fruit to every tree below three, placed by its
            // count after parenting: 1 at Pos1, 2 at Pos2, 3 at Pos3. The three LoadCoinIndex
            // cases place fruit the same way.
            if (LoadCoinIndex != 4)
            {
                LoadCoinIndex += 1;

                foreach (GameObject gameTreeCoin in Tree)
                {
                    if (gameTreeCoin.transform.childCount < 3)
                    {
                        if (gameTreeCoin.name == "Tree4")
                        {
                            CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("EnergSpine"));
                        }
                        else
                        {
                            CoinEnergy = GameObject.Instantiate(Resources.Load<GameObject>("CoinSpine"));
                        }
                        CoinEnergy.transform.SetParent(gameTreeCoin.transform);
                        Vector3 Pos1 = new Vector3(-90, 170, 0);
                        Vector3 Pos2 = new Vector3(-20, 220, 0);
                        Vector3 Pos3 = new Vector3(80, 188, 0);
                        CoinEnergy.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                        Debug.Log(LoadCoinIndex);
                        switch (LoadCoinIndex)
                        {
                            case 2:
                                if (gameTreeCoin.transform.childCount == 0)
                                {
                                    CoinEnergy.transform.localPosition = Pos1;
                                }
                                if (gameTreeCoin.transform.childCount == 1)
                                {
                                    CoinEnergy.transform.localPosition = Pos1;
                                }
                                if (gameTreeCoin.transform.childCount == 2)
                                {
                                    CoinEnergy.transform.localPosition = Pos2;
                                }
                                if (gameTreeCoin.transform.childCount == 3)
                                {
                                    CoinEnergy.transform.localPosition = Pos3;
                                }
                                if (gameTreeCoin.transform.childCount == 4)
                                {
                                    CoinEnergy.transform.localPosition = Pos3;
                                }
                                break;
                            case 3:
                                if (gameTreeCoin.transform.childCount == 0)
                                {
                                    CoinEnergy.transform.localPosition = Pos1;
                                }
                                if (gameTreeCoin.transform.childCount == 1)
                                {
                                    CoinEnergy.transform.localPosition = Pos1;
                                }
                                if (gameTreeCoin.transform.childCount == 2)
                                {
                                    CoinEnergy.transform.localPosition = Pos2;
                                }
                                if (gameTreeCoin.transform.childCount == 3)
                                {
                                    CoinEnergy.transform.localPosition = Pos3;
                                }
                                if (gameTreeCoin.transform.childCount == 4)
                                {
                                    CoinEnergy.transform.localPosition = Pos3;
                                }
                                break;
                            case 4:
                                if (gameTreeCoin.transform.childCount == 0)
                                {
                                    CoinEnergy.transform.localPosition = Pos1;
                                }
                                if (gameTreeCoin.transform.childCount == 1)
                                {
                                    CoinEnergy.transform.localPosition = Pos1;
                                }
                                if (gameTreeCoin.transform.childCount == 2)
                                {
                                    CoinEnergy.transform.localPosition = Pos2;
                                }
                                if (gameTreeCoin.transform.childCount == 3)
                                {
                                    CoinEnergy.transform.localPosition = Pos3;
                                }
                                if (gameTreeCoin.transform.childCount == 4)
                                {
                                    CoinEnergy.transform.localPosition = Pos3;
                                }
                                break;
                        }
                    }
                }
            }
            TreeGameTime = 240;
        }
        // Energy refill: one point per 240 seconds while energy is below 10. At 10 or above the
        // countdown still restarts, but no point is added.
        if (GameTime == 0)
        {
            if (MyConstResource.Energy < 10)
            {
                MyConstResource.Energy += 1;
            }

            GameTime = 240;
        }

        // The energy countdown text is hidden at 10 or more, the same limit the refill respects.
        if (MyConstResource.Energy >= 10)
        {
            GameCountTimeText.enabled = false;
        }
        else
        {
            GameCountTimeText.enabled = true;
        }
        // Unlocks the video-coin button and its red dot and hides the countdown. The button stays
        // enabled while the cooldown keeps falling below zero, until the VideoRedTimeBool branch
        // locks it again.
        if (GameVideoTime == 0)
        {

            this.transform.Find("New/VideoGetCoin").GetComponent<Button>().enabled = true;
            Global.Push(this.transform.Find("New/VideoGetCoin/HintRed").gameObject);

            VideoGetCoinText.enabled = false;
            GameVideoTime = 0;
        }
        // When VideoRedTimeBool is true, this branch consumes it once. It starts a 600-second
        // cooldown, counts the use in VideoGetCoinIndex (VideoGetCoin refuses once that reaches
        // 3), locks the button and shows the countdown text.
        if (MyConstResource.VideoRedTimeBool)
        {
            Global.Pop(this.transform.Find("New/VideoGetCoin/HintRed").gameObject);
            VideoAwardTime = 600;
            GameVideoTime = 600;
            MyConstResource.VideoGetCoinIndex += 1;
            this.transform.Find("New/VideoGetCoin").GetComponent<Button>().enabled = false;
            VideoGetCoinText.enabled = true;
            MyConstResource.VideoRedTimeBool = false;

        }
        // Minutes and seconds are taken before the decrement below, so the labels show the value
        // from the start of that second. For example, 240 prints as 4 and 00 just before becoming
        // 239, and 125 prints as 2:05.
        int minute = (int)GameTime / 60; // 分
        float second = GameTime % 60;  // 秒
        int Treeminute = (int)GameVideoTime / 60; // 分
        float Treesecond = GameVideoTime % 60;  // 秒
        // The countdowns drop and the labels refresh only once a full second of frame time has
        // built up. timer is then set to 0 rather than reduced by 1, so any fraction over one
        // second is dropped.
        timer += Time.deltaTime;
        if (timer >= 1)
        {
            timer = 0;
            GameTime -= 1;
            TreeGameTime -= 1;
            GameVideoTime -= 1;
            GameCountTimeText.text = minute + "：" + string.Format("{0:00}", second);
            VideoGetCoinText.text = Treeminute + ":" + string.Format("{0:00}", Treesecond);
        }
        //红点管理
        if (MyConstResource.DrawIndexTime != 0)
        {
            // The draw button's red dot follows the remaining draw count on every frame.
            Global.Push(this.transform.Find("Content/DrawBtn/HintRed").gameObject);
        }
        else
        {
            Global.Pop(this.transform.Find("Content/DrawBtn/HintRed").gameObject);
        }
        // IsRedVideo is a one-shot flag. When it is true, the red-rain context is pushed once and
        // the flag is cleared, so nothing is pushed again on the next frame.
        if (MyConstResource.IsRedVideo)
        {
            Global.Pop(this.transform.Find("Content/RedRainBtn/HintRed").gameObject);
            ContextManager.Instance.Push(new RedRainContent());
            MyConstResource.IsRedVideo = false;
        }

        // Throughout the 00:00 minute the red-rain counter is reset on every frame, so taps made
        // during that minute do not add up.
        if (System.DateTime.Now.Hour == 0)
        {
            if (System.DateTime.Now.Minute == 0)
            {
                if (System.DateTime.Now.Minute == 0)
                {
                    MyConstResource.CurrentRedIndex = 0;
                }
            }
        }
        // Level 0 is labelled LV:1, so levels 0 and 1 both display as LV:1.
        if(MyConstResource.MapLevel == 0)
        {
            this.transform.Find("Sign/Level").GetComponent<Text>().text = "LV:1";
        }
        else
        {
            this.transform.Find("Sign/Level").GetComponent<Text>().text = "LV:" + MyConstResource.MapLevel;
        }
        // Levels 1 to 20 each get a fixed name. Level 0 and any value outside that range leave
        // TextName as it was.
        switch (MyConstResource.MapLevel)
        {
            case 1:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "乡村私塾";
                break;
            case 2:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "乡村学舍";
                break;
            case 3:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "丽正书院";
                break;
            case 4:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "庐山国学";
                break;
            case 5:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "万松浦书院";
                break;
            case 6:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "先贤书院";
                break;
            case 7:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "茅山书院";
                break;
            case 8:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "紫阳书院";
                break;
            case 9:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "洙泗书院";
                break;
            case 10:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "丽泽书院";
                break;
            case 11:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "鹅湖书院";
                break;
            case 12:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "武夷书院";
                break;
            case 13:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "东林书院";
                break;
            case 14:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "石鼓书院";
                break;
            case 15:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "应天书院";
                break;
            case 16:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "白鹿书院";
                break;
            case 17:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "嵩阳书院";
                break;
            case 18:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "岳麓书院";
                break;
            case 19:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "翰林院";
                break;
            case 20:
                this.transform.Find("Sign/TextName").GetComponent<Text>().text = "国子监";
                break;
        }

    }
}
