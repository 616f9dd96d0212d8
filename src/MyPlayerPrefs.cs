/*
 * Reads and clears the game's locally saved settings through PlayerPrefs, each under one of the
 * key constants below. The getters return an empty string, zero or false when a key is absent.
 * GetPwd passes the stored password through MTooltip.Encry.Decrypt and falls back to the raw
 * stored text when that throws. DeleteAccountInfo removes the account, its alias and the password
 * together.
 */
using UnityEngine;

/// <summary>
/// 本地保存的玩家设置（PlayerPrefs 的键）
/// </summary>
public static class MyPlayerPrefs
{
    public const string AccountKey = "account";
    public const string AccountAliasKey = "accountAlias";
    public const string PwdKey = "pwd"; //SendPacket.LOGIN 直接写入（加密）
    public const string CurrentLanguageKey = "currentLanguage";
    public const string IsNeedClearCacheKey = "isNeedClearCache";
    public const string LastServerIpAddrKey = "lastServerIpAddr";
    public const string LastServerPortKey = "lastServerPort";
    public const string ServerIdKey = "serverId";
    public const string TableVersionCodeKey = "tableVersionCode";

    public static string GetAccount()
    {
        return PlayerPrefs.GetString(AccountKey, string.Empty);
    }

    public static string GetAccountAlias()
    {
        return PlayerPrefs.GetString(AccountAliasKey, string.Empty);
    }

    public static string GetPwd()
    {
        string pwd = PlayerPrefs.GetString(PwdKey, string.Empty);
        try
        {
            // An empty stored value is returned as it is, without calling Decrypt.
            return pwd.Length == 0 ? pwd : MTooltip.Encry.Decrypt(pwd);
        }
        catch (System.Exception)
        {
            return pwd; //以前的版本直接写入的明文
        }
    }

    public static void DeleteAccountInfo()
    {
        PlayerPrefs.DeleteKey(AccountKey);
        PlayerPrefs.DeleteKey(AccountAliasKey);
        PlayerPrefs.DeleteKey(PwdKey);
    }

    //玩家选择的语言（LanguageEnum），0 = 没有选择
    public static int GetCurrentLanguage()
    {
        return PlayerPrefs.GetInt(CurrentLanguageKey, 0);
    }

    public static void SetCurrentLanguage(int language)
    {
        PlayerPrefs.SetInt(CurrentLanguageKey, language);
    }

    public static bool GetIsNeedClearCache()
    {
        // Any nonzero stored int counts as true, and an absent key counts as false.
        return PlayerPrefs.GetInt(IsNeedClearCacheKey, 0) != 0;
    }

    public static string GetLastServerIpAddr()
    {
        return PlayerPrefs.GetString(LastServerIpAddrKey, string.Empty);
    }

    public static int GetLastServerPort()
    {
        return PlayerPrefs.GetInt(LastServerPortKey, 0);
    }

    public static int GetServerId()
    {
        return PlayerPrefs.GetInt(ServerIdKey, 0);
    }

    public static int GetTableVersionCode()
    {
        return PlayerPrefs.GetInt(TableVersionCodeKey, 0);
    }
}
