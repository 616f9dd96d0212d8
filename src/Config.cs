/*
 * Singleton whose first Instance read loads the text asset "Config" from Resources and maps its
 * JSON onto JsonConfig with LitJson. Each property reads straight from jsConfig, so the values
 * stay fixed unless the setter installs another instance. configVersionInfo selects the
 * configVersionCodeList entry whose targetPlat matches the current target platform.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// 包配置：第一次使用时从 Resources/Config.json 读取
/// </summary>
public class Config
{
    private static Config instance;

    public static Config Instance
    {
        get
        {
            if (instance == null)
            {
                // All file reading happens in the constructor, so the first Instance read bears
                // the cost.
                instance = new Config();
            }
            return instance;
        }
        set
        {
            // Setting null makes the next read load Config.json again.
            instance = value;
        }
    }

    public JsonConfig jsConfig;

    public Config()
    {
        // If no TextAsset named Config exists, asset is null and reading asset.text throws, so no
        // instance is stored.
        TextAsset asset = Resources.Load("Config") as TextAsset;
        jsConfig = JsonMapper.ToObject<JsonConfig>(asset.text);
    }

    public bool isTest { get { return jsConfig.isTest; } }
    public bool isGM { get { return jsConfig.isGM; } }
    public bool isUseTalkingData { get { return jsConfig.isUseTalkingData; } }
    public bool assetDownMode { get { return jsConfig.assetDownMode; } }
    public bool isUseAppsFlyer { get { return jsConfig.isUseAppsFlyer; } }
    public int assetVersion { get { return jsConfig.assetVersion; } }
    public bool isUseDeadLine { get { return jsConfig.isUseDeadLine; } }
    public string deadLine { get { return jsConfig.deadLine; } }
    public bool isUsePush { get { return jsConfig.isUsePush; } }
    public bool isLoadFromResources { get { return jsConfig.isLoadFromResources; } }
    public bool isSelfCompress { get { return jsConfig.isSelfCompress; } }
    public PlatEnum targetPlat { get { return jsConfig.targetPlat; } }
    public ChildPlatEnum childPlat { get { return jsConfig.childPlat; } }
    public bool isCheckCrash { get { return jsConfig.isCheckCrash; } }
    public ForceLoginServerEnum forceLoginServerEnum { get { return jsConfig.forceLoginServerEnum; } }
    public bool isUseObb { get { return jsConfig.isUseObb; } }

    //当前目标平台的版本配置
    public ConfigVersionInfo configVersionInfo { get { return GetConfigVersionInfo(targetPlat); } }

    public ConfigVersionInfo GetConfigVersionInfo(PlatEnum plat)
    {
        // List.Find returns the first match, or null when no entry has this platform.
        return jsConfig.configVersionCodeList.Find(o => o.targetPlat == plat);
    }
}
