/*
 * Reads a loading screen entry of id, background name and tips sprite name from a tab-separated
 * line, and keys it by the numeric id.
 */
using System;

/// <summary>
/// 加载进度条类
/// </summary>
public class LoadingShowPro : IGetKey, IAutoLoad
{
    public int tId;

    public string tBgName;

    public string tTipsSpriteName;

    public LoadingShowPro(string text)
    {
        SetData(text);
    }

    public LoadingShowPro()
    {

    }

    public void SetData(string text)
    {
        CustomStringReader csRead = new CustomStringReader(text);
        try
        {
            tId = int.Parse(csRead.ReadTab());
            tBgName = csRead.ReadTab();
            tTipsSpriteName = csRead.ReadTab();
        }
        catch (Exception ex)
        {
            // A parse failure logs the exception together with the raw line and then rethrows it.
            Debuger.LogError("LoadingShowPro load Error : " + ex + "  " + text);
            throw;
        }
    }
    public object GetKey()
    {
        return tId;
    }
}
