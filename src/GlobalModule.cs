/*
 * Boots and runs the client as one persistent singleton that other code reaches through Instance.
 * Awake ends a duplicate copy, keeps this object across scene loads, lowers the resolution and
 * picks the language. Start begins the per-second and keep-alive loops, then either loads
 * CheckAssets or starts the SDK, which calls back into SdkInitCallBack. The class also sends HTTP
 * requests over WWW (one-off, retried through a tips popup, or one at a time through a queue),
 * connects the socket to the login or scene server, and routes scene changes through the Loading
 * scene or LoadingManger. The flags currentScene, isEnterLobby and isInit decide which server
 * RepeatConnect reconnects to.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

[LuaExport]
public class GlobalModule : MonoBehaviour
{
    [System.NonSerialized]
    public TextAsset configAsset;

    [System.NonSerialized]
    public static bool isPlaying = false;

    /// <summary>
    /// Holds the level most recently requested through LoadLevel or SdkInitCallBack, starting as
    /// "Ini". While the Loading scene is up it can differ from the active scene that
    /// ReturnSceneName reports.
    /// </summary>
    public string currentScene;
    public string lastScene;

    /// <summary>
    /// Invoked once per second by TimeDownSecond. If it throws, the field is set to null, which
    /// drops every handler combined into it. ResetResources also clears it.
    /// </summary>
    public Action timer;
    /// <summary>
    /// Set by the first copy in Awake. OnDisable clears it only when that same copy is disabled.
    /// </summary>
    public static GlobalModule Instance { get; private set; }

    /// <summary>
    /// 等待退出确认中
    /// </summary>
    [System.NonSerialized]
    public bool isWaitingQuit = false;

    /// <summary>
    /// Read by RepeatConnect: when set and the lobby has not been entered, a reconnect reloads
    /// Login instead of reconnecting the socket.
    /// </summary>
    [System.NonSerialized]
    public bool isInit = false;

    /// <summary>
    /// Set on USER_ENTER_LOBBY. From then on RepeatConnect reconnects to the scene server rather
    /// than the login server.
    /// </summary>
    [System.NonSerialized]
    public bool isEnterLobby;

    /// <summary>
    /// Set by the detection callbacks. Once set, Start skips crash reporting and SDK init,
    /// SdkInitCallBack loads no scene, and LoadLevel returns early. Nothing in this class clears
    /// it.
    /// </summary>
    [System.NonSerialized]
    public bool isCatchAtck = false;
    [System.NonSerialized]
    public bool mIsCheckTableVesion = false;
    /// <summary>
    /// When true, Start returns right after SetNoBackUpPath and skips all remaining startup.
    /// </summary>
    [System.NonSerialized]
    bool isNeedDownloadObb = false;
    bool isUseObb { get { return Config.Instance.isUseObb; } }
    int resolutionWidth;
    int screenWidth;
    int screenHeight;
    /// <summary>
    /// Target length of the screen's short side. Awake derives resolutionWidth from it so the
    /// aspect ratio is kept.
    /// </summary>
    int resolutionHeight = 720;
    public GameObject miniProfiler;
    /// <summary>
    /// Epoch seconds from TimeManager.GetEpoch. It is reset in Awake, on quit and on resume from
    /// pause.
    /// </summary>
    public int startTime;
    /// <summary>
    /// While true, QueueWait still completes and dequeues requests but does not invoke their
    /// callbacks.
    /// </summary>
    public bool quitRank;

    /// <summary>
    /// Seconds counted by TimeforOnLine since Start.
    /// </summary>
    int onLineTime;
    /// <summary>
    /// FIFO of QueueHead entries. The head is the request in flight. Duplicate detection through
    /// Contains depends on QueueHead's Equals.
    /// </summary>
    Queue queue = new Queue();
    Coroutine queueRoutine;
    /// <summary>
    /// Set once the SDK reports init. OnApplicationPause ignores all pause events until then.
    /// </summary>
    bool isFirstInit = false;

    public bool firstActivity = true;

    public LuaInterface.LuaFunction mSendTimeFunc;
    public int gameMode;
    public int mapIndex = 0;

    void Awake()
    {
        currentScene = "Ini";

        // DateTime.Parse throws FormatException if deadLine is not a parsable date.
        // Application.Quit does not end this method, so the rest of Awake still runs.
        if(Config.Instance.isUseDeadLine)
        {
            if (System.DateTime.UtcNow.CompareTo(System.DateTime.Parse(Config.Instance.deadLine)) > 0)
            {
                Application.Quit();
                Debuger.LogError("此包已过有效期！");            
            }
        }

   

        // Destroy(this) removes only this component, not its GameObject, and leaves the existing
        // Instance in place.
        if (Instance != null)
        {
            Destroy (this);
            return;
        }
        Instance = this;
        DontDestroyOnLoad (gameObject);
        Application.runInBackground = true;
        // Engine logging is on only when the server config is in test mode.
        Debuger.EnableLog = Singleton<ServerConfig>.Instance.mIsTest;
        LuaInterface.Debugger.useLog = false;

        resolutionHeight = 720;
        // Taking the smaller dimension as height and the larger as width makes the result the same
        // in either orientation. For example, 1080x2340 gives screenHeight 1080 and screenWidth
        // 2340, so resolutionWidth = 720 / 1080 * 2340 = 1560.
        screenHeight = Screen.currentResolution.width > Screen.currentResolution.height ? Screen.currentResolution.height : Screen.currentResolution.width;
        screenWidth = Screen.currentResolution.width > Screen.currentResolution.height ? Screen.currentResolution.width : Screen.currentResolution.height;
        resolutionWidth = (int)((float)resolutionHeight / screenHeight * screenWidth);
        SetResolution();

        startTime = TimeManager.GetEpoch();
        SetLanage();
    }

    /// <summary>
    /// Only scales down. A device whose short side is 720 or less keeps its native resolution. Also
    /// runs on resume from pause.
    /// </summary>
    void SetResolution()
    {
        if (screenHeight > resolutionHeight)
        {
            Screen.SetResolution(resolutionWidth, resolutionHeight, true);
            Debuger.Log(Screen.currentResolution);
        }
    }

    void SetLanage()
    {
        // Language detection runs only when the SDK returns a non-empty locale and the stored
        // language value is 0. Otherwise the current enum is left as it is.
        string currentLanguage = SdkBridge.Instance.GetLanguageEnv();

        if(!string.IsNullOrEmpty(currentLanguage))
        {
            Debuger.Log("SetLanage()" + currentLanguage + "-----" + MyPlayerPrefs.GetCurrentLanguage(), Color.yellow);
            if (MyPlayerPrefs.GetCurrentLanguage() == 0)
            {
                // An exact locale match wins. For example, "zh-HK" maps to TaiwanFanti. Any other
                // locale, such as "fr-FR", falls back to the OS language: Chinese or
                // ChineseTraditional map to those enums, and anything else maps to English.
                if (currentLanguage == "zh-CN")
                {
                    Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur = LanguageEnum.LanguageEnumChinese;
                }
                else if(currentLanguage == "zh-TW")
                {
                    Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur = LanguageEnum.LanguageEnumTaiwanFanti;
                }
                else if (currentLanguage == "zh-HK")
                {
                    Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur = LanguageEnum.LanguageEnumTaiwanFanti;
                }
                else
                {
                    switch(Application.systemLanguage)
                    {
                        case SystemLanguage.Chinese:
                            Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur = LanguageEnum.LanguageEnumChinese;
                            break;
                        case SystemLanguage.ChineseTraditional:
                            Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur = LanguageEnum.LanguageEnumTaiwanFanti;
                            break;
                        default:
                            Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur = LanguageEnum.LanguageEnumEnglish;
                            break;
                    }
                }
                
                // Saving the chosen enum means later launches skip detection unless its numeric
                // value is 0.
                MyPlayerPrefs.SetCurrentLanguage((int)Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur);
            }

        }

        Debuger.Log("SetLanage()::" + Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur);
        // Runs whether or not detection happened, so both table indices always follow the current
        // enum.
        Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageObjCur.mTableIndex = (int)Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur;
        Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageTableIndex = (int)Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur;
    }

    /// <summary>
    /// Shows a popup without a close option whose confirm quits the app, and blocks further startup
    /// and scene loads through isCatchAtck.
    /// </summary>
    void MemoryHackCallBack()
    {
        ShowTips(LabelDescManager.GetStr("GlobalModule_CheckMemoryHack"),
                        Application.Quit,
                        false);
        Debuger.LogError("MemoryHackCatch");
        isCatchAtck = true;
    }

    void SpeedHackCallBack()
    {
        ShowTips(LabelDescManager.GetStr("GlobalModule_CheckSpeedHack"),
                      Application.Quit,
                      false);
        Debuger.LogError("SpeedHackCatch");
        isCatchAtck = true;
    }

    /// <summary>
    /// Unlike the two callbacks above, this one only sets the flag and logs. It shows no popup.
    /// </summary>
    void ObscuredCheatingCallBack()
    {
        isCatchAtck = true;
        Debuger.LogError("ObscuredCheatingCallBack");
    }

    void Start()
    {
        // Records the starting reachability before anything else, so the socket code has a
        // baseline.
        UnitySocket.lastReachability = Application.internetReachability;

        SetNoBackUpPath();
        if(isNeedDownloadObb){ return; }


        Application.targetFrameRate = 45;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        InitObscuredCheatingDetector();
        Debuger.Log("start");

        // These two coroutines are started by name so that TimeforOnLine can later stop itself
        // with StopCoroutine(string). That call only works for coroutines started by string.
        StartCoroutine("TimeforOnLine");
        StartCoroutine("TimeDownSecond");
        StartCoroutine(KeepAlive());
        // miniProfiler must be assigned. If it is active, it stays visible only in test config; if
        // it is inactive, it stays inactive.
        if (miniProfiler.activeSelf)
            miniProfiler.SetActive(Config.Instance.isTest);

        MyTdgaWrap.OnStart();

        // After a detection hit, startup stops here, so crash reporting, SDK init and the first
        // scene load never happen.
        if(isCatchAtck)
            return;

        if (Config.Instance.isCheckCrash)
        {
            string gameID = string.Empty;

            // Chooses the crash-reporting app id per platform. HTProxy and any unlisted platform
            // share the default id.
            switch (PlatDataManager.Instance.SdkPlatEnum)
            {
                case PlatEnum.PlatEnumHTProxy:
                    {
                        gameID = "YOUR_CRASH_APP_ID_DEFAULT";
                        break;
                    }
                case PlatEnum.PlatEnumJC:
                    {
                        gameID = "YOUR_CRASH_APP_ID_JC";
                        break;
                    }
                case PlatEnum.PlatEnumTW:
                    {
                        gameID = "YOUR_CRASH_APP_ID_TW";
                        break;
                    }
                default:
                    gameID = "YOUR_CRASH_APP_ID_DEFAULT";
                    break;
            }
            SdkBridge.Instance.CheckCrash(gameID);
        }

        // The base platform has no SDK, so it loads CheckAssets directly. The others wait for the
        // SDK to call SdkInitCallBack, which loads it.
        if (PlatDataManager.Instance.SdkPlatEnum == PlatEnum.PlatEnumBase)
        {
            Debuger.Log("base plat !");
            SceneManager.LoadScene("CheckAssets");
        }
        else
        {
            SdkBridge.Instance.Init();
        }

        if (Config.Instance.isUsePush)
        {
            JPush.JPushBinding.Instance.initJPush();
        }
    }

    /// <summary>
    /// Without a form, WWW sends a GET. The overload below passes a form, which makes it a POST.
    /// </summary>
    public void RequsetData(string url, Action<WWW> succussBack, bool isShowLoading)
    {
        Debuger.Log("url:: " + url, Color.yellow);
        StartCoroutine(IERequsetData(null, url, succussBack, isShowLoading));
    }

    public void RequsetData(WWWForm data, string url, Action<WWW> succussBack, bool isShowLoading)
    {
        StartCoroutine(IERequsetData(data, url, succussBack, isShowLoading));
    }

    /// <summary>
    /// When offline, this sends no request and instead shows a popup whose confirm quits the game.
    /// On error, a retry popup is shown only when isShowLoading is true; that retry restarts this
    /// coroutine with the same arguments. With isShowLoading false, a failure calls nothing. The
    /// loading spinner closes after each attempt and reopens on retry.
    /// </summary>
    IEnumerator IERequsetData(WWWForm data, string url, Action<WWW> succussBack, bool isShowLoading = true)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ShowTips(LabelDescManager.GetStr("PopViewManager_RepeatConnect"), () => {
                    EnsureQuitGame();
            }, false);
        }
        else
        {
            if (isShowLoading)
                ShowLocalLoading();

            WWW www;
            if (data == null)
            {
                www = new WWW(url);
            }
            else
            {
                www = new WWW(url, data);
            }
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                if (succussBack != null)
                {
                    succussBack(www);
                }
            }
            else
            {
                if (isShowLoading)
                    ShowTips(LabelDescManager.GetStr("PopViewManager_RepeatConnect"), () => {
                        StartCoroutine(IERequsetData(data, url, succussBack, isShowLoading));
                    }, false);
            }
                
            if(isShowLoading)
                CloseLocalLoading();
        }
    }

    /// <summary>
    /// 发送数据，不关心返回
    /// </summary>
    /// <param name="json">对应的json数据</param>
    /// <param name="url">url地址</param>
    public void SendDataNoWait(string json, string url, string field = "info")
    {
        Debuger.Log("SendDataNoWait::" + json);
        WWWForm form = new WWWForm();
        form.AddField(field, json);
        WWW www = new WWW(url, form);
    }

    /// <summary>
    /// Keeps HTTP GETs one at a time in FIFO order. A coroutine starts only when the queue goes
    /// from empty to one entry; each later entry is started by QueueWait when the one before it
    /// finishes. For example, enqueue A and it starts; enqueue B while A runs and B waits; when A
    /// completes, A is dequeued and B starts. An entry equal to one already queued is ignored.
    /// </summary>
    public void QueWait(string url, Action<WWW> back, bool isShowLoading)
    {
        QueueHead head = new QueueHead(url, back);
        if(!queue.Contains(head))
        {
            queue.Enqueue(head);
            if (queue.Count == 1)
                queueRoutine = StartCoroutine(QueueWait(((QueueHead)queue.Peek()).url, ((QueueHead)queue.Peek()).callBack, isShowLoading));
        }
    }

    /// <summary>
    /// Stops the request in flight, so its callback never runs, and drops every pending entry.
    /// </summary>
    public void StopQueueWait()
    {
        if (queueRoutine != null)
            StopCoroutine(queueRoutine);
        queue.Clear();
    }

    /// <summary>
    /// On a network error the callback receives null instead of the WWW, so callers must handle
    /// null.
    /// </summary>
    IEnumerator QueueWait(string url, Action<WWW> back, bool isShowLoading)
    {
        WWW www = new WWW(url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            if (back != null && quitRank == false)
                back(null);
        }
        else
        {
            if (back != null && quitRank == false)
                back(www);
        }
        // The count check avoids an InvalidOperationException from Dequeue on an empty queue. The
        // head is removed only after its callback has run, which keeps QueWait from starting a
        // second coroutine in the meantime.
        if(queue.Count >= 1)
            queue.Dequeue();
        if(queue.Count > 0)
        {
            queueRoutine = StartCoroutine(QueueWait(((QueueHead)queue.Peek()).url, ((QueueHead)queue.Peek()).callBack, isShowLoading));
        }
    }

    /// <summary>
    /// Requires the Lua state to be ready. It loads the LobbyDataManager module, caches
    /// GetSendTime, and calls it with two null arguments. Called on quit, on confirmed exit and on
    /// pause.
    /// </summary>
    public void SendTime()
    {
        if (CustomLuaClient.isInit)
        {
            Debuger.Log("CustomLuaClient.isInit");
            LuaClient.GetMainState().Require(string.Format("Logic/TankUI/{0}", "LobbyDataManager"));
            mSendTimeFunc = LuaClient.GetMainState().GetFunction("LobbyDataManager.GetSendTime", true);
            mSendTimeFunc.Call(new object[2]);
        }
        else
        {
            Debuger.Log("lua scripte init fail", Color.yellow);
        }
    }

    void InitObscuredCheatingDetector()
    {
    }

    /// <summary>
    /// Returns true only when OBB is enabled, external storage is available and the main OBB path
    /// is missing. Unavailable storage is logged and returns false.
    /// </summary>
    bool IsNeedDownloadObb()
    {
        if (!isUseObb){ return false; }

        string expPath = GooglePlayDownloader.GetExpansionFilePath();
        if (expPath == null)
        {
            Debuger.LogError("External storage is not available!");
            return false;
        }
        string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
        if (mainPath == null)
        {
            Debuger.LogError(" Need ReDownload ");
            return true;
        }
        return false;
    }

    /// <summary>
    /// Called from the SDK once it has initialized. Setting isFirstInit here is what lets
    /// OnApplicationPause start acting.
    /// </summary>
    public void SdkInitCallBack()
    {
        Debuger.Log("sdk 初始化成功");
        isFirstInit = true;
        if (isCatchAtck)
            return;

        currentScene = "CheckAssets";
        SceneManager.LoadScene("CheckAssets");
    }

    /// <summary>
    /// Sends a keep-alive packet every 120 seconds while a socket exists, for the whole life of
    /// this object.
    /// </summary>
    IEnumerator KeepAlive()
    {
        while (true)
        {
            yield return new WaitForSeconds(120);
            if (UnitySocket.clientSocket != null)
            {
                Singleton<SendPacket>.Instance.KEEP_ALIVE();
            }
        }
    }

    /// <summary>
    /// Pumps the socket every frame. On Android, Unity reports the back button as Escape.
    /// isWaitingQuit keeps repeated presses from stacking exit dialogs. The base platform shows its
    /// own dialog, and the others hand exit to the SDK.
    /// </summary>
    void Update()
    {
        UnitySocket.Receive();
        if (Input.GetKeyDown(KeyCode.Escape) && !isWaitingQuit)
        {
            if (PlatDataManager.Instance.SdkPlatEnum == PlatEnum.PlatEnumBase)
            {
                ShowQuit();
            }
            else
            {
                SdkBridge.Instance.Exit();
            }
        }
    }

    /// <summary>
    /// Both buttons clear isWaitingQuit: confirm through EnsureQuitGame and cancel through
    /// QuitQuitGame.
    /// </summary>
    public void ShowQuit()
    {
        ShowTips(LabelDescManager.GetStr("GlobalModule_QuitGameTips"), EnsureQuitGame, QuitQuitGame);
        isWaitingQuit = true;
    }

    public void EnsureQuitGame()
    {
        // Application.Quit does not stop this method, so the flag reset and SendTime still run.
        Application.Quit();
        isWaitingQuit = false;
        SendTime();
    }

    void QuitQuitGame()
    {
        isWaitingQuit = false;
    }

    /// <summary>
    /// Reports play time, resets startTime, closes any open socket, then ends the analytics
    /// session.
    /// </summary>
    void OnApplicationQuit()
    {
        SendTime();

        startTime = TimeManager.GetEpoch();
        if(UnitySocket.clientSocket != null)
        {
            UnitySocket.CloseSocket();
        }
        MyTdgaWrap.OnEnd();
    }

    #region toolTip

    public void ShowLoading()
    {
        if (PopViewManager.Instance != null)
        {
            Debuger.Log(" ShowLoading ( )=========================");
            PopViewManager.Instance.ShowLoading(false);
        }
    }

    public void ShowLocalLoading()
    {
        if (PopViewManager.Instance != null)
        {
            PopViewManager.Instance.ShowLocalLoading();
        }
    }

    public void CloseLocalLoading()
    {
        if (PopViewManager.Instance != null)
        {
            PopViewManager.Instance.CloseLocalLoading();
        }
    }

    public void CloseLoading()
    {
        if (PopViewManager.Instance != null)
        {
            PopViewManager.Instance.CloseLoading();
        }
    }

    /// <summary>
    /// Each ShowTips overload opens the same Ini_WindowTips popup. Its arguments are captured in a
    /// closure that PopViewManager runs with the created object, so TipsManager.Init happens only
    /// after the popup exists.
    /// </summary>
    public void ShowTips(string tipsInfo)
    {
        Action<GameObject> tipsDelegateEvent = obj =>
        {
            TipsManager tipsScript = obj.GetComponent<TipsManager>();
            tipsScript.Init(tipsInfo);
        };
        PopViewManager.CreatePopSingle(LobbyPopEnum.Ini_WindowTips, tipsDelegateEvent);
    }

    public void ShowTips(string tipsInfo, Color color)
    {
        Action<GameObject> tipsDelegateEvent = obj =>
        {
            TipsManager tipsScript = obj.GetComponent<TipsManager>();
            tipsScript.Init(tipsInfo, color);
        };
        PopViewManager.CreatePopSingle(LobbyPopEnum.Ini_WindowTips, tipsDelegateEvent);
    }

    public void ShowTips(string tipsInfo, Action tipsEnsure)
    {
        Action<GameObject> tipsDelegateEvent = obj =>
        {
            TipsManager tipsScript = obj.GetComponent<TipsManager>();
            tipsScript.Init(tipsInfo, tipsEnsure);
        };
        PopViewManager.CreatePopSingle(LobbyPopEnum.Ini_WindowTips, tipsDelegateEvent);
    }

    public void ShowTipsOnTop(string info,bool enableQuit = false, Action tipsEnsure = null, Action tipsQuit = null)
    {
        Action<GameObject> tipsDelegateEvent = obj =>
        {
            TipsManager tipsScript = obj.GetComponent<TipsManager>();
            tipsScript.InitOnTop(info, enableQuit,tipsEnsure,tipsQuit);
        };
        PopViewManager.CreatePopSingle(LobbyPopEnum.Ini_WindowTips, tipsDelegateEvent);
    }

    public void ShowTips(string tipsInfo, Action tipsEnsure, bool enableQuit)
    {
        Action<GameObject> tipsDelegateEvent = obj =>
        {
            TipsManager tipsScript = obj.GetComponent<TipsManager>();
            tipsScript.Init(tipsInfo, tipsEnsure, enableQuit);
        };
        PopViewManager.CreatePopSingle(LobbyPopEnum.Ini_WindowTips, tipsDelegateEvent);
    }
    
    public void ShowTips(string tipsInfo, Action tipsEnsure, Action tipsQuit)
    {
        Action<GameObject> tipsDelegateEvent = obj =>
        {
            TipsManager tipsScript = obj.GetComponent<TipsManager>();
            tipsScript.Init(tipsInfo, tipsEnsure, tipsQuit);
        };
        PopViewManager.CreatePopSingle(LobbyPopEnum.Ini_WindowTips, tipsDelegateEvent);
    }

	public void ShowTips(string tipsInfo, Action<ArrayList> tipsEnsureWithParam, ArrayList paramList)
	{
        Action<GameObject> tipsDelegateEvent = obj =>
        {
            TipsManager tipsScript = obj.GetComponent<TipsManager>();
            tipsScript.Init(tipsInfo, tipsEnsureWithParam, paramList);
        };
        PopViewManager.CreatePopSingle(LobbyPopEnum.Ini_WindowTips, tipsDelegateEvent);
	}

    public void ShowTips(string tipsInfo, string buttonName, Action tipsEnsure)
    {
        Action<GameObject> tipsDelegateEvent = obj =>
        {
            TipsManager tipsScript = obj.GetComponent<TipsManager>();
            tipsScript.Init(tipsInfo, buttonName, tipsEnsure);
        };
        PopViewManager.CreatePopSingle(LobbyPopEnum.Ini_WindowTips, tipsDelegateEvent);
    }

    public void ShowTips(string tipsInfo, string buttonName, bool enableClose, Action tipsEnsure)
    {
        Action<GameObject> tipsDelegateEvent = obj =>
        {
            Debuger.Log(tipsInfo);
            TipsManager tipsScript = obj.GetComponent<TipsManager>();
            tipsScript.Init(tipsInfo, buttonName, enableClose, tipsEnsure);
        };
        PopViewManager.CreatePopSingle(LobbyPopEnum.Ini_WindowTips, tipsDelegateEvent);
    }

    private void Quit(GameObject sender){
        Application.Quit();
    }

    /// <summary>
    /// Calls PopViewManager.Instance without a null check, so that instance must exist.
    /// </summary>
    public void ShowTextTips(string tipsInfo, Color color)
    {
        PopViewManager.Instance.ShowTextTips(tipsInfo, color);
    }

    public void ShowTextTips(string tipsInfo)
    {
        ShowTextTips(tipsInfo, Color.white);
    }

    #endregion

    /// <summary>
    /// Calls timer once a second. An exception is logged and clears timer, which silences all its
    /// handlers, but the loop keeps running.
    /// </summary>
    IEnumerator TimeDownSecond()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            try
            {
                if (timer != null)
                {
                    timer();
                }
            }
            catch (Exception e)
            {
                Debuger.LogError(" TimeDownError : " + e.ToString());
                timer = null;
            }
            
        }
    }

    public void SetNoBackUpPath()
    {
    }

    /// <summary>
    /// Counts seconds from Start. On the 601st tick it reports 600 seconds online to AppsFlyer
    /// once, then stops itself by name.
    /// </summary>
    IEnumerator TimeforOnLine()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            onLineTime++;
            if (onLineTime == 601)
            {
                LitJson.JsonData mdata = new LitJson.JsonData();
                mdata["af_onLineTime"] = 600;
                Debuger.LogError("在线时长。。。。");
                SdkBridge.Instance.AppsFlyerTracking("af_onLine", mdata.ToJson());
                StopCoroutine("TimeforOnLine");
            }
        }
    }

    /// <summary>
    /// Every enabled copy subscribes to packet events. OnDisable removes the subscription again.
    /// </summary>
    void OnEnable()
    {
        PacketManager.OnReceiveEvent += OnReceive;
    }

    void OnDisable()
    {
        PacketManager.OnReceiveEvent -= OnReceive;
        // The identity check stops a destroyed duplicate from clearing the live instance.
        if (Instance == this)
            Instance = null;
    }

    /// <summary>
    /// Only USER_ENTER_LOBBY is acted on. Every other opcode, including ENTER_GAME, is ignored
    /// here.
    /// </summary>
    void OnReceive(short protocolID)
    {
        Opcodes opcode = (Opcodes)protocolID;

        switch (opcode)
        {
            case Opcodes.USER_ENTER_LOBBY:
                isEnterLobby = true;
                SetNoBackUpPath();
                BeginEnterLobby();
                break;
            case Opcodes.ENTER_GAME:
                break;
        }
    }

    void BeginEnterLobby()
    {
        if (Singleton<UserDataManager>.Instance.mNormalDataManager.mGuideId == 0)
        {
            Instance.LoadLevel("Lobby");
        }
        else
        {
            Instance.LoadLevel("Lobby");
        }
    }

    public void PlayMovie(string movieName, System.Action callBack, bool defaultType = true)
    {
        if(PlatDataManager.Instance.SdkPlatEnum == PlatEnum.PlatEnumTai)
        {
            callBack = null;
            return;
        }
    }

    /// <summary>
    /// 模拟web消息
    /// </summary>
    /// <param name="json"></param>
    /// <param name="successCallBack"></param>
    /// <param name="url"></param>
    public void GetData(string json, UnityEngine.Events.UnityAction<string> successCallBack,bool isShowLoading, string url = "https://dev.tankgame.example/tcsServer/api_tank.php", string field = "info")
    {
        Debuger.Log("data Back" + json, Color.yellow);
        WWWForm form = new WWWForm();
        form.AddField(field, json);
        StartCoroutine(SendOrder(form, successCallBack, url, isShowLoading));
    }

    IEnumerator SendOrder(WWWForm data, UnityEngine.Events.UnityAction<string> successCallBack, string url,bool isShowLoading = true)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ShowTips(LabelDescManager.GetStr("PopViewManager_RepeatConnect"), () => {
                EnsureQuitGame();
            }, false);
        }
        else
        {
            if (isShowLoading)
                ShowLocalLoading();
            
            WWW www = new WWW(url, data);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debuger.Log(www.error, Color.yellow);
                if (isShowLoading)
                    ShowTips(LabelDescManager.GetStr("PopViewManager_RepeatConnect"), () => {
                        StartCoroutine(SendOrder(data, successCallBack, url, isShowLoading));
                    },false);
            }
            else
            {
                Debuger.Log("www.text" + www.text, Color.yellow);
                if (successCallBack != null)
                    successCallBack(www.text);
            }
            if (isShowLoading)
                CloseLocalLoading();
        }
    }
    /// <summary>
    /// Produces Base64 text rather than decoding the bytes. Convert.ToBase64String throws
    /// ArgumentNullException on null input.
    /// </summary>
    public string byteToString(byte[] byteArray)
    {
        return System.Convert.ToBase64String(byteArray);
    }

    /// <summary>
    /// Reads the active scene from SceneManager. During a load through the Loading scene, this
    /// differs from currentScene.
    /// </summary>
    public string ReturnSceneName()
    {
        Debuger.Log("SceneManager.GetActiveScene().name" + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
    }
    void OnDestroy()
    {
    }

    /// <summary>
    /// When offline, the callback runs at once without a fetch, so ServerConfig keeps whatever
    /// values it already had.
    /// </summary>
    public void GetServerAddr(System.Action callBack)
    {
            if (Application.internetReachability != NetworkReachability.NotReachable) { 
            StartCoroutine(GetServerInfo(callBack));
            }
            else if (callBack != null)
            {
                callBack();
                return;
            }
    }

    /// <summary>
    /// Posts request code 107 with empty data. On a network error or a failed read of "url", it
    /// shows a popup whose confirm restarts this coroutine, and callBack is not called until an
    /// attempt succeeds.
    /// </summary>
    IEnumerator GetServerInfo(System.Action callBack)
    {
        Debuger.Log("GetServer Info!");
        WWWForm data = new WWWForm();
        LitJson.JsonData json = new LitJson.JsonData();
        json["code"] = 107;
        json["data"] = string.Empty;
        data.AddField("info", json.ToJson());

        WWW www = new WWW("https://login.tankgame.example/tcsServer/api_tank.php", data);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Instance.ShowTips(LabelDescManager.GetStr("GlobalModule_GetLoginServerIpError"), () => { StartCoroutine(GetServerInfo(callBack)); }, false);
            Debuger.LogError("服务器地址错误：url:"+www.url);
            yield break;
        }

        if (www.text.Length > 0)
        {
            LitJson.JsonData jd = LitJson.JsonMapper.ToObject(www.text);
            // LoginServerIp is set to empty here, and nothing in this coroutine fills it again;
            // the log line below shows its value afterwards.
            Singleton<ServerConfig>.Instance.LoginServerIp = string.Empty;
            try
            {
                Singleton<ServerConfig>.Instance.hotFixAssetPath = jd["url"].ToString();
            }
            catch (Exception e)
            {
                Debuger.LogError("back msg err, msg =  " + www.text + " exception " + e.ToString());
                Instance.ShowTips(LabelDescManager.GetStr("GlobalModule_GetLoginServerIpError"), () => { StartCoroutine(GetServerInfo(callBack)); }, false);
                Debuger.LogError("解析服务器数据异常：url:" + www.url);
                yield break;
            }

        }
        else
            Debuger.Log(" url null");
        Debuger.Log("get login server from php, ip = " + Singleton<ServerConfig>.Instance.LoginServerIp + " port = " + Singleton<ServerConfig>.Instance.LoginServerPort);
        if (callBack != null)
            callBack();
    }

    void InitCheckAssets()
    {
    }

    public bool ConnectLoginServer()
    {
        // UnitySocket holds one static connection, so any open socket is closed before connecting
        // to a different server.
        if (UnitySocket.IsConnect())
        {
            UnitySocket.CloseSocket();
        }

        if (UnitySocket.SocketConnection(Singleton<ServerConfig>.Instance.LoginServerIp, Singleton<ServerConfig>.Instance.LoginServerPort))
        {
            Debuger.Log("connect loginServer success ip = " + Singleton<ServerConfig>.Instance.LoginServerIp + " port = " + Singleton<ServerConfig>.Instance.LoginServerPort);
        }
        else
        {
            Debuger.LogError("connect loginServer err ip = " + Singleton<ServerConfig>.Instance.LoginServerIp + " port = " + Singleton<ServerConfig>.Instance.LoginServerPort);
            // On failure, the popup's confirm loads Login, and the method returns false without
            // sending anything.
            Instance.ShowTips(LabelDescManager.GetStr("PopVewManager_ServerDisc"), () => { Instance.LoadLevel("Login"); }, false);
            return false;
        }
        // These three packets are sent only after a successful connect, in this order.
        Singleton<SendPacket>.Instance.KEEP_ALIVE();
        Singleton<SendPacket>.Instance.DEVICE_CS_STAT();
        Singleton<SendPacket>.Instance.USER_VERSION_CODE();
        return true;
    }

    public bool ConnectSecneSvr()
    {
        if (UnitySocket.IsConnect())
        {
            UnitySocket.CloseSocket();
        }

        // The scene server address comes from the last server ip and port saved in player prefs.
        Debuger.Log("connect scenesvr ip = " + MyPlayerPrefs.GetLastServerIpAddr() + " port = " + MyPlayerPrefs.GetLastServerPort());
        if (UnitySocket.SocketConnection(MyPlayerPrefs.GetLastServerIpAddr(), MyPlayerPrefs.GetLastServerPort()))
        {
            Debuger.Log("connect scenesvr success ip = " + MyPlayerPrefs.GetLastServerIpAddr() + " port = " + MyPlayerPrefs.GetLastServerPort());
        }
        else
        {
            // A failed connect opens a popup that offers a retry through RepeatConnectVoid or
            // quits the app.
            RepeatConnectShow();
            Debuger.LogError(" ENTER_GAME connect scenesvr err ip = " + MyPlayerPrefs.GetLastServerIpAddr() + " port = " + MyPlayerPrefs.GetLastServerPort());
            return false;
        }
        Singleton<SendPacket>.Instance.KEEP_ALIVE();
        return true;
    }

    /// <summary>
    /// Picks the reconnect target from state. After lobby entry, it reconnects the scene server,
    /// re-sends USER_ENTER_LOBBY with the account and the GM flag as 0 or 1, loads waitLobby, and
    /// returns whether the connect worked. Before lobby entry: in CheckAssets it returns true
    /// without connecting; if isInit is set it reloads Login and returns false; otherwise it
    /// returns the result of ConnectLoginServer.
    /// </summary>
    public bool RepeatConnect()
    {
        CloseLocalLoading();
	    CloseLoading();
        if (Instance.isEnterLobby)
        {
            bool isConnect = ConnectSecneSvr();
            if (isConnect)
            {
                Singleton<SendPacket>.Instance.USER_ENTER_LOBBY(MyPlayerPrefs.GetAccount(), Convert.ToInt32(Config.Instance.isGM));
                Instance.LoadLevel("waitLobby");
            }
            return isConnect;
        }
        else
        {
            if (Instance.currentScene == "CheckAssets")
            {
                return true;
            }
            else if (Instance.isInit)
            {
                Instance.LoadLevel("Login");
            }
            else
            {
                return ConnectLoginServer();
            }
        }
        return false;
    }

	/// <summary>
	/// Drops the bool so RepeatConnect can be passed where ShowTips expects an Action.
	/// </summary>
	public void RepeatConnectVoid()
	{
        RepeatConnect();
	}

    public void RepeatConnectShow()
    {
        PopViewManager.Instance.CloseLoading();

        Instance.ShowTips(LabelDescManager.GetStr("PopVewManager_ServerDisc"), Instance.RepeatConnectVoid, Application.Quit);
    }

    public void LoadLevel(string _LevelName)
    {
        // The atlas reset runs before the detection check, so it happens even when the load is
        // blocked.
        KitBagAtlasManager.Reset();
        if(isCatchAtck)
            return;

        Debuger.Log("LoadLevel _LevelName = " + _LevelName);
        
        isWaitingQuit = false;
        PopViewManager.Instance.CloseAllPop();
        // Without a LoadingManger, or when the current scene is not LoadData or waitLobby, the
        // load goes through the Loading scene. Otherwise LoadingManger loads the target directly.
        // For example, from waitLobby with a LoadingManger, "Lobby" goes to LoadingManger.Load,
        // while from Login it goes through the Loading scene.
        if (LoadingManger.Instance == null ||
            (currentScene != "LoadData" && currentScene != "waitLobby"))
        {
            Debuger.Log("##LoadLevel  when loadingManager is nil ##");
            currentScene = _LevelName;
            StartCoroutine(LoadLevelFunc(_LevelName));
        }
        else
        {

            Debuger.Log("## ##");
            if (LoadingManger.Instance != null)
            {
                Debuger.Log("@@ LoadingManger.Instance != null @@");
                // In the LoadingManger branch a request for waitLobby is ignored, and currentScene
                // stays unchanged.
                if (_LevelName != "waitLobby")
                {
                    Debuger.Log("$$$ SceneName.waitLobby $$$");
                    currentScene = _LevelName;
                    LoadingManger.Instance.Load(_LevelName);
                }
            }
        }

    }

    /// <summary>
    /// Clears timer before unloading, so per-second handlers tied to the old scene stop firing.
    /// </summary>
    public void ResetResources()
    {
        Instance.timer = null;

        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    /// <summary>
    /// Loads only the Loading scene. The requested name goes to the log, while currentScene already
    /// holds the target. The logged time covers one frame after LoadScene is called.
    /// </summary>
    IEnumerator LoadLevelFunc(string _LevelName)
    {
        double time = TimeManager.GetEpochMill();
        Debuger.Log("LoadLevelFunc _LevelName = " + _LevelName);
        CloseLoading();

        SceneManager.LoadScene("Loading");
        yield return null;
        Debuger.Log("Loading complete cost " + (TimeManager.GetEpochMill() - time) + " mill sec");
    }

    /// <summary>
    /// Does nothing until the SDK has initialized. On pause it frees memory, ends the analytics
    /// session and reports time. On resume it reapplies the resolution and restarts startTime.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        Debuger.Log("OnApplicationPause pauseStatus = " + pauseStatus + " isFirstInit = " + isFirstInit);
        if (!isFirstInit)  return;


        if (pauseStatus == true)
        {
            Resources.UnloadUnusedAssets();
            GC.Collect();
            MyTdgaWrap.OnEnd();
            SendTime();
        }
        else
        {
            SetResolution();
            startTime = TimeManager.GetEpoch();
        }
    }
}
