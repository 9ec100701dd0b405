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
            Stage_api_url = "";
        }
        if (IsDebug)
        {
            Stage_api_url = "";
        }
        return Stage_api_url;
    }
}
