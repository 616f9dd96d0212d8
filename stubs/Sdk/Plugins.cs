// Stand-ins for the native plugins: TalkingData analytics (MyTdgaWrap), JPush (JPush.JPushBinding), the Google Play OBB
// downloader (GooglePlayDownloader) and EasyTouch (type only). The analytics and push stand-ins log what they are told;
// the OBB downloader answers from this machine. Written for this project.
using System.IO;
using UnityEngine;

public static class MyTdgaWrap
{
    static void Event(string call) { Debug.Log("TalkingData " + call); }

    public static void OnStart() { Event("OnStart()"); }
    public static void OnEnd() { Event("OnEnd()"); }
    public static void SetLv(int lv) { Event("SetLv(" + lv + ")"); }
    public static void OnReward(int amount, string reason) { Event("OnReward(" + amount + ", " + reason + ")"); }
    public static void GoldUse(string item, int itemCount, int itemTotalPrice) { Event("GoldUse(" + item + ", " + itemCount + ", " + itemTotalPrice + ")"); }
    public static void OnChargeSuccess(string orderId) { Event("OnChargeSuccess(" + orderId + ")"); }
    public static void OnTaskBegin(string taskId) { Event("OnTaskBegin(" + taskId + ")"); }
    public static void OnTaskCompleted(string taskId) { Event("OnTaskCompleted(" + taskId + ")"); }
    public static void OnTaskFailed(string taskId, string reason) { Event("OnTaskFailed(" + taskId + ", " + reason + ")"); }

    public static void OnChargeRequest(string orderId, string iapId, float price, string currencyType, int virtualCurrencyAmount, string paymentType)
    {
        Event("OnChargeRequest(" + orderId + ", " + iapId + ", " + price + ", " + currencyType + ", " + virtualCurrencyAmount + ", " + paymentType + ")");
    }
}

namespace JPush
{
    public class JPushBinding
    {
        public static readonly JPushBinding Instance = new JPushBinding();

        public void initJPush()
        {
            Debug.Log("JPush initJPush()");
        }
    }
}

// The expansion files live in "obb" under the persistent data folder; the main one is "main.<versionCode>.<package>.obb".
public static class GooglePlayDownloader
{
    public static string GetExpansionFilePath()
    {
        return Path.Combine(Application.persistentDataPath, "obb");
    }

    // The main expansion file's path, or null when it is absent.
    public static string GetMainOBBPath(string expansionFilePath)
    {
        string[] found = Directory.Exists(expansionFilePath) ? Directory.GetFiles(expansionFilePath, "main.*.obb") : new string[0];
        return found.Length > 0 ? found[0] : null;
    }
}

namespace HedgehogTeam.EasyTouch
{
    // Only named by an alias in TipsManager.cs.
    public class EasyTouch
    {
    }
}
