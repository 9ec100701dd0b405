/*
 * GetUrl chooses the base address from two static flags. IsDebug is checked second, so it wins
 * when both are true. With both false, GetUrl returns whatever Stage_api_url already holds, which
 * starts empty.
 */
using UnityEngine;

public class PortUrl : MonoBehaviour
{
    public  static  bool IsStage = true;
    public static bool IsDebug = false;
    public static string Stage_api_url = string.Empty;

    public static string URLLogin = string.Empty;


    public static  string GetUrl()
    {
        if (IsStage)
        {
            Stage_api_url = "http://203.0.113.10:9997";
        }
        if (IsDebug)
        {
            Stage_api_url = "http://127.0.0.1:9997";
        }
        return Stage_api_url;
    }
}
