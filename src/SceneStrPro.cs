/*
 * Maps a trimmed string key to its text in the current language column, skipping tableIndex - 1
 * columns after the key as the other language tables do.
 */
using System;

public class SceneStrPro : IGetKey, IAutoLoad
{
	public string tStrKey;
	public string tValue;
	
	public SceneStrPro(string text)
	{
		this.SetData(text);
	}

	public SceneStrPro(){}
	
	public object GetKey()
	{
		return this.tStrKey;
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
			tStrKey = StringParse.GetCacheString(csRead.ReadTab().Trim());
			for(int i = 0; i < tableIndex - 1 ; i++)
			{
				csRead.ReadTab();
			}

			string _tempStr = csRead.ReadTab();
			// Drops one pair of enclosing quotes and then turns each '|' into a newline, so
			// "\"a|b\"" becomes a and b on two lines.
			if(_tempStr.Length >= 2 && _tempStr[0] == '\"' && _tempStr[_tempStr.Length - 1] == '\"')
			{
				_tempStr = _tempStr.Substring(1, _tempStr.Length - 2);
			}
			tValue = StringParse.GetCacheString(_tempStr.Replace('|', '\n'));
			
			
		}
		catch (Exception ex)
		{
			Debuger.LogError("SceneStrPro Type Error : " + ex + "  " + text);
			throw;
		}
	}
}
