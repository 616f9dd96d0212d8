/*
 * Supplies localized text for UI labels: the component looks up its key on Start and writes the
 * result into its Text, while the static GetStr serves any caller. Before the Lua client is
 * initialized, lookups go to DownLoadDataManager's scene-string table; afterwards they go through
 * a cached Lua function from the MultiLanguageMgr module. Reset drops the cached Lua references so
 * the next lookup loads them again.
 */
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using Base.Global;

public class LabelDescManager : MonoBehaviour
{
    /// <summary>
    /// Lookup key; it is trimmed before use, so surrounding spaces set in the Inspector do not
    /// matter.
    /// </summary>
    public string strName;
    [HideInInspector]
    public Text label;

    private static LuaTable mLuaTable = null;
    private static LuaFunction mLableDescFunc = null;

    void Start()
    {
        label = GetComponent<Text>();
        // Without a Text component on the same object there is nothing to write into, so the
        // lookup is skipped.
        if (label == null)
        {
            return;
        }
        string str = GetStr(strName.Trim());
        // A null result leaves the label's existing text in place.
        if (str != null)
        {
            label.text = str;
        }
    }

    public static string GetStr(string strName)
    {
        if (!CustomLuaClient.isInit)
        {/////这个为了登陆界面加上判断忽略lua
            if (DownLoadDataManager.Instance.mSceneStrProDic.ContainsKey(strName))
            {
                string tValue = DownLoadDataManager.Instance.mSceneStrProDic[strName].tValue;

                // One leading and one trailing double quote are stripped, e.g. a stored value
                // "\"Start\"" becomes Start; inner quotes are kept.
                if (tValue.StartsWith("\""))//去掉首尾的引号
                {
                    tValue = tValue.Remove(0, 1);
                }

                if (tValue.EndsWith("\""))
                {
                    tValue = tValue.Remove(tValue.Length - 1, 1);
                }
                return tValue;
            }

            // Keys missing from the table fall back to the key itself.
            return strName;
        }
		
        // The module is required and the function looked up only on the first call after startup
        // or Reset; later calls reuse the cached function.
        if (mLableDescFunc == null)
        {
            LuaClient.GetMainState().Require(string.Format("Logic/{0}", "MultiLanguageMgr"));
            mLableDescFunc = LuaClient.GetMainState().GetFunction("MultiLanguageMgr.GetStr");
        }
		//返回字符串
        object[] objs = mLableDescFunc.Call(null, strName);
        if (objs == null)
        {
            return strName;
        }
        // Only the first returned value is used; a non-string result becomes null through the as
        // cast.
        return objs[0] as string; 
    }

    public static void Reset()
    {
        mLableDescFunc = null;
        mLuaTable = null;
    }
}
