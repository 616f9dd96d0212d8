/*
 * Reads a numeric id and one comma-separated list of guide map strings from a tab-separated line,
 * and keys the entry by the id.
 */
using System;

public class ConfigPro : IGetKey, IAutoLoad
{
    public int tId;
    //{ "1:1001_14136:127,76", "1:1001_14350:149,124", "1:1001_14316:98,52", "1:1001_14148:112,36" }
    public string[] tGuideMapString;

    public ConfigPro()
    {

    }

    public ConfigPro(string text)
    {
        SetData(text);
    }
    public void SetData(string text)
    {
        CustomStringReader csRead = new CustomStringReader(text);
        try
        {
            tId = int.Parse(csRead.ReadTab());
            // Split keeps empty parts, so an empty field gives a one-element array holding "" and
            // "a,,b" gives three elements.
            tGuideMapString = csRead.ReadTab().Split(',');
        }
        catch (Exception ex)
        {
            Debuger.LogError("ConfigPro load Error : " + ex + "  " + text);
            throw;
        }
    }
    public object GetKey()
    {
        return tId;
    }
}
