/*
 * Stores one runtime's version requirement and update settings; ChangePlatVersionCode overwrites
 * these fields from server packets.
 */
using UnityEngine;

public class PlatVersionCodeForRuntime
{
	private MyRuntimePlatform myRuntimePlatform;
    /// <summary>
    /// Returns the stored runtime. On PlatEnumPelranex, though, a stored Android value is replaced
    /// by PlatDataManager's runtime when that runtime lies between the Pelranex start and end
    /// values.
    /// </summary>
    public MyRuntimePlatform mMyRuntimePlatform
    {
        get
        {
            MyRuntimePlatform myRuntimePlatformTemp = PlatDataManager.Instance.mMyRuntimePlatform;
			if(PlatDataManager.Instance.CurrentPlatEnum == PlatEnum.PlatEnumPelranex &&
			   myRuntimePlatform == MyRuntimePlatform.RuntimePlatformAndroid && 
			   (myRuntimePlatformTemp >= MyRuntimePlatform.RuntimePlatformAndroidPelranexStart &&
			   myRuntimePlatformTemp <= MyRuntimePlatform.RuntimePlatformAndroidPelranexEnd))
			{
				return myRuntimePlatformTemp;
			}
			return myRuntimePlatform;
        }
        set
        {
            myRuntimePlatform = value;
        }
    }
    public int tVersion;
    public bool tIsFoceUpdate;
    public string tUpdateUrl;
    public bool tIsUseSelfUpdate;
}
