/*
 * Holds the settings read from Config.json as public fields so a JSON serializer can fill them by
 * name. The version list starts out as an empty list and not as null.
 */
using System.Collections.Generic;

/// <summary>
/// Config.json 的内容（枚举以数字保存）
/// </summary>
public class JsonConfig
{
    public bool isTest;
    public bool isGM;
    public bool isUseTalkingData;
    public bool assetDownMode;
    public bool isUseAppsFlyer;
    public int assetVersion;
    public bool isUseDeadLine;
    public string deadLine;
    public bool isUsePush;
    public bool isLoadFromResources;
    public bool isSelfCompress;
    public PlatEnum targetPlat;
    public ChildPlatEnum childPlat;
    public bool isCheckCrash;
    public ForceLoginServerEnum forceLoginServerEnum;
    public bool isUseObb;
    public LanguageEnum languageEnum;
    public List<ConfigVersionInfo> configVersionCodeList = new List<ConfigVersionInfo>();
}
