/*
 * Keeps up to five recently used login accounts as a JSON list, passed through Encry and stored in
 * one file under the persistent data path. WriteHistory records the account currently held in
 * MyPlayerPrefs, and DeleteHistory removes entries by account name. Both call ReadHistory first
 * and SaveFile last, so each change rewrites the whole file.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System.IO;
using MTooltip;
using System;

/// <summary>
/// Accounts manager.
/// </summary>
[LuaExport]
public class AccountListDataManager
{
    /// <summary>
    /// 帐号文件路径
    /// </summary>
    private static string path = ResourcesPath.persistentDataPath + "/accountInfo.txt";

    /// <summary>
    /// 从文件中读取信息
    /// </summary>
    public static List<AccountInfo> ReadHistory()
    {
        List<AccountInfo> tRecentAccountInfoList = new List<AccountInfo>();
        tRecentAccountInfoList.Clear();
        // A missing file or content that fails to parse yields an empty list rather than an
        // exception.
        if (File.Exists(path))
        {
            string data = File.ReadAllText(path);
            data=Encry.Decrypt(data);
            try
            {
                tRecentAccountInfoList = JsonMapper.ToObject<List<AccountInfo>>(data);
            }
            catch (Exception e)
            {
                Debuger.LogError("read history account Error!,Clear!"+e);
            }
        }
        // Ascending sort, so callers receive the entry with the oldest timestamp first.
        tRecentAccountInfoList.Sort((AccountInfo a, AccountInfo b) =>
        {
            return a.timestamp.CompareTo(b.timestamp);
        });

        return tRecentAccountInfoList;
    }

    public static void DeleteHistory(AccountInfo info)
    {
        List<AccountInfo> historyList = ReadHistory();
        // Removes every entry with that account name, and the file is rewritten only if at least
        // one entry matched.
        if (historyList.RemoveAll(o=>o.accountName==info.accountName) > 0)
        {
            SaveFile(historyList);
        }
        else
        {
            Debuger.LogError("remove failed");
        }

        //清空信息
        if(historyList.Count<=0)
        {
            // Runs whenever the list ends up empty, including when nothing was removed because the
            // history was already empty.
            MyPlayerPrefs.DeleteAccountInfo();
            LocalMessage.SendLocalMessage(LocalOpcodes.LoginManger, "DeleteAllAccount");
			Debuger.Log(historyList.Count);
        }
	}

	public static void WriteHistory()
	{
		List<AccountInfo> list = ReadHistory();

		string aliasAccount = MyPlayerPrefs.GetAccountAlias();
		string account = MyPlayerPrefs.GetAccount();
		string pwd = MyPlayerPrefs.GetPwd();
        
		Debuger.Log("WriteHistory account = "+account+" aliasAccount = " + aliasAccount);

		//是不是绑定了帐号
		bool isBind = Singleton<UserDataManager>.Instance.mLoginDataManager.tIsBind;

		// Accounts are matched by accountName; an existing entry is updated in place with a new
		// alias, password and timestamp instead of being duplicated.
		AccountInfo info = list.Find(o=>o.accountName==account);

		if(info==null)
		{
			info = new AccountInfo();
			info.aliasAccountName = aliasAccount;
			info.accountName = account;
			info.pwd = pwd;
			info.timestamp = TimeManager.GetEpochSyn();
			
			list.Add(info);
		}
		else
		{
			info.aliasAccountName = aliasAccount;
			info.pwd = pwd;

			info.timestamp = TimeManager.GetEpochSyn();

		}

		info.isBind = isBind;

		// Sorts newest first before trimming, so with six entries RemoveRange(5, 1) drops the one
		// with the smallest timestamp.
		list.Sort((AccountInfo a,AccountInfo b)=>
	          {return b.timestamp.CompareTo(a.timestamp);});
		
		if (list.Count > 5)
		{
			//只保留前5个记录
			list.RemoveRange(5, list.Count - 5);
		}

        SaveFile(list);
	}
    private static void SaveFile(List<AccountInfo> mRecentAccountInfoList)
    {
        string json = string.Empty;
        //写入操作
        try
        {
            // If serialization throws, the method returns and the existing file is left untouched.
            json = JsonMapper.ToJson(mRecentAccountInfoList);
        }
        catch
        {
            Debuger.LogError(" write history List to json error! Clear!");
            return;
        }

        //加密
        string content = Encry.Encrypt(json);
        //覆盖原有文件
        if (File.Exists(path))
        {
            File.Delete(path);
        }
        File.WriteAllText(path, content);
    }
}
public class AccountInfo
{
	public string aliasAccountName;//玩家呢称
	public string accountName;//登录账号
	public string pwd;
	public int timestamp;

	public bool isBind;
}
