/*
 * Gives a plain C# object its own Lua class instance, following HotFixBridge's pattern without a
 * MonoBehaviour. Init requires Logic/<classPath>, strips any directory from classPath to find the
 * module table, calls its new function and keeps the first result in mLuaTable. Calls are
 * forwarded to that table with the table prepended as self; the UseLua overloads return Lua's
 * first result as a bool and an optional second result as a value. If the Lua client was not
 * ready, Init can run again later through isUseLua. UseLuaStatic instead calls a module-level
 * function with no instance, and Dispose releases the cached functions and the table.
 */
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using XLua;

[LuaExport]
public class LuaHander
{
    /// <summary>
    /// Lua class path relative to the Logic folder, possibly with directories.
    /// </summary>
    public string classPath;
    public LuaTable mLuaTable;
    /// <summary>
    /// True after a completed Init or when asset download mode is off; stays false while the Lua
    /// client is missing or the file is absent, so isUseLua retries Init.
    /// </summary>
    bool isInit = false;

    /// <summary>
    /// Created by Init only once Lua is available. mLuaTable is never set without it, so
    /// CallLuaMethod and Dispose can use it after their mLuaTable check.
    /// </summary>
    private Dictionary<string, LuaFunction> funcCache;

    /// <summary>
    /// Object this handler was created for; stored here but not passed to the Lua table by this
    /// class.
    /// </summary>
    public object target;

    [NoToLuaAttribute]
    public LuaHander(string luaClassName, object target)
    {
        this.classPath = luaClassName;
        this.target = target;
        Init();
    }

    [NoToLuaAttribute]
    public bool isUseLua
    {
        get
        {
            if (!Config.Instance.assetDownMode)
            {
                return false;
            }

            if (!CustomLuaClient.isInit)
            {
                return false;
            }

            if (!isInit)
            {
                Init();
            }

            if (mLuaTable == null)
            {
                return false;
            }

            // Takes the caller's method name from the stack. Frame 1 is whatever method read this
            // property, so reading isUseLua inside a method GetAttr checks whether the Lua table
            // defines GetAttr.
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
            MethodBase method = st.GetFrame(1).GetMethod();
            string methodName = method.Name;

            return IsFuncUseLua(methodName);
        }
    }


    [NoToLuaAttribute]
    public static LuaHander GetInstance(string luaClassName, object target)
    {
        return new LuaHander(luaClassName, target);
    }

    public bool UseLua(string methodName, params object[] args)
    {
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
                    object data = System.Convert.ChangeType(returnObj[1], typeof(retrunType));
                    returnValue = (retrunType) data;
                }

