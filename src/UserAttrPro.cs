/*
 * Reads an attribute configuration row keyed by AttrType and presents it through ICard. There the
 * icon is tImg, the bound icon is the color string, and the sell price is always 0.
 */
using System;



public class UserAttrPro : ICard,IGetKey, IAutoLoad
{
	public AttrType tId;
	public string tName;
    public string tImg;
    public string tDesc;
    public string tItemColor;

	public string tStrObjectGetWayType;
	public string tStrObjectGetWayValue;
	//类型+值
	public int[] getWayValues;

    //兑换道具id
    public int tAttItemId;
    public int tCostId;
    public int tPerCount;
    public int tDailyRefreshNum;
    public int tVipId;

    public UserAttrPro()
    {
    }

    public UserAttrPro(string text)
	{
		SetData(text);
	}

	public object GetKey()
	{
		return tId;
	}

    #region ICard
    public string GetName()
    {
        return tName;
    }

    public int GetProID()
    {
        return (int)tId;
    }

    public string GetDesc()
    {
        return tDesc;
    }

    public string GetIcon()
    {
        return tImg;
    }

    public string GetBoundIcon() { return tItemColor; }

    public int GetSellMoney()
    {
        return 0;
    }
    #endregion
    public void SetData(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return;
		}
		CustomStringReader csRead = new CustomStringReader(text);
		try
		{
			// The numeric id column is cast straight to AttrType, and the five columns after it
			// are skipped.
			tId = (AttrType)int.Parse(csRead.ReadTab());
            csRead.ReadTab();
            csRead.ReadTab();
            csRead.ReadTab();
            csRead.ReadTab();
            csRead.ReadTab();
            // Name and description go through MultiLanguageString, while image and color are read
            // raw.
            tName = StringParse.MultiLanguageString(csRead.ReadTab());
            tImg = csRead.ReadTab();
            tDesc = StringParse.MultiLanguageString(csRead.ReadTab());
            tItemColor = csRead.ReadTab();

            // Both get-way columns keep their raw text; only the value column is also stored as
            // parsed ints in getWayValues.
            tStrObjectGetWayType = csRead.ReadTab();
			int[] GetWayTypes = StringParse.StringToIntList(tStrObjectGetWayType);
			tStrObjectGetWayValue = csRead.ReadTab(); 
			getWayValues = StringParse.StringToIntList(tStrObjectGetWayValue);
            tDailyRefreshNum = int.Parse(csRead.ReadTab());

            // Skips one column between the daily refresh count and the exchange item id, which
            // brings the row to eighteen columns.
            csRead.ReadTab();
            tAttItemId = int.Parse(csRead.ReadTab());
            tCostId = int.Parse(csRead.ReadTab());
            tPerCount = int.Parse(csRead.ReadTab());
            tVipId = int.Parse(csRead.ReadTab());
        }
        catch (Exception ex)
		{
			Debuger.LogError("UserAttrPro Type Error : " + ex + "  " + text);
			throw;
		}
	}

}
