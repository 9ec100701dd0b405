/*
 * Runs a turntable draw screen. A button spends one remaining draw, rolls a number from 1 to 100
 * and starts a pointer spinning. Update then maps the roll to one of six reward slots, stops the
 * spin once a shared flag names that slot, and asks for a video reward or an ad. Each draw also
 * moves a slider whose marks at 3, 6 and 9 make three bonus boxes claimable, and opened boxes are
 * counted so OnEnter can redraw them. Progress lives in shared MyConstResource values rather than
 * in this object, and Start depends on OnEnter having already found the Enter button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DrawView : MoleMole.BaseView
{
    
    /// <summary>
    /// Hidden while IsIndexVideo is 0 and fewer than three draws are used, shown once that count
    /// reaches 3; see the end of Update.
    /// </summary>
    public Image VideoIcon;
    /// <summary>
    /// Seconds since the current spin began; Update adds deltaTime every frame, and both
    /// TurnTableBtn and a finished spin reset it to 0.
    /// </summary>
    private float timer;
    /// <summary>
    /// While true, Update turns the pointer each frame and looks for the spin's outcome.
    /// </summary>
    private bool IsRotate;
    /// <summary>
    /// Degrees the pointer turns per frame: 12, 13 or 14, because integer Random.Range excludes its
    /// upper bound.
    /// </summary>
    private int RotateIndex;
    /// <summary>
    /// Roll from 1 to 100 inclusive; Update maps it to a reward slot from 1 to 6.
    /// </summary>
    private int DrawProbability;
    /// <summary>
    /// Popped when a spin starts or a result panel is closed, and pushed again once a spin passes
    /// the 2-second mark.
    /// </summary>
    public RectTransform Point;
    /// <summary>
    /// Assigned only in OnEnter, so OnEnter must run before Start adds the click listener.
    /// </summary>
    private Button EnterBtn;
    /// <summary>
    /// Three box slots unlocked at slider values 3, 6 and 9; each has a "box" child and a "Spine"
    /// child that carries a Button.
    /// </summary>
    public RectTransform[] BoxList;
    /// <summary>
    /// Draw progress; Update saves its value to MyConstResource.DrawViewIndex every frame and
    /// OnEnter restores it.
    /// </summary>
    private Slider slider;
    private int DrawIndex;
    /// <summary>
    /// Six reward amount labels filled from JSON entries 1 to 6; each has a sibling "Coin" image
    /// that gets the reward icon.
    /// </summary>
    public Text[] DrawWard;
    /// <summary>
    /// Shows the remaining draw count held in MyConstResource.DrawIndexTime.
    /// </summary>
    public Text DrawIndexTime;
    /// <summary>
    /// Local copy of the remaining draws. Update overwrites it from MyConstResource.DrawIndexTime
    /// each frame, so the shared value is the one that counts.
    /// </summary>
    private int DrawTime;

    /// <summary>
    /// Rebuilds the screen from shared state on every entry: the button label, the slider, and
    /// whether each reached box shows its claim button or the done image.
    /// </summary>
    public override void OnEnter(MoleMole.BaseContext context)
    {
        // Moving the view to the end of its siblings makes it draw over them; OnPause, OnResume
        // and OnExit do the same.
        this.transform.SetAsLastSibling();
        EnterBtn = transform.Find("Enter").GetComponent<Button>();
        slider = transform.Find("BoxList/Slider").GetComponent<Slider>();
        // Restores the progress that Update saved on the last visit.
        slider.value = MyConstResource.DrawViewIndex;
        // Ten draws make up a cycle; past that, the button shows the used-up image.
        if (MyConstResource.CurrentDrawIndex <= 10)
        {
            Global.LoadResource(EnterBtn.transform.Find("Text").gameObject, "Load/免费抽奖");
            EnterBtn.transform.Find("Text").GetComponent<Image>().SetNativeSize();
        }
        else
        {
            Global.LoadResource(EnterBtn.transform.Find("Text").gameObject, "Load/抽奖次数已完");
            EnterBtn.transform.Find("Text").GetComponent<Image>().SetNativeSize();
        }
        // The slider range sets how many boxes are reached, and DrawEnterVideo sets how many of
        // those were opened. Reached but unopened boxes get their Spine pushed, and opened ones
        // get "Load/完成". For example, slider 7 with DrawEnterVideo 1 shows box 0 as done and box 1
        // as claimable. A DrawEnterVideo value not listed for a range leaves the boxes untouched.
        if (slider.value >= 3f && slider.value < 6f)
        {
            if (MyConstResource.DrawEnterVideo == 0)
            {
                Global.Pop(BoxList[0].transform.Find("box").gameObject);
                Global.Push(BoxList[0].transform.Find("Spine").gameObject);
            }
            else
            {
                Global.LoadResource(BoxList[0].transform.Find("box").gameObject, "Load/完成");
            }
        }
        else if (slider.value >= 6f && slider.value < 9f)
        {
            if (MyConstResource.DrawEnterVideo == 0)
            {
                Global.Pop(BoxList[0].transform.Find("box").gameObject);
                Global.Push(BoxList[0].transform.Find("Spine").gameObject);
                Global.Pop(BoxList[1].transform.Find("box").gameObject);
                Global.Push(BoxList[1].transform.Find("Spine").gameObject);
            }
            else if (MyConstResource.DrawEnterVideo == 1)
            {
                Global.LoadResource(BoxList[0].transform.Find("box").gameObject, "Load/完成");
                Global.Pop(BoxList[1].transform.Find("box").gameObject);
                Global.Push(BoxList[1].transform.Find("Spine").gameObject);
            }
            else if (MyConstResource.DrawEnterVideo == 2)
            {
                Global.LoadResource(BoxList[0].transform.Find("box").gameObject, "Load/完成");
                Global.LoadResource(BoxList[1].transform.Find("box").gameObject, "Load/完成");
            }
        }
        else if (slider.value >= 9f)
        {
            if (MyConstResource.DrawEnterVideo == 0)
            {
                Global.Pop(BoxList[0].transform.Find("box").gameObject);
                Global.Push(BoxList[0].transform.Find("Spine").gameObject);
                Global.Pop(BoxList[1].transform.Find("box").gameObject);
                Global.Push(BoxList[1].transform.Find("Spine").gameObject);
                Global.Pop(BoxList[2].transform.Find("box").gameObject);
                Global.Push(BoxList[2].transform.Find("Spine").gameObject);
            }
            else if (MyConstResource.DrawEnterVideo == 1)
            {
                Global.LoadResource(BoxList[0].transform.Find("box").gameObject, "Load/完成");
                Global.Pop(BoxList[1].transform.Find("box").gameObject);
                Global.Push(BoxList[1].transform.Find("Spine").gameObject);
                Global.Pop(BoxList[2].transform.Find("box").gameObject);
                Global.Push(BoxList[2].transform.Find("Spine").gameObject);
            }
            else if (MyConstResource.DrawEnterVideo == 2)
            {
                Global.LoadResource(BoxList[0].transform.Find("box").gameObject, "Load/完成");
                Global.LoadResource(BoxList[1].transform.Find("box").gameObject, "Load/完成");
                Global.Pop(BoxList[2].transform.Find("box").gameObject);
                Global.Push(BoxList[2].transform.Find("Spine").gameObject);
            }
            else if (MyConstResource.DrawEnterVideo == 3)
            {
                Global.LoadResource(BoxList[0].transform.Find("box").gameObject, "Load/完成");
                Global.LoadResource(BoxList[1].transform.Find("box").gameObject, "Load/完成");
                Global.LoadResource(BoxList[2].transform.Find("box").gameObject, "Load/完成");
            }
        }
        // Runs after 0.2 s, by which time the next line has written the count that TimeLoadDraw
        // parses into DrawTime.
        Invoke("TimeLoadDraw",0.2f);
        DrawIndexTime.text = MyConstResource.DrawIndexTime.ToString();
        // When the stored current date differs from the last update date and its third
        // '/'-separated part equals ServerTime, the slider and every box go back to the locked
        // state. The string needs at least two '/' characters or the [2] index throws.
        if (MyConstResource.CurrentDateTime != MyConstResource.UpDateTime)
        {
            if (MyConstResource.CurrentDateTime.Split('/')[2]==MyConstResource.ServerTime)
            {
                slider.value = 0;
                foreach (var item in BoxList)
                {
                    Global.Pop(item.transform.Find("Spine").gameObject);
                    Global.LoadResource(item.transform.Find("box").gameObject, "Load/解锁宝箱");
                }
            }
        }
    }

    /// <summary>
    /// Pause, resume and exit only keep the view on top; they save no state.
    /// </summary>
    public override void OnPause(MoleMole.BaseContext context)
    {
        this.transform.SetAsLastSibling();
    }

    public override void OnResume(MoleMole.BaseContext context)
    {
        this.transform.SetAsLastSibling();
    }
    public override void OnExit(MoleMole.BaseContext context)
    {
        this.transform.SetAsLastSibling();
    }
    // Use this for initialization
    void Start()
    {
        // Reads the reward table from the Resources text asset "Draward". The JSON must be
        // indexable at 1 to 6, because entry 0 is never read.
        TextAsset mytext = Resources.Load("Draward") as TextAsset;
        LitJson.JsonData jsonData = LitJson.JsonMapper.ToObject(mytext.text);
        for (int i = 1; i < 7; i++)
        {
            DrawIndex++;
            string DrawType= jsonData[i]["type"].ToString();
            string GridNumber=jsonData[i]["Number"].ToString();
            // Type "1" gets the Coin icon and any other type the Energy icon; in both cases the
            // Number field becomes the label text. Entry i fills label i-1, so entry 1 goes to
            // slot 0.
            if (DrawType== "1")
            {
                DrawWard[i-1].text = GridNumber;
                Global.LoadResource(DrawWard[i - 1].transform.parent.Find("Coin").gameObject, "Coin");
            }
            else
            {
                DrawWard[i - 1].text = GridNumber;
                Global.LoadResource(DrawWard[i - 1].transform.parent.Find("Coin").gameObject, "Energy");
            }
        }
        transform.Find("Return").GetComponent<Button>().onClick.AddListener(() => {
            MoleMole.Singleton<MoleMole.ContextManager>.Instance.Pop();
        });
        // EnterBtn is null here unless OnEnter has already run.
        EnterBtn.onClick.AddListener(TurnTableBtn);
        foreach (var item in BoxList)
        {
            // Every box's Spine button shares BoxBtn, which finds the pressed one through the
            // EventSystem.
            item.transform.Find("Spine").GetComponent<Button>().onClick.AddListener(BoxBtn);
        }
        // Claims the slot stored in MyConstResource.DrawIndex by the last spin. Slots 1 to 4
        // report and add coins, slots 5 and 6 add 1 or 3 energy, and any other value grants
        // nothing; the panel is popped afterwards in every case.
        transform.Find("GetView/Get").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioClip mp3 = Resources.Load<AudioClip>("Audio/1005");
            transform.GetComponent<AudioSource>().PlayOneShot(mp3);
            Global.Pop(Point.gameObject);
            switch (MyConstResource.DrawIndex)
            {
                case 1:
                    Global.Instance.UpLoadingCoin(100,7,"抽奖奖励");
                    MyConstResource.UserCoin +=1000;
                    break;
                case 2:
                    Global.Instance.UpLoadingCoin(200, 7, "抽奖奖励");
                    MyConstResource.UserCoin += 2000;
                    break;
                case 3:
                    Global.Instance.UpLoadingCoin(500, 7, "抽奖奖励");
                    MyConstResource.UserCoin += 5000;
                    break;
                case 4:
                    Global.Instance.UpLoadingCoin(1000, 7, "抽奖奖励");
                    MyConstResource.UserCoin += 10000;
                    break;
                case 5:
                    MyConstResource.Energy += 1;
                    break;
                case 6:
                    MyConstResource.Energy += 3;
                    break;
            }
            Global.Pop(transform.Find("GetView").gameObject);
        });
        transform.Find("GetView/LookVidero").GetComponent<Button>().onClick.AddListener(LookVideoGetGoods);
    }
    /// <summary>
    /// The label must hold a whole number, because Convert.ToInt32 throws on other text.
    /// </summary>
    public void TimeLoadDraw()
    {
        DrawTime= Convert.ToInt32(DrawIndexTime.text);
    }
    /// <summary>
    /// 再次观看视频
    /// </summary>
    public void LookVideoGetGoods()
    {
        // Closes the result panel and requests an ad, with WatchVideo set to 6 before the request,
        // instead of granting the reward directly as the Get button does.
        AudioClip mp3 = Resources.Load<AudioClip>("Audio/1005");
        transform.GetComponent<AudioSource>().PlayOneShot(mp3);
        Global.Pop(Point.gameObject);
        Global.Pop(transform.Find("GetView").gameObject);
        MyConstResource.WatchVideo = 6;
        Global.Instance.GetAdv(1, 5);
    }

    /// <summary>
    /// Opens a claimable box. The box is counted in DrawEnterVideo, which OnEnter uses to redraw
    /// opened boxes, and an ad is requested with WatchVideo set to 7.
    /// </summary>
    public void BoxBtn()
    {
        AudioClip mp3 = Resources.Load<AudioClip>("Audio/1006");
        transform.GetComponent<AudioSource>().PlayOneShot(mp3);
        // Captured now rather than after the 0.3 s wait, since the selected object may have
        // changed by the time TimeBox runs.
        GameObject obj = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        MyConstResource.DrawEnterVideo ++;
        MyConstResource.WatchVideo =7;
        Global.Instance.GetAdv(1, 6);
        StartCoroutine(TimeBox(obj));
    }
    /// <summary>
    /// After 0.3 s, swaps the pressed Spine button for its sibling box and gives that box the done
    /// image.
    /// </summary>
    IEnumerator TimeBox(GameObject btn)
    {
        yield return new WaitForSeconds(0.3f);
        Global.Pop(btn);
        Global.Push(btn.transform.parent.Find("box").gameObject);
        Global.LoadResource(btn.transform.parent.Find("box").gameObject, "Load/完成");
    }
    /// <summary>
    /// Spends one draw and starts a spin. With no draws left, it requests an ad on the first three
    /// such presses.
    /// </summary>
    public void TurnTableBtn()
    {
        AudioClip mp3 = Resources.Load<AudioClip>("Audio/1006");
        transform.GetComponent<AudioSource>().PlayOneShot(mp3);
        // DrawTime mirrors MyConstResource.DrawIndexTime, so this tests the shared remaining
        // count.
        if (DrawTime!=0)
        {
            // Incremented before the check, so an 11th press still raises the count but only
            // changes the label.
            MyConstResource.CurrentDrawIndex++;
            if (MyConstResource.CurrentDrawIndex <= 10)
            {
                DrawTime -= 1;
                // Both counters drop together; otherwise the next Update would restore DrawTime
                // from the unchanged shared value.
                MyConstResource.DrawIndexTime -= 1;
                DrawIndexTime.text = DrawTime.ToString();
                // For example, 13 degrees per frame at 60 frames per second turns the pointer 1560
                // degrees in the 2 s before a result can show.
                RotateIndex = UnityEngine.Random.Range(12, 15);
                timer = 0f;
                IsRotate = true;
                // Clears the flag that Update compares with the rolled slot to end the spin.
                MyConstResource.IsDrawIndexTime = 0;
                Global.Pop(Point.gameObject);
                // Range(1, 101) yields 1 to 100; a roll of 63, for example, later lands in slot 3.
                DrawProbability = UnityEngine.Random.Range(1, 101);
                // The buttons stay disabled until Update resolves the spin, so no new spin or box
                // claim can start mid-rotation.
                EnterBtn.enabled = false;
                foreach (var item in BoxList)
                {
                    item.transform.Find("Spine").GetComponent<Button>().enabled = false;
                }
                // Only exact values 3, 6 and 9 unlock a box; for example, the sixth draw moves the
                // slider from 5 to 6 and pushes box 1's Spine.
                slider.value += 1;
                if (slider.value == 3)
                {
                    Global.Pop(BoxList[0].transform.Find("box").gameObject);
                    Global.Push(BoxList[0].transform.Find("Spine").gameObject);
                }
                else if (slider.value == 6)
                {
                    Global.Pop(BoxList[1].transform.Find("box").gameObject);
                    Global.Push(BoxList[1].transform.Find("Spine").gameObject);
                }
                else if (slider.value == 9)
                {
                    Global.Pop(BoxList[2].transform.Find("box").gameObject);
                    Global.Push(BoxList[2].transform.Find("Spine").gameObject);
                }
            }
            else
            {
                // Reached when this press made CurrentDrawIndex 11 or more: no draw is spent and
                // no spin starts.
                Global.LoadResource(EnterBtn.transform.Find("Text").gameObject, "Load/抽奖次数已完");
                EnterBtn.transform.Find("Text").GetComponent<Image>().SetNativeSize();
            }
        }
        else
        {
            // Set first, then replaced by the used-up image once presses pass three.
            Global.LoadResource(EnterBtn.transform.Find("Text").gameObject, "Load/免费抽奖");
            EnterBtn.transform.Find("Text").GetComponent<Image>().SetNativeSize();
            // Counts presses made with no draws left. The first three request an ad with
            // WatchVideo 5, and later ones show the used-up image.
            MyConstResource.DrawTotalIndex += 1;
            if (MyConstResource.DrawTotalIndex <=3)
            {
                MyConstResource.WatchVideo = 5;
                Global.Instance.GetAdv(1, 4);
                Global.LoadResource(EnterBtn.transform.Find("Text").gameObject, "Load/免费抽奖");
                EnterBtn.transform.Find("Text").GetComponent<Image>().SetNativeSize();
            }
            else
            {
                Global.LoadResource(EnterBtn.transform.Find("Text").gameObject, "Load/抽奖次数已完");
                EnterBtn.transform.Find("Text").GetComponent<Image>().SetNativeSize();
            }
        }
        // On the no-draw path this logs the previous roll, since DrawProbability changes only when
        // a spin starts.
        Debug.Log("抽到的奖励是" + DrawProbability);
    }
    // Update is called once per frame
    void Update()
    {
        // Each frame pulls the shared remaining count into DrawTime and the label, and saves
        // slider progress for OnEnter.
        DrawTime = MyConstResource.DrawIndexTime;
        DrawIndexTime.text = MyConstResource.DrawIndexTime.ToString();
        MyConstResource.DrawViewIndex = slider.value;
        // The timer also runs when idle; TurnTableBtn resets it so each spin is measured from its
        // start.
        timer += Time.deltaTime;
        if (IsRotate)
        {
            // Turns by RotateIndex degrees per frame, so spin speed depends on frame rate.
            transform.Find("Turntable/Poinet").GetComponent<RectTransform>().Rotate(Vector3.forward * RotateIndex);
            // Past 2 s the inner 1 s check is always true as well.
            if (timer>2f)
            {
                if (timer>1f)
                {
                    // Pushed on every frame past 2 s, whether or not the spin has stopped yet.
                    Global.Push(Point.gameObject);
                    // The six ranges cover 1 to 100 once each: 1–40 is slot 1 (40%), 41–60 slot 2
                    // (20%), 61–65 slot 3 (5%), 66 slot 4 (1%), 67–95 slot 5 (29%) and 96–100 slot
                    // 6 (5%). Until IsDrawIndexTime equals the slot number, only DrawIndex is set
                    // and the pointer keeps turning; this class only ever sets that flag to 0.
                    if (DrawProbability >= 1 && DrawProbability <= 40)
                    {
                        MyConstResource.DrawIndex = 1;
                        // A match ends the spin: the timer resets, a sound plays, and the buttons
                        // are re-enabled. Then, if IsIndexVideo is 0 and fewer than 4 draws are
                        // used, StartVideoReward runs with type 17 and amount "100". Otherwise
                        // WatchVideo 16 and type 3 go with GetAdv(1, 16).
                        if (MyConstResource.IsDrawIndexTime==1)
                        {
                            timer = 0f;
                            AudioClip mp3 = Resources.Load<AudioClip>("Audio/1004");
                            transform.GetComponent<AudioSource>().PlayOneShot(mp3);
                            foreach (var item in BoxList)
                            {
                                item.transform.Find("Spine").GetComponent<Button>().enabled = true;
                            }
                            IsRotate = false;
                            EnterBtn.enabled = true;
                            if (MyConstResource.IsIndexVideo == 0)
                            {
                                if (MyConstResource.CurrentDrawIndex < 4)
                                {
                                    MyConstResource.AndoridVideoType = 17;
                                    Global.Instance.StartVideoReward(0, "100", false);
                                }
                                else
                                {
                                    MyConstResource.WatchVideo = 16;
                                    MyConstResource.AndoridVideoType = 3;
                                    Global.Instance.GetAdv(1, 16);
                                }
                            }
                            else
                            {
                                MyConstResource.WatchVideo = 16;
                                MyConstResource.AndoridVideoType = 3;
                                Global.Instance.GetAdv(1, 16);
                            }
                        }
                    }
                    if (DrawProbability > 40 && DrawProbability <= 60)
                    {
                        MyConstResource.DrawIndex = 2;
                        // Same stop sequence as slot 1: reward type 18 with "200", or WatchVideo
                        // 17, type 4 and GetAdv(1, 17).
                        if (MyConstResource.IsDrawIndexTime == 2)
                        {
                            timer = 0f;
                            AudioClip mp3 = Resources.Load<AudioClip>("Audio/1004");
                            transform.GetComponent<AudioSource>().PlayOneShot(mp3);
                            foreach (var item in BoxList)
                            {
                                item.transform.Find("Spine").GetComponent<Button>().enabled = true;
                            }
                            IsRotate = false;
                            EnterBtn.enabled = true;
                            if (MyConstResource.IsIndexVideo == 0)
                            {
                                if (MyConstResource.CurrentDrawIndex<4)
                                {
                                    MyConstResource.AndoridVideoType = 18;
                                    Global.Instance.StartVideoReward(0, "200", false);
                                }
                                else
                                {
                                    MyConstResource.WatchVideo = 17;
                                    MyConstResource.AndoridVideoType = 4;
                                    Global.Instance.GetAdv(1, 17);
                                }
                              
                            }
                            else
                            {
                                MyConstResource.WatchVideo = 17;
                                MyConstResource.AndoridVideoType = 4;
                                Global.Instance.GetAdv(1, 17);
                            }
                        }
                    }
                    // Slots 3 to 6 repeat this pattern. Reward types 19 to 22 pair with amounts
                    // "500" and "1000" (first argument 0) and "1" and "3" (first argument 1),
                    // matching the Get button's coin and energy grants. The ad path uses
                    // WatchVideo 15 plus the slot, type 2 plus the slot and GetAdv(1, 15 plus the
                    // slot); slot 3, for example, gives 18, 5 and 18.
                    if (DrawProbability > 60 && DrawProbability <= 65)
                    {
                        MyConstResource.DrawIndex = 3;
                        if (MyConstResource.IsDrawIndexTime == 3)
                        {
                            timer = 0f;
                            AudioClip mp3 = Resources.Load<AudioClip>("Audio/1004");
                            transform.GetComponent<AudioSource>().PlayOneShot(mp3);
                            foreach (var item in BoxList)
                            {
                                item.transform.Find("Spine").GetComponent<Button>().enabled = true;
                            }
                            IsRotate = false;
                            EnterBtn.enabled = true;
                            if (MyConstResource.IsIndexVideo == 0)
                            {
                                if (MyConstResource.CurrentDrawIndex < 4)
                                {
                                    MyConstResource.AndoridVideoType = 19;
                                    Global.Instance.StartVideoReward(0, "500", false);
                                }
                                else
                                {
                                    MyConstResource.WatchVideo = 18;
                                    MyConstResource.AndoridVideoType = 5;
                                    Global.Instance.GetAdv(1, 18);
                                }
                            }
                            else
                            {
                                MyConstResource.WatchVideo = 18;
                                MyConstResource.AndoridVideoType = 5;
                                Global.Instance.GetAdv(1, 18);
                            }
                        }
                    }
                    if (DrawProbability > 65 && DrawProbability <= 66)
                    {
                        MyConstResource.DrawIndex = 4;
                        if (MyConstResource.IsDrawIndexTime==4)
                        {
                            timer = 0f;
                            AudioClip mp3 = Resources.Load<AudioClip>("Audio/1004");
                            transform.GetComponent<AudioSource>().PlayOneShot(mp3);
                            foreach (var item in BoxList)
                            {
                                item.transform.Find("Spine").GetComponent<Button>().enabled = true;
                            }
                            IsRotate = false;
                            EnterBtn.enabled = true;
                            if (MyConstResource.IsIndexVideo == 0)
                            {
                                if (MyConstResource.CurrentDrawIndex < 4)
                                {
                                    MyConstResource.AndoridVideoType = 20;
                                    Global.Instance.StartVideoReward(0, "1000", false);
                                }
                                else
                                {
                                    MyConstResource.WatchVideo = 19;
                                    MyConstResource.AndoridVideoType = 6;
                                    Global.Instance.GetAdv(1, 19);
                                }
                            }
                            else
                            {
                                MyConstResource.WatchVideo = 19;
                                MyConstResource.AndoridVideoType = 6;
                                Global.Instance.GetAdv(1, 19);
                            }
                        }
                    }
                    if (DrawProbability > 66 && DrawProbability <= 95)
                    {
                        MyConstResource.DrawIndex = 5;
                        if (MyConstResource.IsDrawIndexTime == 5)
                        {
                            timer = 0f;
                            AudioClip mp3 = Resources.Load<AudioClip>("Audio/1004");
                            transform.GetComponent<AudioSource>().PlayOneShot(mp3);
                            foreach (var item in BoxList)
                            {
                                item.transform.Find("Spine").GetComponent<Button>().enabled = true;
                            }
                            IsRotate = false;
                            EnterBtn.enabled = true;
                            if (MyConstResource.IsIndexVideo == 0)
                            {
                                if (MyConstResource.CurrentDrawIndex < 4)
                                {
                                    MyConstResource.AndoridVideoType = 21;
                                    Global.Instance.StartVideoReward(1, "1", false);
                                }
                                else
                                {
                                    MyConstResource.WatchVideo = 20;
                                    MyConstResource.AndoridVideoType = 7;
                                    Global.Instance.GetAdv(1, 20);
                                }
                            }
                            else
                            {
                                MyConstResource.WatchVideo = 20;
                                MyConstResource.AndoridVideoType = 7;
                                Global.Instance.GetAdv(1, 20);
                            }
                        }
                    }
                    if (DrawProbability > 95 && DrawProbability <= 100)
                    {
                        MyConstResource.DrawIndex = 6;
                        if (MyConstResource.IsDrawIndexTime == 6)
                        {
                            timer = 0f;
                            AudioClip mp3 = Resources.Load<AudioClip>("Audio/1004");
                            transform.GetComponent<AudioSource>().PlayOneShot(mp3);
                            foreach (var item in BoxList)
                            {
                                item.transform.Find("Spine").GetComponent<Button>().enabled = true;
                            }
                            IsRotate = false;
                            EnterBtn.enabled = true;
                            if (MyConstResource.IsIndexVideo==0)
                            {
                                if (MyConstResource.CurrentDrawIndex < 4)
                                {
                                    MyConstResource.AndoridVideoType = 22;
                                    Global.Instance.StartVideoReward(1, "3", false);
                                }
                                else
                                {
                                    MyConstResource.WatchVideo = 21;
                                    MyConstResource.AndoridVideoType = 8;
                                    Global.Instance.GetAdv(1, 21);
                                }
                            }
                            else
                            {
                                MyConstResource.WatchVideo = 21;
                                MyConstResource.AndoridVideoType = 8;
                                Global.Instance.GetAdv(1, 21);
                            }
                        }
                    }
                    // Checked every frame past 2 s while spinning; once ten draws are counted, the
                    // slider, the boxes and CurrentDrawIndex all start over.
                    if (MyConstResource.CurrentDrawIndex >= 10)
                    {
                        slider.value = 0;
                        foreach (var item in BoxList)
                        {
                            Global.Pop(item.transform.Find("Spine").gameObject);
                            Global.LoadResource(item.transform.Find("box").gameObject, "Load/解锁宝箱");
                            MyConstResource.CurrentDrawIndex = 0;
                        }
                    }
                    // Resets the boxes only on a frame whose clock reads exactly 00:00:00 while a
                    // spin is past the 2 s mark.
                    if (DateTime.Now.Hour == 0)
                    {
                        if (DateTime.Now.Minute == 0)
                        {
                            if (DateTime.Now.Second==0)
                            {
                                slider.value = 0;
                                foreach (var item in BoxList)
                                {
                                    Global.Pop(item.transform.Find("Spine").gameObject);
                                    Global.LoadResource(item.transform.Find("box").gameObject, "Load/解锁宝箱");
                                }
                            }
                        }
                    }
                }
            }
        }
        // While IsIndexVideo is 0, the icon stays hidden until three draws are used. IsIndexVideo
        // then latches to 1, which this class never clears, so later spin stops take the GetAdv
        // branch and this block no longer runs.
        if (MyConstResource.IsIndexVideo==0)
        {
            if (MyConstResource.CurrentDrawIndex<3)
            {
                VideoIcon.enabled = false;
            }
            else
            {
                MyConstResource.IsIndexVideo = 1;
                VideoIcon.enabled = true;
            }
        }
    }
}
