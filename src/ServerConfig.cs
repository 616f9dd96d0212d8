/*
 * Holds the client's server settings as a singleton: a settable login server address and port, a
 * test flag read through from Config, and a login-server lookup URL rebuilt on every read from the
 * current platform state.
 */
using UnityEngine;
using System;

public class ServerConfig : Singleton<ServerConfig> {
    //安卓服务器版本号
    public int localServerVersionId = 1;
    private string loginServerIp = "203.0.113.10";
	private int loginServerPort = 6000;
    /// <summary>
    /// Read live from Config each time, so it has no setter here.
    /// </summary>
    public bool mIsTest {
        get {
            return Config.Instance.isTest;
        }
    }
    
    public bool mIsCheckBattleEffect = true;
	protected ServerConfig () { 
    }
    public String LoginServerUrl {
        get{
            string url = "http://login.example/plat/GetLoginServer.php?ForceLoginServerEnum={0}&platEnum={1}&MyRunTime={2}&versionCode={3}";
            ForceLoginServerEnum f = Config.Instance.forceLoginServerEnum;
            PlatEnum platId = PlatDataManager.Instance.SdkPlatEnum;

            MyRuntimePlatform runTimePlatform = PlatDataManager.Instance.mPlatVersionCodeManager.GetCurMyRuntimePlatform();
            int version = PlatDataManager.Instance.mPlatVersionCodeManager.GetPlatVersionCode().GetPlatVersionCodeForRuntime().tVersion;

            // Each placeholder takes an int: the forced login server enum, the SDK platform enum,
            // the runtime platform and the runtime version code.
            string outUrl = string.Format(url,(int)f,(int)platId,(int)runTimePlatform ,version);
            Debuger.Log(outUrl);
            return outUrl;
        }
    }
    public string LoginServerIp {
        get {
            return loginServerIp;
        }
        set {
            loginServerIp = value;
        }
    }
    public string hotFixAssetPath = "http://download.example/HotFixAssets/Download.php";
    public int LoginServerPort {
        get {
            return loginServerPort;
        }
        set {
            loginServerPort = value;
        }
    }
}
