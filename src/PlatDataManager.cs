/*
 * Resolves which distribution platform the game runs under and starts platform login.
 * Config.Instance.targetPlat is refined by numeric codes from SDK metadata, and editor runs report
 * PlatEnumBase. Display names, analytics switches and login all follow from that result. The
 * lazily created singleton builds a PlatVersionCodeManager whose constructor reads
 * Config.Instance.jsConfig, so Config must be ready before the first Instance access.
 */
using UnityEngine;


public class PlatDataManager
{

    static PlatDataManager mPlatDataManager = null;
    public static PlatDataManager Instance
    {
        get
        {
            if (mPlatDataManager == null)
            {
                mPlatDataManager = new PlatDataManager();
            }
            return mPlatDataManager;
        }
    }
	public PlatVersionCodeManager mPlatVersionCodeManager = new PlatVersionCodeManager();

    string mSelfTdga = "YOUR_TALKINGDATA_APP_ID_SELF";
    string mLiantongTdgaJzsg = "YOUR_TALKINGDATA_APP_ID_JZSG";
    string mLiantongTdgaLwyx = "YOUR_TALKINGDATA_APP_ID_LWYX";
    string mTaiwangTdgaZgxc = "YOUR_TALKINGDATA_APP_ID_ZGXC";

    public string mDefaultUrl = "http://203.0.113.10/wowq/platUc/samples/PayCallbackService.php";

    public string mDefaultSessionUrl;
    public string mEvaluateUrl = "";

    bool mIsUseTalkData = false;

    bool mIsUseAppsFlyer = true;


    bool mIsUseParty = false;
    //当前运行平台
    public MyRuntimePlatform mMyRuntimePlatform
    {
        get
        {
            return MyRuntimePlatform.RuntimePlatformAndroid;
        }
    }
    ///是否使用jpush
    public bool IsUseJPush
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// False when TalkDataAccount has no account for the current platform, or when running in the
    /// Windows or OSX editor; otherwise it follows Config.Instance.isUseTalkingData.
    /// </summary>
    public bool IsUseTalkData
    {
        get
        {
            if ("" == TalkDataAccount)
            {
                return false;
            }
            if (Application.platform == RuntimePlatform.WindowsEditor ||
                Application.platform == RuntimePlatform.OSXEditor)
            {
                return false;
            }
            return Config.Instance.isUseTalkingData;
        }
    }
    //是否使用Party
    public bool IsUseParty
    {
        get
        {
            return mIsUseParty;
        }
    }

    public bool IsUseAppsFlyer
    {
        get
        {
            return Config.Instance.isUseAppsFlyer;
        }
    }

    public string PlatName
    {
        get
        {
            return GetPlatName(CurrentPlatEnum);
        }
    }
    /// <summary>
    /// Ten platforms get fixed display names; any other value falls back to its enum name, so
    /// PlatEnumBase yields "PlatEnumBase".
    /// </summary>
    public string GetPlatName(PlatEnum plat)
    {
        switch (plat)
        {
            case PlatEnum.PlatEnumMi:
                return "小米";
            case PlatEnum.PlatEnumIOS91:
                return "91";
            case PlatEnum.PlatEnumBDY:
                return "百度云";
            case PlatEnum.PlatEnumUC:
                return "UC";
            case PlatEnum.PlatEnumTbt:
                return "同步推";
            case PlatEnum.PlatWdj:
                return "豌豆荚";
            case PlatEnum.PlatEnumPelranex:
                return "示例平台";
            case PlatEnum.PlatEnumIOSAppStore:
                return "appstore平台";
            case PlatEnum.PlatEnumPP:
                return "pp助手";
            case PlatEnum.PlatEnumOneSdk:
                return "OneSdkBase";
        }
        return plat.ToString();
    }
    /// <summary>
    /// Outside the editor, a PlatEnumSelfSdk target becomes the SelfPlatCode metadata value. A
    /// PlatEnumOneSdk value, whether configured or produced by that step, becomes the PlatCode
    /// value. Example: target OneSdk with PlatCode "5" returns (PlatEnum)5.
    /// </summary>
    public PlatEnum CurrentPlatEnum
    {
        get
        {
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
            {
                return PlatEnum.PlatEnumBase;
            }
            PlatEnum plat = Config.Instance.targetPlat;
			if(plat == PlatEnum.PlatEnumSelfSdk)
			{
				plat = mPlatSelfSdkSubEnum;
			}
			if(plat == PlatEnum.PlatEnumOneSdk)
			{
				plat = mPlatOneSdkSubEnum;
			}
            return plat;
        }
    }

