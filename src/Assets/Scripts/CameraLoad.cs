/*
 * Receives string callbacks by method name from the Android side and turns them into changes on
 * the static fields of MyConstResource, mostly coin, energy and hint counts, with most coin gains
 * paired with a Global.Instance.UpLoadingCoin call. Rewards flow in two steps. rewardAdCallBack
 * reads MyConstResource.WatchVideo, and for values 14 to 28 it stores a type in
 * MyConstResource.AndoridVideoType and asks Global.Instance.StartVideoReward for another video one
 * frame later. videoPickTypeCallBack then switches on that stored type to choose the payout, so
 * AndoridVideoType is the state linking the two callbacks. Update keeps a date string current
 * every frame, and OnApplicationPause copies many fields into PlayerPrefs when the app is paused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

/// <summary>
/// 发送 android.os.js
/// Android.os.js和WebView键值对应关系
///3.接口对应 
///调用的方法名称 -方法功能-对应WebView方法
/// cookieCallBack  获取Cookie   NotingMethod：1
/// videoAdOneCallBack  视频领钱奖励一倍  NotingMethod：2
///validUserNumCallBack 邀请好友   NotingMethod：3
///videoAdTwoCallBack 视频二倍奖励   NotingMethod：4
///rewardAdCallBack 调用激励视频接口  NotingMethod = 5；
///videoPickTypeCallBack  判断激励成功调用那个函数
/// </summary>
public class CameraLoad : MonoBehaviour
{
    /// <summary>
    /// 获取Cookie
    /// </summary>
    /// <param name="JsonCookine">Cookine</param>
    public void cookieCallBack(string JsonCookine)
    {
        Debug.Log("获取Cookie");
        // The string is stored as received, with no parsing or check, so an empty value also
        // becomes ServerGetCookie.
        MyConstResource.ServerGetCookie = JsonCookine;
    }

    /// <summary>
    /// 视频领钱奖励一倍  NotingMethod：2
    /// </summary>
    /// <param name="JsonCoin"></param>
    public void videoAdOneCallBack(string JsonCoin)
    {
        // The string argument is not read; the amount sent to the Java side is
        // MyConstResource.UserCoin at the moment of the call. This relies on the Android Java
        // bridge, so it needs an Android player.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // currentActivity is the static field of UnityPlayer holding the running activity; Call
        // then looks up showVideoRewardDialogTwo on it by name at run time.
        AndroidJavaObject javaObject = jc.GetStatic<AndroidJavaObject>("currentActivity");//实力化安卓方法
        javaObject.Call("showVideoRewardDialogTwo", MyConstResource.UserCoin);//86.调用视频提现页面二倍奖励  传送金币数据
    }

    /// <summary>
    /// 邀请好友  NotingMethod：3
    /// </summary>
    /// <param name="JsonStr"></param>
    public void validUserNumCallBack(string JsonStr)
    {
        // Only the part before the first '.' is used, so "5.0" gives 5 and "12" (no dot) gives 12.
        // int.Parse throws on an empty or non-numeric head such as ".5" or "abc", and
        // InviteFriendIndex then stays unchanged.
        string[] str = JsonStr.Split('.');
        int Num = int.Parse(str[0]);
        MyConstResource.InviteFriendIndex = Num;
    }
    /// <summary>
    /// 视频二倍奖励  NotingMethod：4
    /// </summary>
    /// <param name="JsonCoin"></param>
    public void videoAdTwoCallBack(string JsonCoin)
    {
        // Only the exact string "1" pays; any other value, including empty, changes nothing. On a
        // match the local total grows by ten times the count passed to UpLoadingCoin: a count of
        // 30 adds 300 to UserCoin.
        if (JsonCoin == "1")
        {
            Global.Instance.UpLoadingCoin(MyConstResource.VideoGetCoinIndexCount, 19, "视频领钱奖励");
            MyConstResource.UserCoin += MyConstResource.VideoGetCoinIndexCount * 10;
            // This method only ever sets the flag to true.
            MyConstResource.VideoRedTimeBool = true;
        }
    }

    /// <summary>
    /// 调用激励视频接口  NotingMethod = 5
    /// </summary>
    /// <param name="AdvJson"></param>
    public void rewardAdCallBack(string AdvJson)
    {
        // As in videoAdTwoCallBack, only "1" counts as a finished video; any other string leaves
        // every counter untouched.
        if (AdvJson == "1")
        {
            // Both view counters go up before the switch, so they rise even when WatchVideo
            // matches no case.
            MyConstResource.TaskVideoTime++;
            MyConstResource.WatchVideoTime++;
            Debug.Log("调用激励视频参数" + MyConstResource.WatchVideo + "成功");
            // WatchVideo picks the reward and is not changed here, so it has to be set before the
            // video starts; if it is left as it was, the previous reward is paid again.
            switch (MyConstResource.WatchVideo)
            {
                case 1:
                    MyConstResource.Energy += 1;
                    break;
                case 2:
                    MyConstResource.HintIndex += 3;
                    break;
                case 3:
                    Debug.Log("观看完视频即可");
                    break;
                case 4:
                    MyConstResource.HintIndex += 3;
                    break;
                case 5:
                    // Extra draw chances depend on DrawTotalIndex: 1 gives 3, 2 or 3 give 2, and
                    // any other value gives none.
                    switch (MyConstResource.DrawTotalIndex)
                    {
                        case 1:
                            MyConstResource.DrawIndexTime += 3;
                            break;
                        case 2:
                            MyConstResource.DrawIndexTime += 2;
                            break;
                        case 3:
                            MyConstResource.DrawIndexTime += 2;
                            break;
                        default:
                            break;
                    }
                    break;
                case 6:
                    // DrawIndex 1 to 4 pay coins at ten times the uploaded amount (1 uploads 200
                    // and adds 2000); 5 and 6 give energy instead, with no UpLoadingCoin call.
                    switch (MyConstResource.DrawIndex)
                    {
                        case 1:
                            Global.Instance.UpLoadingCoin(200, 7, "抽奖翻倍奖励");
                            MyConstResource.UserCoin += 2000;
                            break;
                        case 2:
                            Global.Instance.UpLoadingCoin(400, 7, "抽奖翻倍奖励");
                            MyConstResource.UserCoin += 4000;
                            break;
                        case 3:
                            Global.Instance.UpLoadingCoin(1000, 7, "抽奖翻倍奖励");
                            MyConstResource.UserCoin += 10000;
                            break;
                        case 4:
                            Global.Instance.UpLoadingCoin(2000, 7, "抽奖翻倍奖励");
                            MyConstResource.UserCoin += 20000;
                            break;
                        case 5:
                            MyConstResource.Energy += 2;
                            break;
                        case 6:
                            MyConstResource.Energy += 6;
                            break;
                        default:
                            break;
                    }
                    break;
                case 7:
                    Global.Instance.UpLoadingCoin(30, 8, "抽奖宝箱奖励");
                    MyConstResource.UserCoin += 300;
                    break;
                case 8:
                    // SignNumber picks a per-day amount; values outside 1 to 7 pay nothing. For
                    // example SignNumber 4 uploads 150 and adds 1500.
                    switch (MyConstResource.SignNumber)
                    {
                        case 1:
                            Global.Instance.UpLoadingCoin(50, 9, "签到累计第一天奖励");
                            MyConstResource.UserCoin += 500;
                            break;
                        case 2:
                            Global.Instance.UpLoadingCoin(200, 9, "签到累计第二天奖励");
                            MyConstResource.UserCoin += 2000;
                            break;
                        case 3:
                            Global.Instance.UpLoadingCoin(100, 9, "签到累计第三天奖励");
                            MyConstResource.UserCoin += 1000;
                            break;
                        case 4:
                            Global.Instance.UpLoadingCoin(150, 9, "签到累计第四天奖励");
                            MyConstResource.UserCoin += 1500;
                            break;
                        case 5:
                            Global.Instance.UpLoadingCoin(200, 9, "签到累计第五天奖励");
                            MyConstResource.UserCoin += 2000;
                            break;
                        case 6:
                            Global.Instance.UpLoadingCoin(200, 9, "签到累计第六天奖励");
                            MyConstResource.UserCoin += 2000;
                            break;
                        case 7:
                            Global.Instance.UpLoadingCoin(300, 9, "签到累计第七天奖励");
                            MyConstResource.UserCoin += 3000;
                            break;
                        default:
                            break;
                    }
                    break;
                case 9:
                    Global.Instance.UpLoadingCoin(40, 6, "主线幸运金币奖励");
                    MyConstResource.UserCoin += 400;
                    break;
                case 10:
                    // Cases 10 to 12 only set flags; nothing is paid or counted here.
                    MyConstResource.IsDrawRotate = true;
                    break;
                case 11:
                    MyConstResource.IsGetPhoneDebris = true;
                    break;
                case 12:
                    MyConstResource.IsRedVideo = true;
                    break;
                case 13:
                    // Local coins are ten times MapLevelCoinIndex (25 gives 250), and here
                    // UserCoin is updated before the upload call, the reverse of the order in the
                    // other coin cases.
                    MyConstResource.UserCoin += MyConstResource.MapLevelCoinIndex * 10;
                    Global.Instance.UpLoadingCoin(MyConstResource.MapLevelCoinIndex, 18, "地图等级");
                    break;
                case 14:
                    // Cases 14 to 28 do not pay yet: each stores the type that
                    // videoPickTypeCallBack will switch on and queues another video with a picType
                    // and an amount string. The string matches what that later callback adds, e.g.
                    // WatchVideo 14 stores type 1 with "1000", and type 1 later adds 1000 coins.
                    MyConstResource.AndoridVideoType = 1;
                    StartCoroutine(TimeStartVideoReward(0, "1000", false));
                    break;
                case 15:
                    MyConstResource.AndoridVideoType = 2;
                    StartCoroutine(TimeStartVideoReward(0, "2000", false));
                    break;
                case 16:
                    MyConstResource.AndoridVideoType = 3;
                    StartCoroutine(TimeStartVideoReward(0, "2000", false));
                    break;
                case 17:
                    MyConstResource.AndoridVideoType = 4;
                    StartCoroutine(TimeStartVideoReward(0, "4000", false));
                    break;
                case 18:
                    MyConstResource.AndoridVideoType = 5;
                    StartCoroutine(TimeStartVideoReward(0, "10000", false));
                    break;
                case 19:
                    MyConstResource.AndoridVideoType = 6;
                    StartCoroutine(TimeStartVideoReward(0, "20000", false));
                    break;
                case 20:
                    // Cases 20 and 21 pass picType 1 with "2" and "6"; their types 7 and 8 are
                    // paid in the non-"0" branch of videoPickTypeCallBack as 2 and 6 energy.
                    MyConstResource.AndoridVideoType = 7;
                    StartCoroutine(TimeStartVideoReward(1, "2", false));
                    break;
                case 21:
                    MyConstResource.AndoridVideoType = 8;
                    StartCoroutine(TimeStartVideoReward(1, "6", false));
                    break;
                // WatchVideo 22 reaches the default branch, so only the two counters above change
                // for it.
                case 23:
                    MyConstResource.AndoridVideoType = 10;
                    StartCoroutine(TimeStartVideoReward(0, "10000", false));
                    break;
                case 24:
                    MyConstResource.AndoridVideoType = 11;
                    StartCoroutine(TimeStartVideoReward(0, "4000", false));
                    break;
                case 25:
                    MyConstResource.AndoridVideoType = 12;
                    StartCoroutine(TimeStartVideoReward(0, "6000", false));
                    break;
                case 26:
                    MyConstResource.AndoridVideoType = 13;
                    StartCoroutine(TimeStartVideoReward(0, "20000", false));
                    break;
                case 27:
                    MyConstResource.AndoridVideoType = 14;
                    StartCoroutine(TimeStartVideoReward(0, "8000", false));
                    break;
                case 28:
                    MyConstResource.AndoridVideoType = 15;
                    StartCoroutine(TimeStartVideoReward(0, "40000", false));
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 调用激励视频却别激励
    /// </summary>
    /// <param name="picType"></param>
    /// <param name="Num"></param>
    /// <param name="IsInsert"></param>
    /// <returns></returns>
    IEnumerator TimeStartVideoReward(int picType, string Num, bool IsInsert)
    {
        // Waits for the end of the current frame, so StartVideoReward runs after the callback that
        // started the coroutine has returned rather than inside it. The coroutine belongs to this
        // component, so it stops if this GameObject is disabled or destroyed before the frame
        // ends.
        yield return new WaitForEndOfFrame();
        Global.Instance.StartVideoReward(picType, Num, IsInsert);
    }

    /// <summary>
    /// 判断激励成功调用那个函数
    /// </summary>
    /// <param name="JsonCoin">激励类型</param>
    public void videoPickTypeCallBack(string JsonCoin)
    {
        // The log label names another callback; it only prints the received string.
        Debug.Log("videoAdTwoCallBack" + JsonCoin);

        // Exactly "0" selects the coin payouts; every other string, empty included, goes to the
        // energy branch.
        if (JsonCoin == "0")
        {
            // rewardAdCallBack sets types 1 to 8 and 10 to 15 here; the value is not cleared
            // afterwards, so a repeated callback pays the same type again.
            switch (MyConstResource.AndoridVideoType)
            {
                // Each coin case adds ten times the amount passed to UpLoadingCoin, e.g. type 5
                // adds 10000 and uploads 1000; the second argument differs by reward source.
                case 1:
                    MyConstResource.UserCoin += 1000;
                    Global.Instance.UpLoadingCoin(100, 5, "主线答题");
                    break;
                case 2:
                    MyConstResource.UserCoin += 2000;
                    Global.Instance.UpLoadingCoin(200, 4, "夺宝奖励");
                    break;
                case 3:
                    MyConstResource.UserCoin += 2000;
                    Global.Instance.UpLoadingCoin(200, 7, "抽奖奖励");
                    break;
                case 4:
                    MyConstResource.UserCoin += 4000;
                    Global.Instance.UpLoadingCoin(400, 7, "抽奖奖励");
                    break;
                case 5:
                    MyConstResource.UserCoin += 10000;
                    Global.Instance.UpLoadingCoin(1000, 7, "抽奖奖励");
                    break;
                case 6:
                    MyConstResource.UserCoin += 20000;
                    Global.Instance.UpLoadingCoin(2000, 7, "抽奖奖励");
                    break;
                case 9:
                    MyConstResource.UserCoin += 1000;
                    Global.Instance.UpLoadingCoin(100, 2, "签到第1天");
                    break;
                case 10:
                    MyConstResource.UserCoin += 10000;
                    Global.Instance.UpLoadingCoin(1000, 2, "签到第2天");
                    break;
                case 11:
                    MyConstResource.UserCoin += 4000;
                    Global.Instance.UpLoadingCoin(400, 2, "签到第3天");
                    break;
                case 12:
                    MyConstResource.UserCoin += 6000;
                    Global.Instance.UpLoadingCoin(600, 2, "签到第4天");
                    break;
                case 13:
                    MyConstResource.UserCoin += 20000;
                    Global.Instance.UpLoadingCoin(2000, 2, "签到第5天");
                    break;
                case 14:
                    MyConstResource.UserCoin += 8000;
                    Global.Instance.UpLoadingCoin(800, 2, "签到第6天");
                    break;
                case 15:
                    MyConstResource.UserCoin += 40000;
                    Global.Instance.UpLoadingCoin(4000, 2, "签到第7天");
                    break;
                case 16:
                    // Type 16 scales with GetRedCoinTextIndex: a value of 35 adds 350 and uploads
                    // 35.
                    MyConstResource.UserCoin += MyConstResource.GetRedCoinTextIndex*10;
                    Global.Instance.UpLoadingCoin(MyConstResource.GetRedCoinTextIndex, 2, "红包雨");
                    break;
                case 17:
                    MyConstResource.UserCoin += 1000;
                    Global.Instance.UpLoadingCoin(100, 7, "抽奖奖励");
                    break;
                case 18:
                    MyConstResource.UserCoin += 2000;
                    Global.Instance.UpLoadingCoin(200, 7, "抽奖奖励");
                    break;
                case 19:
                    MyConstResource.UserCoin += 5000;
                    Global.Instance.UpLoadingCoin(500, 7, "抽奖奖励");
                    break;
                case 20:
                    MyConstResource.UserCoin += 10000;
                    Global.Instance.UpLoadingCoin(1000, 7, "抽奖奖励");
                    break;
                case 23:
                    // Types 23 and 24 add 8 on top of ten times the uploaded amount: 1888 becomes
                    // 18888, and a TreeVideoCoin of 50 becomes 508.
                    MyConstResource.UserCoin += 18888;
                    Global.Instance.UpLoadingCoin(1888, 21, "登录送金币");
                    break;
                case 24:
                    MyConstResource.UserCoin += MyConstResource.TreeVideoCoin * 10+8;
                    Global.Instance.UpLoadingCoin(MyConstResource.TreeVideoCoin, 1, "摇钱树");
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Non-"0" values only add energy for types 7, 8, 21 and 22; any other stored type gets
            // nothing, and no UpLoadingCoin call is made on this path.
            switch (MyConstResource.AndoridVideoType)
            {
                case 7:
                    MyConstResource.Energy += 2;
                    break;
                case 8:
                    MyConstResource.Energy += 6;
                    break;
                case 21:
                    MyConstResource.Energy += 1;
                    break;
                case 22:
                    MyConstResource.Energy += 3;
                    break;
            }
        }
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame as year/month/day without zero padding, so month and day may have
        // one or two digits; OnApplicationPause stores this string under "DataTime".
        MyConstResource.CurrentDateTime = DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day;
    }

    /// <summary>
    /// 退出主程序类
    /// </summary>
    /// <param name="focus"></param>
    public void OnApplicationPause(bool focus)
    {
        // Unity passes true when the app is being paused and false when it resumes, so all the
        // saving below happens only on pause.
        if (focus)
        {
            Debug.Log("Home");
            // Counted once per pause and saved below under the key "WheifCurrentTimeSky", so code
            // that reads it back must use that key rather than the field name.
            MyConstResource.EnterGameIndex++;
            // Either way UpDateTime ends up equal to today's year/month/day string; the check only
            // skips a write when it is unchanged.
            if (MyConstResource.UpDateTime != DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day)
            {
                MyConstResource.UpDateTime = DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day;
            }
            // Hour and minute at the moment of pausing, saved below under DateTimeIndexHour and
            // DateTimeIndexMinute.
            MyConstResource.DateTimeIndexHour = DateTime.Now.Hour;
            MyConstResource.DateTimeIndexMinute = DateTime.Now.Minute;
            // The four current tree values are copied into their Save fields first, so the SetInt
            // calls below write the values as of this pause.
            MyConstResource.OneSaveTreeGetChichout = MyConstResource.OneTreeGetChichout;
            MyConstResource.TwoSaveTreeGetChichout = MyConstResource.TwoTreeGetChichout;
            MyConstResource.ThreeSaveTreeGetChichout = MyConstResource.ThreeTreeGetChichout;
            MyConstResource.FourSaveTreeGetChichout = MyConstResource.FourTreeGetChichout;
            // Any value above 7 wraps to 0, so 8 is stored as 0.
            if (MyConstResource.PlayGameTimeIndex > 7)
            {
                MyConstResource.PlayGameTimeIndex = 0;
            }
            // Several keys differ from their fields, e.g. NewWeflare goes to "NewPeopleWeflare",
            // MapLevel to "CurrentLevel" and CurrentDateTime to "DataTime"; code that reads them
            // back must use the keys as written here.
            PlayerPrefs.SetInt("IsIndexVideo", MyConstResource.IsIndexVideo);//是否首次退出视频
            PlayerPrefs.SetString("PersonNotice", MyConstResource.PersonNotice);//个人打卡存储
            PlayerPrefs.SetInt("AccumuTimeIndex", MyConstResource.AccumuTimeIndex);//存储体力累计次数
            PlayerPrefs.SetInt("PlayGameTimeIndex", MyConstResource.PlayGameTimeIndex);//存储玩游戏天数
            PlayerPrefs.SetInt("EndAnswerTimeIndex", MyConstResource.EndAnswerTimeIndex);//存储闯关累计
            PlayerPrefs.SetInt("VideoGetCoinIndex", MyConstResource.VideoGetCoinIndex);//视频领金币累计存储开关
            PlayerPrefs.SetFloat("VideoGetCoinTime", MyConstResource.VideoGetCoinTime);//视频领金币累计时间存储
            PlayerPrefs.SetInt("CurrentRedIndex", MyConstResource.CurrentRedIndex);//当前红包金额
            PlayerPrefs.SetInt("VideoGetCoin", MyConstResource.VideoGetCoin);//视频领金币获取过的金额
            PlayerPrefs.SetInt("DrawTotalIndex", MyConstResource.DrawTotalIndex);//抽奖广告次数
            PlayerPrefs.SetInt("DrawEnterVideo", MyConstResource.DrawEnterVideo);//存储进入广告次数
            PlayerPrefs.SetInt("SignVideoBoxIndex", MyConstResource.SignVideoBoxIndex);//视频领宝箱次数
            PlayerPrefs.SetInt("TaskVideoTime", MyConstResource.TaskVideoTime);//当日看视频次数
            PlayerPrefs.SetInt("AnswerOneIndex", MyConstResource.AnswerOneIndex);//进入答题增加射线开关
            PlayerPrefs.SetInt("GetTaskIndex", MyConstResource.GetTaskIndex);//看视频做任务计数
            PlayerPrefs.SetInt("GetCoinTreeIndex", MyConstResource.GetCoinTreeIndex);
            PlayerPrefs.SetInt("SmollGameIndex", MyConstResource.SmollGameIndex);//小游戏次数
            PlayerPrefs.SetInt("ConsumeEnergy", MyConstResource.ConsumeEnergy);//看视频扣除体力
            PlayerPrefs.SetInt("MapLevelBoxGet", MyConstResource.MapLevelBoxGet);//地图等级宝箱次数
            PlayerPrefs.SetFloat("AddEnergyDataTime", MyConstResource.AddEnergyDataTime);
            PlayerPrefs.SetInt("OneSaveTreeGetChichout", MyConstResource.OneSaveTreeGetChichout);//摇钱树一次可领
            PlayerPrefs.SetInt("TwoSaveTreeGetChichout", MyConstResource.TwoSaveTreeGetChichout);//摇钱树二次可领
            PlayerPrefs.SetInt("ThreeSaveTreeGetChichout", MyConstResource.ThreeSaveTreeGetChichout);//摇钱树三次可领
            PlayerPrefs.SetInt("FourSaveTreeGetChichout", MyConstResource.FourSaveTreeGetChichout);//摇钱树四次可领
            PlayerPrefs.SetInt("DateTimeIndexMinute", MyConstResource.DateTimeIndexMinute);//宝箱时分
            PlayerPrefs.SetInt("DateTimeIndexHour", MyConstResource.DateTimeIndexHour);//宝箱时分
            PlayerPrefs.SetInt("WheifCurrentTimeSky", MyConstResource.EnterGameIndex);//进入时间天数计算
            PlayerPrefs.SetFloat("DrawViewIndex", MyConstResource.DrawViewIndex);//抽奖进入时间戳解析
            PlayerPrefs.SetInt("DrawIndexTime", MyConstResource.DrawIndexTime);//每日限制抽奖1次
            PlayerPrefs.SetString("UpDateTime", MyConstResource.UpDateTime);//时间戳解析
            PlayerPrefs.SetFloat("NewPeopleRedProgress", MyConstResource.NewPeopleRedProgress);//首次提现条
            PlayerPrefs.SetFloat("PhoneDebris", MyConstResource.PhoneDebris);//手机碎片
            PlayerPrefs.SetFloat("RedDebris", MyConstResource.RedDebris);//获得红包碎片
            PlayerPrefs.SetInt("GetPhoneDrawIndex", MyConstResource.GetPhoneDrawIndex);//首次进入拆取手机碎片
            PlayerPrefs.SetInt("SignGetPhone", MyConstResource.SignGetPhone);//签到手机碎片
            PlayerPrefs.SetInt("WatchVideoTime", MyConstResource.WatchVideoTime);//观看视频次数存储
            PlayerPrefs.SetInt("NewPeopleWeflare", MyConstResource.NewWeflare);//新手福利存储
            PlayerPrefs.SetString("DataTime", MyConstResource.CurrentDateTime);//复制时间用于跨天刷新
            PlayerPrefs.SetInt("Energy", MyConstResource.Energy);//体力值数组
            PlayerPrefs.SetInt("CurrentLevel", MyConstResource.MapLevel);//记录在闯关记录
            PlayerPrefs.SetInt("CurrentAnswerRound", MyConstResource.AnswerRound);//记录在当前回合数
            PlayerPrefs.SetInt("CurrentSignNumber", MyConstResource.SignNumber);//签到计数
            PlayerPrefs.SetInt("CurrentHintIndex", MyConstResource.HintIndex);//提示次数
            PlayerPrefs.SetInt("OneMap", MyConstResource.OneMap);//保存地图1任务状态
            PlayerPrefs.SetInt("OneVideo", MyConstResource.OneVideo);//保存地图1任务视频观看状态
            PlayerPrefs.SetInt("TwoMap", MyConstResource.TwoMap);//保存地图2任务状态
            PlayerPrefs.SetInt("TwoVideo", MyConstResource.TwoVideo);//保存地图2任务视频观看状态
            PlayerPrefs.SetInt("ThreeMap", MyConstResource.ThreeMap);//保存地图3任务状态
            PlayerPrefs.SetInt("ThreeVideo", MyConstResource.ThreeVideo);//保存地图3任务视频观看状态
            PlayerPrefs.SetInt("ThreeFriend", MyConstResource.ThreeFriend);//保存地图3任务好友邀请状态
            PlayerPrefs.SetInt("FourMap", MyConstResource.FourMap);//保存地图4任务状态
            PlayerPrefs.SetInt("FourVideo", MyConstResource.FourVideo);//保存地图4任务视频观看状态
            PlayerPrefs.SetInt("FourFriend", MyConstResource.FourFriend);//保存地图4任务好友邀请状态
            PlayerPrefs.SetInt("FiveMap", MyConstResource.FiveMap);// 保存地图5任务状态
            PlayerPrefs.SetInt("FiveVideo", MyConstResource.FiveVideo);//保存地图5任务视频观看状态
            PlayerPrefs.SetInt("FiveFriend", MyConstResource.FiveFriend);//保存地图5任务好友邀请状态
            PlayerPrefs.SetString("ShareStr", MyConstResource.ShareStr);//保存目前分享渠道
            // Writes all the values set above to disk now, so they are kept even if the process is
            // ended while paused.
            PlayerPrefs.Save();
        }
    }

}
