/*
 * Collects shared helpers in one MonoBehaviour. Static helpers toggle objects and swap sprites or
 * colours. Instance methods call Android methods on the current activity through UnityPlayer.
 * Further helpers build time stamps, slice strings and make random picks. Quiz data goes through
 * GetXlslAnwserData: GetRandomSequence picks a row, LitJson parses the Answer1 TextAsset, and the
 * row fills the question and option texts. The digit in the row's answer field is then swapped for
 * that option's text, so callers compare labels directly.
 */
using DG.Tweening;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 信息列表模型
/// </summary>
[Serializable]
public class SelectionInfo
{
    public int SelectionId;
    public string Potic;
    public string Content;
}
/// <summary>
/// 问题模型
/// </summary>
[Serializable]
public class AnswerData
{
    /// <summary>
    /// Question model; the loaders below index raw JsonData rows instead of filling this type.
    /// </summary>
    public int Id;
    public string Title;
    public List<SelectionInfo> SelectionInfo;
}
[Serializable]
public class AnswerInfos
{
    public List<AnswerData> AnswerInfo;
}
public class Global : MonoBehaviour
{
    public static Global _instance;
    public static Global Instance
    {
        get
        {
            // ReferenceEquals tests the raw reference and bypasses Unity's overloaded ==, which
            // reports destroyed objects as null; only a field that was never set triggers
            // creation.
            if (ReferenceEquals(_instance, null))
            {
                _instance = new Global();
            }
            return _instance;
        }
    }
    public static void Push(GameObject View)
    {
        // View.gameObject on a GameObject is the object itself; deactivating it also hides its
        // children and stops its components' Update.
        View.gameObject.SetActive(true);
    }

    public static void Pop(GameObject View)
    {
        View.gameObject.SetActive(false);
    }

    public static void LoadResource(GameObject Go, string str)
    {
        // Resources.Load returns null for a missing path, which leaves the Image without a sprite;
        // Go must carry an Image, or the assignment throws.
        Go.GetComponent<Image>().sprite = Resources.Load<Sprite>(str);
    }

    /// <summary>
    /// 官网登录送金币 第一次
    /// </summary>
    /// <param name="CoinCount"></param> 充值多少个金币
    /// <param name="type"></param> 类型
    public void UpLoadingCoin(int CoinCount, int type, string Content)
    {
        // Works only in an Android player, where UnityPlayer.currentActivity is the running
        // activity that receives upGold.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        if (Content == "登录送金币")
        {
            // The amount sent is CoinCount times 10, plus 8 when Content equals the literal
            // checked above: 5 coins send 58 with that content and 50 otherwise.
            jo.Call("upGold", CoinCount * 10 + 8, type, Content);
        }
        else
        {
            jo.Call("upGold", CoinCount * 10, type, Content);
        }
    }
    /// <summary>
    /// 请求广告
    /// </summary>
    public void GetAdv(int type, int adType)
    {
        //type:请求广告类型。1视频广告，2插入广告
        //adType:具体视频广告类型。1游戏看视频获得金币，2宝箱道具，3开始游戏看视频，4更换皮肤视频，5钢笔广告，6开始答题获得更多金币，7红包雨
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // showAd receives both codes unchanged. EndAnswer asks for (1, 1) when it is out of hints
        // and for (1, 2) from the failure dialog's Go button.
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("showAd", type, adType);
    }
    /// <summary>
    /// 状态判断
    /// </summary>
    /// <param name="go"></param>
    /// <param name="HexColor"></param>
    /// <param name="Target"></param>
    public static void LoadRGBColor(GameObject go, string HexColor, Image Target)
    {
        // Target receives the parsed colour, or go's current Image colour when HexColor does not
        // parse.
        Color color = go.GetComponent<Image>().color;
        if (ColorUtility.TryParseHtmlString(HexColor, out Color parsed)) color = parsed;
        Target.color = color;
    }//加载RGB颜色

