/*
 * Reads a push message row of string id, title, content, an extra text field and a show flag. The
 * three texts go through StringParse.MultiLanguageString, and the id string is the key.
 */
using System;

//推送消息配置
public class PushInfoPro : IGetKey, IAutoLoad
{
    //    编号
    public string tId;

    //    | 标题
    public string tTitle;

    //    | 提示信息
    public string tContent;

    public string tStr;

    //    | 是否显示
    public int tIsShow;

    public PushInfoPro()
    {

    }

    public PushInfoPro(string text)
    {
        SetData(text);
    }

    public void SetData(string text)
    {
        CustomStringReader csRead = new CustomStringReader(text);
        try
        {
            tId = csRead.ReadTab();
            tTitle = StringParse.MultiLanguageString(csRead.ReadTab());
            tContent = StringParse.MultiLanguageString(csRead.ReadTab());
            tStr = StringParse.MultiLanguageString(csRead.ReadTab());
            // The show flag is kept as the parsed int and is not reduced to a bool.
            tIsShow = int.Parse(csRead.ReadTab());
        }
        catch (Exception ex)
        {
            Debuger.LogError("LoadingShowPro load Error : " + ex + "  " + text);
            throw;
        }
    }
    public object GetKey()
    {
        return tId;
    }
}
