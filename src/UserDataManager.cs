/*
 * Defines small data holders and the UserDataManager singleton that owns the per-user
 * sub-managers. QueueHead pairs a URL with a WWW callback, and UserDataInfo holds account and
 * platform details. Other code fills UserDataManager; for example, UserAttr.InitUserInfo writes
 * its key and mEncryptType. ClearData replaces its fields with fresh objects through reflection,
 * and GetCountString formats large counts with localized unit labels.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using XLua;
using Random = UnityEngine.Random;

public class QueueHead
{
    public string url;
    public Action<WWW> callBack;

    public QueueHead(string headUrl, Action<WWW> wwwCallBack)
    {
        url = headUrl;
        callBack = wwwCallBack;
    }
}

public class UserDataInfo
{
    //账户名
    public string tAccountName;

    //密码
    public string tPwd;

    //平台类型
    public int tPlatType;

    //用户平台ID 如果是非第三方账号该值为空
    public string tPlatId;

    //昵称
    public string tNickName;

    //该玩家是否在线 0 不在线 1在线
    public int tRuneTimePlat;

    public string tDeviceId;

    public string tChannel;
    public string tChannelId;
    public string tVersionStr;
    public string tHead;

    public int tGold;

    public string tSex;

    public string tAge;

    public string tUseSkin;
}

/// <summary>
/// 用户数据管理中
/// </summary>
[LuaExport]
public class UserDataManager : Singleton<UserDataManager>
{
    /// <summary>
    /// Written by UserAttr.InitUserInfo from the login packet, together with mEncryptType.
    /// </summary>
    public int key;

    public int mEncryptType;

    public RecommendServerManager recommendServerManager = new RecommendServerManager();

    public UserAttr mUserAttr = new UserAttr();

    public CreateRoleDataManager mCreateRoleDataManager = new CreateRoleDataManager();
    public LoginDataManager mLoginDataManager = new LoginDataManager();

    public bool isAnounced;

    public LanguageControlManager mLanguageControlManager = new LanguageControlManager();

    public AssetDataManager mAssetDataManager = new AssetDataManager();

    public NormalDataManager mNormalDataManager = new NormalDataManager();
    private UserDataManager()
    {
    }

    public void ClearData()
    {
        Type t = GetType();
        var list = t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
        // Fields named in this list keep their values through ClearData; every other field is
        // replaced.
        var exceptList = new List<string>() {"recommendServerManager", "mLoginDataManager", "mAnnounceDataManager", "mFbShareDataManager", "mHJQLuaHander", "isNeedShowPop"};
        for (int i = 0; i < list.Length; i++)
        {
            if (list[i].DeclaringType.IsClass && !exceptList.Contains(list[i].Name))
            {
                // Value-type fields become their default, such as 0 or false. Reference fields get
                // a new instance from the type's parameterless constructor, so each such type
                // needs one.
                var obj = Activator.CreateInstance(list[i].FieldType);
                list[i].SetValue(this, obj);
            }
        }
    }

    public void Reset()
    {
        ResetData();
    }

    private void ResetData()
    {
    }

    /// <summary>
    /// Integer division truncates: 25,000 gives 2 plus the ten-thousand label, and 1,500,000 gives
    /// 1 plus the million label. Values below 10,000, negatives included, are returned unchanged.
    /// </summary>
    public static string GetCountString(int count)
    {
        if (count < 10000)
        {
            return count.ToString();
        }

        if (count < 1000000)
        {
            return count / 10000 + LabelDescManager.GetStr("UserDataManager_GetCountString_TenThousand");
        }

        if (count < 10000000)
        {
            return count / 1000000 + LabelDescManager.GetStr("UserDataManager_GetCountString_Million");
        }

        if (count < 100000000)
        {
            return count / 10000000 + LabelDescManager.GetStr("UserDataManager_GetCountString_TenMillion");
        }

        return count / 100000000 + LabelDescManager.GetStr("UserDataManager_GetCountString_HundredMillion");
    }
}
