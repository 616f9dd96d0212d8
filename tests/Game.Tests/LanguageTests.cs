/*
 * Checks how startup picks the current language from a saved choice, the SDK_LANGUAGE and LANG
 * environment variables and the config's languageEnum, and which text the string table then
 * serves. Start sets the variables, resets with Play.Fresh, writes the config and an optional
 * saved choice, then boots and returns the user data's LanguageControlManager. Dispose puts back
 * the variables captured when the instance was built and clears user data, so the next test starts
 * with no saved choice.
 */
using System;
using Xunit;

// The language GlobalModule and LanguageControlManager choose at the start, and the table column that follows it.
public class LanguageTests : IDisposable
{
    /// <summary>
    /// Both are read when xUnit creates the instance for a test, so Dispose can put back whatever
    /// the environment had.
    /// </summary>
    readonly string sdk = Environment.GetEnvironmentVariable("SDK_LANGUAGE");
    readonly string lang = Environment.GetEnvironmentVariable("LANG");

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("SDK_LANGUAGE", sdk);
        Environment.SetEnvironmentVariable("LANG", lang);
        Play.Fresh();
        Singleton<UserDataManager>.Instance.ClearData();
    }

    // A start with the SDK's language, the system locale, the config's language and a saved choice (0: none).
    static LanguageControlManager Start(string sdkLanguage, string systemLocale, LanguageEnum config, LanguageEnum saved)
    {
        Environment.SetEnvironmentVariable("SDK_LANGUAGE", sdkLanguage);
        Environment.SetEnvironmentVariable("LANG", systemLocale);
        Play.Fresh();
        Play.Behind().jsConfig.languageEnum = config;
        // LanguageEnumBase stands for no saved choice, so nothing is written and
        // GetCurrentLanguage still reads 0.
        if (saved != LanguageEnum.LanguageEnumBase)
        {
            MyPlayerPrefs.SetCurrentLanguage((int)saved);
        }
        SceneLoadingTests.Boot();
        return Singleton<UserDataManager>.Instance.mLanguageControlManager;
    }

    /// <summary>
    /// The loaded value of this row shows which language's text the table holds.
    /// </summary>
    static string QuitTips => DownLoadDataManager.Instance.mSceneStrProDic["GlobalModule_QuitGameTips"].tValue;

    [Fact]
    public void TheSavedChoiceWinsOverTheConfigAndTheSdk()
    {
        LanguageControlManager language = Start("zh-CN", "zh_CN.UTF-8", LanguageEnum.LanguageEnumEnglish, LanguageEnum.LanguageEnumTaiwanFanti);
        Assert.Equal(LanguageEnum.LanguageEnumTaiwanFanti, language.mLanguageEnumCur);
        Assert.Equal("確定要退出遊戲嗎？", QuitTips);
    }

    [Fact]
    public void WithoutSdkLanguageOrChoiceTheConfigDecides()
    {
        LanguageControlManager language = Start(null, "C.UTF-8", LanguageEnum.LanguageEnumTaiwanFanti, LanguageEnum.LanguageEnumBase);
        Assert.Equal(LanguageEnum.LanguageEnumTaiwanFanti, language.mLanguageEnumCur);
        // When the config decides, nothing is saved, so the stored value stays 0.
        Assert.Equal(0, MyPlayerPrefs.GetCurrentLanguage());
        Assert.Equal("確定要退出遊戲嗎？", QuitTips);
    }

    /// <summary>
    /// The SDK language decides when it is Chinese (zh-HK gives TaiwanFanti even with a zh_CN
    /// locale); with fr-FR the locale decides, and C.UTF-8 gives English even though the config
    /// says Chinese.
    /// </summary>
    [Theory]
    [InlineData("zh-CN", "en_US.UTF-8", LanguageEnum.LanguageEnumChinese)]
    [InlineData("zh-TW", "en_US.UTF-8", LanguageEnum.LanguageEnumTaiwanFanti)]
    [InlineData("zh-HK", "zh_CN.UTF-8", LanguageEnum.LanguageEnumTaiwanFanti)]
    [InlineData("fr-FR", "zh_CN.UTF-8", LanguageEnum.LanguageEnumChinese)]
    [InlineData("fr-FR", "zh_TW.UTF-8", LanguageEnum.LanguageEnumTaiwanFanti)]
    [InlineData("fr-FR", "C.UTF-8", LanguageEnum.LanguageEnumEnglish)]
    public void OnFirstStartTheSdkLanguageWinsOverTheSystemAndIsSaved(string sdkLanguage, string systemLocale, LanguageEnum expected)
    {
        LanguageControlManager language = Start(sdkLanguage, systemLocale, LanguageEnum.LanguageEnumChinese, LanguageEnum.LanguageEnumBase);
        Assert.Equal(expected, language.mLanguageEnumCur);
        // The chosen language is stored as the enum's int.
        Assert.Equal((int)expected, MyPlayerPrefs.GetCurrentLanguage());
    }
}
