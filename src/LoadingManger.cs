/*
 * Drives the loading screen: on Start it reads GlobalModule's currentScene and either loads that
 * scene or, for "LoadData", rebuilds DownLoadDataManager and loads the data tables. Scene loading
 * may first fetch the scene's asset bundle, then frees memory and loads the scene asynchronously
 * while the progress bar is updated each frame. The bar only moves forward; in data mode the first
 * 80 percent belongs to data loading, reported through UpdateDataProcess, and the rest to the
 * scene.
 */
using System.Collections;
using Base.Global;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using LuaInterface;

public class LoadingManger : MonoBehaviour
{
    public UnityEngine.UI.Slider bar;
    public Text tipsLabel;

    //文件下载进度比例
    private float downloadProcess = 0.8f;

    /// <summary>
    /// Set in Awake and OnEnable, cleared in OnDisable and OnDestroy, so it is null whenever the
    /// loading screen is not active.
    /// </summary>
    public static LoadingManger Instance;
    /// <summary>
    /// True when Start took the LoadData path; LoadScene uses it to choose how scene progress maps
    /// onto the bar.
    /// </summary>
    private bool loadData = false;

    private BundleMgr bundleMgr = new BundleMgr();

    private LoadingShowPro mLoadingShowPro;

    void Awake()
    {
        Instance = this;
        bar.value = 0f;
    }

    void OnEnable()
    {
        Instance = this;
    }

    void OnDisable()
    {
        Instance = null;
    }

    void Start()
    {
        Debuger.Log("LoadingManager 1");

        AssetBundleManager.CleanAll();

        // Start does nothing further while GlobalModule's isCatchAtck flag is set or the current
        // scene is "waitLobby".
        if (GlobalModule.Instance.isCatchAtck)
        {
            return;
        }

        if (GlobalModule.Instance.currentScene == "waitLobby")
        {
            return;
        }
        if (GlobalModule.Instance.currentScene != "LoadData")
        {
            loadData = false;
            Debuger.Log("loading load scene :" + GlobalModule.Instance.currentScene);
            StartLoadLevel(GlobalModule.Instance.currentScene);
        }
        else
        {
            loadData = true;
            UpdateBar(0f);

            //加载数据表
            StartCoroutine(LoadData());
        }
    }

    public void Load(string _LevelName)
    {
        StartLoadLevel(_LevelName);
    }

    /// <summary>
    /// Maps data progress into the first part of the bar, e.g. with downloadProcess at 0.8, a
    /// process of 0.5 shows 0.4.
    /// </summary>
    public void UpdateDataProcess(float process)
    {
        UpdateBar(downloadProcess * process);
    }

    private IEnumerator LoadData()
    {
        yield return null;

        // The existing manager is destroyed and a new one is added to GlobalModule's object a
        // frame later, so the tables are loaded by a fresh instance.
        DestroyImmediate(DownLoadDataManager.Instance);

        yield return null;
        GlobalModule.Instance.gameObject.AddComponent<DownLoadDataManager>();

        yield return null;

        DownLoadDataManager.Instance.LoadLocalTable();

        DownLoadDataManager.Instance.GetData();

        yield return null;

        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    private void StartLoadLevel(string sceneName)
    {
        LuaClient.GetMainState().LuaGC(LuaGCOptions.LUA_GCCOLLECT);

        // The callback ignores the bundle it receives; it only starts LoadScene.
        Action<CustomBundle> successAction = (CustomBundle b) =>
        {
            StartCoroutine(LoadScene(sceneName));
        };

        // In asset-download mode, unless assets come from Resources, the bundle "scenes/<name>" is
        // fetched first and the scene load starts only when it arrives.
        if (Config.Instance.assetDownMode && !Config.Instance.isLoadFromResources)
        {
            bundleMgr.GetAssetsAsync("scenes/" + sceneName, string.Empty, successAction);
        }
        else
        {
            StartCoroutine(LoadScene(sceneName));
        }
    }

    //加载场景
    private IEnumerator LoadScene(string _LevelName)
    {
        double time = TimeManager.GetEpochMill();

        yield return null;

        if (Config.Instance.assetDownMode)
        {
            LuaClient.GetMainState().LuaGC(LuaGCOptions.LUA_GCCOLLECT);
        }

        yield return null;

        // Unused assets and managed memory are released before the new scene starts loading.
        Resources.UnloadUnusedAssets();

        yield return null;

        GC.Collect();
        GC.Collect(0);
        GC.Collect(1);
        GC.Collect(2);

        AsyncOperation async = SceneManager.LoadSceneAsync(_LevelName);



        //异步加载场景
        while (!async.isDone)
        {
            //异步时候需要考虑数据加载进度
            if (!loadData)
            {
                // Scene progress is scaled by 1.1111112, e.g. 0.45 shows 0.5 and 0.9 shows about
                // 1.0.
                UpdateBar(async.progress * 1.1111112f);
            }
            else
            {
                // The scene fills the share left after data loading, e.g. with 0.8 and progress
                // 0.5 the bar shows 0.9.
                UpdateBar(downloadProcess + (1 - downloadProcess) * async.progress);
            }

            yield return null;
        }

        yield return null;
        Debuger.Log(_LevelName + " Loading complete" + " cost " + (TimeManager.GetEpochMill() - time) + " mill sec");
        // isWaitingQuit is cleared only after the async load reports done and one more frame has
        // passed.
        GlobalModule.Instance.isWaitingQuit = false;
    }

    private void UpdateBar(float value)
    {
        // Smaller values are ignored so the bar never goes backwards, e.g. at 0.6 a request for
        // 0.5 leaves it at 0.6.
        if (bar.value <= value)
        {
            bar.value = value;
        }
    }

    //随机Tips
    void RandomTips()
    {
    }


    void OnDestroy()
    {
        Instance = null;
    }
}
