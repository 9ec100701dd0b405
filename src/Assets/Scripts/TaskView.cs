/*
 * Drives a daily-task and weekly sign-in panel whose state lives entirely in static counters on
 * MyConstResource. OnEnter resets the daily task counters when a date condition holds. It then
 * maps each counter to one of three button sprites and lays out the seven sign-in boxes from
 * SignNumber and SignVideoBoxIndex. Start wires the button listeners once. GetBtn pays out a task
 * reward and marks that task's counter with -100, while BoxGet advances SignVideoBoxIndex and
 * swaps a box to its done look after a short delay. Update mirrors the coin and sign-in totals
 * every frame and runs a second daily reset at local midnight.
 */
using MoleMole;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TaskView : BaseView
{   
    /// <summary>
    /// Shows the consecutive sign-in day count; Update rewrites it every frame from
    /// MyConstResource.SignNumber.
    /// </summary>
    public Text SignTimeIndex;
    /// <summary>
    /// Holds the hint that OnEnter picks from SignNumber; values outside 0 to 7 leave whatever text
    /// it already had.
    /// </summary>
    public Text NextSignText;
    /// <summary>
    /// Mirrors MyConstResource.UserCoin every frame, so rewards added in GetBtn appear on the next
    /// Update.
    /// </summary>
    public Text CoinText;
    int BtnIndex;
    /// <summary>
    /// Task buttons. OnEnter reaches indices 0 to 6 directly, so fewer than seven entries throws
    /// IndexOutOfRangeException. Index 6 is the all-tasks bonus, which unlocks when GetTaskIndex
    /// reaches 6. Start makes GetBtn the click handler of every entry.
    /// </summary>
    public Button[] TaskEnterBtn;
    /// <summary>
    /// Found by path in OnEnter rather than assigned in the inspector; its value is set to the day
    /// count, 1 to 7.
    /// </summary>
    Slider slider;
    /// <summary>
    /// Sign-in boxes in day order. Each box's parent must have children named "Spine0" and "Icon",
    /// because the code uses the Find results directly. Case 7 indexes BoxCoin[6], so a full week
    /// needs at least seven entries.
    /// </summary>
    public Button[] BoxCoin;
    /// <summary>
    /// Re-derives the whole panel from static state on every entry, so it can run any number of
    /// times. Only the slider reference is kept between visits.
    /// </summary>
    public override void OnEnter(BaseContext context)
    {
        // The daily reset runs only when the two stored date strings differ and the third
        // '/'-separated part of CurrentDateTime equals ServerTime. For example, for "a/b/c",
        // Split('/')[2] yields "c". A string with fewer than two slashes makes that index throw.
        if (MyConstResource.CurrentDateTime!= MyConstResource.UpDateTime)
        {
            if(MyConstResource.CurrentDateTime.Split('/')[2]== MyConstResource.ServerTime)
            {
                // Zeroing the counters also clears any -100 completion marks. In the checks below
                // every task is then neither claimable nor completed, so it keeps the reset sprite
                // loaded just after.
                MyConstResource.GetTaskIndex = 0;
                MyConstResource.AnswerOneIndex = 0;
                MyConstResource.EndAnswerIndex = 0;
                MyConstResource.TaskVideoTime = 0;
                MyConstResource.ConsumeEnergy = 0;
                MyConstResource.SmollGameIndex = 0;
                MyConstResource.GetCoinTreeIndex = 0;
                // Loads "Load/任务去完成" on every task button; GetBtn answers a click on a button with
                // this sprite name by popping the context.
                foreach (var item in TaskEnterBtn)
                {
                    Global.LoadResource(item.gameObject, "Load/任务去完成");
                }
            }
        }
        // Logs the six per-task counters on each entry, before any sprite decisions are made.
        Debug.Log("主线答题" + MyConstResource.AnswerOneIndex);
        Debug.Log("答题夺宝" + MyConstResource.EndAnswerIndex);
        Debug.Log("观看视频" + MyConstResource.TaskVideoTime);
        Debug.Log("消耗体力" + MyConstResource.ConsumeEnergy);
        Debug.Log("小游戏" + MyConstResource.SmollGameIndex);
        Debug.Log("摇钱树" + MyConstResource.GetCoinTreeIndex);
        // Find returns null if this path is missing from the hierarchy, and GetComponent on it
        // would then throw.
        slider = transform.Find("SignContent/SliderContent/Slider").
            GetComponent<Slider>();
        // Every task uses the same three-state scheme. A counter at or above its threshold loads
        // the claim sprite, and a negative counter (GetBtn writes -100) loads the completed
        // sprite. Anything in between keeps the sprite already on the button. Here the threshold
        // is any value above 0: AnswerOneIndex 3 shows claim, -100 shows completed, and 0 leaves
        // the button unchanged.
        if (MyConstResource.AnswerOneIndex > 0)
        {
            Global.LoadResource(TaskEnterBtn[0].gameObject, "Load/立即领取");
        }
        if (MyConstResource.AnswerOneIndex < 0)
        {
            Global.LoadResource(TaskEnterBtn[0].gameObject, "Load/已完成");
        }


        // Threshold 50: a value of 49 leaves the button as it was, and 50 makes it claimable.
        if (MyConstResource.EndAnswerIndex >= 50)
        {
            Global.LoadResource(TaskEnterBtn[1].gameObject, "Load/立即领取");
        }
        if (MyConstResource.EndAnswerIndex < 0)
        {
            Global.LoadResource(TaskEnterBtn[1].gameObject, "Load/已完成");
        }


        // One counted video is enough; the negative branch below is the state that GetBtn's
        // "Task2" case leaves behind.
        if (MyConstResource.TaskVideoTime >= 1)
        {
            Global.LoadResource(TaskEnterBtn[2].gameObject, "Load/立即领取");
        }
        if (MyConstResource.TaskVideoTime < 0)
        {
            Global.LoadResource(TaskEnterBtn[2].gameObject, "Load/已完成");
        }

        // Threshold 10 on ConsumeEnergy, which both daily resets set back to 0.
        if (MyConstResource.ConsumeEnergy >= 10)
        {
            Global.LoadResource(TaskEnterBtn[3].gameObject, "Load/立即领取");
        }
        if (MyConstResource.ConsumeEnergy < 0)
        {
            Global.LoadResource(TaskEnterBtn[3].gameObject, "Load/已完成");
        }


        // Any positive count makes this task claimable.
        if (MyConstResource.SmollGameIndex > 0)
        {
            Global.LoadResource(TaskEnterBtn[4].gameObject, "Load/立即领取");
        }
        if (MyConstResource.SmollGameIndex < 0)
        {
            Global.LoadResource(TaskEnterBtn[4].gameObject, "Load/已完成");
        }


        // Needs a GetCoinTreeIndex of at least 5 before the claim sprite appears.
        if (MyConstResource.GetCoinTreeIndex >= 5)
        {
            Global.LoadResource(TaskEnterBtn[5].gameObject, "Load/立即领取");
        }
        if (MyConstResource.GetCoinTreeIndex < 0)
        {
            Global.LoadResource(TaskEnterBtn[5].gameObject, "Load/已完成");
        }

        // GetTaskIndex counts claims of the six tasks above, and each GetBtn case from "Task" to
        // "Task5" adds one. After six claims the bonus button at index 6 becomes claimable, and
        // Update repeats this check every frame. Claiming the bonus writes -100, which the check
        // below turns into the completed sprite on the next entry.
        if (MyConstResource.GetTaskIndex >= 6)
        {
            Global.LoadResource(TaskEnterBtn[6].gameObject, "Load/立即领取");
        }
        if (MyConstResource.GetTaskIndex < 0)
        {
            Global.LoadResource(TaskEnterBtn[6].gameObject, "Load/已完成");
        }


        // A count above 7 wraps to 0 and skips the box layout for this entry. The hint switch
        // further down reads the value after the wrap. For example, SignNumber 8 becomes 0, the
        // slider keeps its old value and NextSignText gets the case 0 text.
        if (MyConstResource.SignNumber>7)
        {
            MyConstResource.SignNumber = 0;
        }
        else
        {
            // Each case n sets the slider to n and lays out boxes 0 to n-1 by SignVideoBoxIndex.
            // Boxes below that index get their Icon child pushed and the "Load/完成" sprite, and the
            // rest up to n-1 get their Spine0 child pushed. When the index equals n, all n boxes
            // only get "Load/完成". An index above n matches no branch, so nothing is laid out; a
            // zero or negative SignNumber goes to default.
            switch (MyConstResource.SignNumber)
            {
                // Day 1 is the only case that pops BoxCoin[0] first. Unlike the later cases, any
                // nonzero SignVideoBoxIndex, including a negative one, takes the done branch.
                case 1:
                    slider.value = 1;

                    Global.Pop(BoxCoin[0].gameObject);
                    if (MyConstResource.SignVideoBoxIndex == 0)
                    {
                        Global.Push(BoxCoin[0].transform.parent.Find("Spine0").gameObject);
                    }
                    else
                    {
                        Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                        Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                    }
                    break;
                case 2:
                    slider.value = 2;
                    // With seven boxes, Length - 5 gives two passes, i = 0 and 1, matching day 2.
                    // The branches that name fixed indices ignore i and repeat the same work on
                    // each pass; only the index 0 and index 2 branches use the loop variable.
                    for (int i = 0; i < BoxCoin.Length - 5; i++)
                    {
                        if (MyConstResource.SignVideoBoxIndex == 0)
                        {
                            Global.Push(BoxCoin[i].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 1)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 2)
                        {
                            Global.LoadResource(BoxCoin[i].gameObject, "Load/完成");
                        }
                    }
                    break;
                case 3:
                    slider.value = 3;
                    // Length - 4 gives three passes with seven boxes. For example,
                    // SignVideoBoxIndex 1 marks box 0 done and shows Spine0 on boxes 1 and 2.
                    for (int i = 0; i < BoxCoin.Length - 4; i++)
                    {
                        if (MyConstResource.SignVideoBoxIndex == 0)
                        {
                            Global.Push(BoxCoin[i].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 1)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[2].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 2)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 3)
                        {
                            Global.LoadResource(BoxCoin[i].gameObject, "Load/完成");
                        }
                    }
                    break;
                case 4:
                    slider.value = 4;
                    // Four passes with seven boxes. For example, SignVideoBoxIndex 2 marks boxes 0
                    // and 1 done and shows Spine0 on boxes 2 and 3, while index 4 marks all four
                    // done.
                    for (int i = 0; i < BoxCoin.Length - 3; i++)
                    {
                        if (MyConstResource.SignVideoBoxIndex == 0)
                        {
                            Global.Push(BoxCoin[i].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 1)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[2].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 2)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 3)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[2].gameObject, "Load/完成");
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 4)
                        {
                            Global.LoadResource(BoxCoin[i].gameObject, "Load/完成");
                        }
                    }
                    break;
                case 5:
                    slider.value = 5;
                    // Five passes; the branch for index k marks boxes 0 to k-1 done and shows
                    // Spine0 on boxes k to 4.
                    for (int i = 0; i < BoxCoin.Length - 2; i++)
                    {
                        if (MyConstResource.SignVideoBoxIndex == 0)
                        {
                            Global.Push(BoxCoin[i].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 1)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[2].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 2)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 3)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[2].gameObject, "Load/完成");
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 4)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[2].gameObject, "Load/完成");
                            Global.Push(BoxCoin[3].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[3].gameObject, "Load/完成");
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 5)
                        {
                            Global.LoadResource(BoxCoin[i].gameObject, "Load/完成");
                        }
                    }
                    break;
                case 6:
                    slider.value = 6;
                    // Six passes over boxes 0 to 5, with the same split rule and index 6 as the
                    // all-done branch.
                    for (int i = 0; i < BoxCoin.Length - 1; i++)
                    {
                        if (MyConstResource.SignVideoBoxIndex == 0)
                        {
                            Global.Push(BoxCoin[i].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 1)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[2].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[5].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 2)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[5].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 3)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[2].gameObject, "Load/完成");
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[5].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 4)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[2].gameObject, "Load/完成");
                            Global.Push(BoxCoin[3].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[3].gameObject, "Load/完成");
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[5].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 5)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[2].gameObject, "Load/完成");
                            Global.Push(BoxCoin[3].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[3].gameObject, "Load/完成");
                            Global.Push(BoxCoin[4].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[4].gameObject, "Load/完成");
                            Global.Push(BoxCoin[5].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 6)
                        {
                            Global.LoadResource(BoxCoin[i].gameObject, "Load/完成");
                        }
                    }
                    break;
                case 7:
                    slider.value = 7;
                    // Full week over all seven boxes; BoxCoin must hold at least seven entries
                    // since BoxCoin[6] is indexed directly.
                    for (int i = 0; i < BoxCoin.Length; i++)
                    {
                        if (MyConstResource.SignVideoBoxIndex == 0)
                        {
                            Global.Push(BoxCoin[i].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 1)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[2].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[5].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[6].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 2)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[5].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[6].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 3)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[2].gameObject, "Load/完成");
                            Global.Push(BoxCoin[3].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[5].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[6].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 4)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[2].gameObject, "Load/完成");
                            Global.Push(BoxCoin[3].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[3].gameObject, "Load/完成");
                            Global.Push(BoxCoin[4].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[5].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[6].transform.parent.Find("Spine0").gameObject);

                        }
                        else if (MyConstResource.SignVideoBoxIndex == 5)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[2].gameObject, "Load/完成");
                            Global.Push(BoxCoin[3].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[3].gameObject, "Load/完成");
                            Global.Push(BoxCoin[4].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[4].gameObject, "Load/完成");
                            Global.Push(BoxCoin[5].transform.parent.Find("Spine0").gameObject);
                            Global.Push(BoxCoin[6].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 6)
                        {
                            Global.Push(BoxCoin[0].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[0].gameObject, "Load/完成");
                            Global.Push(BoxCoin[1].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[1].gameObject, "Load/完成");
                            Global.Push(BoxCoin[2].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[2].gameObject, "Load/完成");
                            Global.Push(BoxCoin[3].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[3].gameObject, "Load/完成");
                            Global.Push(BoxCoin[4].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[4].gameObject, "Load/完成");
                            Global.Push(BoxCoin[5].transform.parent.Find("Icon").gameObject);
                            Global.LoadResource(BoxCoin[5].gameObject, "Load/完成");
                            Global.Push(BoxCoin[6].transform.parent.Find("Spine0").gameObject);
                        }
                        else if (MyConstResource.SignVideoBoxIndex == 7)
                        {
                            Global.LoadResource(BoxCoin[i].gameObject, "Load/完成");
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        
        // Picks the hint from SignNumber after the wrap above. A count of 7 shows the
        // week-complete message, and any value outside 0 to 7 leaves the text untouched. For
        // example, SignNumber 2 shows the 100-coin message.
        switch (MyConstResource.SignNumber)
        {
            case 0:
                NextSignText.text = "明日签到可得50金币";
                break;
            case 1:
                NextSignText.text = "明日签到可得200金币";
                break;
            case 2:
                NextSignText.text = "明日签到可得100金币";
                break;
            case 3:
                NextSignText.text = "明日签到可得150金币";
                break;
            case 4:
                NextSignText.text = "明日签到可得200金币";
                break;
            case 5:
                NextSignText.text = "明日签到可得200金币";
                break;
            case 6:
                NextSignText.text = "明日签到可得300金币";
                break;
            case 7:
                NextSignText.text = "本周任务已完成";
                break;
            default:
                break;
        }

        // SetAsLastSibling moves this transform to the end of its parent's children, which Unity
        // UI draws last and so on top of its siblings. Each lifecycle hook repeats it.
        transform.SetAsLastSibling();
    }

    /// <summary>
    /// Pause, resume and exit only reorder the view; no state is saved or cleared here.
    /// </summary>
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

    /// <summary>
    /// Unity calls Start once before the first Update, so these listeners are added once per
    /// instance even though OnEnter may run many times.
    /// </summary>
    private void Start()
    {
        // Both hint buttons only close HintView; neither one changes any counter.
        transform.Find("HintView/BG/Enter").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(transform.Find("HintView").gameObject);
        });
        transform.Find("HintView/BG/Return").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(transform.Find("HintView").gameObject);
        });
        // Adding an int to a string concatenates them, so the label gets the fixed text "66666"
        // followed by a rich-text yellow span. It does not read UserCoin.
        transform.Find("CoinContent").GetComponent<Text>().text = 66666 + "<color=yellow>~~6.666</color>";
       
        // Return pops the top context from the ContextManager singleton, the same call GetBtn
        // makes for a task that is not yet done.
        transform.Find("Return").GetComponent<Button>().onClick.AddListener(() =>
        {
            MoleMole.Singleton<ContextManager>.Instance.Pop();
        });
        // Every task button shares GetBtn, which tells them apart only through the clicked object
        // and its parent's name.
        foreach (var item in TaskEnterBtn)
        {
            item.onClick.AddListener(GetBtn);
        }
    }
    /// <summary>
    /// Works out which box was pressed from the EventSystem's current selection. It increments
    /// SignVideoBoxIndex so the next OnEnter treats one more box as done, sets WatchVideo to 8 and
    /// calls GetAdv(1, 7) before starting the delayed swap.
    /// </summary>
    public void BoxGet()
    {
        AudioClip ac = Resources.Load<AudioClip>("Audio/1006");
        transform.GetComponent<AudioSource>().PlayOneShot(ac);
        GameObject go = EventSystem.current.currentSelectedGameObject;
        // The counter changes before the delayed visual change, so it is already updated if the
        // panel is re-entered within the 0.3 s.
        MyConstResource.SignVideoBoxIndex++;
        MyConstResource.WatchVideo = 8;
        Global.Instance.GetAdv(1, 7);
        StartCoroutine(TimeBoxGet(go));
    }
    /// <summary>
    /// Waits 0.3 seconds of scaled game time, then pops the pressed box, pushes its sibling Icon
    /// and loads "Load/完成" onto that Icon.
    /// </summary>
    IEnumerator TimeBoxGet(GameObject btn)
    {
        yield return new WaitForSeconds(0.3f);
        Global.Pop(btn.gameObject);
        Global.Push(btn.transform.parent.Find("Icon").gameObject);
        Global.LoadResource(btn.transform.parent.Find("Icon").gameObject, "Load/完成");
    }
    /// <summary>
    /// Branches on the clicked button's sprite name. "任务去完成" leaves the panel via
    /// ContextManager.Pop, "立即领取" pays the reward for the task named by the button's parent, and
    /// any other sprite, such as the completed one, does nothing. These names match the last
    /// segment of the Load/ paths this class passes to Global.LoadResource.
    /// </summary>
    public void GetBtn()
    {
        AudioClip ac = Resources.Load<AudioClip>("Audio/1006");
        transform.GetComponent<AudioSource>().PlayOneShot(ac);
        // The selection is read inside the handler, so it reflects the button just clicked only
        // when invoked from one of the TaskEnterBtn listeners.
        GameObject go = EventSystem.current.currentSelectedGameObject;
        if (go.GetComponent<Image>().sprite.name == "任务去完成")
        {
            MoleMole.Singleton<ContextManager>.Instance.Pop();
        }
        else if (go.GetComponent<Image>().sprite.name == "立即领取")
        {
            // Each task case adds ten times the amount passed to UpLoadingCoin to the local
            // UserCoin, for example 200 locally for 20 uploaded. It counts one claim in
            // GetTaskIndex and writes -100 into that task's counter so OnEnter shows it completed.
            // It also swaps the sprite at once and starts StartVideoReward with the uploaded
            // amount as a string. The second UpLoadingCoin argument runs from 10 to 16, one value
            // per case.
            switch (go.transform.parent.name)
            {
                case "Task":
                    MyConstResource.UserCoin += 200;
                    Global.Instance.UpLoadingCoin(20, 10, "主线答题任务奖励");
                    MyConstResource.GetTaskIndex++;
                    MyConstResource.AnswerOneIndex = -100;
                    Global.LoadResource(go.gameObject, "Load/已完成");
                    Global.Instance.StartVideoReward(0, "20",false);
                    break;
                case "Task1":
                    MyConstResource.UserCoin += 500;
                    Global.Instance.UpLoadingCoin(50, 11, "答题夺宝任务奖励");
                    MyConstResource.GetTaskIndex++;
                    MyConstResource.EndAnswerIndex = -100;
                    Global.LoadResource(go.gameObject, "Load/已完成");
                    Global.Instance.StartVideoReward(0, "50",false);
                    break;
                case "Task2":
                    MyConstResource.UserCoin += 500;
                    Global.Instance.UpLoadingCoin(50, 12, "观看视频任务奖励");
                    MyConstResource.GetTaskIndex++;
                    MyConstResource.TaskVideoTime = -100;
                    Global.LoadResource(go.gameObject, "Load/已完成");
                    Global.Instance.StartVideoReward(0, "50",false);
                    break;
                case "Task3":
                    MyConstResource.UserCoin += 200;
                    Global.Instance.UpLoadingCoin(20, 13, "消耗体力任务奖励");
                    MyConstResource.GetTaskIndex++;
                    MyConstResource.ConsumeEnergy = -100;
                    Global.LoadResource(go.gameObject, "Load/已完成");
                    Global.Instance.StartVideoReward(0, "20",false);
                    break;
                case "Task4":
                    MyConstResource.UserCoin += 200;
                    Global.Instance.UpLoadingCoin(20, 14, "红包雨任务奖励");
                    MyConstResource.GetTaskIndex++;
                    MyConstResource.SmollGameIndex = -100;
                    Global.LoadResource(go.gameObject, "Load/已完成");
                    Global.Instance.StartVideoReward(0, "20",false);
                    break;
                case "Task5":
                    MyConstResource.UserCoin += 400;
                    Global.Instance.UpLoadingCoin(40, 15, "摇钱树任务奖励");
                    MyConstResource.GetTaskIndex++;
                    MyConstResource.GetCoinTreeIndex = -100;
                    Global.LoadResource(go.gameObject, "Load/已完成");
                    Global.Instance.StartVideoReward(0, "40",false);
                    break;
                // The bonus case does not add to GetTaskIndex; it sets it to -100. That stops
                // Update from reloading the claim sprite every frame and makes OnEnter show the
                // bonus as completed.
                case "Task6":
                    MyConstResource.UserCoin += 1000;
                    Global.Instance.UpLoadingCoin(100, 16, "所有任务完成奖励");
                    Global.LoadResource(go.gameObject, "Load/已完成");
                    MyConstResource.GetTaskIndex = -100;
                    Global.Instance.StartVideoReward(0, "100",false);
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Runs every frame: it re-applies the bonus claim sprite while GetTaskIndex is at least 6,
    /// refreshes the two labels and checks for local midnight.
    /// </summary>
    void Update()
    {
        // Repeated each frame so the bonus button turns claimable as soon as GetBtn records the
        // sixth claim, without re-entering the view.
        if (MyConstResource.GetTaskIndex >= 6)
        {
            Global.LoadResource(TaskEnterBtn[6].gameObject, "Load/立即领取");
        }
        SignTimeIndex.text = "已连续签到" + MyConstResource.SignNumber + "天";
        CoinText.text = MyConstResource.UserCoin.ToString();

        // The midnight reset fires on every frame whose local clock reads 0:00:00. It can
        // therefore run several times within that second, and only happens if this view is
        // updating then. It clears the same counters as the OnEnter reset and leaves the sign-in
        // counters and coins alone.
        if (System.DateTime.Now.Hour == 0)
        {
            if (System.DateTime.Now.Minute == 0)
            {
                if (System.DateTime.Now.Second == 0)
                {
                    MyConstResource.GetTaskIndex = 0;
                    MyConstResource.AnswerOneIndex = 0;
                    MyConstResource.EndAnswerIndex = 0;
                    MyConstResource.TaskVideoTime = 0;
                    MyConstResource.ConsumeEnergy = 0;
                    MyConstResource.SmollGameIndex = 0;
                    MyConstResource.GetCoinTreeIndex = 0;
                    foreach (var item in TaskEnterBtn)
                    {
                        Global.LoadResource(item.gameObject, "Load/任务去完成");
                    }
                }
            }
        }
    }
}
