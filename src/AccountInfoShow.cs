/*
 * Displays one saved-account row and reports clicks through the callback given to Init: a row
 * click passes its AccountInfo with false, and a delete-button click passes it with true.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Account info show.
/// </summary>
[LuaExport]
public class AccountInfoShow : MonoBehaviour {
	
	public Text accountLabel;
	public GameObject delBtn;

	private AccountInfo info;
	System.Action<AccountInfo,bool> selected;

	/// <summary>
	/// Init must run before any click, because both handlers invoke selected without a null check.
	/// </summary>
	void Start()
	{
		UIEventListener.Get(delBtn).onClick+=Delete;
		UIEventListener.Get(gameObject).onClick+=OnClick;
	}
	
	void Delete(GameObject go)
	{
		selected(info,true);
	}
	
	public void Init(AccountInfo mAccountInfo, System.Action<AccountInfo, bool> selectAction)
	{
		this.selected = selectAction;
		// A null account makes this the "Other account" row; info stays null, so a row click sends
		// null to the callback.
		if(mAccountInfo==null)
		{
			accountLabel.text = "Other account";
			delBtn.gameObject.SetActive(false);
			return;
		}

		this.info = mAccountInfo;
		accountLabel.text = info.aliasAccountName;

		// Bound accounts show their alias, and unbound ones show the localized guest label, which
		// overwrites the text set just above.
		if(mAccountInfo.isBind)
			accountLabel.text = info.aliasAccountName;
		else
			accountLabel.text = LabelDescManager.GetStr("LoginManager_GuestAccount");

	}
	
	/// <summary>
	/// Raises the click event.
	/// </summary>
	/// <param name="go">Go.</param>
	void OnClick(GameObject go)
	{
		selected(info,false);
	}
}
