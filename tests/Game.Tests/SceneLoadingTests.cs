/*
 * Drives GlobalModule.LoadLevel from a booted Login scene and checks which route a scene load
 * takes. With assetDownMode on, a load goes through the Loading scene, and the LoadingManger bar
 * is sampled each frame and must never fall. AtLogin rebuilds the state CheckAssets would leave: a
 * fresh run, the expiry check off, tables loaded, the Lua client started and Login active. Every
 * test starts with it because the run folder, config and user data are process-wide. BarUntil
 * collects the samples and Rising checks their order and final value.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// GlobalModule.LoadLevel through the Loading scene and LoadingManger, behind the expiry check.
public class SceneLoadingTests
{
    static string Active => SceneManager.GetActiveScene().name;

    // Ini (after Play.Fresh and Play.Behind) with the language and tables of a new start: the user data singleton
    // outlives a test. GlobalModule.Start has asked for CheckAssets, which the next frame loads.
    public static void Boot()
    {
        // ClearData comes first because the UserDataManager singleton survives Play.Fresh, so a
        // previous test's user data would otherwise carry into this one.
        Singleton<UserDataManager>.Instance.ClearData();
        Play.Load("Ini");
        // Tables are loaded here directly rather than by CheckAssets.
        DownLoadDataManager.Instance.LoadLocalTable();
    }

    // The Lua client started as CheckAssets.OnLoadComplate starts it.
    public static void StartLua()
    {
        GameObject go = new GameObject("LuaClient");
        go.AddComponent<CustomLuaClient>();
        // DontDestroyOnLoad keeps the Lua client alive across the Login, Loading and Lobby scene
        // loads that follow.
        Object.DontDestroyOnLoad(go);
        LabelDescManager.Reset();
    }

    // As after CheckAssets: tables loaded, the Lua client running, the Login scene up.
    static void AtLogin(bool assetDownMode = true)
    {
        Play.Fresh();
        // Behind must run before Boot, because the config has to be in place when GlobalModule is
        // created in Ini. assetDownMode decides whether a scene needs its bundle before it loads.
        Play.Behind().jsConfig.assetDownMode = assetDownMode;
        Boot();
        StartLua();
        Play.Load("Login");
        Assert.Equal("Login", Active);
    }

    // Runs frames until the scene is active, noting the bar while the Loading scene is up.
    static List<float> BarUntil(string scene)
    {
        List<float> bar = new List<float>();
        Assert.True(Play.Until(() =>
        {
            if (Active == "Loading" && LoadingManger.Instance != null)
            {
                // The bar is sampled only while Loading is active and its manager exists, so
                // frames from other scenes add nothing to the list.
                bar.Add(LoadingManger.Instance.bar.value);
            }
            return Active == scene;
        }));
        return bar;
    }

    static void Rising(List<float> bar, float last)
    {
        Assert.NotEmpty(bar);
        for (int i = 1; i < bar.Count; i++)
        {
            // The message lists every sample, so a dip shows in the failure text.
            Assert.True(bar[i] >= bar[i - 1], string.Join(" ", bar));
        }
        // The comparison uses three decimal places, so a last value of 0.9996 still counts as 1.
        Assert.Equal(last, bar[bar.Count - 1], 3);
    }

    [Fact]
    public void LobbyLoadsThroughTheLoadingSceneAfterItsBundle()
    {
        AtLogin();
        // A tip is opened first; one frame after LoadLevel, WindowTips must be gone and the
        // Loading scene active.
        GlobalModule.Instance.ShowTips("x");
        GlobalModule.Instance.LoadLevel("Lobby");
        Play.Frames(1);
        Assert.Null(GameObject.Find("WindowTips"));
        Assert.Equal("Loading", Active);

        Rising(BarUntil("Lobby"), 1f);
        Assert.Equal("Lobby", GlobalModule.Instance.currentScene);
        Assert.Equal(1, AssetBundleManager.Instance.LoadBundle("scenes/Lobby").refCount);
    }

    [Theory]
    [InlineData(true, "Loading")]
    [InlineData(false, "Battle")]
    public void InAssetModeASceneWaitsForItsBundle(bool assetDownMode, string reached)
    {
        AtLogin(assetDownMode);
        GlobalModule.Instance.LoadLevel("Battle");
        // Twenty frames is enough for both cases. With assetDownMode off, Battle loads directly.
        // With it on, the missing bundle is logged and the game stays on Loading.
        Play.Frames(20);
        Assert.Equal(reached, Active);
        Assert.Equal(assetDownMode, Play.Logged("bundle not found : scenes/Battle"));
    }

    [Fact]
    public void LoadDataReloadsTheTablesThenALoadLevelGoesThroughLoadingManger()
    {
        AtLogin();
        // This SceneStr table goes into the hot-fix folder. The reload must read it, which the
        // Hot_Key entry proves.
        string hot = Path.Combine(Application.persistentDataPath, "HotFixAssets/Table");
        Directory.CreateDirectory(hot);
        File.WriteAllText(Path.Combine(hot, "SceneStr.txt"), "Key\tChinese\tTaiwanFanti\tEnglish\nHot_Key\t热更\t熱更\tHot\n");
        DownLoadDataManager tables = DownLoadDataManager.Instance;

        GlobalModule.Instance.LoadLevel("LoadData");
        List<float> bar = new List<float>();
        Assert.True(Play.Until(() =>
        {
            if (LoadingManger.Instance != null)
            {
                bar.Add(LoadingManger.Instance.bar.value);
            }
            // LoadData stops the bar at 0.8 and stays on Loading, so the wait ends on the bar
            // value, not on a scene change.
            return bar.Count > 0 && bar[bar.Count - 1] >= 0.8f;
        }));
        Rising(bar, 0.8f);
        // After LoadData the table manager is a new instance, and it sits on GlobalModule's game
        // object.
        Assert.NotSame(tables, DownLoadDataManager.Instance);
        Assert.Same(GlobalModule.Instance.gameObject, DownLoadDataManager.Instance.gameObject);
        Assert.True(DownLoadDataManager.Instance.mSceneStrProDic.ContainsKey("Hot_Key"));
        Assert.NotEmpty(DownLoadDataManager.Instance.mErrorCodeProDic);
        Assert.Equal("Loading", Active);

        GlobalModule.Instance.LoadLevel("Lobby");
        // This log line shows that the second LoadLevel reused the LoadingManger already up,
        // rather than loading the Loading scene again.
        Assert.True(Play.Logged("@@ LoadingManger.Instance != null @@"));
        bar.AddRange(BarUntil("Lobby"));
        // Both loads are checked as one list, so the bar must not drop below 0.8 when the Lobby
        // load starts; it ends at 0.98.
        Rising(bar, 0.98f);
    }
}
