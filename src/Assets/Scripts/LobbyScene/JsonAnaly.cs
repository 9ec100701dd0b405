/*
 * Plain data holders for login, coin, date, ad and app-entry payloads, each with public fields and
 * a constructor that copies every argument into the field of the same name; JsonAnaly itself is an
 * empty component.
 */
using UnityEngine;

public class JsonAnaly : MonoBehaviour
{
}
/// <summary>
/// Field names mirror the keys loginCallBack reads from the login JSON: loginTime, userAmount and
/// user.id.
/// </summary>
public class LoginRead
{
    public string loginTime;
    public User user;
    public int userAmount;
    public LoginRead(string loginTime, User user, int userAmount)
    {
        this.loginTime = loginTime;
        this.user = user;
        this.userAmount = userAmount;
    }

}
/// <summary>
/// Holds the nested user object of a login payload; of its fields, the login handler reads only id.
/// </summary>
public class User
{
    public int accountBalance;
    public string createTime;
    public string deviceType;
    public int goldCoin;
    public string headUrl;
    public int id;
    public string imei;
    public int masterId;
    public int status;
    public int unReadMessage;
    public int underUserCount;
    public string weixinId;
    public User(int accountBalance, string createTime, string deviceType, int goldCoin, string headUrl, int id, string imei, int masterId, int status, int unReadMessage, int underUserCount, string weixinId)
    {

        this.accountBalance = accountBalance;
        this.createTime = createTime;
        this.deviceType = deviceType;
        this.goldCoin = goldCoin;
        this.headUrl = headUrl;
        this.id = id;
        this.imei = imei;
        this.masterId = masterId;
        this.status = status;
        this.unReadMessage = unReadMessage;
        this.underUserCount = underUserCount;
        this.weixinId = weixinId;

    }

}
/// <summary>
/// userCash matches the key goldNumCallBack reads for the latest coin count.
/// </summary>
public class GetCoin
{
    public int userCash;

    public GetCoin(int userCash)
    {
        this.userCash = userCash;
    }

}
public class GetdataTime
{
    public string data;

    public GetdataTime(string data)
    {
        this.data = data;
    }

}
public class GetAdv
{
    public bool splashAdOver;
    public GetAdv(bool splashAdOver)
    {
        this.splashAdOver = splashAdOver;
    }

}
public class UserIndex
{
    public string EnterAppTime;
    public UserIndex(string EnterAppTime)
    {
        this.EnterAppTime = EnterAppTime;
    }

}
