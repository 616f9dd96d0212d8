/*
 * Boots from the Ini scene twice. With the shipped config, the expiry check fails and the game
 * asks to quit. Behind that check, the start runs on into CheckAssets, keeps a single
 * GlobalModule, and leaves again through the Escape quit prompt.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The start, with the shipped config and behind the expiry check.
public class BootTests
{
    [Fact]
    public void ShippedConfigExpiresAndQuits()
    {
        Play.Fresh();
        Play.Load("Ini");
        Play.Frames(5);
        Assert.True(Play.Logged("此包已过有效期！"));
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void BehindTheCheckBootsToCheckAssetsAndEscapeQuits()
    {
        Play.Fresh();
        Play.Behind();
        Host.HostMap["login.tankgame.example"] = "127.0.0.1:1"; // no api server: CheckAssets shows its retry window
        Play.Load("Ini");
        Assert.False(Play.Logged("此包已过有效期！"));
        GlobalModule first = GlobalModule.Instance;
        Assert.NotNull(first);
        new GameObject().AddComponent<GlobalModule>();        // a second copy destroys itself in Awake
        Play.Frames(1);
        Assert.Same(first, GlobalModule.Instance);
        Assert.NotEqual(LanguageEnum.LanguageEnumBase, Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur);
        int ticks = 0;
        // The timer hook counts ticks, showing GlobalModule keeps running after the scene changes
        // to CheckAssets.
        GlobalModule.Instance.timer = () => ticks++;
        Assert.True(Play.Until(() => SceneManager.GetActiveScene().name == "CheckAssets" && ticks > 0));

        // The failed api call is logged as a server address error; its window is then closed so
        // that Escape reaches the quit prompt.
        Assert.True(Play.Until(() => Play.Logged("服务器地址错误")));
        PopViewManager.Instance.CloseAllPop();
        Play.Frames(1);
        Host.KeyDown(KeyCode.Escape);
        Assert.True(Play.Until(() => GameObject.Find("tipsLabel") != null, 5));
        Assert.Equal(LabelDescManager.GetStr("GlobalModule_QuitGameTips"), Play.Find<Text>("tipsLabel").text);
        Host.Click("ensureQuitBtn");
        Play.Frames(2);
        Assert.True(Host.QuitRequested);
        Host.HostMap.Remove("login.tankgame.example");
    }
}
