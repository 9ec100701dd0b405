/*
 * Runs a lobby panel with a daily sign-in track, a phone-fragment progress bar, a red-packet
 * fragment bar, an eight-slot prize wheel and a scrolling line announcing random winners. Start
 * wires the buttons and schedules the broadcast, and OnEnable rebuilds the bars, wheel slots and
 * sign-in tiles from the static MyConstResource values each time the panel is shown. Draws and
 * sign-ins both go through Global.Instance.GetAdv. Update then reacts to the
 * MyConstResource.IsDrawRotate and IsGetPhoneDebris flags to spin the wheel or apply a sign-in,
 * and GetAward credits whatever prize the award popup shows. Update copies both progress counts
 * back to MyConstResource every frame, so those statics follow the panel while it is active.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects a ScrollRect three parents up, which it locks while dialogs are open, and an AudioSource
/// five parents up, which plays the click sound.
/// </summary>
public class DrawPhoneView : MonoBehaviour
{
    /// <summary>
    /// Holds the shared "Hint" dialog (BG/Text, BG/EnterBtn, BG/CancalBtn). The make buttons and
    /// the out-of-draws message all reuse it, so each caller resets its text, button sprite and
    /// button size.
    /// </summary>
    public RectTransform TransformParnt;
    private int RandomTex;
    /// <summary>
    /// AdvRepeat rebuilds this list and the next one on every call before passing them to
    /// Global.Instance.ArrayAlgor.
    /// </summary>
    private string[] BroadCaseStr;
    private string[] BroadCaseCoinStr;
    /// <summary>
    /// Working count of phone fragments. OnEnable loads it from MyConstResource.PhoneDebris,
    /// GetAward raises it, and Update writes it back every frame.
    /// </summary>
    private int PhoneIndexDesbris;
    public Button MakePhone;
    public Button MakeRed;
    public Text AdvBroadcast;
    /// <summary>
    /// Roll from 1 to 100 made for each draw. Update maps its band to the wheel slot where the spin
    /// stops.
    /// </summary>
    private int DrawProbability;
    /// <summary>
    /// Countdown index of the wheel highlight. After each step it is one less than the lit slot,
    /// and it wraps from -1 back to the last slot on the following step.
    /// </summary>
    private int Count = 0;
    /// <summary>
    /// Seconds since the last wheel step. Update advances it every frame, even when the wheel is
    /// idle, so the first step of a spin can fire at once.
    /// </summary>
    private float timer = 0;
    private float BroCastimer = 0;
    /// <summary>
    /// Seconds the current spin has lasted. It grows only while MyConstResource.IsDrawRotate is set
    /// and is cleared when the wheel stops.
    /// </summary>
    private float timerEnter = 0;
    /// <summary>
    /// Phone exchange progress out of 100. Its value is the sign-in progress plus the fragment
    /// count.
    /// </summary>
    public Slider Phoneslider;
    public Text PhoneSliderText;
    /// <summary>
    /// Red-packet fragment progress. Update copies its value into MyConstResource.RedDebris every
    /// frame.
    /// </summary>
    public Slider Slider;
    public Text SliderText;
    public Button SignBtn;
    public Button DrawBtn;
    /// <summary>
    /// One tile per sign-in day. The code reads indices up to SignGetPhone-1 and up to seven days,
    /// so it needs at least seven tiles.
    /// </summary>
    public Image[] SignAward;
    /// <summary>
    /// Wheel slots. OnEnable and Update address indices 0 to 7 directly.
    /// </summary>
    public Image[] DrawAward;
    /// <summary>
    /// Popup shown when a spin stops. Its Award image and count text are what GetAward reads to
    /// credit the prize.
    /// </summary>
    public Image GetAwardView;
    private ScrollRect MainScroll;


    void Start()
    {
       // Scrolling is switched off whenever the Hint dialog opens and back on when it closes.
       MainScroll = this.transform.parent.parent.parent.GetComponent<ScrollRect>();
        // Confirming the award popup credits the prize through GetAward.
        GetAwardView.transform.Find("EnterBtn").GetComponent<Button>().onClick.AddListener(GetAward);
          TransformParnt.transform.Find("Hint/BG/CancalBtn").GetComponent<Button>().onClick.AddListener(()=> 
          {
              Global.Pop(TransformParnt.transform.Find("Hint").gameObject);
              MainScroll.vertical = true;
          });
        // The enter button serves two messages, and its sprite name decides which one is showing.
        // The unlock-level sprite is set only by DrawGetBtn when no draws remain; in that case the
        // whole panel is closed as well as the hint.
        TransformParnt.transform.Find("Hint/BG/EnterBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            if(TransformParnt.transform.Find("Hint/BG/EnterBtn").GetComponent<Image>().sprite.name=="去解锁关卡")
            {
                MainScroll.vertical = true;
                Global.Pop(TransformParnt.transform.Find("Hint").gameObject);
                Global.Pop(this.transform.parent.parent.parent.gameObject);
            }
            else
            {
                MainScroll.vertical = true;
                Global.Pop(TransformParnt.transform.Find("Hint").gameObject);
            }
          
        });
        // Both make buttons currently show the same progress-not-complete hint. They restore the
        // 160x60 exit button because DrawGetBtn may have resized it to 262x74.
        MakePhone.onClick.AddListener(() =>
        {
            AudioClip Click = Resources.Load<AudioClip>("Audio/1004");
            this.transform.parent.parent.parent.parent.parent.GetComponent<AudioSource>().PlayOneShot(Click);
            MainScroll.vertical = false;
            Global.Push(TransformParnt.transform.Find("Hint").gameObject);
            TransformParnt.transform.Find("Hint/BG/Text").GetComponent<Text>().text = "进度还未完成";
            Global.LoadResource(TransformParnt.transform.Find("Hint/BG/EnterBtn").gameObject, "Load/退出");
            TransformParnt.transform.Find("Hint/BG/EnterBtn").GetComponent<RectTransform>().sizeDelta = new Vector2(160, 60);
           
        });
        MakeRed.onClick.AddListener(() =>
         {
             AudioClip Click = Resources.Load<AudioClip>("Audio/1004");
             this.transform.parent.parent.parent.parent.parent.GetComponent<AudioSource>().PlayOneShot(Click);
             MainScroll.vertical = false;
             Global.Push(TransformParnt.transform.Find("Hint").gameObject);
             TransformParnt.transform.Find("Hint/BG/Text").GetComponent<Text>().text = "进度还未完成";
             Global.LoadResource(TransformParnt.transform.Find("Hint/BG/EnterBtn").gameObject, "Load/退出");
             TransformParnt.transform.Find("Hint/BG/EnterBtn").GetComponent<RectTransform>().sizeDelta = new Vector2(160, 60);

         });
        // Closes the whole panel, three levels up.
        transform.Find("Return").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(this.transform.parent.parent.parent.gameObject);
        });
        SignBtn.onClick.AddListener(SignGet);
        DrawBtn.onClick.AddListener(DrawGetBtn);
        // Repeats every 13 s. Each tween lasts 12 s, so it finishes and resets before the next
        // message starts.
        InvokeRepeating("AdvRepeat", 0, 13);


    }

    /// <summary>
    /// Builds one broadcast line from a random name and a random prize, then scrolls it leftward
    /// across the banner.
    /// </summary>
    public void AdvRepeat()
    {
        BroadCaseStr = new string[] {"狂暴大鲨鱼", "大漠孤烟", "猪头肉", "我叫Faker", "吊毛猛猛", "平平平", "2020219", "大赛地哈", "dsadasdas"};
        BroadCaseCoinStr = new string[] { "金币*618", "手机碎片*2", "手机碎片*1", "手机碎片*5", "红包碎片*10", "红包碎片*8", "红包碎片*2", "金币*756", "金币*218" };
        string[] Names = Global.Instance.ArrayAlgor(BroadCaseStr);
        string[] Prizes = Global.Instance.ArrayAlgor(BroadCaseCoinStr);
        // Indices come from the lengths of the arrays ArrayAlgor returns, not from the source
        // lists.
        int RandomName = UnityEngine.Random.Range(0, Names.Length);
        int RandomPrize = UnityEngine.Random.Range(0, Prizes.Length);
        // If the picked entry is one of the digit strings "0" to "8", it is replaced with a fixed
        // name. Any other value is shown unchanged.
        switch (Names[RandomName])
        {
            case "0":
                Names[RandomName] = "狂暴大鲨鱼";
                break;
            case "1":
                Names[RandomName] = "大漠孤烟";
                break;
            case "2":
                Names[RandomName] = "猪头肉";
                break;
            case "3":
                Names[RandomName] = "吊毛猛猛";
                break;
            case "4":
                Names[RandomName] = "我叫Faker";
                break;
            case "5":
                Names[RandomName] = "平平平";
                break;
            case "6":
                Names[RandomName] = "2020219";
                break;
            case "7":
                Names[RandomName] = "大赛地哈";
                break;
            case "8":
                Names[RandomName] = "dsadasdas";
                break;
            default:
                break;
        }
        // The same digit-to-text replacement is applied to the prize. Here the text omits the "*"
        // used in the source list.
        switch (Prizes[RandomPrize])
        {
            case "0":
                Prizes[RandomPrize] = "金币618";
                break;
            case "1":
                Prizes[RandomPrize] = "手机碎片1";
                break;
            case "2":
                Prizes[RandomPrize] = "手机碎片5";
                break;
            case "3":
                Prizes[RandomPrize] = "红包碎片10";
                break;
            case "4":
                Prizes[RandomPrize] = "红包碎片8";
                break;
            case "5":
                Prizes[RandomPrize] = "红包碎片2";
                break;
            case "6":
                Prizes[RandomPrize] = "金币756";
                break;
            case "7":
                Prizes[RandomPrize] = "金币218";
                break;
            case "8":
                Prizes[RandomPrize] = "手机碎片2";
                break;
            default:
                break;
        }
        AdvBroadcast.text = Names[RandomName] + "抽中了" + Prizes[RandomPrize];
        // Slides the text to local x -456 over 12 s, then snaps it back to x 430, y 0 so the next
        // call starts from the right edge.
        AdvBroadcast.transform.DOLocalMoveX(-456, 12).OnComplete(() =>
        {
            AdvBroadcast.transform.localPosition = new Vector3(430, 0, 0);
        });



    }

    /// <summary>
    /// Runs once, one second after OnEnable, so it adds to the sign-in progress OnEnable has just
    /// set. For example, 7 signed days (65) plus 12 fragments gives 77. A bar already at 90 or more
    /// is set to exactly 90 instead.
    /// </summary>
    private IEnumerator TimeAddPhoneDesbris()
    {
        yield return new WaitForSeconds(1);
        if (Phoneslider.value < 90)
        {
            Phoneslider.value = Phoneslider.value + MyConstResource.PhoneDebris;
            PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
        }
        else
        {
            Phoneslider.value = 90;
            PhoneSliderText.text = "兑换进度:" + 90 + "/100";
        }
    }
    /// <summary>
    /// Rebuilds the panel state from MyConstResource every time the panel becomes active.
    /// </summary>
    private void OnEnable()
    {
        ///渲染红包进度条
        Slider.value = MyConstResource.RedDebris;
        SliderText.text = Slider.value + "/100";
        // The cast drops any fractional part of the stored fragment count.
        PhoneIndexDesbris = (int)MyConstResource.PhoneDebris;
        ///第1/24渲染当前抽奖次数
        if (MyConstResource.GetPhoneDrawIndex == 0)
        {
            DrawBtn.transform.Find("Text").GetComponent<Text>().text = "抽奖次数*" + 0;

        }
        else
        {
            DrawBtn.transform.Find("Text").GetComponent<Text>().text = "抽奖次数*" + MyConstResource.GetPhoneDrawIndex;
        }

        ///第2/24渲染抽奖物
        int CoinNums = UnityEngine.Random.Range(1000, 5000);
        // Random.Range on ints excludes the upper bound, so coins fall in 1000–4999 and the larger
        // prize in 2000–9999. Both are redrawn on each enable.
        int RedNums = UnityEngine.Random.Range(2000, 10000);
        // The body never uses i and writes slots 0 to 7 directly, so DrawAward needs at least
        // eight entries. The slot order here must match the Count checks in Update.
        for (int i = 0; i < DrawAward.Length; i++)
        {
            Global.LoadResource(DrawAward[0].transform.Find("Prize").gameObject, "Load/手机碎片");
            DrawAward[0].transform.Find("Prize/Text").GetComponent<Text>().text = "5";
            Global.LoadResource(DrawAward[1].transform.Find("Prize").gameObject, "Load/手机碎片");
            DrawAward[1].transform.Find("Prize/Text").GetComponent<Text>().text = "2";
            Global.LoadResource(DrawAward[2].transform.Find("Prize").gameObject, "Load/红包碎片");
            DrawAward[2].transform.Find("Prize/Text").GetComponent<Text>().text = "10";
            Global.LoadResource(DrawAward[3].transform.Find("Prize").gameObject, "Coin");
            DrawAward[3].transform.Find("Prize/Text").GetComponent<Text>().text = CoinNums.ToString();
            Global.LoadResource(DrawAward[4].transform.Find("Prize").gameObject, "Load/手机碎片");
            DrawAward[4].transform.Find("Prize/Text").GetComponent<Text>().text = "1";
            Global.LoadResource(DrawAward[5].transform.Find("Prize").gameObject, "Load/红包碎片");
            DrawAward[5].transform.Find("Prize/Text").GetComponent<Text>().text = "5";
            Global.LoadResource(DrawAward[6].transform.Find("Prize").gameObject, "Coin");
            DrawAward[6].transform.Find("Prize/Text").GetComponent<Text>().text = RedNums.ToString();
            Global.LoadResource(DrawAward[7].transform.Find("Prize").gameObject, "Load/红包碎片");
            DrawAward[7].transform.Find("Prize/Text").GetComponent<Text>().text = "8";
        }

        ///第3/24渲染签到进度
        Debug.Log("签到的天数"+MyConstResource.SignGetPhone);
        // Progress per signed day is 0, 5, 10, 15, 25, 35, 45, 65, the running sum of the
        // increments Update adds. For N days the loops mark N tiles when there are seven (for
        // example, Length-5 gives 2).
        switch (MyConstResource.SignGetPhone)
        {
            case 0:
                Phoneslider.value = 0;
                break;
            default:
                if (MyConstResource.SignGetPhone == 1)
                {
                    Global.LoadResource(SignAward[MyConstResource.SignGetPhone-1].gameObject, "Load/已签到");
                    // A marked tile also has its label moved to (31, -23).
                    SignAward[MyConstResource.SignGetPhone - 1].transform.Find("Text").GetComponent<RectTransform>().localPosition = new Vector3(31, -23, 0);
                    Phoneslider.value = 5;
                    PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                }
                else if (MyConstResource.SignGetPhone == 2)
                {
                    for (int m = 0; m < SignAward.Length-5; m++)
                    {
                        Global.LoadResource(SignAward[m].gameObject, "Load/已签到");
                        SignAward[m].transform.Find("Text").GetComponent<RectTransform>().localPosition = new Vector3(31, -23, 0);
                    }
                    Phoneslider.value = 10;
                    PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";

                }
                else if (MyConstResource.SignGetPhone == 3)
                {
                    for (int m = 0; m < SignAward.Length-4; m++)
                    {
                        Global.LoadResource(SignAward[m].gameObject, "Load/已签到");
                        SignAward[m].transform.Find("Text").GetComponent<RectTransform>().localPosition = new Vector3(31, -23, 0);
                    }
                    Phoneslider.value = 15;
                    PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";

                }
                else if (MyConstResource.SignGetPhone == 4)
                {
                    for (int m = 0; m < SignAward.Length-3; m++)
                    {
                        Global.LoadResource(SignAward[m].gameObject, "Load/已签到");
                        SignAward[m].transform.Find("Text").GetComponent<RectTransform>().localPosition = new Vector3(31, -23, 0);
                    }
                    
                    Phoneslider.value = 25;
                    PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                }
                else if (MyConstResource.SignGetPhone == 5)
                {
                    for (int m = 0; m < SignAward.Length-2; m++)
                    {
                        Global.LoadResource(SignAward[m].gameObject, "Load/已签到");
                        SignAward[m].transform.Find("Text").GetComponent<RectTransform>().localPosition = new Vector3(31, -23, 0);
                    }
                    Phoneslider.value = 35;
                    PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";

                }
                else if (MyConstResource.SignGetPhone == 6)
                {
                    for (int m = 0; m < SignAward.Length-1; m++)
                    {
                        Global.LoadResource(SignAward[m].gameObject, "Load/已签到");
                        SignAward[m].transform.Find("Text").GetComponent<RectTransform>().localPosition = new Vector3(31, -23, 0);
                    }
                    Phoneslider.value = 45;
                    PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                }
                else if (MyConstResource.SignGetPhone == 7)
                {
                    for (int m = 0; m < SignAward.Length; m++)
                    {
                        Global.LoadResource(SignAward[m].gameObject, "Load/已签到");
                        SignAward[m].transform.Find("Text").GetComponent<RectTransform>().localPosition = new Vector3(31, -23, 0);
                    }
                    Phoneslider.value = 65;
                    PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                }
                else
                {
                    for (int m = 0; m < SignAward.Length; m++)
                    {
                        Global.LoadResource(SignAward[m].gameObject, "Load/已签到");
                        SignAward[m].transform.Find("Text").GetComponent<RectTransform>().localPosition = new Vector3(31, -23, 0);
                    }
                    Phoneslider.value = 65;
                    PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                    SignBtn.GetComponent<Button>().enabled = false;
                    Global.LoadResource(SignBtn.gameObject, "Load/End已签到");
                }
                break;
        }
        // Sets the sign button state. Day 0 skips this, so the button keeps its existing state.
        if (MyConstResource.SignGetPhone != 0)
        {
            Debug.Log(MyConstResource.CurrentDateTime);
            Debug.Log("之前的时间" + MyConstResource.UpDateTime);
            // CurrentDateTime is "year/month/day", so index 2 is the day. Signing reopens when the
            // stored date differs from the last update and its day equals ServerTime.
            if (MyConstResource.CurrentDateTime != MyConstResource.UpDateTime && MyConstResource.CurrentDateTime.Split('/')[2] == MyConstResource.ServerTime)
            {
                SignBtn.enabled = true;
                Global.LoadResource(SignBtn.gameObject, "Load/签到");
            }
            else if (MyConstResource.SignGetPhone != MyConstResource.AccumuTimeIndex)
            {
                // IsCurrentSignPhoneTime is set by SignGet, so a sign attempt made today shows as
                // done.
                if (MyConstResource.IsCurrentSignPhoneTime)
                {
                    SignBtn.enabled = false;
                    Global.LoadResource(SignBtn.gameObject, "Load/End已签到");
                }
                else
                {
                    SignBtn.enabled = true;
                    Global.LoadResource(SignBtn.gameObject, "Load/签到");
                }
            }
            else
            {
                SignBtn.enabled = false;
                Global.LoadResource(SignBtn.gameObject, "Load/End已签到");
            }
            // Seven or more days disables signing regardless of the branches above.
            if (MyConstResource.SignGetPhone >= 7)
            {
                SignBtn.enabled = false;
                Global.LoadResource(SignBtn.gameObject, "Load/End已签到");
            }
        }
        // Started last, so the fragment bonus lands on top of the sign-in value.
        StartCoroutine(TimeAddPhoneDesbris());

    }
    //抽奖领取
    public void GetAward()
    {
        // int.Parse throws if the popup count is not a plain integer. Every value Update writes
        // there is either a literal digit string or one of OnEnable's random numbers.
        int GetCount = int.Parse(GetAwardView.transform.Find("BG/Award/Text").GetComponent<Text>().text);
        // The case labels must match the sprite names Update loads for the award image. Any other
        // name credits nothing but still closes the popup.
        switch (GetAwardView.transform.Find("BG/Award").GetComponent<Image>().sprite.name)
        {
            case "手机碎片":
                // Phone fragments raise both the working count (saved by Update) and the bar.
                PhoneIndexDesbris += GetCount;
                Phoneslider.value = Phoneslider.value + GetCount;
                PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                break;
            case "红包碎片":
                // Red fragments are held only in the slider. Update copies it to RedDebris.
                Slider.value = Slider.value + GetCount;
                SliderText.text = (Slider.value) + "/100";
                break;
            case "Coin":
                Global.Instance.UpLoadingCoin(GetCount, 17, "手机抽奖奖励");
                // Coins are reported to Global with the count as shown, while the local balance
                // rises tenfold. For example, 1200 adds 12000 to UserCoin.
                MyConstResource.UserCoin += (GetCount * 10);
                break;
        }
        Global.Pop(GetAwardView.gameObject);
    }
    /// <summary>
    /// 领取签到奖励
    /// </summary>
    public void SignGet()
    {
        // Marked before the ad so that OnEnable shows today as signed. The progress itself is
        // applied in Update once MyConstResource.IsGetPhoneDebris becomes true.
        MyConstResource.IsCurrentSignPhoneTime = true;
        AudioClip Click = Resources.Load<AudioClip>("Audio/1004");
        this.transform.parent.parent.parent.parent.parent.GetComponent<AudioSource>().PlayOneShot(Click);
        GameObject Choose = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        MyConstResource.WatchVideo = 11;
        Global.Instance.GetAdv(1, 10);

    }
    /// <summary>
    ///领取抽奖奖励 
    /// </summary>
    public void DrawGetBtn()
    {
        // The label update at the end uses the currently selected object, so it relies on the draw
        // button being the one just clicked.
        AudioClip Click = Resources.Load<AudioClip>("Audio/1004");
        this.transform.parent.parent.parent.parent.parent.GetComponent<AudioSource>().PlayOneShot(Click);
        GameObject Choose = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        // With no draws left, it reuses the Hint dialog with the unlock-level sprite, which the
        // Hint enter handler checks to close the panel.
        if (MyConstResource.GetPhoneDrawIndex == 0)
        {
            MainScroll.vertical = false;
            Global.Push(TransformParnt.transform.Find("Hint").gameObject);
            TransformParnt.transform.Find("Hint/BG/Text").GetComponent<Text>().text = "您已经没有抽奖次数了，可去解锁关卡获取抽奖次数";
            Global.LoadResource(TransformParnt.transform.Find("Hint/BG/EnterBtn").gameObject, "Load/去解锁关卡");
            TransformParnt.transform.Find("Hint/BG/EnterBtn").GetComponent<RectTransform>().sizeDelta = new Vector2(262, 74);
        }
        else
        {
            // Spends a draw and rolls 1–100 (the upper bound is exclusive). The button stays
            // disabled until Update stops the wheel. The spin itself runs only while
            // MyConstResource.IsDrawRotate is true.
            MyConstResource.WatchVideo = 10;
            Global.Instance.GetAdv(1, 9);
            MyConstResource.GetPhoneDrawIndex--;
            DrawProbability = UnityEngine.Random.Range(1, 101);
            DrawBtn.interactable = false;
        }
      
        // Both branches refresh the label, showing 0 when nothing was spent.
        Choose.transform.Find("Text").GetComponent<Text>().text = "抽奖次数*" + MyConstResource.GetPhoneDrawIndex;

    }
    /// <summary>
    /// Syncs the progress statics, animates the wheel while IsDrawRotate is set, and applies a
    /// pending sign-in once per IsGetPhoneDebris flag.
    /// </summary>
    void Update()
    {
        // These copies run every frame, so the statics follow the sliders and working count while
        // the panel is active.
        MyConstResource.RedDebris = Slider.value;
        MyConstResource.PhoneDebris = PhoneIndexDesbris;
        // A bar sitting exactly at 95 has its label rewritten to read 95/100.
        if (Phoneslider.value == 95)
        {
            Phoneslider.value = 95;
            PhoneSliderText.text = "兑换进度:" + 95 + "/100";
        }
        if (Slider.value == 95)
        {
            Slider.value = 95;
            SliderText.text =  95 + "/100";
        }
        if (MyConstResource.IsDrawRotate)
        {
            timerEnter += Time.deltaTime;
            // Every step past 0.1 s resets all slots to the base sprite, lights slot Count, then
            // decrements it. The highlight therefore walks backward through 7, 6, … 0 and wraps.
            if (timer > 0.1f)
            {
                timer = 0;
                if (Count < 0)
                {
                    Count = DrawAward.Length - 1;
                }

                foreach (var item in DrawAward)
                {
                    Global.LoadResource(item.gameObject, "Load/转盘");
                }
                Global.LoadResource(DrawAward[Count].gameObject, "Load/转盘1");
                Count--;
            }

                // After 7 s of spinning, each frame checks whether the lit slot (Count + 1)
                // belongs to the rolled band. The bands are 1–7 for slot 0, 8–17 for slot 1, 18–32
                // for slot 4, 33–38 for slot 5, 39–42 for slot 7, 43–46 for slot 2, 47–81 for slot
                // 3 and 82–100 for slot 6. For example, a roll of 50 stops once slot 3 is lit
                // (Count 2).
                if (timerEnter > 7 && timerEnter > 4)
            {
                // Count is -1 right after slot 0 lights, before the wrap on the next step.
                if(DrawProbability>=1&&DrawProbability<=7&& Count == -1)
                {
                    timerEnter = 0;
                    DrawBtn.interactable = true;
                    MyConstResource.IsDrawRotate = false;
                    // Each stop branch clears the spin state, re-enables drawing and fills the
                    // popup's image, count and caption. GetAward then credits that count.
                    Global.Push(this.transform.Find("GetAward").gameObject);
                    Global.LoadResource(GetAwardView.transform.Find("BG/Award").gameObject, "Load/手机碎片");
                    GetAwardView.transform.Find("BG/Award/Text").GetComponent<Text>().text = "5";
                    GetAwardView.transform.Find("BG/Text").GetComponent<Text>().text = "华为手机碎片*" + 5;
                }
             
                else if (DrawProbability > 7 && DrawProbability <= 17 && Count == 0)
                {
                    timerEnter = 0;
                    DrawBtn.interactable = true;
                    MyConstResource.IsDrawRotate = false;
                    Global.Push(this.transform.Find("GetAward").gameObject);
                    Global.LoadResource(GetAwardView.transform.Find("BG/Award").gameObject, "Load/手机碎片");
                    GetAwardView.transform.Find("BG/Award/Text").GetComponent<Text>().text = "2";
                    GetAwardView.transform.Find("BG/Text").GetComponent<Text>().text = "华为手机碎片*" + 2;
                }

                else if (DrawProbability > 17 && DrawProbability <= 32 && Count == 3)
                {
                    timerEnter = 0;
                    DrawBtn.interactable = true;
                    MyConstResource.IsDrawRotate = false;
                    Global.Push(this.transform.Find("GetAward").gameObject);
                    Global.LoadResource(GetAwardView.transform.Find("BG/Award").gameObject, "Load/手机碎片");
                    GetAwardView.transform.Find("BG/Award/Text").GetComponent<Text>().text = "1";
                    GetAwardView.transform.Find("BG/Text").GetComponent<Text>().text = "华为手机碎片*" + 1;
                }
                else if (DrawProbability > 32 && DrawProbability <= 38 && Count == 4)
                {
                    timerEnter = 0;
                    DrawBtn.interactable = true;
                    MyConstResource.IsDrawRotate = false;
                    Global.Push(this.transform.Find("GetAward").gameObject);
                    Global.LoadResource(GetAwardView.transform.Find("BG/Award").gameObject, "Load/红包碎片");
                    GetAwardView.transform.Find("BG/Award/Text").GetComponent<Text>().text = "5";
                    GetAwardView.transform.Find("BG/Text").GetComponent<Text>().text = "红包碎片*" + 5;
                }
                else if (DrawProbability > 38 && DrawProbability <= 42 && Count == 6)
                {
                    timerEnter = 0;
                    DrawBtn.interactable = true;
                    MyConstResource.IsDrawRotate = false;
                    Global.Push(this.transform.Find("GetAward").gameObject);
                    Global.LoadResource(GetAwardView.transform.Find("BG/Award").gameObject, "Load/红包碎片");
                    GetAwardView.transform.Find("BG/Award/Text").GetComponent<Text>().text = "8";
                    GetAwardView.transform.Find("BG/Text").GetComponent<Text>().text = "红包碎片*" + 8;
                }
                else if (DrawProbability > 42 && DrawProbability <= 46 && Count == 1)
                {
                    timerEnter = 0;
                    DrawBtn.interactable = true;
                    MyConstResource.IsDrawRotate = false;
                    Global.Push(this.transform.Find("GetAward").gameObject);
                    Global.LoadResource(GetAwardView.transform.Find("BG/Award").gameObject, "Load/红包碎片");
                    GetAwardView.transform.Find("BG/Award/Text").GetComponent<Text>().text = "10";
                    GetAwardView.transform.Find("BG/Text").GetComponent<Text>().text = "红包碎片*" + 10;
                }
                else if (DrawProbability > 46 && DrawProbability <= 81 && Count == 2)
                {
                    timerEnter = 0;
                    DrawBtn.interactable = true;
                    MyConstResource.IsDrawRotate = false;
                    Global.Push(this.transform.Find("GetAward").gameObject);
                    Global.LoadResource(GetAwardView.transform.Find("BG/Award").gameObject, "Coin");
                    // Coin prizes copy the amount OnEnable displayed on the matching slot, so the
                    // popup shows exactly what the wheel showed.
                    GetAwardView.transform.Find("BG/Award/Text").GetComponent<Text>().text = DrawAward[3].transform.Find("Prize/Text").GetComponent<Text>().text;
                    GetAwardView.transform.Find("BG/Text").GetComponent<Text>().text = "少量金币*" + DrawAward[3].transform.Find("Prize/Text").GetComponent<Text>().text;
                }
                else if (DrawProbability > 81 && DrawProbability <= 101 && Count == 5)
                {
                    timerEnter = 0;
                    DrawBtn.interactable = true;
                    MyConstResource.IsDrawRotate = false;
                    Global.Push(this.transform.Find("GetAward").gameObject);
                    Global.LoadResource(GetAwardView.transform.Find("BG/Award").gameObject, "Coin");
                    GetAwardView.transform.Find("BG/Award/Text").GetComponent<Text>().text = DrawAward[6].transform.Find("Prize/Text").GetComponent<Text>().text;
                    GetAwardView.transform.Find("BG/Text").GetComponent<Text>().text = "大量金币*" + DrawAward[6].transform.Find("Prize/Text").GetComponent<Text>().text;
                }
                

            }
        }
        // Handles a pending sign-in reward. The flag is cleared below whatever the outcome, so
        // each time it is set at most one day is added.
        if (MyConstResource.IsGetPhoneDebris)
        {
            if (MyConstResource.SignGetPhone >= 7)
            {
                SignBtn.GetComponent<Button>().enabled = false;
                Global.LoadResource(SignBtn.gameObject, "Load/End已签到");
            }
            else
            {
                // Compares against today's date built with unpadded month and day. If they differ,
                // the day is not counted.
                if (MyConstResource.CurrentDateTime == (DateTime.Now.Year + "/" + (DateTime.Now.Month) + "/" + DateTime.Now.Day))
                {
                    // SignGetPhone was below 7 here, so the new value is 1–7 and indexes tiles
                    // 0–6.
                    MyConstResource.SignGetPhone++;
                    Global.LoadResource(SignAward[MyConstResource.SignGetPhone-1].gameObject, "Load/已签到");
                    SignAward[MyConstResource.SignGetPhone - 1].transform.Find("Text").GetComponent<RectTransform>().localPosition = new Vector3(31, -23, 0);
                    if (MyConstResource.SignGetPhone <= 7)
                    {
                        // Increments of 5, 5, 5, 10, 10, 10, 20 reproduce OnEnable's table. For
                        // example, day 4 moves a bar with no fragments from 15 to 25.
                        switch (MyConstResource.SignGetPhone)
                        {
                            case 1:
                                Phoneslider.value += 5;
                                PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                                break;
                            case 2:
                                Phoneslider.value += 5;
                                PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                                break;
                            case 3:
                                Phoneslider.value += 5;
                                PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                                break;
                            case 4:
                                Phoneslider.value += 10;
                                PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                                break;
                            case 5:
                                Phoneslider.value += 10;
                                PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                                break;
                            case 6:
                                Phoneslider.value += 10;
                                PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                                break;
                            case 7:
                                Phoneslider.value += 20;
                                PhoneSliderText.text = "兑换进度:" + Phoneslider.value + "/100";
                                break;
                        }
                        SignBtn.GetComponent<Button>().enabled = false;
                        Global.LoadResource(SignBtn.gameObject, "Load/End已签到");
                    }

                }


            }
            MyConstResource.IsGetPhoneDebris = false;
        }
        // Advanced after the wheel check, so the step interval is measured across frames
        // regardless of IsDrawRotate.
        timer += Time.deltaTime;
    }
}
