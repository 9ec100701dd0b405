/*
 * Holds process-wide game state as static fields and fixed resource keys as constants, so every
 * view can reach them without an instance. Views read and write the fields directly. EndAnswer,
 * for example, spends HintIndex, counts EndAnswerIndex and EndAnswerTimeIndex, and sets WatchVideo
 * before it requests an ad. The values live only in memory. HintIndex, NewWeflare and
 * DrawIndexTime start with set values, and every other field starts at 0, false or null until
 * something assigns it. The constants are tag names, child names, hex colour strings and Resources
 * paths.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public static class MyConstResource
{
    #region 设置
    /// <summary>
    /// Starts at 1 while the other switches start at 0; static initializers run once, when the
    /// class is first used.
    /// </summary>
    public static int NewWeflare = 1;       // 新人送福利权限
    /// <summary>
    /// Hint stock. EndAnswer.HintBtn decrements it only while it is nonzero and requests an ad when
    /// it is zero, and EndAnswer.Update displays it every frame.
    /// </summary>
    public static int HintIndex = 3;        //道具
    public static int IsIndexVideo = 0;    // 设置视频开关

    public static string PersonNotice;  //个人声明内容
    #endregion

    #region 红包雨数据

    #region 静态数据
    public const string RESOURCES_Tag_Map = "Map";
    public const string RESOURCES_Tag_Tree = "Tree";
    /// <summary>
    /// Tag passed to FindGameObjectsWithTag in EndAnswer.Start. It has to exist in the project's
    /// tag list, otherwise Unity throws.
    /// </summary>
    public const string RESOURCES_Tag_Answer = "AnswerBtn";
    public const string RESOURCES_Tag_Skin = "Skin";
    public const string RESOURCES_Tags_PeopleSkin = "PeopleSkin";
    public const string RESOURCES_Tag_Red = "Red";                      //红包标签
    /// <summary>
    /// Hex strings meant for Global.LoadRGBColor. EndAnswer passes the same values as literals
    /// rather than through these constants, so editing them does not change its colours.
    /// </summary>
    public const string RESOURCES_RGB_End = "#2ddc9b";                      //结束
    public const string RESOURCES_RGB_Error = "#fe6869";                      //错误
    public const string RESOURCES_RGB_Not = "#eafcfe";                      //未选中
    public const string RESOURCES_RGB_EndNot = "cee9e8";                      //未选中状态下的
    public const string FINDONE_RETURN = "Return";                      //返回按键
    /// <summary>
    /// Used both as the child name of each answer button's mark image and as the parent path of the
    /// hint button.
    /// </summary>
    public const string FINDONE_HINT = "Hint";                      //提示按键
    /// <summary>
    /// Paths inside a Resources folder, without file extension, that Global.LoadResource passes to
    /// Resources.Load; a path with no matching asset yields a null sprite.
    /// </summary>
    public const string RESOURCES_UnLockBox = "Load/解锁宝箱";                 //解锁宝箱
    /// <summary>
    /// EndAnswer sizes this mark to 78x52 on a correct pick, and sizes the cross below to 46x48.
    /// </summary>
    public const string RESOURCES_RightMake = "Load/对号";                      //对号
    public const string RESOURCES_ErrorMake = "Load/错号";                      //错号
    public const string RESOURCES_TwoRightMake = "Load/End正确";                  //对号
    public const string RESOURCES_TwoErrorMake = "Load/End错误";                  //错号
    public const string RESOURCES_TwoNotSelect = "Load/End未选";                   //未选中
    public const string RESOURCES_NotUnLockBox = "Load/未解锁宝箱";                 //未解锁宝箱
    public const string RESOURCES_WatchBtn = "Load/观看按钮";                  //观看按钮
    public const string RESOURCES_EnterBtn = "Load/完成";                  //完成按钮
    public const string RESOURCES_Pitch = "Load/选中";                  //皮肤选中
    public const string RESOURCES_NotPitch = "Load/未选中";                  //皮肤未选中
    public const string RESOURCES_NotUnLock = "Load/未解锁";                  //地图未解锁
    public const string RESOURCES_Coin = "Load/金币";                  //金币
    #endregion
    public static string ServerGetCookie;           // 服务器cookie
    public static string CurrentHour;         //  当前系统时间的小时数
    public static string CurrentTimeData;     // 当前系统时间的天数

    #endregion

    #region 每日极速一天几次

    public static string CurrentTimeHourMonthDay;  //假的服务器时间
    public static bool IsTreeVideo;                  //是否可以看视频

    public static bool IsCurrentSignPhoneTime;     //是否签到了
    /// <summary>
    /// Counts completed ten-question rounds; EndAnswer.TimeRefresh adds one when the tenth answer
    /// is correct.
    /// </summary>
    public static int EndAnswerTimeIndex;
    public static int InvitesEarnings;               // 邀请累计赚金币

    #endregion


    #region 橙色提现页面
    public static int PrenictadvNumOfTodayIndex;   //师傅广告数量
    public static int AllPrenictadvNumOfTodayIndex;//师傅广告数量

    public static int GrandadvNumOfTodayIndex;     //徒弟广告数量
    public static int AllGranddvNumOfTodayIndex;   //徒弟广告数量
    public static int PrenticeList;                  //徒弟数量

    #endregion    
    #region  服务时间
    public static string ServerTime;           //服务器时间
    #endregion

    #region 红包界面上的金币动画
    public static string ShareStr;                     //分享的内容
    public static int AccumuTimeIndex;                //累计观看时间下标
    public static int MapLevelCoinIndex;               //地图等级在+300金币时候用到
    public static int GetRedCoinTextIndex;             //获得红包中的金币的文本 
    public static int PlayGameTimeIndex;               //玩游戏的时间
    public static int VideoGetCoinIndexCount;             //贪玩时间之家   刷新
    public static int CurrentRedIndex;                  //活动位置标记
    #endregion

    #region 红包雨

    public static bool IsRedVideo;                      //是否可以看红包雨视频
    public static int VideoGetCoin;                    //红包雨赚金币
    public static bool VideoRedTimeBool;               //红包雨的次数
    public static int AndoridVideoType;                //Android视频赚金币回调的标示
    public static int DrawEnterVideo;                  //抽奖页面的视频
    public static int SignVideoBoxIndex;              //老虎机小游戏视频
    public static int TaskVideoTime;                   //任务视频
    public static int AnswerOneIndex;                   //答题第一个视频
    /// <summary>
    /// EndAnswer compares this with 6: while it equals 6, correct answers stop advancing
    /// EndAnswerIndex.
    /// </summary>
    public static int GetTaskIndex;                     //获取游戏
    public static int GetCoinTreeIndex;                 //摇钱树                
    public static int SmollGameIndex;                   //老虎机
    public static int ConsumeEnergy;                   //初始能量
    /// <summary>
    /// EndAnswer.TimeRefresh raises it by one for each correct answer, including the tenth, unless
    /// GetTaskIndex is 6.
    /// </summary>
    public static int EndAnswerIndex;                  //答题任务
    public static int MapLevelBoxGet;                   //領取寶箱
    public static float AddEnergyDataTime;             //增加能量时间控制器
    public static float VideoGetCoinTime;              //视频金币动画
    public static float RedRainDataTime;               // 有时间限制的红包雨
    public static int DateTimeIndexHour;            //   服务器获得当前时间小时
    public static int DateTimeIndexMinute;            //  服务器获得当前时间分钟数      

    #endregion

    #region 是否领取大于0
    public static int EnterGameIndex;                  //第几次进入游戏

    public static string UpDateTime;  // 更新时间
    public static string CurrentDateTime;                  // 每天的时间

    #endregion

    #region PlayGame

    public static int MapLevel;                  //地图等级
    public static int AnswerRound;               // 当前应该看的题目ID          
    public static int SignNumber;                  // 签到次数      
    public static int SignGetPhone;                 // 是否领取今天得到的碎片红包

    #endregion

    #region Play

    public static int VideoGetCoinIndex;                  //宝箱观看红包中的视频
    /// <summary>
    /// EndAnswer sets it to 2 before the ad request for running out of hints and to 3 before the
    /// failure dialog's ad request.
    /// </summary>
    public static int WatchVideo;                  // 观看视频解锁背包
    public static int WatchVideoTime;                  // 观看视频解锁背包的次数
    public static int GetPhoneDrawIndex;                 // 获得碎片数量
    public static float RedDebris;        // 红包碎片
    public static float PhoneDebris;        // 手机抽奖区间
    public static bool IsGetPhoneDebris;     // 是否获得手机碎片
    public static bool IsDrawRotate;     // 是否开始交换抽奖
    public static float NewPeopleRedProgress;        // 新人进度条
    public static float DrawViewIndex;          // 抽奖进度条
    public static int InviteFriendIndex;          // 邀请好友

    #endregion

    #region KeepPlay

    public static int OneTreeGetChichout;
    public static int TwoTreeGetChichout;
    public static int ThreeTreeGetChichout;
    public static int FourTreeGetChichout;

    public static int OneSaveTreeGetChichout;
    public static int TwoSaveTreeGetChichout;
    public static int ThreeSaveTreeGetChichout;
    public static int FourSaveTreeGetChichout;

    #endregion

    #region Bottom

    public static int DrawIndex;             //当前的次数
    public static int IsDrawIndexTime;         // 抽奖界面可以抽奖的次数
    /// <summary>
    /// Starts at 3, unlike the neighbouring counters, which start at 0.
    /// </summary>
    public static int DrawIndexTime = 3;         //可以免费抽奖的次数

    #endregion

    #region 玩家属性

    /// <summary>
    /// EndAnswer.Update writes it into the coin label every frame.
    /// </summary>
    public static int UserCoin;                  // 玩家金币数量
    public static int TreeVideoCoin;                  // 摇树是否观看了视频
    public static int Energy;                   // 玩家体力
    /// <summary>
    /// EndAnswer sets it to 1 when a round of ten questions finishes.
    /// </summary>
    public static int IndexBoxList;
    public static string HeadUrl;      //玩家头像地址
    public static string NickName;   //玩家昵称

    #endregion

    #region 抽奖中的三个变量
    public static int DrawTotalIndex;            //抽奖总共次数
    public static int CurrentDrawIndex;            //当前剩余次数
    #endregion

    #region 解锁地图靠视频还是好友助力

    public static int OneMap;            //第一张地图
    public static int OneVideo;            //观看第一张地图的视频
    public static int TwoMap;             //第二张地图
    public static int TwoVideo;             //需要观看第二张地图视频的次数
    public static int ThreeMap;            //第三张地图
    public static int ThreeVideo;            //需要观看第三张地图视频的次数
    public static int ThreeFriend;            //需要第三张地图的好友助力个数
    public static int FourMap;            //第四张地图的等级 
    public static int FourVideo;            //需要观看第四张地图的视频个数
    public static int FourFriend;            //需要第四张地图的好友助力个数
    public static int FiveMap;            //第五张地图的等级 
    public static int FiveVideo;            //需要观看第五张地图的视频个数
    public static int FiveFriend;            //需要第五张地图的好友助力个数


    #endregion
}
