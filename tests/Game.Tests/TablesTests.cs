using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tables DownLoadDataManager loads, LabelDescManager's strings and the *Pro row parsers.
public class TablesTests : IDisposable
{
    /// <summary>
    /// Both variables are kept so Dispose can restore the test environment.
    /// </summary>
    readonly string sdk = Environment.GetEnvironmentVariable("SDK_LANGUAGE");
    readonly string lang = Environment.GetEnvironmentVariable("LANG");

    // No SDK or system language: the config's language (LanguageTests has the others).
    public TablesTests()
    {
        Environment.SetEnvironmentVariable("SDK_LANGUAGE", null);
        Environment.SetEnvironmentVariable("LANG", null);
    }

    // Leaves the language of the shipped config for the next test.
    public void Dispose()
    {
        Environment.SetEnvironmentVariable("SDK_LANGUAGE", sdk);
        Environment.SetEnvironmentVariable("LANG", lang);
        // A fresh run and cleared user data, so the next test boots from the shipped config.
        Play.Fresh();
        Singleton<UserDataManager>.Instance.ClearData();
    }

    static void Boot()
    {
        Play.Fresh();
        Play.Behind();
        SceneLoadingTests.Boot();
    }

    [Fact]
    public void TablesLoadInTheCurrentLanguageColumn()
    {
        Play.Fresh();
        // Set before Boot creates GlobalModule. Attribute names have a single column and stay as
        // written in any language.
        Play.Behind().jsConfig.languageEnum = LanguageEnum.LanguageEnumEnglish;
        SceneLoadingTests.Boot();
        DownLoadDataManager tables = DownLoadDataManager.Instance;
        Assert.Equal("Do you want to quit the game?", tables.mSceneStrProDic["GlobalModule_QuitGameTips"].tValue);
        Assert.Equal("Unknown error.", tables.mErrorCodeProDic[1].tStrErrorDesc);
        Assert.Equal("等级", tables.userAttrDic[(int)AttrType.ATTR_LV].tName);
    }

    [Fact]
    public void GetStrAnswersFromTheTableThenFromLuaInThePlayersLanguage()
    {
        // The SDK's language wins over the config's.
        Environment.SetEnvironmentVariable("SDK_LANGUAGE", "en-US");
        Boot();
        Assert.Equal("Do you want to quit the game?", LabelDescManager.GetStr("GlobalModule_QuitGameTips"));
        // An unknown key comes back as itself.
        Assert.Equal("No_Such_Key", LabelDescManager.GetStr("No_Such_Key"));

        SceneLoadingTests.StartLua();
        // With the table emptied, the quit text can only come from Lua.
        DownLoadDataManager.Instance.mSceneStrProDic.Clear();
        GlobalModule.Instance.ShowQuit();
        Assert.Equal("Do you want to quit the game?", Play.Find<TipsManager>("WindowTips").tipsLabel.text);
        Assert.Equal("No_Such_Key", LabelDescManager.GetStr("No_Such_Key"));
    }

    [Fact]
    public void TheComponentSetsItsTextFromItsName()
    {
        Boot();
        Play.Frames(1);
        GameObject go = new GameObject("label");
        Text text = go.AddComponent<Text>();
        // Spaces around the name are trimmed before the lookup.
        go.AddComponent<LabelDescManager>().strName = " LoginManager_GuestAccount ";
        Play.Frames(1);
        Assert.Equal("游客账号", text.text);
    }

    [Fact]
    public void ABadRowOfAHotFixTableIsSkippedAndTheRestLoads()
    {
        Boot();
        Play.Load("Login");
        string hot = Path.Combine(Application.persistentDataPath, "HotFixAssets/Table");
        Directory.CreateDirectory(hot);
        // A row holding only a key is bad. It is logged and skipped, and the row after it still
        // loads.
        File.WriteAllText(Path.Combine(hot, "SceneStr.txt"), "Key\tChinese\tTaiwanFanti\tEnglish\nKeyOnly\nHot_Key\t热更\t熱更\tHot\n");
        File.WriteAllText(Path.Combine(hot, "ErrorCode.txt"), "ID\tChinese\tTaiwanFanti\tEnglish\n999\t坏了\t壞了\tBroken\n");
        // GetData reloads from the hot-fix folder.
        DownLoadDataManager.Instance.GetData();
        Play.Frames(3);
        Assert.True(Play.Logged("SceneStrPro Type Error"));
        Assert.Equal("热更", DownLoadDataManager.Instance.mSceneStrProDic["Hot_Key"].tValue);
        Assert.Equal("坏了", DownLoadDataManager.Instance.mErrorCodeProDic[999].tStrErrorDesc);
    }

