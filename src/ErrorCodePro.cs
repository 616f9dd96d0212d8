/*
 * Reads an error id and the description for the current language from a row in which each language
 * has its own column after the id.
 */
using System;

[LuaExportAttribute]
public class ErrorCodePro : IGetKey, IAutoLoad
{
    public int tErrorID;
    public string tStrErrorDesc;

    public ErrorCodePro()
    {
    }

    public ErrorCodePro(string text)
    {
        SetData(text);
    }

    public void SetData(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        CustomStringReader csRead = new CustomStringReader(text);
        //语言
        int tableIndex = Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageObjCur.mTableIndex;

        try
        {
            tErrorID = int.Parse(csRead.ReadTab());
            // Skips tableIndex - 1 columns: with tableIndex 3 it discards two and reads the fourth
            // column of the row, and at 1 or below nothing is skipped.
            for (int i = 0; i < tableIndex - 1; i++)
            {
                csRead.ReadTab();
            }
            string _tempStr = csRead.ReadTab();
            // Strips one surrounding pair of double quotes, so "\"Hi\"" becomes Hi; the length
            // check keeps a lone quote character from being cut.
            if (_tempStr.Length >= 2 && _tempStr[0] == '\"' && _tempStr[_tempStr.Length - 1] == '\"')
            {
                _tempStr = _tempStr.Substring(1, _tempStr.Length - 2);
            }
            tStrErrorDesc = StringParse.GetCacheString(_tempStr.Replace('|', '\n'));
        }
        catch (Exception ex)
        {
            Debuger.LogError("ErrorCodePro Error : " + ex + "  " + text);
            throw;
        }
    }

    public object GetKey()
    {
        return tErrorID;
    }
}
