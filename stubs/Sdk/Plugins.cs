// Stand-ins for the native plugins: TalkingData analytics (MyTdgaWrap), JPush (JPush.JPushBinding), the Google Play OBB
// downloader (GooglePlayDownloader) and EasyTouch (type only). They record what they are told. Written for this project.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class MyTdgaWrap
{
    public static readonly List<string> Calls = new List<string>();

    public static void OnStart() { Calls.Add("OnStart()"); }
    public static void OnEnd() { Calls.Add("OnEnd()"); }
    public static void SetLv(int lv) { Calls.Add("SetLv(" + lv + ")"); }
    public static void OnReward(int amount, string reason) { Calls.Add("OnReward(" + amount + ", " + reason + ")"); }
    public static void GoldUse(string item, int itemCount, int itemTotalPrice) { Calls.Add("GoldUse(" + item + ", " + itemCount + ", " + itemTotalPrice + ")"); }
    public static void OnChargeSuccess(string orderId) { Calls.Add("OnChargeSuccess(" + orderId + ")"); }
    public static void OnTaskBegin(string taskId) { Calls.Add("OnTaskBegin(" + taskId + ")"); }
    public static void OnTaskCompleted(string taskId) { Calls.Add("OnTaskCompleted(" + taskId + ")"); }
    public static void OnTaskFailed(string taskId, string reason) { Calls.Add("OnTaskFailed(" + taskId + ", " + reason + ")"); }

    public static void OnChargeRequest(string orderId, string iapId, float price, string currencyType, int virtualCurrencyAmount, string paymentType)
    {
        Calls.Add("OnChargeRequest(" + orderId + ", " + iapId + ", " + price + ", " + currencyType + ", " + virtualCurrencyAmount + ", " + paymentType + ")");
    }
}

namespace JPush
{
    public class JPushBinding
    {
        public static readonly JPushBinding Instance = new JPushBinding();
        public static readonly List<string> Calls = new List<string>();

        public void initJPush()
        {
            Calls.Add("initJPush()");
        }
    }
}

// The expansion files live in "obb" under the persistent data folder; the main one is "main.<versionCode>.<package>.obb".
public static class GooglePlayDownloader
{
    public static readonly List<string> Calls = new List<string>();

    public static string GetExpansionFilePath()
    {
        Calls.Add("GetExpansionFilePath()");
        return Path.Combine(Application.persistentDataPath, "obb");
    }

    // The main expansion file's path, or null when it is absent.
    public static string GetMainOBBPath(string expansionFilePath)
    {
        Calls.Add("GetMainOBBPath(" + expansionFilePath + ")");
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