    // ---- the row parsers: good rows, and bad rows that throw ----

    [Fact]
    public void RowsReadTheirColumns()
    {
        Boot();
        // The quotes are dropped and "|" becomes a newline.
        Assert.Equal("a\nb", new SceneStrPro("K\t\"a|b\"\t繁\tEn").tValue);
        Assert.Equal("战国", new ExtractPro("E1\t战国\t戰國\tWarring").CNzhanguo);
        // an empty cell in the language's column is an empty text
        Assert.Equal(("", "", ""), (new SceneStrPro("K\t\t繁\tEn").tValue, new ExtractPro("E1\t\t戰國\tWarring").CNzhanguo,
            new ErrorCodePro("9\t\t壞了\tBroken").tStrErrorDesc));
        // tDec is the SceneStr text for the key in its column, not the key itself.
        MapPro map = new MapPro("5\t沙漠\t3\t2\t1\t100\t8\t300\tGlobalModule_QuitGameTips\t1.5\t1\t0\t4\t0\t6");
        Assert.Equal((5, "沙漠", 300, "确定要退出游戏吗？", 1.5f, 1, 4, 6),
            (map.tId, map.tName, map.tEndTime, map.tDec, map.tExtraExp, map.tRespawnMode, map.tModeValue2, map.tModeValue3));
        AudioClipPro clip = new AudioClipPro("7\tshot\t2\t1\t5\t1\t30\t800\t\"Fire|now\"");
        // A pitch of 1 reads as true, and the volume is divided by 1000 (800 becomes 0.8).
        Assert.Equal((7, "shot", 2, 1, 5, true, 30, 0.8f, "Fire\nnow"),
            (clip.tId, clip.tName, clip.tType, clip.tBackType, clip.tPriority, clip.tPitch, clip.delayTime, clip.tVolume, clip.tText));
        // The cell is split on commas only.
        Assert.Equal(new[] { "1:1001_14136:127", "76" }, new ConfigPro("3\t1:1001_14136:127,76").tGuideMapString);
        LoadingShowPro show = new LoadingShowPro("2\tbg2\ttips2");
        Assert.Equal((2, "bg2", "tips2"), (show.tId, show.tBgName, show.tTipsSpriteName));
        PushInfoPro push = new PushInfoPro("p1\t\"Title\"\tline|two\tstr\t1");
        Assert.Equal(("p1", "Title", "line\ntwo", "str", 1), (push.tId, push.tTitle, push.tContent, push.tStr, push.tIsShow));
        AssetsInfo info = new AssetsInfo("Lua\\a.lua\tm1\tm2\t1.0.1\t42\t1");
        // Backslashes become slashes, the size is read as a long, and 1 reads as true.
        Assert.Equal(("Lua/a.lua", 42L, true), (info.assetPath, info.size, info.isLoadFromBundle));
        UserAttrPro attr = new UserAttrPro("2\tATTR_STRENGTH\t体力\t0\t0\t0\t体力\tattr_strength\t描述\twhite\t1,2\t3,4\t5\t0\t6\t7\t8\t9");
        Assert.Equal((AttrType.ATTR_STRENGTH, "体力", 5, 9), (attr.tId, attr.tName, attr.tDailyRefreshNum, attr.tVipId));
        // getWayValues comes from the second comma list, "3,4", not the first.
        Assert.Equal(new[] { 3, 4 }, attr.getWayValues);
    }

    [Fact]
    public void ABadRowThrowsAndIsLogged()
    {
        Play.Fresh();
        Singleton<UserDataManager>.Instance.ClearData();
        // Each row is either too short or holds text where a number belongs.
        foreach ((IAutoLoad parser, string row) in new (IAutoLoad, string)[]
        {
            (new SceneStrPro(), "KeyOnly"), (new ErrorCodePro(), "x\t失败"), (new ExtractPro(), "E1"),
            (new AudioClipPro(), "7\tshot\tloud"), (new ConfigPro(), "3"), (new LoadingShowPro(), "two\tbg"),
            (new MapPro(), "5\t沙漠\t3"), (new PushInfoPro(), "p1\tt\tc\ts\tyes"), (new UserAttrPro(), "lv\tATTR_LV"),
            (new AssetsInfo("", "", "", "", 0), "Lua/a.lua\tm1\tm2\t1.0.1\tbig\t1"),
        })
        {
            // The count is taken before parsing, so only lines logged by this row are searched.
            int logged = Host.Log.Count;
            Assert.ThrowsAny<Exception>(() => parser.SetData(row));
            // The row is logged and the exception still reaches the caller.
            Assert.Contains(Host.Log.Skip(logged), l => l.Contains("Error : "));
        }
    }
}
