/*
 * Runs the reward dialog inside a parent view and routes its buttons by
 * MyConstResource.IndexBoxList, which AnswerView sets to 1 after a round and to 2 after a box
 * opens. Start binds the Return and CancalBtn listeners once, from the IndexBoxList value at first
 * activation, while GetCoinReturn reads the value on each click. The same reset (zeroed slider,
 * 1/10 label, locked boxes, unselected options) runs from the Return, CancalBtn and TimeGetCoin
 * paths.
 */
using UnityEngine;
using System.Collections;
using MoleMole;

public class CloseView : MonoBehaviour
{
    /// <summary>
    /// Slider panel whose SliderImage/Slider fill and Text label are reset after a round.
    /// </summary>
    public RectTransform SliderBox;
    /// <summary>
    /// Box buttons that are disabled and given the 未解锁宝箱 resource on reset.
    /// </summary>
    public UnityEngine.UI.Button[] BoxList;
    public UnityEngine.UI.Text LogoText;//打开居然的提示语言更新
    void Start()
    {
        transform.Find("BG/EnterBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(GetCoinReturn);

        // Start runs once per component, so the branch chosen here stays bound even if
        // IndexBoxList changes later.
        if (MyConstResource.IndexBoxList == 2)
        {
            LogoText.text = "获得答题宝箱待领取";
            transform.Find("BG/Return").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
           {
               Global.Pop(this.gameObject);
               Singleton<ContextManager>.Instance.Push(new MainViewContext());
           });

        }
        else
        {
            LogoText.text = "恭喜通关50金币待领取";
            transform.Find("BG/Return").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
            {
                Global.Pop(this.gameObject);
                Singleton<ContextManager>.Instance.Push(new MainViewContext());
                //待领取答题数据重置
                SliderBox.transform.Find("SliderImage/Slider").GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;
                SliderBox.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "本轮答题:" + 1.ToString() + "/10题";
                // The options are looked up at click time, and only active ones are found;
                // interactable is restored, but Button.enabled is left as it is.
                GameObject[] Go = GameObject.FindGameObjectsWithTag("AnswerBtn");
                foreach (var item in BoxList)
                {
                    item.enabled = false;
                    Global.LoadResource(item.gameObject, "Load/未解锁宝箱");
                }
                foreach (var item in Go)
                {
                    Global.LoadResource(item, "Load/End未选");
                    Global.Pop(item.transform.Find("Hint").gameObject);
                    item.GetComponent<UnityEngine.UI.Button>().interactable = true;
                }

            });
            // CancalBtn gets the reset only when the parent object is named AnswerView; otherwise
            // this script adds no listener to it.
            if (transform.parent.name == "AnswerView")
            {
                transform.Find("BG/CancalBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
               {
                   Global.Pop(this.gameObject);
                   Singleton<ContextManager>.Instance.Push(new MainViewContext());
                   //待领取答题数据重置
                   SliderBox.transform.Find("SliderImage/Slider").GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;
                   SliderBox.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "本轮答题:" + 1.ToString() + "/10题";
                   GameObject[] Go = GameObject.FindGameObjectsWithTag("AnswerBtn");
                   foreach (var item in BoxList)
                   {
                       item.enabled = false;
                       Global.LoadResource(item.gameObject, "Load/未解锁宝箱");
                   }
                   foreach (var item in Go)
                   {
                       Global.LoadResource(item, "Load/End未选");
                       Global.Pop(item.transform.Find("Hint").gameObject);
                       item.GetComponent<UnityEngine.UI.Button>().interactable = true;
                   }

               });
            }


        }

    }
    public void GetCoinReturn()
    {
        AudioClip AudioNo = (AudioClip)Resources.Load("Audio/1005");
        // The clip plays on the parent's AudioSource, so the parent needs one.
        transform.parent.GetComponent<AudioSource>().PlayOneShot(AudioNo);

        // With IndexBoxList 1, GetAdv is called with values chosen by the parent's name; any other
        // value just pops the dialog.
        if (MyConstResource.IndexBoxList == 1)
        {
            // Under EndAnswerView the reset happens at once, using the #eafcfe colour instead of
            // resources, and the title goes back to 1/10.
            if (transform.parent.name == "EndAnswerView")
            {
                MyConstResource.WatchVideo = 15;
                MyConstResource.AndoridVideoType = 2; //特殊使用
                Global.Instance.GetAdv(1, 15);
                GameObject[] GoList = GameObject.FindGameObjectsWithTag("AnswerBtn");
                transform.parent.Find("Title").GetComponent<UnityEngine.UI.Text>().text = "1/10";
                foreach (var item in GoList)
                {
                    Global.LoadRGBColor(item, "#eafcfe", item.GetComponent<UnityEngine.UI.Image>());
                    Global.Pop(item.transform.Find("Hint").gameObject);
                    item.GetComponent<UnityEngine.UI.Button>().interactable = true;
                }
                Global.Pop(this.gameObject);
            }
            else
            {
                MyConstResource.WatchVideo = 14;
                MyConstResource.AndoridVideoType = 1;
                Global.Instance.GetAdv(1, 14);
                // For any other parent, the reset waits in TimeGetCoin.
                StartCoroutine(TimeGetCoin());
            }               
        }
        else
        {
            Global.Pop(this.gameObject);
        }
    }
    IEnumerator TimeGetCoin()
    {
        // After 4 seconds this dialog is popped and the parent's ReturnView is pushed with the
        // 挑战成功 title; because that title is not 返回, AnswerView's Go button then runs its energy
        // check.
        yield return new WaitForSeconds(4f);
        // The options are looked up after the wait, so the ones active at that moment are reset.
        GameObject[] Go = GameObject.FindGameObjectsWithTag("AnswerBtn");
        Global.Pop(this.transform.gameObject);
        Global.Push(transform.parent.Find("ReturnView").gameObject);
        Global.LoadResource(transform.parent.Find("ReturnView/BG/Title").gameObject, "Load/挑战成功");
        transform.parent.Find("ReturnView/BG/Text").GetComponent<UnityEngine.UI.Text>().text = "挑战成功 是否继续";
        //待领取答题数据重置
        SliderBox.transform.Find("SliderImage/Slider").GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;
        SliderBox.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "本轮答题:" + 1.ToString() + "/10题";
        foreach (var item in BoxList)
        {
            item.enabled = false;
            Global.LoadResource(item.gameObject, "Load/未解锁宝箱");
        }
        foreach (var item in Go)
        {
            Global.LoadResource(item, "Load/End未选");
            Global.Pop(item.transform.Find("Hint").gameObject);
            item.GetComponent<UnityEngine.UI.Button>().interactable = true;
        }
    }
    void Update()
    {

    }
}
