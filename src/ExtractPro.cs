/*
 * Maps a trimmed string key to its text in the current language column. It uses the same column
 * skipping and quote stripping as ErrorCodePro.SetData.
 */
using System;

public class ExtractPro : IGetKey, IAutoLoad
{
	public string tTableKey;
	public string CNzhanguo;

	public ExtractPro(string text)
	{
		this.SetData(text);
	}

	public ExtractPro(){}

	public object GetKey()
	{
		return this.tTableKey;
	}

	public void SetData(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return;
		}
		int tableIndex = Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageObjCur.mTableIndex;

		CustomStringReader csRead = new CustomStringReader(text);
		try
		{
			tTableKey = StringParse.GetCacheString(csRead.ReadTab().Trim());
			for(int i = 0; i < tableIndex - 1 ; i++)
			{
				csRead.ReadTab();
			}

			string _tempStr = csRead.ReadTab();
			if(_tempStr.Length >= 2 && _tempStr[0] == '\"' && _tempStr[_tempStr.Length - 1] == '\"')
			{
				_tempStr = _tempStr.Substring(1, _tempStr.Length - 2);
			}
			// Each '|' in the cell becomes a newline, so "a|b" is stored as two lines.
			CNzhanguo = StringParse.GetCacheString(_tempStr.Replace('|', '\n'));

			
		}
		catch (Exception ex)
		{
			Debuger.LogError("ExtractPro Type Error : " + ex + "  " + text);
			throw;
		}
	}
}
