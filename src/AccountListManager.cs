/*
 * Builds the saved-account list under mWrapContent from ReadHistory each time the component is
 * enabled or an account is deleted. Row objects are pooled in accountTmpList and reused, and
 * surplus rows are hidden. One extra "Other account" row is created once and kept in
 * newAccountInfo. Row callbacks come back to ChangeAccount, which either deletes the entry and
 * rebuilds the list or logs in.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GameMessage;

/// <summary>
/// Account list manager.
/// </summary>
[LuaExport]
public class AccountListManager : MonoBehaviour {
	
	public Toggle showAccountToggle;
	public List<AccountInfoShow> accountTmpList=new List<AccountInfoShow>();
	public GameObject accountPrefab;
	public AccountInfoShow newAccountInfo;
	
	public UISprite mWrapContent;
	public GameObject closeBg;
	
	void Start()
	{
		UIEventListener.Get(closeBg).onClick+=Close;
	}

	void ChangeAccount(AccountInfo accountInfo,bool isDelete)
	{
		if(isDelete)
		{
			DeleteAccount(accountInfo);
		}
		else
		{
			showAccountToggle.isOn=false;

			// A null account comes from the "Other account" row and opens the login popup instead
			// of logging in with stored credentials.
			if(accountInfo==null)
			{
				PopViewManager.CreatePopSingle(LobbyPopEnum.Login_LoginPop);
			}
			else
			{
				Singleton<SendPacket>.Instance.LOGIN(accountInfo.accountName, accountInfo.pwd);
			}
		}
	}

	void DeleteAccount(AccountInfo info)
	{
		if(info != null)
		{
			AccountListDataManager.DeleteHistory(info);
			InitAccountInfoList();
		}
    }

    void Close(GameObject sender)
    {
        showAccountToggle.isOn = false;
    }
	
	void OnEnable()
	{
		InitAccountInfoList();
	}
	
	void InitAccountInfoList()
	{
		List<AccountInfo> accountList=AccountListDataManager.ReadHistory();
		if(newAccountInfo == null)
		{
			GameObject clone = Instantiate(accountPrefab);
			if (clone != null)
			{
				clone.transform.SetParent(mWrapContent.transform);
				clone.transform.localScale = Vector3.one;
				clone.transform.localPosition = Vector3.zero;
				newAccountInfo = clone.GetComponent<AccountInfoShow>();
				newAccountInfo.Init(null,ChangeAccount);
				newAccountInfo.name = "0000";
			}
		}

		int index=0;
		for (index = 0; index < accountList.Count; index++) 
		{
			// The pool grows only when the list is longer than on any earlier call, and rows are
			// never destroyed.
			if(accountTmpList.Count<=index)
			{
				GameObject clone = Instantiate(accountPrefab);
				if (clone != null)
				{
					clone.transform.SetParent(mWrapContent.transform);
					clone.transform.localScale = Vector3.one;
					clone.transform.localPosition = new Vector3(0,index,0);
					
					AccountInfoShow tAccountInfo=clone.GetComponent<AccountInfoShow>();
					accountTmpList.Add(tAccountInfo);
				}
			}
			accountTmpList[index].Init(accountList[index],ChangeAccount);
			accountTmpList[index].gameObject.SetActive(true);
			// Names count down from the first row: index 0 becomes "0005" and index 4 becomes
			// "0001". The extra row is named "0000".
			accountTmpList[index].name = (5-index).ToString("0000");
			Debug.Log(accountList[index].accountName+"   "+accountList[index].timestamp);
		}
        
		for (index = accountList.Count; index < accountTmpList.Count; index++)
		{
			accountTmpList[index].gameObject.SetActive(false);
		}

		// With no saved accounts, the toggle is switched off and the recommended-server table URL
		// is cleared, and the height update is skipped.
		if(accountList.Count==0)
		{
			showAccountToggle.isOn=false;
			Singleton<UserDataManager>.Instance.recommendServerManager.tTableUrl = string.Empty;
			return;
		}
		
		// Allows one 60-unit slot per account, one more for the extra row, and 20 on top, so three
		// accounts give 4 * 60 + 20 = 260.
		mWrapContent.Height=(accountList.Count+1)*60+20;
	}
	
	void OnItemChanged()
	{
		
	}
}