                return (bool) returnObj[0];
            }
        }

        return false;
    }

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

        // Nothing is cached here, so each check does a fresh function lookup on the table.
        if (mLuaTable.GetLuaFunction(methodName) == null)
        {
            return false;
        }

        return true;
    }


    public void Init()
    {
        // With download mode off, Init counts as done and isUseLua never retries it.
        if (!Config.Instance.assetDownMode)
        {
            isInit = true;
            return;
        }

        // Left false so that isUseLua calls Init again once CustomLuaClient has an instance.
        if (!CustomLuaClient.isInit)
        {
            isInit = false;
            return;
        }

        funcCache = new Dictionary<string, LuaFunction>();

        // Example: classPath Data/UserAttrLua requires Logic/Data/UserAttrLua and then looks up
        // the global table UserAttrLua.
        string logicClassName = string.Format("Logic/{0}", classPath);

        if (LuaFileLoader.CheckFile(logicClassName))
        {
            LuaClient.GetMainState().Require(logicClassName);

            // 剔除可能带有的路径 只用最后的类名
            string className = classPath;
            int lastIndex = classPath.LastIndexOf("/");
            if (lastIndex > 0)
            {
                int index = lastIndex + 1;
                className = classPath.Substring(index, classPath.Length - index);
            }

            //该类的main table是 类.lua脚本的名字
            LuaTable logic = LuaClient.GetMainState().GetTable(className, false);
            object[] classArys = null;
            if (logic != null)
            {
                //从脚本内找一个返回值是 绑定表
                LuaFunction newFunc = logic.GetLuaFunction("new");

                if (newFunc != null)
                {
                    classArys = newFunc.Call();
                    newFunc.Dispose();
                }

                logic.Dispose();
            }

            if (classArys != null && classArys.Length > 0)
            {
                // A non-table first result leaves mLuaTable null and only logs, but isInit is
                // still set, so Init is not retried.
                mLuaTable = classArys[0] as LuaTable;
                if (mLuaTable == null)
                {
                    Debuger.LogError("lua not found : " + classPath);
                }

                isInit = true;
            }
        }
        else
        {
            // A missing file leaves the handler uninitialised, and every isUseLua read calls Init
            // again.
            isInit = false;
        }
    }

    [NoToLuaAttribute]
    public virtual void CallMethod(string methodName, params object[] param)
    {
        CallLuaMethod(methodName, param);
    }

    [NoToLuaAttribute]
    public virtual void CallMethod(string methodName)
    {
        CallLuaMethod(methodName, new object[] { });
    }

    private object[] CallLuaMethod(string methodName, params object[] param)
    {
        if (mLuaTable == null)
        {
            return null;
        }

        // The table comes first as self: CallLuaMethod("F", a) calls F(table, a).
        object[] newParams = new object[param.Length + 1];

        newParams[0] = mLuaTable;
        for (int i = 0; i < param.Length; i++)
        {
            newParams[i + 1] = param[i];
        }

        if (mLuaTable != null)
        {
            LuaFunction func = null;
            if (!funcCache.TryGetValue(methodName, out func))
            {
                func = mLuaTable.GetLuaFunction(methodName);
                // A missing function is cached as null and is not looked up again.
                funcCache[methodName] = func;
            }

            if (func != null)
            {
                return func.Call(newParams);
            }
        }

        return null;
    }


    /// <summary>
    /// 使用静态方法
    /// </summary>
    /// <param name="methodName"></param>
    /// <param name="objs"></param>
    /// <returns></returns>
    public static bool UseLuaStatic(string methodName, params object[] objs)
    {
        // Uses object as T, so any second result is accepted unchanged and then discarded.
        object returnValue = null;
        return UseLuaStatic(methodName, out returnValue, objs);
    }

    public static bool UseLuaStatic<T>(string methodName, out T returnValue, params object[] objs)
    {
        returnValue = default(T);
        if (Config.Instance.assetDownMode && CustomLuaClient.isInit)
        {
            // methodName has the form path.function. For Battle/Calc.GetDamage, the part before
            // the last dot, Battle/Calc, is required as Logic/Battle/Calc, and the text after the
            // last slash, Calc.GetDamage, is the name looked up in the main state.
            int index = methodName.LastIndexOf('.');
            string mClassPath = methodName;
            if (index > 0)
            {
                mClassPath = methodName.Substring(0, index);
            }
            string name = string.Format("Logic/{0}", mClassPath);
            LuaClient.GetMainState().Require(name);

            index = methodName.LastIndexOf('/');
            string funcName = methodName.Substring(index + 1);

            LuaFunction logic = LuaClient.GetMainState().GetFunction(funcName, false);
            if (logic == null)
            {
                return false;
            }

            // Arguments go through without a self value; the first result is cast to bool, and a
            // second result, when present, is converted to T.
            object[] result = logic.Call(objs);
            if (result != null && result.Length > 0)
            {
                bool ret = (bool) result[0];
                if (result.Length > 1)
                {
                    returnValue = result[1] is T ? (T) result[1] : (T) System.Convert.ChangeType(result[1], typeof(T));
                }

                logic.Dispose();
                return ret;
            }

            logic.Dispose();
        }

        return false;
    }

    /// <summary>
    /// A second call does nothing, because mLuaTable is null after the first.
    /// </summary>
    public void Dispose()
    {
        if (mLuaTable != null)
        {
            var iter = funcCache.GetEnumerator();
            while (iter.MoveNext())
            {
                if (iter.Current.Value != null)
                {
                    iter.Current.Value.Dispose();
                }
            }

            iter.Dispose();
            funcCache.Clear();
            mLuaTable.Dispose();
            mLuaTable = null;
        }
    }
}
