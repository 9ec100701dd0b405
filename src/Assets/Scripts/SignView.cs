/*
 * Shows a seven-day sign-in reward panel and lets the player claim one day per click. Start reads
 * the shared counter MyConstResource.SignNumber and paints that many SignTime slots as claimed. It
 * then compares the stored current, last-update and server time values to decide whether the next
 * slot is shown as pending and EnterBtn is enabled. GetEnterBtn advances the counter, marks the
 * claimed slot, starts a video or ad call for that day through Global, and closes the panel. The
 * counter lives in MyConstResource, so its value outlasts this view.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

/// <summary>
/// Needs a Button at child path BG/Return and an AudioSource on the grandparent transform, which
/// GetEnterBtn uses for the click sound.
/// </summary>
public class SignView : MonoBehaviour
{
    /// <summary>
    /// Set in GetEnterBtn to 100, 500, 200, 300, 1000, 400 or 2000 for days one to seven; it stays
    /// zero until a claim is made.
    /// </summary>
    private int CoinIndexGet;
     /// <summary>
     /// Indexed by day minus one. GetEnterBtn reaches index 6 and Start reaches index SignNumber,
     /// so a full cycle needs seven entries. Each entry needs children named Title (with a Text)
     /// and Cover, or the Find chains throw.
     /// </summary>
     public Image[] SignTime;//签到的状态
    /// <summary>
    /// Switched through its enabled flag; its child Text reads 领取 while a claim is possible and 已领取
    /// after one.
    /// </summary>
    public Button EnterBtn;//按钮状态
    /// <summary>
    /// Runs once per instance of this component, so the panel reflects SignNumber as it stood when
    /// the view first became active.
    /// </summary>
    void Start()
    {
        // The close button passes this view to Global.Pop and leaves the counter unchanged.
        transform.Find("BG/Return").GetComponent<Button>().onClick.AddListener(() => { 
            Global.Pop(gameObject);
        });
        EnterBtn.onClick.AddListener(GetEnterBtn);
        // A counter above seven has no matching slot, so the cycle restarts. Every slot gets the
        // unsigned image, slot 0 is marked pending with a white title, and the counter returns to
        // 0, which sends the switch below to default.
        if (MyConstResource.SignNumber > 7)//闪退问题处理方法
        {
            foreach (Image child in SignTime)
            {
                Global.LoadResource(child.gameObject, "Load/未签到");
            }

            Global.LoadResource(SignTime[0].gameObject, "Load/签到了");
            SignTime[0].transform.Find("Title").GetComponent<Text>().text = "待领取";
            SignTime[0].transform.Find("Title").GetComponent<Text>().color = new Color32(255, 255, 255, 255);
            EnterBtn.enabled = true;
            EnterBtn.transform.Find("Text").GetComponent<Text>().text = "领取";
            MyConstResource.SignNumber = 0;
        }
        Debug.Log("签到天数" + MyConstResource.SignNumber);
        // Cases 1 to 7 repaint the first SignNumber slots as claimed, using the brown title
        // colour, the day label and a push of the slot's Cover. Zero or any other value falls to
        // default and leaves the slots untouched.
        switch (MyConstResource.SignNumber)
        {
            case 1:
                Global.LoadResource(SignTime[MyConstResource.SignNumber - 1].gameObject, "Load/签到了");
                SignTime[MyConstResource.SignNumber - 1].transform.Find("Title").GetComponent<Text>().text = "第一天";
                SignTime[MyConstResource.SignNumber - 1].transform.Find("Title").GetComponent<Text>().color = new Color32(173, 138, 88, 255);
                Global.LoadResource(SignTime[MyConstResource.SignNumber - 1].gameObject, "Load/未签到");
                Global.Push(SignTime[MyConstResource.SignNumber - 1].transform.Find("Cover").gameObject);

                break;
            case 2:
                // The bound depends on the array length. With seven slots, Length - 5 gives 2,
                // which covers slots 0 and 1. Cases 3 to 7 use Length - 4 up to Length in the same
                // way, so an array of another size changes how many slots are painted.
                for (int i = 0; i < SignTime.Length - 5; i++)
                {
                    Global.LoadResource(SignTime[i].gameObject, "Load/签到了");
                    // The generic 已领取 title is written first and then replaced by the inner
                    // switch, so each painted slot ends up showing its day name.
                    SignTime[i].transform.Find("Title").GetComponent<Text>().text = "已领取";
                    SignTime[i].transform.Find("Title").GetComponent<Text>().color = new Color32(173, 138, 88, 255);
                    switch (i)
                    {
                        case 0:
                            SignTime[0].transform.Find("Title").GetComponent<Text>().text = "第一天";
                            break;
                        case 1:
                            SignTime[1].transform.Find("Title").GetComponent<Text>().text = "第二天";
                            break;                       
                    }
                    Global.LoadResource(SignTime[i].gameObject, "Load/未签到");
                    // The slot's Cover goes to Global.Push, the same call GetEnterBtn makes for
                    // the slot it claims.
                    Global.Push(SignTime[i].transform.Find("Cover").gameObject);
                }

                break;
            case 3:
                for (int i = 0; i < SignTime.Length - 4; i++)
                {
                    Global.LoadResource(SignTime[i].gameObject, "Load/签到了");
                    SignTime[i].transform.Find("Title").GetComponent<Text>().text = "已领取";
                    SignTime[i].transform.Find("Title").GetComponent<Text>().color = new Color32(173, 138, 88, 255);
                    switch (i)
                    {
                        case 0:
                            SignTime[0].transform.Find("Title").GetComponent<Text>().text = "第一天";
                            break;
                        case 1:
                            SignTime[1].transform.Find("Title").GetComponent<Text>().text = "第二天";
                            break;
                        case 2:
                            SignTime[2].transform.Find("Title").GetComponent<Text>().text = "第三天";
                            break;
                    }
                    Global.LoadResource(SignTime[i].gameObject, "Load/未签到");
                    Global.Push(SignTime[i].transform.Find("Cover").gameObject);
                }
                break;
            case 4:
                for (int i = 0; i < SignTime.Length - 3; i++)
                {
                    Global.LoadResource(SignTime[i].gameObject, "Load/签到了");
                    SignTime[i].transform.Find("Title").GetComponent<Text>().text = "已领取";
                    SignTime[i].transform.Find("Title").GetComponent<Text>().color = new Color32(173, 138, 88, 255);
                    switch (i)
                    {
                        case 0:
                            SignTime[0].transform.Find("Title").GetComponent<Text>().text = "第一天";
                            break;
                        case 1:
                            SignTime[1].transform.Find("Title").GetComponent<Text>().text = "第二天";
                            break;
                        case 2:
                            SignTime[2].transform.Find("Title").GetComponent<Text>().text = "第三天";
                            break;
                        case 3:
                            SignTime[3].transform.Find("Title").GetComponent<Text>().text = "第四天";
                            break;
                    }
                    Global.LoadResource(SignTime[i].gameObject, "Load/未签到");
                    Global.Push(SignTime[i].transform.Find("Cover").gameObject);
                }
                break;
            case 5:
                for (int i = 0; i < SignTime.Length -2; i++)
                {
                    Global.LoadResource(SignTime[i].gameObject, "Load/签到了");
                    SignTime[i].transform.Find("Title").GetComponent<Text>().text = "已领取";
                    SignTime[i].transform.Find("Title").GetComponent<Text>().color = new Color32(173, 138, 88, 255);
                    switch (i)
                    {
                        case 0:
                            SignTime[0].transform.Find("Title").GetComponent<Text>().text = "第一天";
                            break;
                        case 1:
                            SignTime[1].transform.Find("Title").GetComponent<Text>().text = "第二天";
                            break;
                        case 2:
                            SignTime[2].transform.Find("Title").GetComponent<Text>().text = "第三天";
                            break;
                        case 3:
                            SignTime[3].transform.Find("Title").GetComponent<Text>().text = "第四天";
                            break;
                        case 4:
                            SignTime[4].transform.Find("Title").GetComponent<Text>().text = "第五天";
                            break;
                    }
                    Global.LoadResource(SignTime[i].gameObject, "Load/未签到");
                    Global.Push(SignTime[i].transform.Find("Cover").gameObject);
                }
                break;
            case 6:
                for (int i = 0; i < SignTime.Length - 1; i++)
                {
                    Global.LoadResource(SignTime[i].gameObject, "Load/签到了");
                    SignTime[i].transform.Find("Title").GetComponent<Text>().text = "已领取";
                    SignTime[i].transform.Find("Title").GetComponent<Text>().color = new Color32(173, 138, 88, 255);
                    switch (i)
                    {
                        case 0:
                            SignTime[0].transform.Find("Title").GetComponent<Text>().text = "第一天";
                            break;
                        case 1:
                            SignTime[1].transform.Find("Title").GetComponent<Text>().text = "第二天";
                            break;
                        case 2:
                            SignTime[2].transform.Find("Title").GetComponent<Text>().text = "第三天";
                            break;
                        case 3:
                            SignTime[3].transform.Find("Title").GetComponent<Text>().text = "第四天";
                            break;
                        case 4:
                            SignTime[4].transform.Find("Title").GetComponent<Text>().text = "第五天";
                            break;
                        case 5:
                            SignTime[5].transform.Find("Title").GetComponent<Text>().text = "第六天";
                            break;
                    }
                    Global.LoadResource(SignTime[i].gameObject, "Load/未签到");
                    Global.Push(SignTime[i].transform.Find("Cover").gameObject);
                }
                break;
            case 7:
                for (int i = 0; i < SignTime.Length; i++)
                {
                    Global.LoadResource(SignTime[i].gameObject, "Load/签到了");
                    SignTime[i].transform.Find("Title").GetComponent<Text>().text = "已领取";
                    SignTime[i].transform.Find("Title").GetComponent<Text>().color = new Color32(173, 138, 88, 255);
                    switch (i)
                    {
                        case 0:
                            SignTime[0].transform.Find("Title").GetComponent<Text>().text = "第一天";
                            break;
                        case 1:
                            SignTime[1].transform.Find("Title").GetComponent<Text>().text = "第二天";
                            break;
                        case 2:
                            SignTime[2].transform.Find("Title").GetComponent<Text>().text = "第三天";
                            break;
                        case 3:
                            SignTime[3].transform.Find("Title").GetComponent<Text>().text = "第四天";
                            break;
                        case 4:
                            SignTime[4].transform.Find("Title").GetComponent<Text>().text = "第五天";
                            break;
                        case 5:
                            SignTime[5].transform.Find("Title").GetComponent<Text>().text = "第六天";
                            break;
                        case 6:
                            SignTime[6].transform.Find("Title").GetComponent<Text>().text = "第七天";
                            break;
                    }
                    Global.LoadResource(SignTime[i].gameObject, "Load/未签到");
                    Global.Push(SignTime[i].transform.Find("Cover").gameObject);
                }
                break;
            default:
                break;
        }
        
        // A new claim is offered only when CurrentDateTime differs from UpDateTime and the third
        // '/'-separated part of CurrentDateTime equals ServerTime. Split('/')[2] throws
        // IndexOutOfRangeException if CurrentDateTime has fewer than two slashes.
        if (MyConstResource.CurrentDateTime != MyConstResource.UpDateTime && MyConstResource.CurrentDateTime.Split('/')[2] == MyConstResource.ServerTime)
        {
                // The reset has to happen before indexing. A counter of 7 would point past the
                // last slot, so it becomes 0 and slot 0 becomes the pending one.
                if (MyConstResource.SignNumber >= 7)//七天签满，从第一天重新签到
                {
                    MyConstResource.SignNumber = 0;
                }
                EnterBtn.enabled = true;
                EnterBtn.transform.Find("Text").GetComponent<Text>().text = "领取";
                // SignNumber counts claimed days, so used as a zero-based index it names the next
                // day's slot. For example, with three days claimed, slot 3 (the fourth) is painted
                // pending with a white title.
                Global.LoadResource(SignTime[MyConstResource.SignNumber].gameObject, "Load/签到了");
                SignTime[MyConstResource.SignNumber].transform.Find("Title").GetComponent<Text>().text = "待领取";
                SignTime[MyConstResource.SignNumber].transform.Find("Title").GetComponent<Text>().color = new Color32(255, 255, 255, 255);
        }
        else
        {
            Debug.Log("第一次");
            // When no new day is detected, the button is enabled only if nothing has been claimed
            // yet, so a first-time player can still claim day one.
            if(MyConstResource.SignNumber==0)
            {
                EnterBtn.enabled = true;
                EnterBtn.transform.Find("Text").GetComponent<Text>().text = "领取";

            }            

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnEnable()
    {
    }
    /// <summary>
    /// The counter is incremented first, so the switch value is the day just claimed and
    /// SignTime[SignNumber - 1] is its slot. Days two to seven set WatchVideo to SignNumber + 21
    /// and AndoridVideoType to SignNumber + 8, then pass that WatchVideo value to
    /// Global.Instance.GetAdv. Day one calls StartVideoReward instead and sets only
    /// AndoridVideoType, to 9.
    /// </summary>
    public void GetEnterBtn()
    {
                AudioClip Sourceclip = Resources.Load<AudioClip>("Audio/1005");
                // PlayOneShot lets the click sound overlap anything already playing on that
                // AudioSource.
                transform.parent.parent.GetComponent<AudioSource>().PlayOneShot(Sourceclip);
                // The counter goes up on every click, even when it is already 7. It then becomes
                // 8, no case matches, and the next Start sees a value above seven and restarts the
                // cycle.
                MyConstResource.SignNumber++;
                switch (MyConstResource.SignNumber)
                {
                    case 1:
                        Global.Push(SignTime[0].transform.Find("Cover").gameObject);
                        EnterBtn.transform.Find("Text").GetComponent<Text>().text = "已领取";
                        // Disabling the button after a claim stops a second click from advancing
                        // the counter again while the panel is still up.
                        EnterBtn.enabled = false;
                        CoinIndexGet = 100;
                        // In every case the shared MyConstResource fields are written before the
                        // Global call, so they already hold this day's values when that call runs.
                        MyConstResource.AndoridVideoType = 9;
                        Global.Instance.StartVideoReward(0, "1000", false);
                        break;
                    case 2:
                        Global.Push(SignTime[1].transform.Find("Cover").gameObject);
                        MyConstResource.WatchVideo = 23;
                        MyConstResource.AndoridVideoType = 10;
                        Global.Instance.GetAdv(1, 23);
                        EnterBtn.transform.Find("Text").GetComponent<Text>().text = "已领取";
                        EnterBtn.enabled = false;
                        CoinIndexGet = 500;
                        break;
                    case 3:
                        Global.Push(SignTime[2].transform.Find("Cover").gameObject);
                        MyConstResource.WatchVideo = 24;
                        MyConstResource.AndoridVideoType = 11;
                        Global.Instance.GetAdv(1, 24);
                        EnterBtn.transform.Find("Text").GetComponent<Text>().text = "已领取";
                        EnterBtn.enabled = false;
                        CoinIndexGet = 200;
                        break;
                    case 4:
                        Global.Push(SignTime[3].transform.Find("Cover").gameObject);
                        MyConstResource.WatchVideo = 25;
                        MyConstResource.AndoridVideoType = 12;
                        Global.Instance.GetAdv(1, 25);
                        EnterBtn.transform.Find("Text").GetComponent<Text>().text = "已领取";
                        EnterBtn.enabled = false;
                        CoinIndexGet = 300;
                        break;
                    case 5:
                        Global.Push(SignTime[4].transform.Find("Cover").gameObject);
                        MyConstResource.WatchVideo = 26;
                        MyConstResource.AndoridVideoType = 13;
                        Global.Instance.GetAdv(1, 26);
                        EnterBtn.transform.Find("Text").GetComponent<Text>().text = "已领取";
                        EnterBtn.enabled = false;
                        CoinIndexGet = 1000;
                        break;
                    case 6:
                        Global.Push(SignTime[5].transform.Find("Cover").gameObject);
                        MyConstResource.WatchVideo = 27;
                        MyConstResource.AndoridVideoType = 14;
                        Global.Instance.GetAdv(1, 27);
                        EnterBtn.transform.Find("Text").GetComponent<Text>().text = "已领取";
                        EnterBtn.enabled = false;
                        CoinIndexGet = 400;
                        break;
                    case 7:
                        Global.Push(SignTime[6].transform.Find("Cover").gameObject);
                        MyConstResource.WatchVideo = 28;
                        MyConstResource.AndoridVideoType = 15;
                        Global.Instance.GetAdv(1, 28);
                        EnterBtn.transform.Find("Text").GetComponent<Text>().text = "已领取";
                        EnterBtn.enabled = false;
                        CoinIndexGet = 2000;
                        break;
                    default:
                        break;
                }
                // The panel is passed to Global.Pop after every click, whatever value the counter
                // reached.
                Global.Pop(gameObject);
    }

}
