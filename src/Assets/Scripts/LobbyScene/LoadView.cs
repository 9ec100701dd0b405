/*
 * Runs the loading screen: it logs the player in by calling methods on the Android activity, then
 * fills a slider before switching to MainScene. A stored launch counter picks the path. The first
 * launch requests a device id and then logs in, while later launches check the cookie and then
 * request the coin count. Each string-taking callback parses its reply into MyConstResource, and
 * once login or coin data arrives it sets IsLogin, which Update polls to advance the slider one
 * step per frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using LitJson;
using System;

public class LoadView : MonoBehaviour {
    /// <summary>
    /// Starts at 0 for each instance, so the first GetDeviceId call stores 1.
    /// </summary>
    int AppTimeIndex;
    LoginRead loginRead;
    GetCoin getCoin;
    GetdataTime data;
    GetAdv getadv;
    /// <summary>
    /// Set by the login and coin callbacks and cleared by Update when the scene switch starts, so
    /// MainScene is loaded once per login.
    /// </summary>
    public bool IsLogin;
    public Button VXLogin;
    public Slider loadingSlider;
    public Text LoadingText;
    private AsyncOperation operation;

    // Use this for initialization
    void Start()
    {
        loadingSlider.value = 0;
        // GetInt returns 0 when the key is absent, so a fresh install takes the device-id path.
        int number = PlayerPrefs.GetInt("numberApp");
        Debug.Log("获取第" + number + "次");
        if (number == 0)
        {
            GetDeviceId();
        }
        else
        {
            VerifyCookie();
        }
       
    }
    public void GetDeviceId()
    {
     
        AppTimeIndex ++;
        PlayerPrefs.SetInt("numberApp", AppTimeIndex);
        // Calls a method by name on the current Android activity through the UnityPlayer class,
        // which works only on an Android player.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("getDeviceId"); //获取设备id
    }

    /// <summary>
    /// 调用安卓设备Id返回
    /// </summary>
    public void deviceIdCallBack(string StrJsonData)
    {
        Debug.Log("调用" + StrJsonData);
        // A non-null reply is enough to continue; its contents are not parsed.
        if (StrJsonData != null)
        {
            GetLogin();
        }
    }
    /// <summary>
    /// 调用安卓登陆获取用户信息
    /// </summary>
    public void GetLogin()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("straightLogin");
        Debug.Log("调用登录成功");
    }

    /// <summary>
    /// 调用安卓登陆返回
    /// </summary>
    public void loginCallBack(string StrJsonData)
    {
        Debug.Log(StrJsonData);
        JsonData jd = JsonMapper.ToObject(StrJsonData);
        // int.Parse below throws if userAmount is not an integer string.
        string loginTime = jd["loginTime"].ToString();
        string userCoin = jd["userAmount"].ToString();
        string PersonNotice = jd["user"]["id"].ToString();
        if (userCoin != null)
        {
            Debug.Log("调用登录返回成功");
            MyConstResource.PersonNotice = PersonNotice;
            Debug.Log("邀请玛"+MyConstResource.PersonNotice);
            int coin = int.Parse(userCoin);
            MyConstResource.UserCoin = coin;
            MyConstResource.ServerTime = Global.GetResult(loginTime);
            // loginTime is expected as a date part, a space and H:M:S. For "D 16:30:00", a[0] is
            // "D" and a[1] is "16:30:00", and splitting on ':' then ' ' leaves "16" as the hour.
            // Without a space, a[1] throws IndexOutOfRangeException.
            string[] a = loginTime.Split(' ');
            string CurrentTimeData = a[0];//2月5日
            string CurrentTimeHourMonthDay = a[1];
            MyConstResource.CurrentTimeData = CurrentTimeData;
            MyConstResource.CurrentTimeHourMonthDay = CurrentTimeHourMonthDay;
            string[] temp = loginTime.Split(':');
            string[] t = temp[0].Split(' ');
            string CurrentHour = t[1];//16小时
            MyConstResource.CurrentHour = CurrentHour;
            IsLogin = true;
        }
        else
        {
            Debug.Log("调用返回的登录数据为空");
        }

    }
    /// <summary>
    /// 调用安卓登陆返回
    /// </summary>
    public void AndroidloginCallBack(string Json)
    {
    
        JsonData jd = JsonMapper.ToObject(Json);
        string userCoin = jd["userAmount"].ToString();
        int coin = int.Parse(userCoin);
        MyConstResource.UserCoin = coin;
        IsLogin = true;


    }
    /// <summary>
    /// 获取最新金币
    /// </summary>
    /// <param name="CoinJson"></param>
    public void goldNumCallBack(string CoinJson)
    {
        Debug.Log(CoinJson);
        JsonData jd = JsonMapper.ToObject(CoinJson);
        string userCoin = jd["userCash"].ToString();
        int coin = int.Parse(userCoin);
        MyConstResource.UserCoin = coin;
        IsLogin = true;

    }
    public void GetCurrentCoin()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("getUserCash");
    }
    /// <summary>
    /// 检测Cookie返回
    /// </summary>
    /// <param name="CookieJson"></param>
    public void cookieValidCallBack(string CookieJson)
    {
        // The reply is the time string itself in the same form as loginTime, not JSON, and is
        // split the same way before the coin count is requested.
        MyConstResource.ServerTime = Global.GetResult(CookieJson);
        Debug.Log(CookieJson);
        string[] a = CookieJson.Split(' ');
        string CurrentTimeData = a[0];//2月5日
        string CurrentTimeHourMonthDay = a[1];
        MyConstResource.CurrentTimeData = CurrentTimeData;
        MyConstResource.CurrentTimeHourMonthDay = CurrentTimeHourMonthDay;
        string[] temp = CookieJson.Split(':');
        string[] t = temp[0].Split(' ');
        string CurrentHour = t[1];//16小时
        MyConstResource.CurrentHour = CurrentHour;
        GetCurrentCoin();
    }
    /// <summary>
    /// 广告观看完成
    /// </summary>
    public void splashAdCallBack(string AdvJson)
    {
        // Only the string "1" counts as a finished ad; any other reply is logged as an error.
        if (AdvJson=="1")
        {
        }
        else
        {
            Debug.LogError("广告未播放完成");
        }
    }
    /// <summary>
    /// 检测Cookie是否失效
    /// </summary>
    public void VerifyCookie()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("checkCookieValid");
        return;
    }
    /// <summary>
    /// 播放广告
    /// </summary>
    public void PlayAdv()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("showAd", 0, -1);
    }

    /// <summary>
    /// Loads MainScene in the background with activation held back, so the load does not finish
    /// until allowSceneActivation is set to true.
    /// </summary>
    IEnumerator AsyncLoading()
    {
        operation = SceneManager.LoadSceneAsync("MainScene");
        operation.allowSceneActivation = false;
        yield return operation;
    }

    // Update is called once per frame
    void Update()
    {

        if (IsLogin)
        {
            // One step per frame; with a slider maxValue of 100 the switch comes after 100 frames,
            // while a lower maxValue clamps the value so 100 is never reached.
            loadingSlider.value++;
            LoadingText.text ="("+ ((int)loadingSlider.value).ToString()+"%)";
            if (loadingSlider.value == 100)
            {
                IsLogin = false;
                SceneManager.LoadScene("MainScene");

            }
        }
    }
}