    /// <summary>
    /// Same as CurrentPlatEnum, except that PlatEnumOneSdk is kept as is rather than expanded to
    /// its sub-platform.
    /// </summary>
    public PlatEnum SdkPlatEnum
    {
        get
        {
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
            {
                return PlatEnum.PlatEnumBase;
            }
            PlatEnum plat = Config.Instance.targetPlat;
            if (plat == PlatEnum.PlatEnumSelfSdk)
            {
                plat = mPlatSelfSdkSubEnum;
            }
            return plat;
        }
    }

    /// <summary>
    /// Read from SDK metadata on every access; missing metadata gives PlatEnumBase, and a
    /// non-numeric code makes int.Parse throw.
    /// </summary>
    public PlatEnum mPlatOneSdkSubEnum
    {
        get
        {
            string sPlatCode = SdkBridge.Instance.GetMetaData("PlatCode");
            if (!string.IsNullOrEmpty(sPlatCode))
            {
                return (PlatEnum)int.Parse(sPlatCode);
            }
            return PlatEnum.PlatEnumBase;
        }
    }
    PlatEnum mPlatSelfSdkSubEnum
    {
        get
        {
            string sPlatCode = SdkBridge.Instance.GetMetaData("SelfPlatCode");
            if (!string.IsNullOrEmpty(sPlatCode))
            {
                return (PlatEnum)int.Parse(sPlatCode);
            }
            return PlatEnum.PlatEnumBase;
        }
    }


    /// <summary>
    /// Picks the next login step from SDK state. Without a LoginManager object in the scene it
    /// loads the "Login" level instead. Otherwise a logged-in user id is sent with
    /// LOGIN_PLAT_BY_TYPE, and a missing login starts the SDK login.
    /// </summary>
    public void LoginByType()
    {
        PlatEnum plat = CurrentPlatEnum;
		if(plat == PlatEnum.PlatEnumOneSdk)
		{
            plat = mPlatOneSdkSubEnum;
		}
        bool isLogin = SdkBridge.Instance.IsLogin();
        Debuger.Log("loginbytype " + plat);
        if (isLogin)
        {
            if (GameObject.Find("LoginManager") == null)
            {
                GlobalModule.Instance.LoadLevel("Login");
            }
            else
            {
                string uid = SdkBridge.Instance.UserId();
                // An SDK that reports logged in but gives no user id is asked to log in again, and
                // nothing is sent.
                if (string.IsNullOrEmpty(uid))
                {
                    SdkBridge.Instance.Login();
                    return;
                }
                // Only PlatEnumHTProxy puts SdkBridge's platChanelId in the third argument; every
                // other platform sends the fixed "123" there.
                if (plat == PlatEnum.PlatEnumHTProxy)
                {
                    //uid 厂家登录接口返回的（string UId）
                    //token 厂家登录接口返回的（string Token）
                    //客户端源参数①后面需要多传一个参数：参数名：platformAppId 参数值：channelId 参数类型：字符串
                    Singleton<SendPacket>.Instance.LOGIN_PLAT_BY_TYPE(plat, uid, SdkBridge.Instance.platChanelId, "123");
                }
                else
                {
                    Singleton<SendPacket>.Instance.LOGIN_PLAT_BY_TYPE(plat, uid, "123", "123");
                }
            }
        }
        else
        {
            if (GameObject.Find("LoginManager") == null)
            {
                GlobalModule.Instance.LoadLevel("Login");
            }
            else
            {
                SdkBridge.Instance.Login();
            }
            Debuger.LogError("unity init finish login ");
        }
    }

    /// <summary>
    /// PlatEnumPelranex and PlatEnumBase each get their own account id, and PlatEnumBase includes
    /// the editor. Every other platform gets an empty string, which turns IsUseTalkData off.
    /// </summary>
    public string TalkDataAccount
    {
        get
        {
            PlatEnum plat = CurrentPlatEnum;
            if (plat == PlatEnum.PlatEnumPelranex)
            {
                return mTaiwangTdgaZgxc;
            }
            else if (plat == PlatEnum.PlatEnumBase)
            {
                return mSelfTdga;
            }
            else
            {
                return "";
            }
        }
    }

    //最后登录的用户名字
    public string GetTGAAccountName()
    {
        return MyPlayerPrefs.GetAccount() + "|" + MyPlayerPrefs.GetServerId();
    }

    public string mId91 = "";
    public string mIdTmt = "";
}
