/*
 * Runs a five-stage new-player task panel with a progress slider out of 100; a full slider is
 * needed before a withdrawal request goes to the Android activity. Each time the panel is enabled,
 * OnEnable reads the slider from MyConstResource.NewPeopleRedProgress and resets the stage markers
 * and task panels. For the stage in MyConstResource.NewWeflare it then shows that stage's tasks,
 * refreshes earlier stages' tasks, and adds slider points once per finished task, guarded by flags
 * kept in MyConstResource. Update writes the slider back to NewPeopleRedProgress every frame and
 * caps it at 100, so points added here last beyond this object. FiveDespoit checks the slider and
 * coins when the withdraw button is clicked, CurrentTime switches the visible task panel by the
 * clicked marker's name, and GetTaskBtn closes the panel from an unfinished task's button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// Expects CurrentSky and CurrentContent to hold at least five entries each, with index n-1
/// belonging to stage n, because OnEnable and CurrentTime index both arrays directly from 0 up to
/// 4.
/// </summary>
public class NewPeopleWell : MonoBehaviour
{
    public Button RedBtn;// 提现的按钮
    /// <summary>
    /// Stage marker images, one per stage. The selected marker gets the Load/矩形 sprite at 100x50,
    /// and the others are reset to no sprite, 96x42 and colour (248,224,164,255).
    /// </summary>
    public Image[] CurrentSky;//人面
    /// <summary>
    /// Task panels, one per stage, each looked up by child path: Map/Title, Map/TaskBtn,
    /// Video/Title and Video/TaskBtn. The panels at indices 2 to 4 also have a Video/Friend child.
    /// </summary>
    public RectTransform[] CurrentContent;//内容
    /// <summary>
    /// Progress out of 100. Its value is what Update copies back to
    /// MyConstResource.NewPeopleRedProgress and what FiveDespoit compares against 100.
    /// </summary>
    public Slider slier;//进度条
    /// <summary>
    /// Shows the slider as "value/100"; every place that changes slier.value rewrites this text
    /// right after.
    /// </summary>
    public Text SliderText;//进度文字

    // Start is called before the first frame update
    void Start()
    {
         // Unity calls OnEnable before Start on first activation, so the first OnEnable pass runs
         // before any of these listeners exist.
         transform.Find("BG/Return").GetComponent<Button>().onClick.AddListener(delegate ()
          {
              // Closing hands the whole panel to Global.Pop, the same call OnEnable and
              // CurrentTime use to hide individual task panels.
              Global.Pop(this.gameObject);
          });

        RedBtn.onClick.AddListener(FiveDespoit);

        // The hint view's own return button pops only the HintView child, so the panel itself
        // stays up.
        transform.Find("HintView/BG/Return").GetComponent<Button>().onClick.AddListener(delegate ()
       {
           Global.Pop(transform.Find("HintView").gameObject);
       });
    }

    /// <summary>
    /// Empty; all setup happens in Start and OnEnable.
    /// </summary>
    void Awake()
    {
        
    }
    /// <summary>
    /// 提现
    /// </summary>
    public void FiveDespoit()
    {
        // There are two gates: a full slider and at least 50000 coins. With a full slider but
        // fewer coins, nothing happens and no hint is shown; the hint appears only while the
        // slider is below 100.
        if (slier.value >= 100)
        {
            if (MyConstResource.UserCoin >= 50000)
            {
                // This is the usual Unity route to the running Android activity: read
                // UnityPlayer.currentActivity, then call a Java method on it by name.
                AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity");
                // Passes the current coin count and the fixed value 5 to startWithDrawActivity;
                // the Java side must have a method of that name accepting these two arguments.
                jo.Call("startWithDrawActivity", MyConstResource.UserCoin, 5);
            }
        }
        else
        {
            // Below 100, the HintView child is pushed instead, and its own return button (wired in
            // Start) pops it again.
            Global.Push(transform.Find("HintView").gameObject);
        }


        
    }
    /// <summary>
    /// 认证
    /// </summary>
    public void GetNewPeopleIndex()
    {
        // Uses the same activity lookup as FiveDespoit.
        AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = player.GetStatic<AndroidJavaObject>("currentActivity");
        // Calls getValidUser with no arguments; since Call is used without a return type, nothing
        // comes back to this script.
        jo.Call("getValidUser");
    }
    /// <summary>
    /// 界面实例化
    /// </summary>
    private void OnEnable()
    {
        // Logs the stage number that the switch below uses.
        Debug.Log(MyConstResource.NewWeflare);
        //读取现有进度条
        slier.value = MyConstResource.NewPeopleRedProgress;
        // The text is built from the float value, so a stored progress of 35 shows "35/100".
        SliderText.text = slier.value + "/100";
        //清空人面
        foreach (Image item in CurrentSky)
        {
            // Only markers that currently have a sprite are reset, so a marker with no sprite
            // keeps whatever size and colour it already has.
            if(item.sprite != null)
            {
                item.sprite = null;
                item.GetComponent<RectTransform>().sizeDelta = new Vector2(96, 42);
                item.GetComponent<Image>().color = new Color32((byte)248, (byte)224, (byte)164, (byte)255);
            }
        }
        //清空任务内容框
        foreach (RectTransform item in CurrentContent)
        {
            // Every task panel is hidden first; the switch below pushes back only the panel for
            // the current stage.
            Global.Pop(item.gameObject);
        }
        // NewWeflare picks the current stage, 1 to 5. Any other value leaves every panel hidden,
        // every marker plain, all titles unchanged, and adds no progress.
        switch (MyConstResource.NewWeflare)
        {
            // Stage 1: highlight marker 0, enable its button, show panel 0 and score its two
            // tasks.
            case 1:
                Global.LoadResource(CurrentSky[0].gameObject, "Load/矩形");
                CurrentSky[0].GetComponent<RectTransform>().sizeDelta = new Vector2(100, 50);
                CurrentSky[0].GetComponent<Button>().enabled = true;
                Global.Push(CurrentContent[0].gameObject);
                //任务标题
                CurrentContent[0].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到两级" + MyConstResource.MapLevel + "/2";
                // Titles end with live counters; for example, MapLevel 1 gives "地图解锁到两级1/2" and
                // WatchVideoTime 3 gives "累计观看5次视频3/5".
                CurrentContent[0].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看5次视频" + MyConstResource.WatchVideoTime + "/5";

                // The stage 1 map goal is level 2. The OneMap flag makes the +5 a one-time award,
                // because OnEnable runs again every time the panel reopens.
                if (MyConstResource.MapLevel >= 2)
                {
                    // If the goal is met and the flag is already 1, neither branch loads a sprite,
                    // so the button keeps its current image.
                    if(MyConstResource.OneMap == 0)
                    {
                        Global.LoadResource(CurrentContent[0].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                        // Convert.ToInt32 rounds the float before adding, so 35 becomes 40. Update
                        // later caps any total above 100.
                        slier.value = System.Convert.ToInt32(slier.value) + 5;
                        SliderText.text = slier.value + "/100";
                        // The flag is set in the same step as the award, which is what stops the
                        // next OnEnable from adding these points again.
                        MyConstResource.OneMap = 1;
                    }
                }
                else
                {
                    // An unmet goal shows the 去完成 sprite; GetTaskBtn uses that sprite name to
                    // decide whether a click closes the panel.
                    Global.LoadResource(CurrentContent[0].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }



                // The video goal is 5 views, with the same one-time +5 guarded by OneVideo.
                if (MyConstResource.WatchVideoTime >= 5)
                {
                    
                    if (MyConstResource.OneVideo == 0)
                    {
                        Global.LoadResource(CurrentContent[0].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                        slier.value = System.Convert.ToInt32(slier.value) + 5;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.OneVideo = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }
                
                
                break;
            // Stage 2: markers 0 and 1 become clickable and panel 1 is shown.
            case 2:
                Global.LoadResource(CurrentSky[1].gameObject, "Load/矩形");
                CurrentSky[1].GetComponent<RectTransform>().sizeDelta = new Vector2(100, 50);
                // Marker buttons are enabled cumulatively, so every earlier stage's marker stays
                // clickable for CurrentTime.
                CurrentSky[0].GetComponent<Button>().enabled = true;
                CurrentSky[1].GetComponent<Button>().enabled = true;
                Global.Push(CurrentContent[1].gameObject);
                //任务标题
                CurrentContent[0].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到两级" + MyConstResource.MapLevel + "/2";
                CurrentContent[0].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看5次视频" + MyConstResource.WatchVideoTime + "/5";

                CurrentContent[1].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到四级" + MyConstResource.MapLevel + "/4";
                CurrentContent[1].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看10次视频" + MyConstResource.WatchVideoTime + "/10";
                // Stage 1 goals only choose a sprite here; no points are added for them in this
                // stage, even if they are met only now.
                if (MyConstResource.MapLevel >= 2)
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 5)
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }
                // Stage 2 goals are map level 4 and 10 videos, +5 each, guarded by TwoMap and
                // TwoVideo.
                if (MyConstResource.MapLevel >= 4)
                {
                    if (MyConstResource.TwoMap == 0)
                    {
                        Global.LoadResource(CurrentContent[1].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                        // For example, progress 40 with both stage 2 goals met for the first time
                        // ends at 50 after the video check below.
                        slier.value = System.Convert.ToInt32(slier.value) + 5;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.TwoMap = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 10)
                {
                    if (MyConstResource.TwoVideo == 0)
                    {
                        Global.LoadResource(CurrentContent[1].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                        slier.value = System.Convert.ToInt32(slier.value) + 5;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.TwoVideo = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }

                
                break;
                
            // Stage 3: markers 0 to 2 are enabled and panel 2 is shown. Stage 1 and 2 tasks are
            // refreshed without scoring.
            case 3:
                Global.LoadResource(CurrentSky[2].gameObject, "Load/矩形");
                CurrentSky[2].GetComponent<RectTransform>().sizeDelta = new Vector2(100, 50);
                CurrentSky[0].GetComponent<Button>().enabled = true;
                CurrentSky[1].GetComponent<Button>().enabled = true;
                CurrentSky[2].GetComponent<Button>().enabled = true;
                Global.Push(CurrentContent[2].gameObject);
                //任务标题
                CurrentContent[0].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到两级" + MyConstResource.MapLevel + "/2";
                CurrentContent[0].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看5次视频" + MyConstResource.WatchVideoTime + "/5";

                CurrentContent[1].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到四级" + MyConstResource.MapLevel + "/4";
                CurrentContent[1].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看10次视频" + MyConstResource.WatchVideoTime + "/10";

                CurrentContent[2].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到六级" + MyConstResource.MapLevel + "/6";
                CurrentContent[2].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看20次视频" + MyConstResource.WatchVideoTime + "/20";
                if (MyConstResource.MapLevel >= 2)
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 5)
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }


                if (MyConstResource.MapLevel >= 4)
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 10)
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }


                // Stage 3's own goals are map level 6 and 20 videos for +5 each, plus the friend
                // goal below for +10.
                if (MyConstResource.MapLevel >= 6)
                {
                    if (MyConstResource.ThreeMap == 0)
                    {
                        Global.LoadResource(CurrentContent[2].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                        slier.value = System.Convert.ToInt32(slier.value) + 5;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.ThreeMap = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[2].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 20)
                {
                    if (MyConstResource.ThreeVideo == 0)
                    {
                        Global.LoadResource(CurrentContent[2].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                        slier.value = System.Convert.ToInt32(slier.value) + 5;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.ThreeVideo = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[2].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }
                // At least one invited friend gives +10 once, guarded by ThreeFriend; its sprite
                // goes on the Video/Friend child of panel 2.
                if (MyConstResource.InviteFriendIndex >= 1)
                {
                    if (MyConstResource.ThreeFriend == 0)
                    {
                        Global.LoadResource(CurrentContent[2].transform.Find("Video/Friend").gameObject, "Load/已完成");
                        // For example, starting from 35 with the map, video and friend goals all
                        // met for the first time, progress goes 40, 45, then 55.
                        slier.value = System.Convert.ToInt32(slier.value) + 10;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.ThreeFriend = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[2].transform.Find("Video/Friend").gameObject, "Load/去完成");
                }
                break;
            // Stage 4: markers 0 to 3 are enabled and panel 3 is shown. Stages 1 to 3 are
            // refreshed without scoring.
            case 4:
                Global.LoadResource(CurrentSky[3].gameObject, "Load/矩形");
                CurrentSky[3].GetComponent<RectTransform>().sizeDelta = new Vector2(100, 50);
                CurrentSky[0].GetComponent<Button>().enabled = true;
                CurrentSky[1].GetComponent<Button>().enabled = true;
                CurrentSky[2].GetComponent<Button>().enabled = true;
                CurrentSky[3].GetComponent<Button>().enabled = true;
                Global.LoadResource(CurrentSky[3].gameObject, "Load/矩形");
                Global.Push(CurrentContent[3].gameObject);
                //任务标题
                CurrentContent[0].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到两级" + MyConstResource.MapLevel + "/2";
                CurrentContent[0].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看5次视频" + MyConstResource.WatchVideoTime + "/5";

                CurrentContent[1].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到四级" + MyConstResource.MapLevel + "/4";
                CurrentContent[1].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看10次视频" + MyConstResource.WatchVideoTime + "/10";

                CurrentContent[2].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到六级" + MyConstResource.MapLevel + "/6";
                CurrentContent[2].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看20次视频" + MyConstResource.WatchVideoTime + "/20";

                CurrentContent[3].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到八级" + MyConstResource.MapLevel + "/8";
                CurrentContent[3].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看30次视频" + MyConstResource.WatchVideoTime + "/30";
                if (MyConstResource.MapLevel >= 2)
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 5)
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }


                if (MyConstResource.MapLevel >= 4)
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 10)
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }


                if (MyConstResource.MapLevel >= 6)
                {
                    Global.LoadResource(CurrentContent[2].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[2].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }
                if (MyConstResource.WatchVideoTime >= 20)
                {
                    Global.LoadResource(CurrentContent[2].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[2].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }


                // Stage 4's own goals are map level 8 and 30 videos for +5 each, guarded by
                // FourMap and FourVideo.
                if (MyConstResource.MapLevel >= 8)
                {
                    if (MyConstResource.FourMap == 0)
                    {
                        Global.LoadResource(CurrentContent[3].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                        slier.value = System.Convert.ToInt32(slier.value) + 5;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.FourMap = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[3].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 30)
                {
                    if (MyConstResource.FourVideo == 0)
                    {
                        Global.LoadResource(CurrentContent[3].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                        slier.value = System.Convert.ToInt32(slier.value) + 5;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.FourVideo = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[3].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }
                // Two invited friends give +10 once, guarded by FourFriend, on the Video/Friend
                // child of panel 3.
                if (MyConstResource.InviteFriendIndex >= 2)
                {
                    if (MyConstResource.FourFriend == 0)
                    {
                        Global.LoadResource(CurrentContent[3].transform.Find("Video/Friend").gameObject, "Load/已完成");
                        slier.value = System.Convert.ToInt32(slier.value) + 10;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.FourFriend = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[3].transform.Find("Video/Friend").gameObject, "Load/去完成");
                }
                break;
            // Stage 5: marker 4 is highlighted and panel 4 is shown. Stages 1 to 4 are refreshed
            // without scoring.
            case 5:
                Global.LoadResource(CurrentSky[4].gameObject, "Load/矩形");
                CurrentSky[4].GetComponent<RectTransform>().sizeDelta = new Vector2(100, 50);
                // Here a loop enables the button on every entry of CurrentSky, rather than listing
                // indices as the other stages do.
                foreach (Image item in CurrentSky)
                {
                    item.GetComponent<Button>().enabled = true;
                }
                Global.Push(CurrentContent[4].gameObject);
                //任务标题
                CurrentContent[0].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到两级" + MyConstResource.MapLevel + "/2";
                CurrentContent[0].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看5次视频" + MyConstResource.WatchVideoTime + "/5";

                CurrentContent[1].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到四级" + MyConstResource.MapLevel + "/4";
                CurrentContent[1].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看10次视频" + MyConstResource.WatchVideoTime + "/10";

                CurrentContent[2].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到六级" + MyConstResource.MapLevel + "/6";
                CurrentContent[2].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看20次视频" + MyConstResource.WatchVideoTime + "/20";

                CurrentContent[3].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到八级" + MyConstResource.MapLevel + "/8";
                CurrentContent[3].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看30次视频" + MyConstResource.WatchVideoTime + "/30";

                CurrentContent[4].transform.Find("Map/Title").GetComponent<Text>().text = "地图解锁到十级" + MyConstResource.MapLevel + "/10";
                CurrentContent[4].transform.Find("Video/Title").GetComponent<Text>().text = "累计观看40次视频" + MyConstResource.WatchVideoTime + "/40";
                if (MyConstResource.MapLevel >= 2)
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 5)
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[0].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }


                if (MyConstResource.MapLevel >= 4)
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 10)
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[1].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }


                if (MyConstResource.MapLevel >= 6)
                {
                    Global.LoadResource(CurrentContent[2].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[2].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }
                if (MyConstResource.WatchVideoTime >= 20)
                {
                    Global.LoadResource(CurrentContent[2].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[2].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }


                if (MyConstResource.MapLevel >= 8)
                {
                    Global.LoadResource(CurrentContent[3].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[3].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 30)
                {
                    Global.LoadResource(CurrentContent[3].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                }
                else
                {
                    Global.LoadResource(CurrentContent[3].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }

                // Stage 5 raises the map and video awards to +10 each (map level 10, 40 videos),
                // and five friends add another 10, for up to 30 in one pass.
                if (MyConstResource.MapLevel >= 10)
                {
                    if (MyConstResource.FiveMap == 0)
                    {
                        Global.LoadResource(CurrentContent[4].transform.Find("Map/TaskBtn").gameObject, "Load/已完成");
                        // For example, 70 plus all three stage 5 awards reaches 100, the level
                        // FiveDespoit requires.
                        slier.value = System.Convert.ToInt32(slier.value) + 10;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.FiveMap = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[4].transform.Find("Map/TaskBtn").gameObject, "Load/去完成");
                }

                if (MyConstResource.WatchVideoTime >= 40)
                {
                    if (MyConstResource.FiveVideo == 0)
                    {
                        Global.LoadResource(CurrentContent[4].transform.Find("Video/TaskBtn").gameObject, "Load/已完成");
                        slier.value = System.Convert.ToInt32(slier.value) + 10;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.FiveVideo = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[4].transform.Find("Video/TaskBtn").gameObject, "Load/去完成");
                }
                if (MyConstResource.InviteFriendIndex >= 5)
                {
                    if (MyConstResource.FiveFriend == 0)
                    {
                        Global.LoadResource(CurrentContent[4].transform.Find("Video/Friend").gameObject, "Load/已完成");
                        slier.value = System.Convert.ToInt32(slier.value) + 10;
                        SliderText.text = slier.value + "/100";
                        MyConstResource.FiveFriend = 1;
                    }
                }
                else
                {
                    Global.LoadResource(CurrentContent[4].transform.Find("Video/Friend").gameObject, "Load/去完成");
                }
                break;
        }

        // This runs on every enable, after the view is rebuilt, so the Android getValidUser call
        // repeats each time the panel opens.
        GetNewPeopleIndex();
    }
    /// <summary>
    /// 任务进入
    /// </summary>
    public void GetTaskBtn()
    {
        //音效
        AudioClip cli = Resources.Load<AudioClip>("Audio/1006");
        // The click sound plays through the AudioSource on this object's parent's parent, which
        // must have one.
        transform.parent.parent.GetComponent<AudioSource>().PlayOneShot(cli);

        // The clicked button is read from the event system's current selection, so this must run
        // from a UI click that selects the button.
        GameObject btn = EventSystem.current.currentSelectedGameObject;
        // Only a button showing the 去完成 sprite closes the panel; a 已完成 button just plays the
        // sound. The check depends on the sprite asset being named exactly 去完成.
        if (btn.GetComponent<Image>().sprite.name == "去完成")
        {
            Global.Pop(this.gameObject);
        }
    }
    /// <summary>
    /// 进度节点按钮
    /// </summary>
    public void CurrentTime()
    {
        //音效
        AudioClip cli = Resources.Load<AudioClip>("Audio/1006");
        // Same sound and AudioSource lookup as GetTaskBtn.
        transform.parent.parent.GetComponent<AudioSource>().PlayOneShot(cli);

        // The clicked marker is taken from the current selection, and its name drives the switch
        // below.
        GameObject btn = EventSystem.current.currentSelectedGameObject;
        #region
        // No progress is awarded here; this only changes which panel and marker are shown.
        foreach (RectTransform item in CurrentContent)
        {
            Global.Pop(item.gameObject);
        }
        // Unlike OnEnable, every marker is reset here whether or not it had a sprite.
        foreach (Image item in CurrentSky)
        {
            item.sprite = null;
            item.GetComponent<RectTransform>().sizeDelta = new Vector2(96, 42);
            item.GetComponent<Image>().color = new Color32((byte)248, (byte)224, (byte)164, (byte)255);
        }
        #endregion
        // The marker's GameObject name picks the index: One, Twp, Three, Four and Five map to 0 to
        // 4. Any other name leaves all panels hidden and all markers plain.
        switch (btn.name)
        {
            // Shows panel 0 and highlights marker 0 with the same sprite and size OnEnable uses
            // for the current stage.
            case "One":
                Global.Push(CurrentContent[0].gameObject);
                Global.LoadResource(CurrentSky[0].gameObject, "Load/矩形");
                CurrentSky[0].GetComponent<RectTransform>().sizeDelta = new Vector2(100, 50);
               
                break;
            // The second marker is matched by the exact name "Twp", so its GameObject must carry
            // that name for panel 1 to appear.
            case "Twp":
                Global.Push(CurrentContent[1].gameObject);
                Global.LoadResource(CurrentSky[1].gameObject, "Load/矩形");
                CurrentSky[1].GetComponent<RectTransform>().sizeDelta = new Vector2(100, 50);

                break;
            // Shows panel 2 and highlights marker 2.
            case "Three":
                Global.Push(CurrentContent[2].gameObject);
                Global.LoadResource(CurrentSky[2].gameObject, "Load/矩形");
                CurrentSky[2].GetComponent<RectTransform>().sizeDelta = new Vector2(100, 50);

                break;
            // Shows panel 3 and highlights marker 3.
            case "Four":
                Global.Push(CurrentContent[3].gameObject);
                Global.LoadResource(CurrentSky[3].gameObject, "Load/矩形");
                CurrentSky[3].GetComponent<RectTransform>().sizeDelta = new Vector2(100, 50);

                break;
            // Shows panel 4 and highlights marker 4.
            case "Five":
                Global.Push(CurrentContent[4].gameObject);
                Global.LoadResource(CurrentSky[4].gameObject, "Load/矩形");
                CurrentSky[4].GetComponent<RectTransform>().sizeDelta = new Vector2(100, 50);

                break;
        }
    }


    // Update is called once per frame
    void Update()
    {
        // Copies the slider to the shared value every frame, before the clamp. If the slider's
        // range lets it go past 100, that larger value is stored for one frame before the next
        // line brings it back to 100.
        MyConstResource.NewPeopleRedProgress = slier.value;
        // Caps both the slider and its text at 100, the exact value FiveDespoit checks for.
        if(slier.value >= 100)
        {
            slier.value = 100;
            SliderText.text = 100 + "/100";
        }
    }
}
