/*
 * Drives a worked-example panel for one quiz question. Start finds the hidden correct-answer Text
 * next to the panel, wires the Return button and hands question index 65 with the question and
 * option Texts to Global.Instance.HowGetXlslAnwserData. Each time the panel is enabled, a hand
 * image is tweened and option B is then marked in red with a cross. AnswerBtn marks a clicked
 * option green or red by comparing texts, and Return clears that marking.
 */
using DG.Tweening;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

//主线关卡详解面板
public class HowView : MonoBehaviour
{
    /// <summary>
    /// Not set in the inspector: Start finds it, so it stays null until Start runs.
    /// </summary>
    Text CorrentAnswer;  //正确答案
    public Text Topic;  //题目
    public Text A;  //A选项文字
    public Text B;  //B选项文字
    public Text C;  //C选项文字
    public Text D;  //D选项文字
    // Start is called before the first frame update
    void Start()
    {
        CorrentAnswer = transform.parent.Find("HowAnswerText").GetComponent<Text>();//获取详解隐藏的正确答案
        // Under a parent named AnswerView the hand sits directly under this panel and resets to x
        // 373; any other parent uses BG/Hand at x 205. OnEnable branches the same way, so both
        // must stay in step.
        if (transform.parent.name== "AnswerView")
        {
            // Return puts the hand back at y -699, where the OnEnable tween starts again, then
            // sets all four options to white with hidden Hint images, undoing the marks from
            // OnEnable and AnswerBtn.
            transform.Find("BG/Return").GetComponent<Button>().onClick.AddListener
            (delegate ()
            {
                transform.Find("Hand").transform.localPosition = new Vector3(373, -699, 0);
                Global.Pop(transform.gameObject);
                Global.LoadRGBColor(A.transform.parent.gameObject, "#FFFFFF", A.transform.parent.GetComponent<Image>());
                Global.LoadRGBColor(B.transform.parent.gameObject, "#FFFFFF", B.transform.parent.GetComponent<Image>());
                Global.LoadRGBColor(C.transform.parent.gameObject, "#FFFFFF", C.transform.parent.GetComponent<Image>());
                Global.LoadRGBColor(D.transform.parent.gameObject, "#FFFFFF", D.transform.parent.GetComponent<Image>());
                A.transform.parent.Find("Hint").GetComponent<Image>().enabled = false;
                B.transform.parent.Find("Hint").GetComponent<Image>().enabled = false;
                C.transform.parent.Find("Hint").GetComponent<Image>().enabled = false;
                D.transform.parent.Find("Hint").GetComponent<Image>().enabled = false;

            });
        }
        else
        {
            transform.Find("BG/Return").GetComponent<Button>().onClick.AddListener
           (delegate ()
           {
               transform.Find("BG/Hand").transform.localPosition = new Vector3(205, -699, 0);
               Global.Pop(transform.gameObject);
               Global.LoadRGBColor(A.transform.parent.gameObject, "#FFFFFF", A.transform.parent.GetComponent<Image>());
               Global.LoadRGBColor(B.transform.parent.gameObject, "#FFFFFF", B.transform.parent.GetComponent<Image>());
               Global.LoadRGBColor(C.transform.parent.gameObject, "#FFFFFF", C.transform.parent.GetComponent<Image>());
               Global.LoadRGBColor(D.transform.parent.gameObject, "#FFFFFF", D.transform.parent.GetComponent<Image>());
               A.transform.parent.Find("Hint").GetComponent<Image>().enabled = false;
               B.transform.parent.Find("Hint").GetComponent<Image>().enabled = false;
               C.transform.parent.Find("Hint").GetComponent<Image>().enabled = false;
               D.transform.parent.Find("Hint").GetComponent<Image>().enabled = false;
           });
        }
    

        // Runs after CorrentAnswer is found, because that Text is passed on; 65 is a fixed
        // question index.
        LoadTopicBlak(65);//加载详解页面数据
    }
    /// <summary>
    /// 答案按钮
    /// </summary>
    public void AnswerBtn()
    {
        // Takes the button just clicked from EventSystem.current.currentSelectedGameObject, which
        // must have children named Hint and Text; with nothing selected this throws a
        // NullReferenceException.
        GameObject HintObj = EventSystem.current.currentSelectedGameObject.transform.Find("Hint").gameObject;//获取点击对象的子物体Hint对象
        string Text = EventSystem.current.currentSelectedGameObject.transform.Find("Text").GetComponent<Text>().text;//获取点击对象的文本值
        // Plain string equality, so the option's text must match the hidden answer exactly, spaces
        // included.
        if (CorrentAnswer.text == Text)
        {//判断是否是正确答案设置状态
            HintObj.GetComponent<Image>().enabled = true;//并显示Hint,打一个对号
            HintObj.GetComponent<RectTransform>().sizeDelta = new Vector2(50, 42);
            Global.LoadResource(HintObj, "Load/对号");//加载对号图片
            Global.LoadRGBColor(EventSystem.current.currentSelectedGameObject, "#2ddc9b", EventSystem.current.currentSelectedGameObject.GetComponent<Image>());
        }
        else
        {//否则错误答案加叉
            HintObj.GetComponent<Image>().enabled = true;//并显示Hint,打一个叉号
            HintObj.GetComponent<RectTransform>().sizeDelta = new Vector2(40, 47);
            Global.LoadResource(HintObj, "Load/错号");//加载错号图片
            Global.LoadRGBColor(EventSystem.current.currentSelectedGameObject, "#fe6869", EventSystem.current.currentSelectedGameObject.GetComponent<Image>());
        }
    }

    /// <summary>
    /// On first activation Unity runs OnEnable before Start, so this uses only the inspector-set
    /// option Texts. The hand moves to y -9 (or -2) over 2 seconds, then option B is marked wrong
    /// whatever the real answer is.
    /// </summary>
    private void OnEnable()
    {
        //手指动画
        if (transform.parent.name== "AnswerView")
        {
            transform.Find("Hand").DOLocalMoveY(-9, 2).OnComplete(delegate () {
                Global.LoadRGBColor(B.transform.parent.gameObject, "#fe6869", B.transform.parent.gameObject.GetComponent<Image>());
                B.transform.parent.Find("Hint").GetComponent<Image>().enabled = true;
                Global.LoadResource(B.transform.parent.Find("Hint").gameObject, "Load/错号");
                B.transform.parent.Find("Hint").GetComponent<RectTransform>().sizeDelta = new Vector2(40, 47);
            });
        }
        else
        {
            transform.Find("BG/Hand").DOLocalMoveY(-2, 2).OnComplete(delegate () {
            Global.LoadRGBColor(B.transform.parent.gameObject, "#fe6869", B.transform.parent.gameObject.GetComponent<Image>());
            B.transform.parent.Find("Hint").GetComponent<Image>().enabled = true;
            Global.LoadResource(B.transform.parent.Find("Hint").gameObject, "Load/错号");
            B.transform.parent.Find("Hint").GetComponent<RectTransform>().sizeDelta = new Vector2(40, 47);
            });
        }
    }


    /// <summary>
    /// 加载详解页面
    /// </summary>
    /// <param name="TopIndex">题目下表</param>
    public void LoadTopicBlak(int TopIndex)
    {
        Global.Instance.HowGetXlslAnwserData( null, CorrentAnswer, TopIndex, Topic, A, B, C, D);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
