/*
 * Keeps a minimum version table per platform, built from
 * Config.Instance.jsConfig.configVersionCodeList, and finds the current platform's entry.
 * ChangePlatVersionCode writes version updates from server packets into that entry and then shows
 * an update tip that opens the update URL.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class PlatVersionCodeManager
{
    public Dictionary<PlatEnum, PlatVersionCode> mPlatVersionCode = new Dictionary<PlatEnum, PlatVersionCode>();

    public PlatVersionCodeManager()
    {
        ResetPlatVersionInfo();
    }

    /// <summary>
    /// Clearing first makes a reset replace the whole table; a platform listed twice in the config
    /// keeps its last entry.
    /// </summary>
    public void ResetPlatVersionInfo()
    {
        mPlatVersionCode.Clear();
        foreach (ConfigVersionInfo configVersionInfo in Config.Instance.jsConfig.configVersionCodeList)
        {
			AddPlatVersionCode(configVersionInfo.targetPlat, configVersionInfo.iosVersion, configVersionInfo.androidVersion);
        }
    }

    public PlatVersionCode GetPlatVersionCode()
    {
        PlatEnum platEnum = PlatDataManager.Instance.CurrentPlatEnum;
        PlatVersionCode target = null;
		if (platEnum == PlatEnum.PlatEnumOneSdk)
		{
			platEnum = PlatDataManager.Instance.mPlatOneSdkSubEnum;
		}
        // PlatEnumIOS91 uses the entry stored for PlatEnumBDY.
        if (PlatEnum.PlatEnumIOS91 == platEnum)
        {
            platEnum = PlatEnum.PlatEnumBDY;
        }
        if (mPlatVersionCode.ContainsKey(platEnum))
        {
            target = mPlatVersionCode[platEnum];
        }
        else
        {
			Debug.LogError("GetPlatVersionCode PlatVersionCode not found, platEnum = " + platEnum);
        }
        return target;
    }

	void ShowUpdateTips(string title, string openUrl, bool isForce)
	{
		// The callback opens the URL and then shows the same tip again, so the prompt reappears
		// each time that callback runs.
		GlobalModule.Instance.ShowTipsOnTop(title, isForce, 
			() => 
			{
				Application.OpenURL(openUrl);
				ShowUpdateTips(title, openUrl, isForce);
			}, 
			null);
	}

    /// <summary>
    /// Reads platform, runtime, forced-update flag (1 is true), URL, self-update flag, version and
    /// title, in that order, matching the sender. The entry written is the one GetPlatVersionCode
    /// resolves for the current platform, not tPlat. tRuntimePlat must be Ios or Android, the only
    /// keys AddPlatVersionCode creates, or the indexer throws.
    /// </summary>
    public void ChangePlatVersionCode(BinaryReader br)
    {
		PlatEnum tPlat = (PlatEnum)br.ReadInt32();
        MyRuntimePlatform tRuntimePlat = (MyRuntimePlatform)br.ReadInt32();
        PlatVersionCode platVersionCode = GetPlatVersionCode();
        platVersionCode.mPlatVersionCodeForRuntimeDic[tRuntimePlat].tIsFoceUpdate = br.ReadInt32() == 1;

        platVersionCode.mPlatVersionCodeForRuntimeDic[tRuntimePlat].tUpdateUrl = Singleton<PacketManager>.Instance.GetString(br);
        platVersionCode.mPlatVersionCodeForRuntimeDic[tRuntimePlat].tIsUseSelfUpdate = br.ReadInt32() == 1;
        platVersionCode.mPlatVersionCodeForRuntimeDic[tRuntimePlat].tVersion = br.ReadInt32();


        string tTitle = Singleton<PacketManager>.Instance.GetString(br); //标题

        bool tFoceUpdate = platVersionCode.mPlatVersionCodeForRuntimeDic[tRuntimePlat].tIsFoceUpdate;
		// This URL comes from GetPlatVersionCodeForRuntime, so it matches the one just written
		// only when that method resolves to tRuntimePlat's entry.
		string openUrl = platVersionCode.GetPlatVersionCodeForRuntime().tUpdateUrl;

		ShowUpdateTips(tTitle, openUrl, !tFoceUpdate);
    }

	//最低版本要求
	private void AddPlatVersionCode(PlatEnum platEnum, int iosVersion, int androidVersion)
	{
		PlatVersionCode platVersionCode = new PlatVersionCode ();
		platVersionCode.mPlatEnum = platEnum;
		platVersionCode.AddRuneTimePlat (MyRuntimePlatform.RuntimePlatformIos, iosVersion);
		platVersionCode.AddRuneTimePlat (MyRuntimePlatform.RuntimePlatformAndroid, androidVersion);
		mPlatVersionCode [platEnum] = platVersionCode;
	}

    //当前运行平台
    public MyRuntimePlatform GetCurMyRuntimePlatform()
    {
		MyRuntimePlatform runtimePlat = MyRuntimePlatform.RuntimePlatformBase;
		switch (Application.platform) {
		case RuntimePlatform.IPhonePlayer:
			runtimePlat = MyRuntimePlatform.RuntimePlatformIos;
			break;
		case RuntimePlatform.Android:
			runtimePlat = MyRuntimePlatform.RuntimePlatformAndroid;
			break;
		}

		return runtimePlat;
    }
}
