/*
 * Checks GlobalModule's popups through the objects they create, which the tests find by name: tip
 * windows with their ensure, quit and close buttons and callbacks, the loading masks, and the
 * floating text tips. Boot gives each test a fresh Ini run with the expiry check off and maps the
 * api host to a local port where nothing listens. The CheckAssets request then fails at once and
 * opens its retry window, which Boot waits for and closes. Dispose removes the mapping. Click runs
 * a frame after each click so that its callbacks and closes have taken effect before the asserts.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Tip windows and loading masks, and floating text tips, from GlobalModule behind the expiry check; the
// buttons are clicked by name as an input script does.
public class TipsTests : IDisposable
{
    /// <summary>
    /// This is the api host CheckAssets calls; Boot maps it for each test.
    /// </summary>
    const string Api = "login.tankgame.example";

    static GlobalModule Game => GlobalModule.Instance;

    // Ini behind the check; GlobalModule.Start goes on to CheckAssets, whose api request finds no server here and
    // leaves its retry window open: closed, so each test starts with no popup.
    static void Boot()
    {
        Play.Fresh();
        Play.Behind();
        Host.HostMap[Api] = "127.0.0.1:1";
        Play.Load("Ini");
        // The logged error and WindowTips together show the retry window is up. Waiting for it
        // here keeps it from opening in the middle of a test.
        Assert.True(Play.Until(() => Play.Logged("服务器地址错误") && GameObject.Find("WindowTips") != null));
        PopViewManager.Instance.CloseAllPop();
        // One frame lets the closed popups go before the test begins.
        Play.Frames(1);
    }

    public void Dispose()
    {
        Host.HostMap.Remove(Api);
    }

    static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    static string TipsText => Play.Find<Text>("tipsLabel").text;

    static void Click(string name)
    {
        Host.Click(name);
        Play.Frames(1);
    }

    // ---- tip windows ----

    [Fact]
    public void ShowTipsShowsTheTextAndEnsureCallsBackAndCloses()
    {
        Boot();
        int ensured = 0;
        Game.ShowTips("继续吗？", () => ensured++);
        // The window is created under PopViewManager's transform.
        Assert.Same(PopViewManager.Instance.transform, GameObject.Find("WindowTips").transform.parent);
        Assert.Equal("继续吗？", TipsText);
        // With an ensure callback, all three buttons show.
        Assert.True(Shown("ensureQuitBtn") && Shown("quitBtn") && Shown("closeBtn"));

        Click("ensureQuitBtn");
        Assert.Equal(1, ensured);
        Assert.False(Shown("WindowTips"));
    }

    [Fact]
    public void EnsureWithParamGetsItsList()
    {
        Boot();
        ArrayList list = new ArrayList { 7, "坦克" }, got = null;
        Game.ShowTips("购买？", l => got = l, list);
        Assert.Equal("购买？", TipsText);
        Click("ensureQuitBtn");
        Assert.Same(list, got);
        Assert.False(Shown("WindowTips"));
    }

    [Fact]
    public void TipsWithoutEnsureOnlyClose()
    {
        Boot();
        Game.ShowTips("提示");
        Assert.Equal("提示", TipsText);
        // Without a callback, only the close button shows.
        Assert.False(Shown("ensureQuitBtn") || Shown("quitBtn"));
        Click("closeBtn");
        Assert.False(Shown("WindowTips"));
    }

    [Fact]
    public void EachTipReplacesTheOpenOneWithItsOwnButtonsCallbacksAndColour()
    {
        Boot();
        int quit = 0;
        Game.ShowTips("继续吗？", () => { }, () => quit++);
        GameObject first = GameObject.Find("WindowTips");
        Game.ShowTips("出错了", Color.red);
        Play.Frames(1);
        // first == null uses Unity's overloaded equality, which is true once the object is
        // destroyed; Assert.Null would see the live C# reference.
        Assert.True(first == null);
        Assert.Equal(Color.red, Play.Find<Text>("tipsLabel").color);
        // The colour overload takes no callback, so it shows no ensure or quit button.
        Assert.False(Shown("ensureQuitBtn") || Shown("quitBtn"));

        Game.ShowTips("再试？", () => { });
        Play.Frames(1);
        Assert.Equal("再试？", TipsText);
        Assert.True(Shown("ensureQuitBtn") && Shown("quitBtn"));
        Click("closeBtn");
        // The quit callback belonged to the first, replaced window, so closing the last window
        // must not call it.
        Assert.Equal(0, quit);
        Assert.False(Shown("WindowTips"));
    }

    [Fact]
    public void ButtonNameAndEnableQuit()
    {
        Boot();
        int ensured = 0;
        // With false, the close button is hidden while quit stays, and the label shows the given
        // button name.
        Game.ShowTips("更新", "下载", false, () => ensured++);
        Assert.Equal("下载", Play.Find<TipsManager>("WindowTips").buttonNameLabel.text);
        Assert.False(Shown("closeBtn"));
        Assert.True(Shown("quitBtn"));
        Click("ensureQuitBtn");

        Game.ShowTips("断开", () => ensured++, false);
        Assert.Equal("断开", TipsText);
        Assert.False(Shown("quitBtn") || Shown("closeBtn"));
        // With quit disabled, the background's collider is off, so a click on it leaves the window
        // open.
        Assert.False(GameObject.Find("background").GetComponent<BoxCollider>().enabled);
        Click("background");
        Assert.True(Shown("WindowTips"));
        Click("ensureQuitBtn");
        Assert.Equal(2, ensured);
        Assert.False(Shown("WindowTips"));
    }

    [Fact]
    public void ShowTipsOnTopGoesAboveTheOpenPanels()
    {
        Boot();
        GameObject lobby = new GameObject("LobbyPanel");
        lobby.AddComponent<Canvas>();
        // A panel at order 7 stands for an open UI. The top tip must get a higher order and move
        // nextUnusedDepth just past its own.
        lobby.AddComponent<UIPanel>().Order = 7;

        int ensured = 0;
        Game.ShowTipsOnTop("最上层", false, () => ensured++);
        UIPanel panel = Play.Find<UIPanel>("WindowTips");
        Assert.Equal("最上层", TipsText);
        Assert.True(panel.Order > 7);
        Assert.Equal(panel.Order + 1, UIPanel.nextUnusedDepth);
        Assert.False(Shown("closeBtn"));
        Click("ensureQuitBtn");
        Assert.Equal(1, ensured);

        int quit = 0;
        // With true, the close button shows and calls the quit callback.
        Game.ShowTipsOnTop("最上层", true, null, () => quit++);
        Click("closeBtn");
        Assert.Equal(1, quit);
    }

    [Fact]
    public void ShowQuitCancelledByItsQuitButton()
    {
        Boot();
        Game.ShowQuit();
        Assert.Equal(LabelDescManager.GetStr("GlobalModule_QuitGameTips"), TipsText);
        // isWaitingQuit holds while the quit confirmation is open; its quit button cancels it
        // without asking the host to quit.
        Assert.True(Game.isWaitingQuit);
        Click("quitBtn");
        Assert.False(Game.isWaitingQuit);
        Assert.False(Shown("WindowTips"));
        Assert.False(Host.QuitRequested);
    }

    [Fact]
    public void RepeatConnectShowClosesTheLoadingAndItsQuitQuits()
    {
        Boot();
        Game.ShowLoading();
        Game.RepeatConnectShow();
        // RepeatConnectShow closes the loading mask before it shows the disconnect window.
        Assert.False(Shown("loadingMask"));
        Assert.Equal(LabelDescManager.GetStr("PopVewManager_ServerDisc"), TipsText);
        Click("quitBtn");
        // The extra frame gives the quit request, made from the button's callback, time to reach
        // the host.
        Play.Frames(1);
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void LoadingMasksSwitch()
    {
        Boot();
        Game.ShowLoading();
        Assert.True(Shown("loadingMask"));
        Assert.False(Shown("loadingIcon"));
        Assert.True(Play.Until(() => Shown("loadingIcon"), 40));   // after PopViewManager.loadingIconDelay (1 s)
        Game.CloseLoading();
        Assert.False(Shown("loadingMask") || Shown("loadingIcon"));

        Game.ShowLoading();
        Game.CloseLoading();
        Play.Frames(40);
        Assert.False(Shown("loadingIcon"));                          // closed before the delay: no icon

        Game.ShowLocalLoading();
        Assert.True(Shown("localLoadingMask"));
        Game.CloseLocalLoading();
        Assert.False(Shown("localLoadingMask"));
    }

    // ---- floating text tips ----

    static TextTipsInfo[] Items
    {
        get
        {
            Transform sort = GameObject.Find("TextTipsSort").transform;
            return Enumerable.Range(0, sort.childCount).Select(i => sort.GetChild(i).GetComponent<TextTipsInfo>()).ToArray();
        }
    }

    [Fact]
    public void TextTipShowsInItsColourAndFadesAfterThreeSeconds()
    {
        Boot();
        // The surrounding spaces are trimmed from the text, as the label check shows.
        Game.ShowTextTips(" 金币不足 ", Color.red);
        TextTipsInfo item = Assert.Single(Items);
        Assert.Equal("00000", item.name);
        Assert.Equal("金币不足", item.textLabel.text);
        Assert.Equal(Color.red, item.textLabel.color);
        Assert.True(item.isInUsed);

        float start = Time.time;
        Assert.True(Play.Until(() => !item.gameObject.activeSelf, 120));
        // The tip fades after about three seconds of game time, within 2.9 to 3.1 s.
        Assert.InRange(Time.time - start, 2.9f, 3.1f);
        Assert.False(item.isInUsed);

        Game.ShowTextTips("再来一次");
        // The faded item is reused instead of a new one being made, and without a colour the text
        // turns white again.
        Assert.Same(item, Assert.Single(Items));
        Assert.Equal(Color.white, item.textLabel.color);
        Assert.True(item.gameObject.activeSelf);

        string finished = null;
        item.Init("完成", Color.white, text => finished = text);   // called back when the tip ends, not at once
        Assert.Null(finished);
        Assert.True(Play.Until(() => !item.gameObject.activeSelf, 120));
        Assert.Equal("完成", finished);
    }

    [Fact]
    public void AtMostThreeItemsTheOldestReusedStackedByName()
    {
        Boot();
        foreach (string text in new[] { "一", "二", "三", "四", "五" })
        {
            Game.ShowTextTips(text);
            Play.Frames(1);
        }
        // Five tips leave three items: the fourth and fifth reuse the oldest ones.
        Assert.Equal(3, Items.Length);
        // newest at the bottom, each 40 high (the host's item), the older ones above
        string[] stack = Items.OrderBy(i => i.transform.localPosition.y).Select(i => i.textLabel.text).ToArray();
        Assert.Equal(new[] { "五", "四", "三" }, stack);
        // The heights step by 40 from 20, the newest item lowest.
        Assert.Equal(new[] { 20f, 60f, 100f }, Items.Select(i => i.transform.localPosition.y).OrderBy(y => y));
    }
}
