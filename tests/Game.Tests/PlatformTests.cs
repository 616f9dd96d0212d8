/*
 * Checks how PlatDataManager works out the current and SDK platform from the config's target
 * platform and the SDK metadata, builds version codes from configVersionCodeList, and forms the
 * login-server url and the login path. Target resets, sets the target, the forced login server and
 * a two-entry version list (Base and Mi), and can add one metadata key holding a sub-platform
 * number. It then resets the version info so the codes come from these settings. Dispose puts back
 * SDK_USER_ID and clears the metadata and version info for the next test.
 */
extern alias server;
using System;
using System.Collections.Generic;
using Xunit;
using StandIn = server::StandIn;

// PlatDataManager's platforms, the version codes from the config, and the login-server url.
public class PlatformTests : IDisposable
{
    /// <summary>
    /// Read when xUnit creates the instance, so Dispose can put back the environment's value.
    /// </summary>
    readonly string user = Environment.GetEnvironmentVariable("SDK_USER_ID");

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("SDK_USER_ID", user);
        SdkBridge.Instance.metaData.Clear();
        Play.Fresh();
        PlatDataManager.Instance.mPlatVersionCodeManager.ResetPlatVersionInfo();
    }

    // The run's config for a target platform, with the package metadata an SDK build carries.
    static PlatDataManager Target(PlatEnum target, string key = null, PlatEnum sub = PlatEnum.PlatEnumBase)
    {
        Play.Fresh();
        Config config = Play.Behind();
        config.jsConfig.targetPlat = target;
        config.jsConfig.forceLoginServerEnum = ForceLoginServerEnum.ForceLoginServerEnumChinaTest;
        config.jsConfig.configVersionCodeList = new List<ConfigVersionInfo>
        {
            new ConfigVersionInfo { targetPlat = PlatEnum.PlatEnumBase, iosVersion = 3, androidVersion = 5 },
            new ConfigVersionInfo { targetPlat = PlatEnum.PlatEnumMi, iosVersion = 7, androidVersion = 9 },
        };
        SdkBridge.Instance.metaData.Clear();
        if (key != null)
        {
            // The sub-platform is stored as the enum's int, written as a string.
            SdkBridge.Instance.metaData[key] = ((int)sub).ToString();
        }
        // This comes last, after the config and metadata are in place, because the codes are built
        // from them.
        PlatDataManager.Instance.mPlatVersionCodeManager.ResetPlatVersionInfo();
        return PlatDataManager.Instance;
    }

    [Fact]
    public void OneSdkTakesItsSubPlatformNameAndVersionCodesForTheCurrentPlatformOnly()
    {
        PlatDataManager plat = Target(PlatEnum.PlatEnumOneSdk, "PlatCode", PlatEnum.PlatEnumMi);
        // With OneSdk and PlatCode set to Mi, the current platform becomes Mi while the SDK
        // platform stays OneSdk.
        Assert.Equal(PlatEnum.PlatEnumMi, plat.CurrentPlatEnum);
        Assert.Equal(PlatEnum.PlatEnumOneSdk, plat.SdkPlatEnum);
        Assert.Equal("小米", plat.PlatName);
        // For JC the returned name is just the enum member's name.
        Assert.Equal("PlatEnumJC", plat.GetPlatName(PlatEnum.PlatEnumJC));

        PlatVersionCodeManager codes = plat.mPlatVersionCodeManager;
        // One code for each of the two entries in the config list.
        Assert.Equal(2, codes.mPlatVersionCode.Count);
        PlatVersionCode mi = codes.GetPlatVersionCode();
        Assert.Equal(PlatEnum.PlatEnumMi, mi.mPlatEnum);
        Assert.Equal(7, mi.mPlatVersionCodeForRuntimeDic[MyRuntimePlatform.RuntimePlatformIos].tVersion);
        Assert.Equal(9, mi.mPlatVersionCodeForRuntimeDic[MyRuntimePlatform.RuntimePlatformAndroid].tVersion);
        // 5 is Base's androidVersion, so the runtime these codes use here is Android.
        Assert.Equal(5, codes.mPlatVersionCode[PlatEnum.PlatEnumBase].GetPlatVersionCodeForRuntime().tVersion);
    }

    [Theory]
    [InlineData("SelfPlatCode", PlatEnum.PlatEnumPelranex)]
    [InlineData(null, PlatEnum.PlatEnumBase)]
    public void SelfSdkTakesItsSubPlatformFromTheMetadataForBoth(string key, PlatEnum expected)
    {
        PlatDataManager plat = Target(PlatEnum.PlatEnumSelfSdk, key, PlatEnum.PlatEnumPelranex);
        Assert.Equal(expected, plat.CurrentPlatEnum);
        Assert.Equal(expected, plat.SdkPlatEnum);
    }

    [Fact]
    public void APlatformMissingFromTheListIsLoggedAndGivesNull()
    {
        // UC has no entry in the list, so the lookup logs and gives null.
        PlatVersionCodeManager codes = Target(PlatEnum.PlatEnumUC).mPlatVersionCodeManager;
        Assert.Null(codes.GetPlatVersionCode());
        Assert.True(Play.Logged("GetPlatVersionCode PlatVersionCode not found, platEnum = PlatEnumUC"));
    }

    [Fact]
    public void TheLoginServerUrlCarriesServerPlatformRuntimeAndVersion()
    {
        Target(PlatEnum.PlatEnumBase);
        // ForceLoginServerEnum=4 is ChinaTest's int, platEnum=0 is Base, and versionCode=5 is
        // Base's Android code.
        Assert.Equal("http://login.example/plat/GetLoginServer.php?ForceLoginServerEnum=4&platEnum=0&MyRunTime=0&versionCode=5",
            Singleton<ServerConfig>.Instance.LoginServerUrl);
    }

    [Fact]
    public void LoginByTypeOnTheLoginScreenAsksTheSdkOrLogsTheSignedInUserIn()
    {
        Target(PlatEnum.PlatEnumBase);
        Play.Load("Ini");
        Play.Load("Login");   // queued behind CheckAssets, which therefore never starts
        // With no signed-in user, LoginByType asks the SDK to log in, which shows up as one
        // "Login()" call.
        Environment.SetEnvironmentVariable("SDK_USER_ID", null);
        SdkBridge.Calls.Clear();
        PlatDataManager.Instance.LoginByType();
        Assert.Equal(new[] { "Login()" }, SdkBridge.Calls);

        using StandIn.StandInServer server = new StandIn.StandInServer(null);
        server.Start();
        ServerConfig.Instance.LoginServerIp = "127.0.0.1";
        ServerConfig.Instance.LoginServerPort = server.TcpPort;
        // The signed-in path needs a connection to the login server.
        Assert.True(GlobalModule.Instance.ConnectLoginServer());
        Environment.SetEnvironmentVariable("SDK_USER_ID", "gp-42");
        PlatDataManager.Instance.LoginByType();
        // With a user id set, the account reaches the server and the SDK gets no second Login
        // call.
        Assert.True(Play.Until(() => server.FindAccount("gp-42") != null));
        Assert.Single(SdkBridge.Calls);
        UnitySocket.CloseSocket();
    }
}
