/*
 * Serializable field layout for a server reply: a code, a message and a data block holding a
 * condition string and three lists of records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Port
{
    public int code;
    public string msg;
    /// <summary>
    /// The field's type is the lowercase class data declared below, which shares the field's name.
    /// </summary>
    public data data;
}
[Serializable]
public class data
{
    public string getRedPicketCondition;
    public List<UserSucRedPicketStatus> userSucRedPicketStatus;
    public List<DiscipleList> discipleList;
    public List<PrenticeList> prenticeList;
    /// <summary>
    /// Joins the ToString of every element of the three lists, in list order. The element classes
    /// do not override it, so each element adds its class name. For example, two statuses and one
    /// disciple give "UserSucRedPicketStatusUserSucRedPicketStatusDiscipleList". A null list throws
    /// in its foreach.
    /// </summary>
    public override string ToString()
    {
        string a = string.Empty;
        string b = string.Empty;
        string c = string.Empty;
        foreach (var item in userSucRedPicketStatus)
        {
            a += item;
        }
        foreach (var item in discipleList)
        {
            b += item;
        }
        foreach (var item in prenticeList)
        {
            c += item;
        }
        return a + b + c;
    }
}

[Serializable]
public class UserSucRedPicketStatus
{
    public  int id;
    public int reward;
    public string name;
    public int status;
}

[Serializable]
public class DiscipleList
{
    public int id;
    public string name;
    public string createTime;
    public string mobile;
    public string headUrl;
    public int status;
    public string weixinId;
    public string qrcodeUrl;
    public string imei;
    public int accountBalance;
    public int deviceType;
    public string masterId;
    public string tid;
    public string zfb;
    public int underUserCount;
    public int level;
    public string channel;
    public string imei2;
    public int advNumOfToday;
    public int advNumAll;
    public string unReadMessage;
    public string todayReward;
    public string todayGoldReward;
    public string allReward;
    public string freezeMoney;

}


/// <summary>
/// Same fields as DiscipleList.
/// </summary>
[Serializable]
public class PrenticeList
{
    public int id;
    public string name;
    public string createTime;
    public string mobile;
    public string headUrl;
    public int status;
    public string weixinId;
    public string qrcodeUrl;
    public string imei;
    public int accountBalance;
    public int deviceType;
    public string masterId;
    public string tid;
    public string zfb;
    public int underUserCount;
    public int level;
    public string channel;
    public string imei2;
    public int advNumOfToday;
    public int advNumAll;
    public string unReadMessage;
    public string todayReward;
    public string todayGoldReward;
    public string allReward;
    public string freezeMoney;
}