    public static void LoadTextRGBColor(GameObject go, string HexColor, Text Target)
    {
        // Same fallback, but it reads the Text colour of go.
        Color color = go.GetComponent<Text>().color;
        if (ColorUtility.TryParseHtmlString(HexColor, out Color parsed)) color = parsed;
        Target.color = color;
    }//加载RGB颜色 
    /// <summary>
    /// 倒计时
    /// </summary>
    /// <param name="time"></param>
    /// <param name="text"></param>
    /// <param name="ac"></param>
    /// <returns></returns>
    public static IEnumerator CoolDown(float time, Text text, Action ac)
    {
        // time drops before it is shown, so 3 displays 2, 1, 0 at one-second steps and ac runs
        // about 3 s after the start; a value of 2.5 shows 1.5, 0.5, -0.5.
        while (time > 0)
        {
            time--;
            text.text = time.ToString();
            yield return new WaitForSeconds(1f);
        }
        ac?.Invoke();
    }
    /// <summary>
    /// 获得时间戳
    /// </summary>
    /// <returns></returns>
    public static long GetTimeStamp(bool bflag = true) //返回秒为单位和毫秒单位的时间戳
    {
        // Time since the Unix epoch, measured from UTC now; Convert.ToInt64 rounds to the nearest
        // second or millisecond rather than truncating.
        TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
        long ret;
        if (bflag)
        {
            ret = Convert.ToInt64(ts.TotalSeconds);
        }
        else
        {
            ret = Convert.ToInt64(ts.TotalMilliseconds);
        }

        return ret;
    }
    /// <summary>
    /// 开启视频看广告Bool:true弹出插屏广告false不弹出
    /// </summary>
    public void StartVideoReward(int picType, string num, bool IsShowInsert)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Passes picType, num and the insert flag straight to the activity's showStreamAdDialog.
        jo.Call("showStreamAdDialog", picType, num, IsShowInsert);
    }
    /// <summary>
    /// 获取后台ID数据
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static string GetResult(string data)
    {
        // Returns the third '-'-separated field, cut at its first space: "a-b-c d" gives "c".
        // Fewer than three fields throws IndexOutOfRangeException.
        return data.Split('-')[2].Split(' ')[0];
    }
    /// <summary>
    /// 加载图片
    /// </summary>
    /// <param name="SpriteImage"></param>
    /// <param name="Path"></param>
    /// <returns></returns>
    public IEnumerator Base64ToImage(Image SpriteImage, string Path)
    {
        // Waits for the download to finish. LoadImage then decodes the bytes and resizes the 0x0
        // texture. The sprite covers the whole texture, with a centred pivot and 100 pixels per
        // unit.
        WWW www = new WWW(Path);
        yield return www;
        Texture2D texture2d = new Texture2D(0, 0);

        texture2d.LoadImage(www.bytes);
        Sprite m_Sprite = Sprite.Create(texture2d, new Rect(0, 0, texture2d.width, texture2d.height), new Vector2(0.5f, 0.5f), 100);
        SpriteImage.sprite = m_Sprite;
    }
    /// <summary>
    /// 数组打乱
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public string[] ArrayAlgor(string[] str)
    {
        // Overwrites the incoming contents with "0" to "n-1", then swaps each slot with a random
        // slot; the same array is returned.
        for (int i = 0; i < str.Length; i++)
        {
            str[i] = i.ToString();
        }
        System.Random random = new System.Random();

        int point = 0;
        int temp = 0;

        for (int i = 0; i < str.Length; i++)
        {
            point = random.Next(0, str.Length);
            if (point != i)
            {
                temp = int.Parse(str[i]);
                str[i] = str[point];
                str[point] = temp.ToString();
            }
        }
        return str;
    }
    /// <summary>
    /// 获取后台用户金币
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static string GetResultSpite(string data)
    {
        // Returns the text between the first ':' and the next '}': "{c:42}" gives "42". Input with
        // no ':' throws.
        return data.Split(':')[1].Split('}')[0];
    }
    public int[] GetRandomSequence(int total, int n)
    {
        // Partial Fisher-Yates draw: each pick moves the last unused value into the chosen slot
        // and shrinks the range, so the n results never repeat. The picks come from indices 1 to
        // last.
        int[] data = new int[total];
        int[] res = new int[n];
        for (int i = 0; i < total; i++)
        {
            data[i] = i;
        }

        int last = total - 1;
        for (int i = 0; i < n; i++)
        {
            int index = UnityEngine.Random.Range(1, last + 1);
            res[i] = data[index];
            data[index] = data[last];
            last--;
        }
        return res;
    }
    /// <summary>
    /// 获取数据
    /// </summary>
    /// <param name="Img"></param>
    /// <param name="EnterString"></param>
    /// <param name="Index"></param>
    /// <param name="Topic"></param>
    /// <param name="AnswerOne"></param>
    /// <param name="AnswerTwo"></param>
    /// <param name="AnswerThree"></param>
    /// <param name="AnswerFour"></param>
    public void GetXlslAnwserData(Image Img, Text EnterString, int Index, Text Topic, Text AnswerOne, Text AnswerTwo, Text AnswerThree, Text AnswerFour)
    {
        // Yields one random row index from 1 to 1001, so the loop body runs exactly once.
        int[] IndexArray = GetRandomSequence(1002, 1);
        foreach (var item in IndexArray)
        {
            //获取TextAsset数据
            TextAsset tes = Resources.Load<TextAsset>("Answer1");
            //解析TextAsset里面的数据(拿到jsonData)
            JsonData data = JsonMapper.ToObject(tes.text);
            // Rows of type "1" carry text in title; rows of any other type treat title as an image
            // location for Base64ToImage.
            string type = data[item]["type"].ToString();
            if (type == "1")
            {
                Topic.text = data[item]["title"].ToString();
            }
            else
            {
                Img.gameObject.SetActive(true);
                StartCoroutine(Base64ToImage(Img, data[item]["title"].ToString()));
            }
            // Sets option font size back to 70 on every load.
            AnswerOne.fontSize = 70;
            AnswerTwo.fontSize = 70;
            AnswerThree.fontSize = 70;
            AnswerFour.fontSize = 70;
            AnswerOne.text = data[item]["answer1"].ToString();    //答案
            AnswerTwo.text = data[item]["answer2"].ToString();    //答案
            AnswerThree.text = data[item]["answer3"].ToString();    //答案
            AnswerFour.text = data[item]["answer4"].ToString();    //答案

            // answer holds the number of the correct option. The switch swaps "1" to "4" for that
            // option's text, so EndAnswer can compare it with a button label; any other value is
            // kept as it is.
            EnterString.text = data[item]["answer"].ToString();    //正确答案
            if (EnterString.text == null || EnterString.text == string.Empty)
            {
                Debug.LogError("获取到的答案为空");
            }
            else
            {
                switch (EnterString.text)
                {
                    case "1":
                        EnterString.text = data[item]["answer1"].ToString();
                        break;
                    case "2":
                        EnterString.text = data[item]["answer2"].ToString();
                        break;
                    case "3":
                        EnterString.text = data[item]["answer3"].ToString();
                        break;
                    case "4":
                        EnterString.text = data[item]["answer4"].ToString();
                        break;
                    default:
                        break;
                }
                Debug.Log("获取到的答案是" + EnterString.text);
            }
        }
    }
    /// <summary>
    /// 获取数据
    /// </summary>
    /// <param name="Img"></param>
    /// <param name="EnterString"></param>
    /// <param name="Index"></param>
    /// <param name="Topic"></param>
    /// <param name="AnswerOne"></param>
    /// <param name="AnswerTwo"></param>
    /// <param name="AnswerThree"></param>
    /// <param name="AnswerFour"></param>
    public void HowGetXlslAnwserData(Image Img, Text EnterString, int Index, Text Topic, Text AnswerOne, Text AnswerTwo, Text AnswerThree, Text AnswerFour)
    {
        //获取TextAsset数据
        TextAsset tes = Resources.Load<TextAsset>("Answer1");
        //解析TextAsset里面的数据(拿到jsonData)
        JsonData data = JsonMapper.ToObject(tes.text);
        // Always reads row 1 instead of a random row, and, unlike GetXlslAnwserData, leaves font
        // sizes unchanged.
        string type = data[1]["type"].ToString();
        if (type == "1")
        {
            Topic.text = data[1]["title"].ToString();
        }
        else
        {
            Img.gameObject.SetActive(true);
            StartCoroutine(Base64ToImage(Img, data[1]["title"].ToString()));
        }
        AnswerOne.text = data[1]["answer1"].ToString();    //答案
        AnswerTwo.text = data[1]["answer2"].ToString();    //答案
        AnswerThree.text = data[1]["answer3"].ToString();    //答案
        AnswerFour.text = data[1]["answer4"].ToString();    //答案
        EnterString.text = data[1]["answer"].ToString();    //正确答案
        if (EnterString.text == null || EnterString.text == string.Empty)
        {
            Debug.LogError("获取到的答案为空");
        }
        else
        {
            switch (EnterString.text)
            {
                case "1":
                    EnterString.text = data[1]["answer1"].ToString();
                    break;
                case "2":
                    EnterString.text = data[1]["answer2"].ToString();
                    break;
                case "3":
                    EnterString.text = data[1]["answer3"].ToString();
                    break;
                case "4":
                    EnterString.text = data[1]["answer4"].ToString();
                    break;
                default:
                    break;
            }
        }
    }
}
