/*
 * Lays out a progress panel from five counters kept in MyConstResource and wires up its navigation
 * buttons. Start attaches the button listeners once; each listener hands panels to Global.Push and
 * Global.Pop, and the promote button also pushes a MainViewContext onto the ContextManager
 * singleton. OnEnable runs on every activation. It hands SliderBG to Global.Push, moves each of
 * five SliderContent markers to a fixed position chosen by one counter, then sums the counters
 * into the fill amount and percentage label of Slider. The panel therefore shows the counter
 * values as they stand when it is enabled, not any later changes.
 */
using DG.Tweening;
using MoleMole;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class ShareCoin : MonoBehaviour
{
  
    public RectTransform SliderBG;
    /// <summary>
    /// Needs at least five entries, because OnEnable moves index 4 by MapLevel, index 0 by
    /// WatchVideoTime, index 2 by PrenticeList, index 3 by AllPrenictadvNumOfTodayIndex and index 1
    /// by EndAnswerTimeIndex.
    /// </summary>
    public RectTransform[]SliderContent;

    public Image CustomSlider, ApprentIndexSlider, HouseIndexSlider, VideoSlider, ApprentIndeCoinSlider;

    public Image SpeedMytaicl;
    public RectTransform ShareCoinSlider;
    public Image MyApprentView;

    public Button InviteBtn, PromeActiveBtn, FriendCoinBtn;

    /// <summary>
    /// Filled image whose fillAmount OnEnable sets to the summed counters; SliderText shows the
    /// same value as a whole percentage.
    /// </summary>
    public Image Slider;
    public Text SliderText;
    /// <summary>
    /// Listeners are added here rather than in OnEnable because Start runs once per component,
    /// while OnEnable runs on every activation and would stack duplicate handlers. transform.Find
    /// returns null if the Top/Return child path is missing, and the GetComponent call then throws.
    /// </summary>
    void Start()
    {
  
        transform.Find("Top/Return").GetComponent<Button>().onClick.AddListener(delegate
        {
            Global.Push(SpeedMytaicl.gameObject);
            Global.Pop(ShareCoinSlider.gameObject);
        });

        // Passes SliderBG to Global.Pop, pairing with the Global.Push of SliderBG made in
        // OnEnable, before pushing MyApprentView.
        InviteBtn.onClick.AddListener(() =>
        {
            Global.Pop(SliderBG.gameObject);
            Global.Push(MyApprentView.gameObject);
        });

        // Unlike InviteBtn, this leaves SliderBG alone and only pushes MyApprentView.
        FriendCoinBtn.onClick.AddListener(() =>
        {
            Global.Push(MyApprentView.gameObject);
        });

        // Makes the same two Global calls as the Return button plus the Global.Pop of SliderBG,
        // and only then pushes a new MainViewContext, so the Global changes come before the
        // context push.
        PromeActiveBtn.onClick.AddListener(() =>
        {
            Global.Pop(SliderBG.gameObject);
            Global.Push(SpeedMytaicl.gameObject);
            Global.Pop(ShareCoinSlider.gameObject);
            Singleton<ContextManager>.Instance.Push(new MainViewContext());

        });
    }
      
    /// <summary>
    /// The Global.Push of SliderBG is repeated on each enable, not just the first.
    /// </summary>
    void OnEnable()
    {
  
        Global.Push(SliderBG.gameObject);
        print("二级矿机等级" + MyConstResource.MapLevel);
        // Only even levels from 2 to 20 have a position. Any other value, including 0 or an odd
        // level, falls to default and leaves SliderContent[4] where it was, which may be a
        // position set during an earlier enable.
        switch (MyConstResource.MapLevel)
        {
            case 2:
                SliderContent[4].GetComponent<RectTransform>().localPosition = new Vector3(44, -2, 0);
           
                break;

            case 4:
                SliderContent[4].GetComponent<RectTransform>().localPosition = new Vector3(76, 5, 0);
                break;

            case 6:
                SliderContent[4].GetComponent<RectTransform>().localPosition = new Vector3(111, 12, 0);
               break;

            case 8:
                SliderContent[4].GetComponent<RectTransform>().localPosition = new Vector3(141, 18, 0);
                break;

            case 10:
                SliderContent[4].GetComponent<RectTransform>().localPosition = new Vector3(179, 26, 0);
                
               break;
            case 12:
                SliderContent[4].GetComponent<RectTransform>().localPosition = new Vector3(209, 33, 0);
               break;

            case 14:
                SliderContent[4].GetComponent<RectTransform>().localPosition = new Vector3(231, 39, 0);
                break;

            case 16:
                SliderContent[4].GetComponent<RectTransform>().localPosition = new Vector3(253, 43, 0);
                break;
            case 18:
                SliderContent[4].GetComponent<RectTransform>().localPosition = new Vector3(274, 48, 0);
                break;
            case 20:
                SliderContent[4].GetComponent<RectTransform>().localPosition = new Vector3(290, 52, 0);
                break;
            default:
                break;
        }
        print("视频分红等级" + MyConstResource.WatchVideoTime);
        // Only multiples of 5 from 5 to 50 are mapped, with the marker rising as the count grows;
        // other values keep the marker's previous position.
        switch (MyConstResource.WatchVideoTime)
        {
            case 5:
                SliderContent[0].GetComponent<RectTransform>().localPosition = new Vector3(2, 23, 0);
                

                break;

            case 10:
                SliderContent[0].GetComponent<RectTransform>().localPosition = new Vector3(3, 55, 0);
                break;

            case 15:
                SliderContent[0].GetComponent<RectTransform>().localPosition = new Vector3(4, 91, 0);
               break;

            case 20:
                SliderContent[0].GetComponent<RectTransform>().localPosition = new Vector3(4.5f, 116.5f, 0);
                break;
            
            case 25:
                SliderContent[0].GetComponent<RectTransform>().localPosition = new Vector3(5.5f, 153, 0);

             break;
            case 30:
                SliderContent[0].GetComponent<RectTransform>().localPosition = new Vector3(7, 180, 0);
             break;

            case 35:
                SliderContent[0].GetComponent<RectTransform>().localPosition = new Vector3(7, 204, 0);
                break;

            case 40:
                SliderContent[0].GetComponent<RectTransform>().localPosition = new Vector3(7, 221, 0);
                break;
            case 45:
                SliderContent[0].GetComponent<RectTransform>().localPosition = new Vector3(8, 244, 0);
                break;
            case 50:
                SliderContent[0].GetComponent<RectTransform>().localPosition = new Vector3(8.6f, 260, 0);
                break;
            default:
                break;
        }

        print("一级徒弟等级" + MyConstResource.PrenticeList);
        // Same scheme as MapLevel: even values from 2 to 20 move SliderContent[2] further left and
        // down as the count grows.
        switch (MyConstResource.PrenticeList)
        {
            case 2:
                SliderContent[2].GetComponent<RectTransform>().localPosition = new Vector3(-28, -51, 0);
              
                break;

            case 4:
                SliderContent[2].GetComponent<RectTransform>().localPosition = new Vector3(-45, -74, 0);
                break;

            case 6:
                SliderContent[2].GetComponent<RectTransform>().localPosition = new Vector3(-70, -109, 0);
                break;

            case 8:
                SliderContent[2].GetComponent<RectTransform>().localPosition = new Vector3(-87, -134, 0);
               break;

            case 10:
                SliderContent[2].GetComponent<RectTransform>().localPosition = new Vector3(-113, -168, 0);
               break;

            case 12:
                SliderContent[2].GetComponent<RectTransform>().localPosition = new Vector3(-132, -197, 0);
                break;
            case 14:
                SliderContent[2].GetComponent<RectTransform>().localPosition = new Vector3(-149, -220, 0);

               break;
            case 16:
                SliderContent[2].GetComponent<RectTransform>().localPosition = new Vector3(-162, -240, 0);
                break;
            case 18:
                SliderContent[2].GetComponent<RectTransform>().localPosition = new Vector3(-178, -261, 0);
               break;

            case 20:
                SliderContent[2].GetComponent<RectTransform>().localPosition = new Vector3(-190, -287, 0);
               break;

            default:
                break;
        }

        print("一级邀请人数等级" + MyConstResource.AllPrenictadvNumOfTodayIndex);
        // Multiples of 5 from 5 to 50 move SliderContent[3] right and down, with both offsets
        // growing with the count.
        switch (MyConstResource.AllPrenictadvNumOfTodayIndex)
        {
            case 5:
                SliderContent[3].GetComponent<RectTransform>().localPosition = new Vector3(29, -48, 0);
             
                break;

            case 10:
                SliderContent[3].GetComponent<RectTransform>().localPosition = new Vector3(46, -75, 0);
                break;

            case 15:
                SliderContent[3].GetComponent<RectTransform>().localPosition = new Vector3(64, -103, 0);
               break;

            case 20:
                SliderContent[3].GetComponent<RectTransform>().localPosition = new Vector3(83, -131, 0);
               break;

            case 25:
                SliderContent[3].GetComponent<RectTransform>().localPosition = new Vector3(106, -166, 0);
                break;

            case 30:
                SliderContent[3].GetComponent<RectTransform>().localPosition = new Vector3(124, -195, 0);
                break;

            case 35:
                SliderContent[3].GetComponent<RectTransform>().localPosition = new Vector3(140, -219, 0);
               break;

            case 40:
                SliderContent[3].GetComponent<RectTransform>().localPosition = new Vector3(152, -237, 0);
                break;

            case 45:
                SliderContent[3].GetComponent<RectTransform>().localPosition = new Vector3(165, -258, 0);
               break;
            case 50:
                SliderContent[3].GetComponent<RectTransform>().localPosition = new Vector3(183, -285, 0);
                break;

            default:
                break;
        }

        print("二级答题等级" + MyConstResource.EndAnswerTimeIndex);
        // Multiples of 5 from 5 to 50 move SliderContent[1] left and slightly up; unmatched values
        // leave it unchanged.
        switch (MyConstResource.EndAnswerTimeIndex)
        {
            case 5:
                SliderContent[1].GetComponent<RectTransform>().localPosition = new Vector3(-39, -3, 0);
                break;

            case 10:
                SliderContent[1].GetComponent<RectTransform>().localPosition = new Vector3(-69, 5.6f, 0);
                break;

            case 15:
                SliderContent[1].GetComponent<RectTransform>().localPosition = new Vector3(-105, 12, 0);
                break;

            case 20:
                SliderContent[1].GetComponent<RectTransform>().localPosition = new Vector3(-136, 19, 0);
               break;

            case 25:
                SliderContent[1].GetComponent<RectTransform>().localPosition = new Vector3(-169, 26, 0);
               break;

            case 30:
                SliderContent[1].GetComponent<RectTransform>().localPosition = new Vector3(-205, 35, 0);
                break;

            case 35:
                SliderContent[1].GetComponent<RectTransform>().localPosition = new Vector3(-225, 38, 0);
                break;

            case 40:
                SliderContent[1].GetComponent<RectTransform>().localPosition = new Vector3(-250, 43, 0);
               break;

            case 45:
                SliderContent[1].GetComponent<RectTransform>().localPosition = new Vector3(-271, 48, 0);
                break;
            case 50:
                SliderContent[1].GetComponent<RectTransform>().localPosition = new Vector3(-290, 52, 0);
               break;

            default:
                break;
        }

        // Counters that step by 5 are scaled to two points per step, so each term tops out at 20
        // at its highest mapped case; for example WatchVideoTime 50 gives 50 / 5 * 2 = 20. If the
        // counter is an integer type, the division truncates first, so 23 gives 4 * 2 = 8.
        float VSlider = (MyConstResource.WatchVideoTime / 5) * 2f;
        float ASlider = (MyConstResource.AllPrenictadvNumOfTodayIndex / 5) * 2f;
        float DSlider = (MyConstResource.EndAnswerTimeIndex / 5) * 2f;


        // Each term adds its value as hundredths, so the top mapped cases give 20 + 20 + 20 + 20 +
        // 20 = 100, which is exactly 1. Example: MapLevel 4, WatchVideoTime 10, PrenticeList 2,
        // AllPrenictadvNumOfTodayIndex 5 and EndAnswerTimeIndex 0 give 4 + 4 + 2 + 2 + 0 = 12, so
        // 0.12. Unity clamps Image.fillAmount to the range 0 to 1, so larger sums still fill the
        // bar only once.
        Slider.fillAmount = MyConstResource.MapLevel / 100f + VSlider / 100f + (float)MyConstResource.PrenticeList / 100 + ASlider / 100 + DSlider / 100;
        // Reads back the clamped fillAmount, so the label never exceeds 100%. It keeps only the
        // text before the first '.', which truncates rather than rounds: 12.5 would show as 12%.
        SliderText.text = (Slider.fillAmount * 100).ToString().Split('.')[0] + "%";
        
        Debug.Log("分红百分比" + Slider.fillAmount);
    }
    /// <summary>
    /// Empty; all layout work happens once per enable in OnEnable.
    /// </summary>
    void Update()
    {
       
    }
   
}
