/*
 * Runs a ten-question quiz round. OnEnter resets the view and loads question 1, and SelectResult
 * marks a clicked option and, when it is correct, starts TimeRefresh. TimeRefresh either pushes
 * the coin panel, whose buttons (wired in Start) load the next question, or loads the next
 * question directly; after the tenth correct answer it pushes CloseView instead. Index is passed
 * as Index++ on every load, so it stays one ahead of the question shown. HintBtn spends stored
 * hints, and Update copies coin, energy and hint counts from MyConstResource every frame.
 */
using System;
using System.Collections;
using UnityEngine;
using MoleMole;

public class AnswerView : BaseView
{

    public UnityEngine.UI.Text CurrentHintIndex; //提示次数
    public UnityEngine.UI.Text CorrentAnswer; //答案
    public UnityEngine.UI.Text CoinText; //答题硬币
    public UnityEngine.UI.Text EnergyText; //当前体力值
    /// <summary>
    /// One ahead of the question on screen after each load, so question n leaves it at n+1; in
    /// TimeRefresh a value of 11 means the tenth question was just answered.
    /// </summary>
    private int Index = 1; //当前答题轮数
    /// <summary>
    /// Per-question hint gate: HintBtn adds one for each wrong option it scans and returns early at
    /// 3, and LoadTopicBlak sets it back to 0.
    /// </summary>
    private int HintIndex; //当前答题提示数
    /// <summary>
    /// Found in Start; its BG/Title sprite name decides what the Go button does.
    /// </summary>
    private RectTransform ReturnView;
    public RectTransform HowView;
    public RectTransform BoxShowView;
    public RectTransform GetCoinView;
    public RectTransform CloseView;

    UnityEngine.UI.Image sliderImage; //滑动条显示题
    public UnityEngine.UI.Text[] AnswerHint; //答案选择
    public UnityEngine.UI.Button[] BoxList;  //宝箱列表

    public override void OnEnter(BaseContext context)
    {
        // Moving to the last sibling draws this view over its siblings in the UI.
        this.transform.SetAsLastSibling();
        //初始化体力值和提示数
        EnergyText.text = MyConstResource.Energy.ToString() + "/10";
        CurrentHintIndex.text = MyConstResource.HintIndex.ToString();
        // The fill is zeroed so that the first load's 0.1 step starts from empty.
        sliderImage = transform.Find("Slider/SliderImage/Slider").GetComponent<UnityEngine.UI.Image>();
        sliderImage.fillAmount = 0f;
        // Option buttons that HintBtn disabled are re-enabled for the new round.
        foreach (var item in AnswerHint)
        {
            item.transform.parent.GetComponent<UnityEngine.UI.Button>().enabled = true;
        }
        // Index must be 1 before the Index++ below, so question 1 loads and Index is left at 2.
        Index = 1;
        foreach (var item in BoxList)
        {
            Global.LoadResource(item.gameObject, "Load/未解锁宝箱");
        }
        foreach (var item in AnswerHint)
        {
            Global.LoadResource(item.transform.parent.gameObject, "Load/End未选");
        }
        LoadTopicBlak(Index++);
    }
    public override void OnPause(BaseContext context)
    {
        EnergyText.text = MyConstResource.Energy.ToString() + "/10";
        CurrentHintIndex.text = MyConstResource.HintIndex.ToString();
        this.transform.SetAsLastSibling();
    }
    public override void OnExit(BaseContext context)
    {
        this.transform.SetAsLastSibling();
    }
    public override void OnResume(BaseContext context)
    {
        this.transform.SetAsLastSibling();
    }

