/*
 * Binds a Unity GameObject to a Lua class instance so that Lua can supply its behaviour. LuaInit
 * requires Logic/<logicClassName>, calls the module table's new function and keeps the returned
 * table, giving it gameObject, transform and hotFixBridge references. Unity lifecycle hooks and
 * the CallMethod and UseLua overloads forward into that table, passing the table itself first so
 * Lua methods see it as self. The UseLua overloads return the Lua function's first result as a
 * bool, and false when the function is absent. Instances are also registered in a static map keyed
 * by GameObject instance id, shared by every bridge on the same object, and released in OnDestroy.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using XLua;

[LuaExport]
public class HotFixBridge : MonoBehaviour
{
    [HideInInspector] public string logicClassName;

    /// <summary>
    /// Lua instance returned by the module's new function; null until LuaInit succeeds and again
    /// after OnDestroy.
    /// </summary>
    public LuaTable mLuaTable;
    /// <summary>
    /// Holds the bool that Lua's OnDestroy returned; false when Lua has no such function.
    /// </summary>
    [HideInInspector] public bool isUseOnDestroy;
    bool waitInit = false;
    /// <summary>
    /// This GameObject's entry in allCachedLuaTable, mapping Lua class names to instances; all
    /// bridges on the same object share it.
    /// </summary>
    private Dictionary<string, LuaTable> cachedLuaTable;
    /// <summary>
    /// Objects assigned in the inspector, indexed by name into objDic during LuaInit so
    /// GetGameObject can find them.
    /// </summary>
    public List<GameObject> objList = new List<GameObject>();
    protected Dictionary<string, GameObject> objDic = new Dictionary<string, GameObject>();

    /// <summary>
    /// Master switch for Lua; LuaInit turns it off when asset download mode is off or the Lua file
    /// is missing.
    /// </summary>
    [SerializeField] private bool useLua = true;

    /// <summary>
    /// Key under which this bridge's table sits in cachedLuaTable: the class name with any path
    /// prefix removed.
    /// </summary>
    [System.NonSerialized] public string luaName = string.Empty;

    /// <summary>
    /// Lua functions already looked up, by name; Call and CallLuaMethod also store null for missing
    /// names, so each name is looked up only once.
    /// </summary>
    private Dictionary<string, LuaFunction> funcCache = new Dictionary<string, LuaFunction>();

    /// <summary>
    /// Per-GameObject maps keyed by GetInstanceID, letting bridges on one object find each other's
    /// Lua instances.
    /// </summary>
    protected static Dictionary<int, Dictionary<string, LuaTable>> allCachedLuaTable =
        new Dictionary<int, Dictionary<string, LuaTable>>();

    /// <summary>
    /// The shared map is set up first so LuaInit can register into it; Lua's Awake runs only after
    /// the instance exists.
    /// </summary>
    protected virtual void Awake()
    {
        var id = gameObject.GetInstanceID();
        if (!allCachedLuaTable.TryGetValue(id, out cachedLuaTable))
        {
            cachedLuaTable = new Dictionary<string, LuaTable>();
            allCachedLuaTable[id] = cachedLuaTable;
        }

        LuaInit();
        CallMethod("Awake");
    }

    public bool isUseLua
    {
        set { useLua = value; }
        get { return useLua; }
    }

    /// <summary>
    /// 重载 hotfix废弃，反射调用应弃用, 需要换成方法名字符串
    /// </summary>
    /// <param name="method"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public bool UseLua(MethodBase method, params object[] args)
    {
        if (method == null)
        {
            return false;
        }

        // Only the method's name is used, so overloads with the same name map to one Lua function.
        if (IsFuncUseLua(method.Name))
        {
            object[] returnObj = CallLuaMethod(method.Name, args);
            if (returnObj != null && returnObj.Length > 0)
            {
                return (bool) returnObj[0];
            }
        }

        return false;
    }

    public bool UseLua(string methodName, params object[] args)
    {
        // Returns the Lua function's first result cast to bool; false when Lua is off, the
        // function is missing or nothing is returned.
        if (IsFuncUseLua(methodName))
        {
            object[] returnObj = CallLuaMethod(methodName, args);
            if (returnObj != null && returnObj.Length > 0)
            {
                return (bool) returnObj[0];
            }
        }

        return false;
    }
    /// <summary>
    /// Finds any Lua instance registered on this GameObject by class name, including those owned by
    /// other bridges; null before Awake.
    /// </summary>
    public LuaTable GetLuaTable(string tableName)
    {
        if (cachedLuaTable != null)
        {
            LuaTable table = null;
            cachedLuaTable.TryGetValue(tableName, out table);
            return table;
        }

        return null;
    }
    /// <summary>
    /// Lua returns (handled, value): the second result is converted with Convert.ChangeType and the
    /// first is returned as bool. For example, Lua returning true, 5 with retrunType int gives
    /// returnValue 5 and true; with a single result, returnValue stays default.
    /// </summary>
    public bool UseLua<retrunType>(string methodName, out retrunType returnValue, params object[] args)
    {
        returnValue = default(retrunType);
        if (IsFuncUseLua(methodName))
        {
            object[] returnObj = CallLuaMethod(methodName, args);
            if (returnObj != null && returnObj.Length > 0)
            {
                if (returnObj.Length > 1)
                {
                    object data = Convert.ChangeType(returnObj[1], typeof(retrunType));
                    returnValue = (retrunType) data;
                }

                return (bool) returnObj[0];
            }
        }

        return false;
    }

    /// <summary>
    /// Only successful lookups are cached here; a null cached earlier by Call or CallLuaMethod
    /// makes this return false without a new lookup.
    /// </summary>
    private bool IsFuncUseLua(string methodName)
    {
        if (!Config.Instance.assetDownMode)
        {
            return false;
        }

        if (mLuaTable == null)
        {
            return false;
        }

        LuaFunction func = null;

        if (funcCache.TryGetValue(methodName, out func))
        {
            return func != null;
        }

        func = mLuaTable.GetLuaFunction(methodName);
        if (func != null)
        {
            funcCache[methodName] = func;
            return true;
        }

        return false;
    }

    public void LuaInit()
    {
        if (!Config.Instance.assetDownMode)
        {
            isUseLua = false;
        }

        // The default name is the runtime type name plus _Lua, so a subclass MyPanel looks for
        // Logic/MyPanel_Lua.
        if (string.IsNullOrEmpty(logicClassName))
        {
            logicClassName = string.Format("{0}{1}", GetType().ToString(), "_Lua");
        }

        // Null slots are skipped, and a later entry with the same name overwrites an earlier one.
        for (int i = 0; i < objList.Count; i++)
        {
            if (objList[i] == null)
            {
                continue;
            }

            objDic[objList[i].name] = objList[i];
        }

        if (useLua)
        {
            string logicClassPath = string.Format("Logic/{0}", logicClassName);

            // When the file is missing, Lua is off for this bridge: CallMethod returns null and
            // the lifecycle hooks do nothing.
            if (LuaFileLoader.CheckFile(logicClassPath))
            {
                LuaClient.GetMainState().Require(logicClassPath);

                // 剔除可能带有的路径 只用最后的类名
                string className = logicClassName;
                // Example: UI/Bag/BagPanel_Lua gives the table name BagPanel_Lua. Because the
                // check is lastIndex > 0, a name whose only slash is at the start is left
                // unchanged.
                int lastIndex = logicClassName.LastIndexOf('/');
                if (lastIndex > 0)
                {
                    int index = lastIndex + 1;
                    className = logicClassName.Substring(index, logicClassName.Length - index);
                }

                //该类的main table是 脚本的名字
                LuaTable logic = LuaClient.GetMainState().GetTable(className, false);
                object[] classArys = null;
                if (logic != null)
                {
                    //从脚本内找一个返回值是 绑定表
                    LuaFunction newFunc = logic.GetLuaFunction("new");

                    if (newFunc != null)
                    {
                        // new is called with no arguments; its first return value must be a
                        // LuaTable to become the instance.
                        classArys = newFunc.Call();
                        newFunc.Dispose();
                    }

                    logic.Dispose();
                }

                if (classArys != null && classArys.Length > 0)
                {
                    // A non-table first result turns Lua off and logs the class name.
                    mLuaTable = classArys[0] as LuaTable;
                    if (mLuaTable == null)
                    {
                        isUseLua = false;
                        Debug.LogError("lua not found : " + logicClassName);
                    }
                    else
                    {
                        //将脚本内的类  绑定的GameObject tran 设置
                        mLuaTable["gameObject"] = gameObject;
                        mLuaTable["transform"] = transform;
                        mLuaTable["hotFixBridge"] = this;
                    }
                }
                else
                {
                    isUseLua = false;
                }

                // Covers LuaInit being called before Awake has set up the shared map.
                if (cachedLuaTable == null)
                {
                    int id = gameObject.GetInstanceID();
                    if (!allCachedLuaTable.TryGetValue(id, out cachedLuaTable))
                    {
                        cachedLuaTable = new Dictionary<string, LuaTable>();
                        allCachedLuaTable[id] = cachedLuaTable;
                    }
                }
                luaName = className;
                // Registered even when mLuaTable is null; GetLuaTable then returns null for this
                // name.
                cachedLuaTable[luaName] = mLuaTable;
                
            }
            else
            {
                useLua = false;
            }
        }
    }

    /// <summary>
    /// Checks objDic first, then a child found through transform.FindChild; returns null when
    /// neither finds the name.
    /// </summary>
    public GameObject GetGameObject(string objName)
    {
        if (objDic.ContainsKey(objName))
        {
            return objDic[objName];
        }

        Transform aimTransform = transform.FindChild(objName);
        if (aimTransform != null)
        {
            return aimTransform.gameObject;
        }

        return null;
    }

    public T GetObjComponent<T>(string objName)
    {
        GameObject obj = GetGameObject(objName);
        if (obj != null)
        {
            return obj.GetComponent<T>();
        }

        return default(T);
    }

    public Component GetObjComponent(string objName, string typeName)
    {
        GameObject obj = GetGameObject(objName);
        if (obj != null)
        {
            return obj.GetComponent(typeName);
        }

        return null;
    }

    protected virtual void Start()
    {
        Call("Start");
    }

    protected virtual void OnEnable()
    {
        Call("OnEnable");
    }

    protected virtual void OnDisable()
    {
        Call("OnDisable");
    }

    /// <summary>
    /// Backs Start, OnEnable and OnDisable: makes a protected call with the table pushed as self
    /// and reads no return values.
    /// </summary>
    void Call(string funcName)
    {
        if (!isUseLua)
        {
            return;
        }

        if (mLuaTable != null)
        {
            LuaFunction func = null;
            if (!funcCache.TryGetValue(funcName, out func))
            {
                func = mLuaTable.GetLuaFunction(funcName);
                funcCache[funcName] = func;
            }

            if (func != null)
            {
                func.BeginPCall();
                func.Push(mLuaTable);
                func.PCall();
                func.EndPCall();
            }
        }
    }

    protected virtual void OnDestroy()
    {
        // Lua's OnDestroy runs first, while the table still holds its gameObject and transform
        // references.
        isUseOnDestroy = UseLua("OnDestroy");
        var id = gameObject.GetInstanceID();

        // Drops this bridge's entry, and the whole GameObject map once it is empty, so the static
        // map keeps no ids of destroyed objects.
        if (cachedLuaTable != null)
        {
            cachedLuaTable.Remove(luaName);
            if (cachedLuaTable.Count <= 0)
            {
                allCachedLuaTable.Remove(id);
            }
        }
        if (useLua)
        {
            if (mLuaTable != null)
            {
                // Clearing the back-references stops the Lua table from holding the destroyed
                // GameObject, transform and bridge before the cached functions and the table are
                // disposed.
                mLuaTable["gameObject"] = null;
                mLuaTable["transform"] = null;
                mLuaTable["hotFixBridge"] = null;
                var iter = funcCache.GetEnumerator();
                while (iter.MoveNext())
                {
                    if (iter.Current.Value != null)
                    {
                        iter.Current.Value.Dispose(true);
                    }
                }

                iter.Dispose();
                mLuaTable.Dispose(true);
                funcCache.Clear();
                mLuaTable = null;
            }
        }
        else
        {
            if (LuaClient.Instance != null)
            {
                LuaClient.Instance.RemoveDestroyed(this);
                LuaClient.Instance.RemoveDestroyed(this.gameObject);
            }
        }
    }

    public virtual object[] CallMethod(string methodName, params object[] param)
    {
        if (useLua)
        {
            return CallLuaMethod(methodName, param);
        }

        return null;
    }

    public virtual object[] CallMethod(string methodName)
    {
        if (useLua)
        {
            return CallLuaMethod(methodName, new object[0]);
        }

        return null;
    }

    public virtual T CallMethod<T>(string methodName, params object[] param)
    {
        if (useLua)
        {
            object[] ret = CallLuaMethod(methodName, param);
            if (ret != null && ret.Length > 0)
            {
                // A value already of type T is cast directly; anything else goes through
                // Convert.ChangeType, for example a double 3.0 becoming int 3.
                return ret[0] is T ? (T) ret[0] : (T) Convert.ChangeType(ret[0], typeof(T));
            }
        }

        return default(T);
    }

    public virtual T CallMethod<T>(string methodName)
    {
        if (useLua)
        {
            object[] ret = CallLuaMethod(methodName, new object[0]);
            if (ret != null && ret.Length > 0)
            {
                return ret[0] is T ? (T) ret[0] : (T) Convert.ChangeType(ret[0], typeof(T));
            }
        }

        return default(T);
    }

    private object[] CallLuaMethod(string methodName, params object[] param)
    {
        if (mLuaTable != null)
        {
            LuaFunction func = null;
            if (!funcCache.TryGetValue(methodName, out func))
            {
                func = mLuaTable.GetLuaFunction(methodName);
                funcCache[methodName] = func;
            }

            // Prepends the table as self: CallLuaMethod("Foo", 1, 2) calls Foo(table, 1, 2),
            // matching a Lua method defined with a colon.
            object[] newParams = new object[param.Length + 1];
            newParams[0] = mLuaTable;
            param.CopyTo(newParams, 1);

            if (func != null)
            {
                return func.Call(newParams);
            }
        }

        return null;
    }

    public void AddClick(GameObject go, string methodName)
    {
        if (mLuaTable != null)
        {
            LuaFunction mFunction = mLuaTable.GetLuaFunction(methodName);
            if (mFunction != null)
            {
                // Each call adds another handler with +=. The function is looked up fresh here,
                // not through funcCache, and each click passes the table and the clicked object.
                UIEventListener.Get(go).onClick += delegate(GameObject obj)
                {
                    mFunction.Call(mLuaTable, obj);
                };
            }
        }
    }

    public void AddClick(GameObject go, LuaFunction mFunction)
    {
        if (mLuaTable != null && mFunction != null)
        {
            UIEventListener.Get(go).onClick += delegate(GameObject obj)
            {
                mFunction.Call(mLuaTable, obj);
            };
        }
    }

    /// <summary>
    /// Converts only the first value with Convert.ChangeType; a null or empty array gives
    /// default(T).
    /// </summary>
    public T GetResult<T>(object[] returns)
    {
        if (returns == null)
        {
            return default(T);
        }

        if (returns.Length > 0)
        {
            object o = Convert.ChangeType(returns[0], typeof(T));
            if (o != null)
            {
                return (T) o;
            }
        }

        return default(T);
    }
}
