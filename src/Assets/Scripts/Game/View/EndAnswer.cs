/*
 * Runs a ten-question quiz round on a four-option answer panel. Each question comes from
 * Global.GetXlslAnwserData, which writes the option labels and the correct option's text into
 * CorrentAnswer, and SelectResult compares the clicked button's label against that text. A correct
 * pick starts TimeRefresh, which loads the next question or, after the tenth, restarts the round
 * and shows CloseView. A wrong pick opens ReturnView through TimeReturnView. Index and HintIndex
 * hold per-round and per-question state, while hint stock, coins and task counters live in static
 * MyConstResource fields that other views share.
 */
using DG.Tweening;
using MoleMole;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class EndAnswer : BaseView
{
    public Text CurrentHintIndex;                    //当前道具
    private RectTransform ReturnView;               //退出界面  
    public Text CoinText;                            //金币UI
    public Text CorrentAnswer;                       //答案
    /// <summary>
    /// Holds one more than the number of the question on screen, because LoadTopicBlak is always
    /// called with Index++. Loading the first question moves Index from 1 to 2, and the title shows
    /// Index - 1.
    /// </summary>
    private int Index = 1;                           //下标
    /// <summary>
    /// Per-question count of wrong options that HintBtn has passed over; at 3 it blocks further
    /// hints until LoadTopicBlak or the failure dialog's Go button sets it back to 0.
    /// </summary>
    private int HintIndex = 0;
    public Text[] AnswerHint;                        //答案数组 
    /// <summary>
    /// Tagged answer buttons shared by HintBtn, SelectResult and TimeRefresh for clearing marks and
    /// switching clicks on and off.
    /// </summary>
    private GameObject[] go;                         //多个挖答案按钮数组
    public Image SliderImage;                           //进度条
    public override void OnEnter(BaseContext context)
    {
        // The last sibling under a parent is drawn on top in UGUI, so every lifecycle callback
        // keeps this view above its siblings.
        transform.SetAsLastSibling();
        if (Index != 1)
        {
            Index--;
        }
        // Whatever value Index had, the round restarts at question 1 with the bar at one tenth;
        // each later question adds 0.1, so question 10 shows a full bar.
        Index = 1;
        SliderImage.fillAmount = 0.1f;
        // Undoes what the previous round left behind: re-enables buttons that a hint or an answer
        // disabled, restores the unselected sprite and colour, and hides each mark.
        foreach (var item in AnswerHint)
        {
            item.transform.parent.GetComponent<Button>().enabled = true;
            Global.LoadResource(item.transform.parent.gameObject, "Load/未选择");
            Global.LoadRGBColor(item.transform.parent.gameObject, "#eafcfe", item.transform.parent.GetComponent<Image>());
            Global.Pop(item.transform.parent.Find("Hint").gameObject);
        }
        // Post-increment passes 1 and leaves Index at 2 before LoadTopicBlak reads it, so the
        // title reads 1/10.
        LoadTopicBlak(Index++);
    }
    public override void OnPause(BaseContext context)
    {
        transform.SetAsLastSibling();
    }
    public override void OnResume(BaseContext context)
    {
        transform.SetAsLastSibling();
    }
    public override void OnExit(BaseContext context)
    {
        transform.SetAsLastSibling();
    }
    void Start()
    {
        ReturnView = transform.Find("ReturnView").GetComponent<RectTransform>();
        // Enter closes the dialog and pops this view's context, which leaves the quiz.
        ReturnView.transform.Find("BG/Enter").GetComponent<Button>().onClick.AddListener(delegate ()
        {
            Global.Pop(ReturnView.gameObject);
            Singleton<ContextManager>.Instance.Pop();
        });
        ReturnView.transform.Find("BG/Go").GetComponent<Button>().onClick.AddListener(delegate ()
        {
            // ReturnView serves two prompts, told apart by its title sprite. The Return button's
            // exit prompt makes Go just close the dialog. TimeReturnView's failure prompt makes Go
            // clear the red marks, reset the hint count, set WatchVideo to 3 and request a video
            // ad.
            if (ReturnView.transform.Find("BG/Title").GetComponent<Image>().sprite.name.Equals("返回"))
            {
                Global.Pop(ReturnView.gameObject);
            }
            else
            {
                foreach (var item in AnswerHint)
                {
                    Global.Pop(item.transform.parent.Find("Hint").gameObject);
                    Global.LoadRGBColor(item.transform.parent.gameObject, "#eafcfe", item.transform.parent.GetComponent<Image>());
                }
                Global.Pop(ReturnView.gameObject);
                HintIndex = 0;
                MyConstResource.WatchVideo = 3;
                Global.Instance.GetAdv(1, 2);

            }
        });
        // FindGameObjectsWithTag returns only objects that are active at this moment and throws if
        // the tag is undefined. The lookup runs once, so buttons activated later are never in the
        // array.
        go = GameObject.FindGameObjectsWithTag(MyConstResource.RESOURCES_Tag_Answer);
        transform.Find("Return").GetComponent<Button>().onClick.AddListener(delegate ()
        {
            #region 返回按钮
            Global.Push(ReturnView.gameObject);
            ReturnView.transform.Find("BG/Text").GetComponent<Text>().text = "答题还未结束确定要退出吗?";
            Global.LoadResource(ReturnView.transform.Find("BG/Title").gameObject, "Load/返回");
            #endregion
        });

        transform.Find("HowBtn").GetComponent<Button>().onClick.AddListener(delegate ()
        {
            transform.Find("HowView").gameObject.SetActive(true);   //弹出提醒窗口
        });
        // The hint button sits under the child named by FINDONE_HINT, the same name used for each
        // answer button's mark child.
        transform.Find(MyConstResource.FINDONE_HINT + "/hintBtn").GetComponent<Button>().onClick.AddListener(HintBtn);   //提示


    }
    private void OnEnable()
    {
    }
    /// <summary>
    /// 提示按钮
    /// </summary>
    public void HintBtn()
    {
        // After one hint the loop below has pushed HintIndex to 3, so a second press on the same
        // question does nothing and spends no stock.
        if (HintIndex >= 3) return;//本题已提示过
        // Stock is spent only while it is nonzero; at zero the press sets WatchVideo to 2 and
        // requests a video ad instead of giving a hint.
        if (MyConstResource.HintIndex != 0)
        {

            MyConstResource.HintIndex--;

            CurrentHintIndex.text = MyConstResource.HintIndex.ToString();

            foreach (var item in go)
            {
                Global.Pop(item.transform.Find(MyConstResource.FINDONE_HINT).gameObject);
                Global.LoadRGBColor(item, "cee9e8", item.GetComponent<Image>());
            }
            foreach (var item in AnswerHint)
            {

                // Every wrong option raises HintIndex, but an option is marked and disabled only
                // while the count stays below 3. With one correct and three wrong options, the
                // first two wrong ones are marked (HintIndex 1, then 2) and the third only lifts
                // the count to 3, leaving two choices.
                if (item.text != CorrentAnswer.text)
                {
                    HintIndex = HintIndex + 1;
                    if (HintIndex < 3)
                    {
                        Global.LoadRGBColor(item.transform.parent.gameObject, "#fe6869", item.transform.parent.GetComponent<Image>());
                        Global.Push(item.transform.parent.Find("Hint").gameObject);
                        GameObject go_Obj = item.transform.parent.Find("Hint").gameObject;
                        Global.LoadResource(go_Obj, MyConstResource.RESOURCES_ErrorMake);
                        go_Obj.GetComponent<RectTransform>().sizeDelta = new Vector2(46, 48);
                        item.transform.parent.GetComponent<Button>().enabled = false;
                    }
                }
            }
        }
        else
        {
            MyConstResource.WatchVideo = 2;
            Global.Instance.GetAdv(1, 1);
        }
    }
    /// <summary>
    /// 加载组
    /// </summary>
    public void LoadTopicBlak(int TopicIndex)
    {
        // Fills the question text, the four labels and CorrentAnswer, which receives the correct
        // option's text, from a randomly chosen row.
        Global.Instance.GetXlslAnwserData(null, CorrentAnswer, TopicIndex, transform.Find("Content/Text").GetComponent<Text>(), AnswerHint[0], AnswerHint[1], AnswerHint[2], AnswerHint[3]);
        int i = Index - 1;
        transform.Find("Title").GetComponent<Text>().text = i.ToString() + "/10";
        // Each new question gets a fresh hint allowance.
        HintIndex = 0;
    }
    /// <summary>
    /// 选中
    /// </summary>
    public void SelectResult()
    {
        // Reads the clicked button from the EventSystem selection rather than from a parameter, so
        // the method works only as an answer button's click handler.
        GameObject current = EventSystem.current.currentSelectedGameObject;
        GameObject currentHint = current.transform.Find("Hint").gameObject;
        string currentHintString = current.transform.Find("Text").GetComponent<Text>().text;

        // Only enabled buttons are reset, so options that a hint disabled keep their red mark.
        foreach (var item in go)
        {
            if (item.GetComponent<Button>().enabled == true)
            {
                Global.Pop(item.transform.Find(MyConstResource.FINDONE_HINT).gameObject);
                Global.LoadRGBColor(item, "#eafcfe", item.GetComponent<Image>());
            }
        }
        // Compares label text, not position: the right answer is whichever option's text equals
        // CorrentAnswer.
        if (CorrentAnswer.text == currentHintString)
        {

            AudioClip video1003 = Resources.Load<AudioClip>("Audio/1003");
            this.transform.GetComponent<AudioSource>().PlayOneShot(video1003);

            Global.Push(currentHint);
            currentHint.GetComponent<RectTransform>().sizeDelta = new Vector2(78, 52);
            Global.LoadResource(currentHint, MyConstResource.RESOURCES_RightMake);
            Global.LoadRGBColor(current, "#2ddc9b", current.GetComponent<Image>());  // 正确了
            // Locks every button until TimeRefresh re-enables it, which stops a second answer
            // during the delay.
            foreach (var item in go)
            {
                item.GetComponent<Button>().enabled = false;
            }

            StartCoroutine(TimeRefresh(go));
        }
        else
        {

            AudioClip video1002 = Resources.Load<AudioClip>("Audio/1002");
            this.transform.GetComponent<AudioSource>().PlayOneShot(video1002);

            Global.Push(currentHint.gameObject);
            currentHint.GetComponent<RectTransform>().sizeDelta = new Vector2(46, 48);
            Global.LoadResource(currentHint, MyConstResource.RESOURCES_ErrorMake);
            Global.LoadRGBColor(current, "#fe6869", current.GetComponent<Image>());  // 错误了
            // Locks the options until TimeReturnView re-enables them.
            foreach (var item in AnswerHint)
            {
                item.transform.parent.GetComponent<Button>().enabled = false;
            }
            // Invoke finds the method by its name string, so renaming TimeReturnView without
            // changing this string silently stops the failure dialog from appearing.
            Invoke("TimeReturnView", 0.3f);
        }
    }
    /// <summary>
    /// 错误弹窗
    /// </summary>
    public void TimeReturnView()
    {
        Global.Push(ReturnView.gameObject);
        ReturnView.transform.Find("BG/Text").GetComponent<Text>().text = "答题失败 是否观看观看视频继续";
        Global.LoadResource(ReturnView.transform.Find("BG/Title").gameObject, "Load/挑战失败");
        foreach (var item in AnswerHint)
        {

            // Re-enables all four buttons, including any that a hint disabled; the Go handler
            // hides the red marks.
            item.transform.parent.GetComponent<Button>().enabled = true;
        }
    }
    /// <summary>
    /// Index was post-incremented when the current question loaded, so it reaches 11 only after
    /// question 10 is answered. For example, answering question 3 sees Index 4, waits 0.5 s and
    /// loads question 4.
    /// </summary>
    IEnumerator TimeRefresh(GameObject[] Go)
    {
        if (Index < 11)
        {
            yield return new WaitForSeconds(0.5f);
            foreach (var item in Go)
            {
                Global.LoadRGBColor(item, "cee9e8", item.GetComponent<Image>());
                Global.Pop(item.transform.Find(MyConstResource.FINDONE_HINT).gameObject);
                item.GetComponent<Button>().enabled = true;
            }
            // While GetTaskIndex is 6, correct answers stop counting toward EndAnswerIndex.
            if (MyConstResource.GetTaskIndex != 6)
            {
                MyConstResource.EndAnswerIndex++; //答题任务进度
            }
            LoadTopicBlak(Index++);
            SliderImage.fillAmount = SliderImage.fillAmount + 0.1f;
        }
        else
        {
            // Round complete. This branch skips the wait and the recolouring that the branch above
            // does. The bar drops to 0 and question 1 loads at 0.1, EndAnswerTimeIndex counts the
            // round, a clip plays and CloseView is shown.
            Index = 1;

            if (MyConstResource.GetTaskIndex != 6)
            {
                MyConstResource.EndAnswerIndex++; //答题任务进度
            }
            MyConstResource.EndAnswerTimeIndex++;
            SliderImage.fillAmount = 0f;
            LoadTopicBlak(Index++);
            SliderImage.fillAmount = SliderImage.fillAmount + 0.1f;
            foreach (var item in Go)
            {
                item.GetComponent<Button>().enabled = true;
            }
            MyConstResource.IndexBoxList = 1;
            AudioClip video1004 = Resources.Load<AudioClip>("Audio/1004");
            this.transform.GetComponent<AudioSource>().PlayOneShot(video1004);

            Global.Push(transform.Find("CloseView").gameObject);
        }
    }
    private void Update()
    {
        // Polled every frame, so values that other code changes show up without any explicit
        // refresh call.
        CoinText.text = MyConstResource.UserCoin.ToString();
        CurrentHintIndex.text = MyConstResource.HintIndex.ToString();

    }
}