    void Start()
    {
        // Captured once in Start; FindGameObjectsWithTag returns only active objects, so options
        // inactive at this moment are never reset by the coin panel handlers below.
        GameObject[] Go = GameObject.FindGameObjectsWithTag("AnswerBtn");
        ReturnView =  transform.Find("ReturnView").GetComponent<RectTransform>();
        //退出界面返回上一层
        ReturnView.transform.Find("BG/Enter").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            Global.Pop(ReturnView.gameObject);
            Singleton<ContextManager>.Instance.Pop();
        });

        ReturnView.transform.Find("BG/Go").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            // The Return button loads the 返回 title, so Go then only pops the dialog; other titles
            // (CloseView loads 挑战成功 after a round) fall through to the energy check.
            if (ReturnView.transform.Find("BG/Title").GetComponent<UnityEngine.UI.Image>().sprite.name == "返回")
            {
                Global.Pop(ReturnView.gameObject);
            }else
            if (MyConstResource.Energy == 0)
            {
                Global.Pop(ReturnView.gameObject);
                MyConstResource.WatchVideo = 1;
                Global.Instance.GetAdv(1, 0);
                MyConstResource.Energy--;
                MyConstResource.ConsumeEnergy++;
            }
            else
            {
                Global.Pop(ReturnView.gameObject);
            }
        });
        //显示退出答题界面判断上一层是要退出当前界面
        transform.Find("Return").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            //退出界面返回上一层
            Global.Push(ReturnView.gameObject);
            // This title is what makes the Go handler treat the dialog as a plain cancel.
            Global.LoadResource(ReturnView.transform.Find("BG/Title").gameObject, "Load/返回");
            ReturnView.transform.Find("BG/Text").GetComponent<UnityEngine.UI.Text>().text = "答题还未结束确定要退出吗";

        });
        //显示玩法
        transform.Find("HowBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            Global.Push(HowView.gameObject);
        });
        //提示
        transform.Find("Hint/hintBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            HintBtn();
        });
         //获取金币按钮一
        transform.Find("GetCoinView/BG/EnterBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            // Each coin panel button pops the panel and resets every option captured in Go to
            // End未选, popped Hint, interactable and enabled, then loads the next question; EnterBtn
            // also sets WatchVideo to 9 and calls GetAdv(1, 8).
            Global.Pop(transform.Find("GetCoinView").gameObject);
            foreach (var item in Go)
            {
                Global.LoadResource(item, "Load/End未选");
                Global.Pop(item.transform.Find("Hint").gameObject);
                item.GetComponent<UnityEngine.UI.Button>().interactable = true;
                item.GetComponent<UnityEngine.UI.Button>().enabled = true;
            }
            LoadTopicBlak(Index++);
           //领取四倍金币
            MyConstResource.WatchVideo = 9;
            Global.Instance.GetAdv(1, 8);
        });
        //领取金币返回
        transform.Find("GetCoinView/BG/Return").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            // Return does the same reset and load, after playing the Audio/1005 clip.
            AudioClip AudioNo = (AudioClip)Resources.Load("Audio/1005");
            transform.transform.GetComponent<AudioSource>().PlayOneShot(AudioNo);
            Global.Pop(transform.Find("GetCoinView").gameObject);
            foreach (var item in Go)
            {
                Global.LoadResource(item, "Load/End未选");
                Global.Pop(item.transform.Find("Hint").gameObject);
                item.GetComponent<UnityEngine.UI.Button>().interactable = true;
                item.GetComponent<UnityEngine.UI.Button>().enabled = true;
            }
            LoadTopicBlak(Index++);
        });
        //领取金币按钮二
        transform.Find("GetCoinView/BG/CancalBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            // CancalBtn does the same reset and load, with no sound and no GetAdv call.
            Global.Pop(transform.Find("GetCoinView").gameObject);
            foreach (var item in Go)
            {
                Global.LoadResource(item, "Load/End未选");
                Global.Pop(item.transform.Find("Hint").gameObject);
                item.GetComponent<UnityEngine.UI.Button>().interactable = true;
                item.GetComponent<UnityEngine.UI.Button>().enabled = true;
            }
            LoadTopicBlak(Index++);
        });
    }

    void OnEnable()
    {
    }
    void Update()
    {
        // Polling every frame keeps these labels in step with changes made by any other code.
        CoinText.text = MyConstResource.UserCoin.ToString();
        EnergyText.text = MyConstResource.Energy.ToString() + "/10";
        CurrentHintIndex.text = MyConstResource.HintIndex.ToString();
    }
    //加载题目接口
    public void LoadTopicBlak(int TopIndex)
    {
        // Callers pass Index++, so here Index is already TopIndex + 1: question 1 gives fill 0.1
        // and label 1/10, and question 10 gives fill 1.0 and label 10/10.
        if (Index != 1)
        {
            sliderImage.fillAmount = sliderImage.fillAmount + 0.1f;
        }
        Global.Instance.GetXlslAnwserData(transform.Find("Content/Photo").GetComponent<UnityEngine.UI.Image>(), CorrentAnswer, TopIndex, transform.Find("Content/Text").GetComponent<UnityEngine.UI.Text>(), AnswerHint[0], AnswerHint[1], AnswerHint[2], AnswerHint[3]);
        var tempIndex = Index - 1;
        transform.Find("Slider/Text").GetComponent<UnityEngine.UI.Text>().text = "本轮答题:" + tempIndex.ToString() + "/10题";
        // Resetting to 0 re-arms HintBtn for the new question.
        HintIndex = 0;
        Debug.Log("测试答题轮数" + MyConstResource.AnswerRound);
        // The unbraced if governs the whole switch, so levels change only when question 1 loads;
        // TimeRefresh advances AnswerRound when a round ends.
        if (TopIndex == 1)//每轮第一题时发放一次
        switch (MyConstResource.AnswerRound)
        {
            case 10:
                MyConstResource.MapLevel = 1; MyConstResource.GetPhoneDrawIndex++; break;
            case 22:
                MyConstResource.MapLevel = 2; MyConstResource.GetPhoneDrawIndex++; break;
            case 37:
                MyConstResource.MapLevel = 3; MyConstResource.GetPhoneDrawIndex++; break;
            case 57:
                MyConstResource.MapLevel = 4; MyConstResource.GetPhoneDrawIndex++; break;
            case 82:
                MyConstResource.MapLevel = 5; MyConstResource.GetPhoneDrawIndex++; break;
            case 112:
                MyConstResource.MapLevel = 6; MyConstResource.GetPhoneDrawIndex++; break;
            case 147:
                MyConstResource.MapLevel = 7; MyConstResource.GetPhoneDrawIndex++; break;
            case 187:
                MyConstResource.MapLevel = 8; MyConstResource.GetPhoneDrawIndex++; break;
            case 232:
                MyConstResource.MapLevel = 9; MyConstResource.GetPhoneDrawIndex++; break;
            case 282:
                MyConstResource.MapLevel = 10; MyConstResource.GetPhoneDrawIndex++; break;
            case 337:
                MyConstResource.MapLevel = 11; MyConstResource.GetPhoneDrawIndex++; break;
            case 397:
                MyConstResource.MapLevel = 12; MyConstResource.GetPhoneDrawIndex++; break;
            case 462:
                MyConstResource.MapLevel = 13; MyConstResource.GetPhoneDrawIndex++; break;
            case 532:
                MyConstResource.MapLevel = 14; MyConstResource.GetPhoneDrawIndex++; break;
            case 607:
                MyConstResource.MapLevel = 15; MyConstResource.GetPhoneDrawIndex++; break;
            case 687:
                MyConstResource.MapLevel = 16; MyConstResource.GetPhoneDrawIndex++; break;
            case 772:
                MyConstResource.MapLevel = 17; MyConstResource.GetPhoneDrawIndex++; break;
            case 862:
                MyConstResource.MapLevel = 18; MyConstResource.GetPhoneDrawIndex++; break;
            case 957:
                MyConstResource.MapLevel = 19; MyConstResource.GetPhoneDrawIndex++; break;
            case 1057:
                MyConstResource.MapLevel = 20; MyConstResource.GetPhoneDrawIndex++; break;
            default: break;
        }

    }
    //提示事件
    public void HintBtn()
    {
        // With the usual three wrong options, one press leaves HintIndex at 3, so each question
        // takes one hint.
        if (HintIndex >= 3) return;//本题已提示过
        if (MyConstResource.HintIndex != 0)
        {
            MyConstResource.HintIndex--;
            CurrentHintIndex.text = MyConstResource.HintIndex.ToString();
            foreach (var item in AnswerHint)
            {
                if (item.text != CorrentAnswer.text)
                {
                    // Every wrong option is counted, struck or not, but only counts 1 and 2 can be
                    // struck, and only if the option still shows End未选. Example: if AnswerHint[2]
                    // is correct, [0] and [1] get the cross and [3] is only counted; if [0] was
                    // already picked wrong, only [1] is struck.
                    HintIndex++;
                    if (HintIndex < 3 && item.transform.parent.GetComponent<UnityEngine.UI.Image>().sprite.name == "End未选")
                    {
                        Global.LoadResource(item.transform.parent.gameObject, "Load/End错误");
                        GameObject TempObj = item.transform.parent.transform.Find("Hint").gameObject;
                        Global.Push(TempObj); //显示提示按钮
                        GameObject Image = item.transform.parent.transform.Find("Hint").gameObject;
                        Global.LoadResource(Image, "Load/错号");
                        Image.GetComponent<RectTransform>().sizeDelta = new Vector2(46, 48);
                        // Disabling the Button, not just making it non-interactable, is what makes
                        // SelectResult skip resetting this option and OnEnter re-enable it.
                        item.transform.parent.GetComponent<UnityEngine.UI.Button>().enabled = false;
                    }
                }
            }
        }
        else
        {
            MyConstResource.WatchVideo = 4;
            Global.Instance.GetAdv(1, 3);
        }
    }
    //宝箱答完开启
    public void BoxHandle()
    {
        // The clicked box is taken from the EventSystem's current selection, so this must run from
        // that box's click.
        GameObject  _GameObj = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        // Only a box with the 解锁宝箱 sprite reacts; IndexBoxList 2 sends CloseView down its box
        // branch, and the box is disabled afterwards.
        if (_GameObj.GetComponent<UnityEngine.UI.Image>().sprite.name == "解锁宝箱")
        {
            MyConstResource.IndexBoxList = 2;
            Global.Push(CloseView.gameObject);
            _GameObj.GetComponent<UnityEngine.UI.Button>().enabled = false;
        }
    }
    //选项选择
    public void SelectResult()
    {
        GameObject[] Go = GameObject.FindGameObjectsWithTag("AnswerBtn");
        // The clicked option is taken from the EventSystem's current selection, and its Text child
        // is compared with CorrentAnswer.
        GameObject  _GameObj = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        var TempObj = _GameObj.transform.Find("Hint").gameObject;
        var _AnswerText = _GameObj.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text;
        // Clears marks left by earlier wrong picks on still-enabled options; options that HintBtn
        // disabled keep their cross.
        foreach (var item in Go)
        {
            if (item.GetComponent<UnityEngine.UI.Button>().enabled == true)
            {
                Global.Pop(item.transform.Find("Hint").gameObject);
                Global.LoadResource(item, "Load/End未选");
            }
        }
        // A correct pick locks all options through interactable and hands off to TimeRefresh; a
        // wrong pick leaves the other options clickable, so the player can try again.
        if (CorrentAnswer.text == _AnswerText)
        {
            AudioClip AudioYes = (AudioClip)Resources.Load("Audio/1003");
            transform.transform.GetComponent<AudioSource>().PlayOneShot(AudioYes);
            Global.Push(TempObj);
            TempObj.GetComponent<RectTransform>().sizeDelta = new Vector2(78, 52);
            Global.LoadResource(TempObj, "Load/对号");
            Global.LoadResource(_GameObj, "Load/End正确");
            foreach (var item in Go)
            {
                item.GetComponent<UnityEngine.UI.Button>().interactable = false;
            }
            StartCoroutine(TimeRefresh(Go));
        }
        else
        {
            AudioClip AudioNo = (AudioClip)Resources.Load("Audio/1002");
            transform.transform.GetComponent<AudioSource>().PlayOneShot(AudioNo);
            Global.Push(TempObj.gameObject);
            TempObj.GetComponent<RectTransform>().sizeDelta = new Vector2(46, 48);
            Global.LoadResource(TempObj, "Load/错号");
            Global.LoadResource(_GameObj, "Load/End错误");
        }
    }

    IEnumerator TimeRefresh(GameObject[] Go)
    {
        // Index below 11 means one of questions 1 to 9 was answered; Index 11 means the tenth was,
        // and the round ends.
        if (Index < 11)
        {
            //过滤金币随机出现问题
            yield return new WaitForSeconds(0.5f);
            // With int arguments, Range excludes the maximum, so RandomCoin runs from 1 to 8 and
            // the coin panel appears with a 1 in 8 chance; the panel's buttons then load the next
            // question.
            int RandomCoin = UnityEngine.Random.Range(1, 9);
            if (Index != 11)
            {
                if (RandomCoin == 1)
                {
                    Global.Push(transform.Find("GetCoinView").gameObject);
                    AudioClip AudioYes = (AudioClip)Resources.Load("Audio/1004");
                    transform.transform.GetComponent<AudioSource>().PlayOneShot(AudioYes);
                    transform.Find("GetCoinView/BG/HintText").GetComponent<UnityEngine.UI.Text>().text = "恭喜你获得" + 400.ToString() + "金币";
                }
                else
                {
                    foreach (var item in Go)
                    {
                        Global.LoadResource(item, "Load/End未选");
                        Global.Pop(item.transform.Find("Hint").gameObject);
                        item.GetComponent<UnityEngine.UI.Button>().interactable = true;
                        item.GetComponent<UnityEngine.UI.Button>().enabled = true;
                    }
                    LoadTopicBlak(Index++);
                }
            }

        }
        else
        {
            // At round end, IndexBoxList 1 selects CloseView's non-box branch, AnswerRound++ feeds
            // the threshold switch at the next question 1, and Index returns to 1.
            MyConstResource.IndexBoxList = 1;
            MyConstResource.AnswerRound++;
            if (MyConstResource.GetTaskIndex != 6)
            {
                MyConstResource.AnswerOneIndex++;
            }
            Index = 1;
            AudioClip AudioYes = (AudioClip)Resources.Load("Audio/1004");
            transform.transform.GetComponent<AudioSource>().PlayOneShot(AudioYes);
            Global.Push(CloseView.gameObject);

        }
    }
}
