/*
 * Holds one platform's minimum version entries per runtime and picks the entry that applies to the
 * running device.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlatVersionCode
{
    public PlatEnum mPlatEnum;
    public Dictionary<MyRuntimePlatform, PlatVersionCodeForRuntime> mPlatVersionCodeForRuntimeDic = new Dictionary<MyRuntimePlatform, PlatVersionCodeForRuntime>();

    /// <summary>
    /// The indexer replaces any existing entry for the same runtime, so a second call for Android
    /// overwrites the first.
    /// </summary>
    public void AddRuneTimePlat(MyRuntimePlatform runTimePlat, int version)
    {
        PlatVersionCodeForRuntime addData = new PlatVersionCodeForRuntime();
        addData.mMyRuntimePlatform = runTimePlat;
        addData.tVersion = version;
        mPlatVersionCodeForRuntimeDic[runTimePlat] = addData;
    }

    /// <summary>
    /// PlatEnumBase always uses the Android entry. Other platforms use the entry for
    /// GetCurMyRuntimePlatform and return null with an error log when it is missing. For example, a
    /// desktop runtime maps to RuntimePlatformBase, which AddPlatVersionCode never adds.
    /// </summary>
    public PlatVersionCodeForRuntime GetPlatVersionCodeForRuntime()
    {
        PlatVersionCodeForRuntime ret = null;
        if (mPlatEnum == PlatEnum.PlatEnumBase)
        {
            ret = mPlatVersionCodeForRuntimeDic[MyRuntimePlatform.RuntimePlatformAndroid];
        }
        else
        {
            MyRuntimePlatform runTimePlatType = PlatDataManager.Instance.mPlatVersionCodeManager.GetCurMyRuntimePlatform();
            if (mPlatVersionCodeForRuntimeDic.ContainsKey(runTimePlatType))
            {
                ret = mPlatVersionCodeForRuntimeDic[runTimePlatType];
            }
            else
            {
                Debug.LogError("PlatVersionCodeForRuntime PlatVersionCodeForRuntime err, runEnum = " + runTimePlatType);
            }
        }
        return ret;
    }
}
