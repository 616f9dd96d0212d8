/*
 * Reads a fifteen-column map configuration row and keys it by map id. Besides the direct fields,
 * three weight columns pick tRespawnMode at random while the row is parsed. The mode is therefore
 * fixed for each parsed object and can differ between loads.
 */
using System;

/// <summary> 地图配置 </summary>

public class MapPro : IGetKey, IAutoLoad
{
	///<summary>地图编号</summary>
	public int tId;
    ///<summary>地图名称</summary>
    public string tName;
    ///<summary> 地图类型（1：城镇，2：副本，3：竞技场）</summary>
    public int tType;
    ///<summary> 地图标注颜色(1:白色,2:绿色,3:蓝色,4:紫色)</summary>
    public int tColor;
    ///<summary> 是否开启 </summary>
    public int tIsUse;
    ///<summary> 积分上限（PVP) </summary>
    public int tEndScore;
    ///<summary> 人数上限   0   最大(PVP) </summary>
    public int tPlayerNum;
    ///<summary> 时间上限   0   最大(PVP) </summary>
    public int tEndTime;
    ///<summary> 描述 </summary>
    public string tDec;
    ///<summary> 经验附加   0   最大(PVP)(万份比) </summary>
    public float tExtraExp;

    public int tRespawnMode;

    public int tModeValue2;

    public int tModeValue3;

    public MapPro()
    {

    }

    public MapPro(string text)
    {
        SetData(text);
    }

    public void SetData(string text)
    {
        CustomStringReader csRead = new CustomStringReader(text);
        try
        {
            tId = int.Parse(csRead.ReadTab());
            tName = csRead.ReadTab();
            tType = int.Parse(csRead.ReadTab());
            tColor = int.Parse(csRead.ReadTab());
            tIsUse = int.Parse(csRead.ReadTab());
            tEndScore = int.Parse(csRead.ReadTab());
            tPlayerNum = int.Parse(csRead.ReadTab());
            tEndTime = int.Parse(csRead.ReadTab());
            tDec = LabelDescManager.GetStr(csRead.ReadTab());
            // Parsed with float.Parse and stored unscaled, so a field of 1500 stays 1500f.
            tExtraExp = float.Parse(csRead.ReadTab());

            // Columns 11, 12 and 14 are the weights for modes 1, 2 and 3, and columns 13 and 15
            // fill tModeValue2 and tModeValue3.
            int xiaoguaiValue = int.Parse(csRead.ReadTab());
            int jingyingValue = int.Parse(csRead.ReadTab());
            tModeValue2 = int.Parse(csRead.ReadTab());
            int bossValue = int.Parse(csRead.ReadTab());
            tModeValue3 = int.Parse(csRead.ReadTab());

            int sumValue = xiaoguaiValue + jingyingValue + bossValue;
            if (sumValue == 0)
            {
                // With all weights zero, the int overload of Range excludes its upper bound,
                // giving 1, 2 or 3 with equal chance.
                tRespawnMode = UnityEngine.Random.Range(1, 4);
            }
            else
            {
                int sumValuetemp = xiaoguaiValue + jingyingValue;
                // This is a weighted draw: weights 2, 3 and 5 give a roll of 0 to 9, where 0-1
                // picks mode 1, 2-4 mode 2 and 5-9 mode 3.
                int tempValue = UnityEngine.Random.Range(0, sumValue);
                if (tempValue >= 0 && tempValue < xiaoguaiValue)
                {
                    tRespawnMode = 1;
                }
                else if (tempValue >= xiaoguaiValue && tempValue < sumValuetemp)
                {
                    tRespawnMode = 2;
                }
                else
                {
                    tRespawnMode = 3;
                }
            }
        }
        catch (Exception ex)
        {
            Debuger.LogError("MapPro load Error : " + ex + "  " + text);
            throw;
        }
    }

    public object GetKey()
    {
        return tId;
    }
}
