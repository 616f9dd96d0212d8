/*
 * Fills three lookup dictionaries from text tables, either from the Resources folder with
 * LoadLocalTable or from hot-fix files on disk with GetData. Each entry point first offers the
 * work to the Lua handler created in Awake, and it runs the C# path only when UseLua returns
 * false. Both paths go through LoadTable, which maps a table name to its dictionary, and
 * ReadTable, which turns the text into a new dictionary that replaces the old one. Awake must run
 * before either call, because both use mLuaHander.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 数据表管理（挂在 GlobalModule 上）：表格是 Tab 分隔的文本，第一行是表头，之后一行一条，由对应的 Pro 类解析
/// </summary>
public class DownLoadDataManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy only while it still points at this object, so a newer
    /// instance is not wiped out by an older one being destroyed.
    /// </summary>
    public static DownLoadDataManager Instance { get; private set; }

    private const string TablePath = "Table/";

    public LuaHander mLuaHander;

    public Dictionary<string, SceneStrPro> mSceneStrProDic = new Dictionary<string, SceneStrPro>();
    public Dictionary<int, ErrorCodePro> mErrorCodeProDic = new Dictionary<int, ErrorCodePro>();
    public Dictionary<int, UserAttrPro> userAttrDic = new Dictionary<int, UserAttrPro>();

    /// <summary>
    /// The order here is the load order and drives the progress fraction in GetDataRoutine.
    /// </summary>
    private static readonly string[] mTableNames = { "SceneStr", "ErrorCode", "UserAttr" };

    void Awake()
    {
        Instance = this;
        mLuaHander = LuaHander.GetInstance("Data/DownLoadDataManagerLua", this);
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
        mLuaHander.Dispose();
    }

    //加载包里的表格
    public void LoadLocalTable()
    {
        // A true result means Lua handled the load, so the C# loop is skipped.
        if (mLuaHander.UseLua("LoadLocalTable"))
        {
            return;
        }

        for (int i = 0; i < mTableNames.Length; i++)
        {
            TextAsset asset = Resources.Load(TablePath + mTableNames[i]) as TextAsset;
            LoadTable(mTableNames[i], asset.text);
        }
        Debuger.Log("LoadLocalTable sceneStr = " + mSceneStrProDic.Count + " errorCode = " + mErrorCodeProDic.Count + " userAttr = " + userAttrDic.Count);
    }

    //读热更下来的表格（persistent HotFixAssets/Table/*.txt），每帧一张，进度报给 LoadingManger
    public void GetData()
    {
        if (mLuaHander.UseLua("GetData"))
        {
            return;
        }
        StartCoroutine(GetDataRoutine());
    }

    private IEnumerator GetDataRoutine()
    {
        for (int i = 0; i < mTableNames.Length; i++)
        {
            // For "ErrorCode" this builds persistentDataPath + "/" + HotfixPath +
            // "Table/ErrorCode.txt".
            string file = ResourcesPath.persistentDataPath + "/" + ResourcesPath.HotfixPath + TablePath + mTableNames[i] + ".txt";
            // When a hot-fix file is missing, its dictionary keeps what it already held, for
            // example the data from LoadLocalTable.
            if (File.Exists(file))
            {
                LoadTable(mTableNames[i], File.ReadAllText(file));
            }
            if (LoadingManger.Instance != null)
            {
                // Progress is reported after each table: with three tables it reports 0.333, then
                // 0.667, then 1.0.
                LoadingManger.Instance.UpdateDataProcess((i + 1) * 1f / mTableNames.Length);
            }
            // Yields one frame per table so that loading does not block a single frame.
            yield return null;
        }
    }

    private void LoadTable(string tableName, string text)
    {
        // An unknown name falls through the switch and changes nothing.
        switch (tableName)
        {
            case "SceneStr":
                mSceneStrProDic = ReadTable<string, SceneStrPro>(text);
                break;
            case "ErrorCode":
                mErrorCodeProDic = ReadTable<int, ErrorCodePro>(text);
                break;
            case "UserAttr":
                userAttrDic = ReadTable<int, UserAttrPro>(text);
                break;
        }
    }

    /// <summary>
    /// Skips the header line, ignores lines that are blank or only whitespace, and builds one TPro
    /// per remaining line. The key from GetKey is converted with Convert.ChangeType, so a key
    /// returned as the string "12" becomes the int 12 for an int-keyed table. A later row with the
    /// same key overwrites the earlier one, and a row whose parse or key conversion throws is left
    /// out.
    /// </summary>
    private static Dictionary<TKey, TPro> ReadTable<TKey, TPro>(string text) where TPro : IAutoLoad, new()
    {
        Dictionary<TKey, TPro> dic = new Dictionary<TKey, TPro>();
        CustomStringReader reader = new CustomStringReader(text);
        reader.ReadLine();  //表头
        string line = reader.ReadLine();
        while (line != null)
        {
            if (line.Trim().Length > 0)
            {
                TPro pro = new TPro();
                try
                {
                    pro.SetData(line);
                    dic[(TKey)System.Convert.ChangeType(pro.GetKey(), typeof(TKey))] = pro;
                }
                catch (System.Exception)
                {
                    //坏行跳过（Pro 已记下错误），其余照读
                }
            }
            line = reader.ReadLine();
        }
        return dic;
    }
}
