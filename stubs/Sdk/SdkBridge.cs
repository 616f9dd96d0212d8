// Stand-in for the native platform SDK bridge (SdkBridge): answers from this machine, records what it is told. Written for this project.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SdkBridge
{
    static SdkBridge instance;

    public static SdkBridge Instance
    {
        get { return instance ?? (instance = new SdkBridge()); }
    }

    // Every call that asks the SDK to do something, as "Name(args)".
    public static readonly List<string> Calls = new List<string>();

    // The package metadata (the Android manifest's meta-data); this package carries none.
    public readonly Dictionary<string, string> metaData = new Dictionary<string, string>();

    // The signed-in platform user: SDK_USER_ID if set; nobody is signed in without it.
    string userId
    {
        get { return Environment.GetEnvironmentVariable("SDK_USER_ID") ?? string.Empty; }
    }

    public string platUserId
    {
        get { return userId; }
    }

    // The package's channel from its metadata; a package without one is channel 0.
    public string platChanelId
    {
        get
        {
            string id = GetMetaData("ChannelId");
            return string.IsNullOrEmpty(id) ? "0" : id;
        }
    }

    // SDK_LANGUAGE if set, else the system locale from LANG ("zh_CN.UTF-8" -> "zh-CN"); empty when there is none.
    public string GetLanguageEnv()
    {
        string lang = Environment.GetEnvironmentVariable("SDK_LANGUAGE");
        if (!string.IsNullOrEmpty(lang))
        {
            return lang;
        }
        lang = Environment.GetEnvironmentVariable("LANG") ?? string.Empty;
        lang = lang.Split('.', '@')[0];
        return lang == "C" || lang == "POSIX" ? string.Empty : lang.Replace('_', '-');
    }

    public string GetVersionName()
    {
        return typeof(SdkBridge).Assembly.GetName().Version.ToString(3);
    }

    public string GetMetaData(string key)
    {
        string value;
        return metaData.TryGetValue(key, out value) ? value : null;
    }

    public bool IsLogin()
    {
        return !string.IsNullOrEmpty(userId);
    }

    public string UserId()
    {
        return userId;
    }

    public void Init()
    {
        Calls.Add("Init()");
    }

    // Asks for the platform's login screen; no platform answers here, so the user stays logged out.
    public void Login()
    {
        Calls.Add("Login()");
    }

    public void CheckCrash(string appId)
    {
        Calls.Add("CheckCrash(" + appId + ")");
    }

    public void AppsFlyerTracking(string eventName, string json)
    {
        Calls.Add("AppsFlyerTracking(" + eventName + ", " + json + ")");
    }

    // The platform's exit: the game closes.
    public void Exit()
    {
        Calls.Add("Exit()");
        Application.Quit();
    }
}
