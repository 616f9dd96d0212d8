/*
 * Fills a sound configuration record from one tab-separated line of nine fields, read in
 * declaration order. The record is keyed by the numeric id tId.
 */
using System;

public class AudioClipPro : IGetKey, IAutoLoad
{
    //编号
    public int tId;
    //名称
    public string tName;
    //播放类型 | 音效对应的类型，在并行音效和直接音乐时会用到
    public int tType;
    //背景音乐播放方式
    public int tBackType;
    //优先级，优先级越高，会有限播放
    public int tPriority;
    //是否有音高变化
    public bool tPitch;
    //延迟时间
    public int delayTime;
    //音量
    public float tVolume;
    //文字描述
    public string tText;

    public AudioClipPro()
    {
    }

    public AudioClipPro(string text)
    {
        SetData(text);
    }

    public object GetKey()
    {
        return tId;
    }

    public void SetData(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        CustomStringReader csRead = new CustomStringReader(text);
        try
        {
            tId = int.Parse(csRead.ReadTab());
            tName = csRead.ReadTab();
            tType = int.Parse(csRead.ReadTab());
            tBackType = int.Parse(csRead.ReadTab());
            tPriority = int.Parse(csRead.ReadTab());
            // Only the value 1 turns pitch variation on; 0 and 2 both leave it false.
            tPitch = int.Parse(csRead.ReadTab()) == 1;
            delayTime = int.Parse(csRead.ReadTab());
            // Volume is stored in thousandths, so a field of 800 becomes 0.8f and 1000 becomes
            // 1.0f.
            tVolume = int.Parse(csRead.ReadTab()) * 1f / 1000;
            tText = StringParse.MultiLanguageString(csRead.ReadTab());
        }
        catch (Exception ex)
        {
            // The raw line is logged with the exception and then rethrown, so the loader sees the
            // failure.
            Debuger.LogError("AudioClipPro Error : " + ex + "  " + text);
            throw;
        }
    }
}
