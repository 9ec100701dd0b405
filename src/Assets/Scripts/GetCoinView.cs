using UnityEngine;

/// <summary>
/// Wires the three coin panel buttons so that each one pops the panel through Global.Pop.
/// AnswerView also adds listeners to buttons at the same paths under its GetCoinView child, and
/// those load the next question.
/// </summary>
public class GetCoinView : MonoBehaviour
{
    void Start()
    {
        //领取金币返回
        transform.Find("BG/Return").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            Global.Pop(this.gameObject);
        });
        //领取金币按钮一
        transform.Find("BG/EnterBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            Global.Pop(this.gameObject);
          
        });
        //领取金币按钮二
        transform.Find("BG/CancalBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            //隐藏查看视频页面 回到前一页
            Global.Pop(this.gameObject);
        });
    }
    void Update()
    {

    }
}
