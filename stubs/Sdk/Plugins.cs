// Stand-ins for the native plugins: TalkingData analytics (MyTdgaWrap), JPush (JPush.JPushBinding), the Google Play OBB
// downloader (GooglePlayDownloader) and EasyTouch (type only). They accept what they are told; the OBB downloader answers
// from this machine. Written for this project.
using System.IO;
using UnityEngine;

public static class MyTdgaWrap
{
    public static void OnStart() { }
    public static void OnEnd() { }
    public static void SetLv(int lv) { }
    public static void OnReward(int amount, string reason) { }
    public static void GoldUse(string item, int itemCount, int itemTotalPrice) { }
    public static void OnChargeSuccess(string orderId) { }
    public static void OnTaskBegin(string taskId) { }
    public static void OnTaskCompleted(string taskId) { }
    public static void OnTaskFailed(string taskId, string reason) { }

    public static void OnChargeRequest(string orderId, string iapId, float price, string currencyType, int virtualCurrencyAmount, string paymentType)
    {
    }
}

namespace JPush
{
    public class JPushBinding
    {
        public static readonly JPushBinding Instance = new JPushBinding();

        public void initJPush()
        {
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
