/*
 * Provides Lua-callable static helpers that create and work on non-generic IDictionary objects
 * from script code, where key and value types arrive as type-name strings. MakeDictionary resolves
 * both names through LuaFactory.GetType and builds a closed Dictionary<,>. The overloads of
 * ContainsKey, Add and Remove that take a type string first convert the raw key (and in one Add
 * overload the value too) with Convert.ChangeType, so a script number can match a typed key.
 * GetDicValue reads through the indexer and turns any exception into null, and DicToTable copies
 * entries into a Lua table keyed by string.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[LuaExport]
public class DictionaryHelper
{
    /// <summary>
    /// 生成一个字典变量
    /// </summary>
    public static object MakeDictionary(string keyTypeName, string valueTypeName)
    {
        Type keyType = LuaFactory.GetType(keyTypeName);
        Type valueType = LuaFactory.GetType(valueTypeName);
        Type dictionaryType = typeof(Dictionary<,>);

        // Both names are looked up before this check; if either fails to resolve, an error is
        // logged and null is returned instead of reaching MakeGenericType with a null argument,
        // which would throw.
        if (keyType == null || valueType == null)
        {
            Debuger.LogError("未找到该类型，请确定参数正确");
            
            return null;
        }
        // For resolved types K and V this builds Dictionary<K,V> through its parameterless
        // constructor and returns it boxed as object, ready for the other helpers here.
        return Activator.CreateInstance(dictionaryType.MakeGenericType(new Type[] { keyType, valueType }));
    }
    #region 获取字典的Value
    /// <summary>
    /// 获取字典的value
    /// </summary>
    public static object GetDicValue(IDictionary dic, object key)
    {
        try
        {
            // Any exception from the indexer, such as one for a null key, is logged with the key
            // and swallowed, so the caller gets null both on failure and whenever the indexer
            // itself yields null.
            return dic[key];
        }
        catch (Exception e)
        {
            Debug.Log("key not found : "+key + e.ToString()); ;
        }
        return null;
    }

    /// <summary>
    /// 获取字典的value
    /// </summary>
    public static object GetDicValue(IDictionary dic,int key)
    {
        try
        {
            // The key is boxed as Int32, so it matches only dictionaries whose keys equal a boxed
            // int; a Dictionary<long, …> holding 5 would not return its value for key 5.
            return dic[key];
        }
        catch (Exception e)
        {
            Debug.Log("key not found : " + key + e.ToString()); ;
        }
        return null;
    }

    /// <summary>
    /// 获取字典的value
    /// </summary>
    public static object GetDicValue(IDictionary dic,float key)
    {
        try
        {
            // A boxed float differs in type from a boxed double, so 3.0f will not find an entry
            // stored under the double 3.0; the double overload below covers that case.
            return dic[key];
        }
        catch (Exception e)
        {
            Debug.Log("key not found : " + key + e.ToString()); ;
        }
        return null;
    }

    /// <summary>
    /// 获取字典的value
    /// </summary>
    public static object GetDicValue(IDictionary dic,string key)
    {
        try
        {
            return dic[key];
        }
        catch (Exception e)
        {
            Debug.Log("key not found : " + key + e.ToString()); ;
        }
        return null;
    }

    /// <summary>
    /// 获取字典的value
    /// </summary>
    public static object GetDicValue(IDictionary dic,double key)
    {
        try
        {
            return dic[key];
        }
        catch (Exception e)
        {
            Debug.Log("key not found : " + key + e.ToString()); ;
        }
        return null;
    }
    #endregion

    /// <summary>
    /// 将字典转化成table
    /// </summary>
    public static LuaInterface.LuaTable DicToTable(IDictionary dic, LuaInterface.LuaTable table)
    {
        // Every key is stored in its string form, so the keys 1 and "1" land in the same table
        // slot and the later one overwrites. The passed-in table is filled in place and returned,
        // and its other keys are left as they were.
        IDictionaryEnumerator enumiter = dic.GetEnumerator();
        while (enumiter.MoveNext())
        {
            table[enumiter.Key.ToString()] = enumiter.Value;
        }
        return table;
    }
    #region 判断字典中是否包含有这个key值
    /// <summary>
    /// 判断字典中是否包含有这个key值
    /// </summary>
    public static bool ContainsKey(IDictionary dic, object key, string type)
    {
        Type keyType = LuaFactory.GetType(type);
        // Convert.ChangeType needs a key that implements IConvertible. For example, a Lua number
        // arriving as the double 3.0, with a type that resolves to Int32, becomes the boxed int 3,
        // so Contains can match a Dictionary<int, …>. If the name does not resolve, ChangeType
        // receives a null type and throws.
        object keyValue = Convert.ChangeType(key, keyType);
        return dic.Contains(keyValue);
    }

    /// <summary>
    /// 判断字典中是否包含有这个key值
    /// </summary>
    public static bool ContainsKey(IDictionary dic, object key)
    {
        // No conversion happens here, so the key must already have the dictionary's exact key type
        // to be found.
        return dic.Contains(key);
    }

    /// <summary>
    /// 判断字典中是否包含有这个key值
    /// </summary>
    public static bool ContainsKey(IDictionary dic, string key)
    {
        return dic.Contains(key);
    }
    #endregion

    #region 想字典中添加数据
    /// <summary>
    /// 像字段中添加数据
    /// </summary>
    public static void Add(IDictionary dic, object key, object value, string type)
    {
        Type keyType = LuaFactory.GetType(type);
        object keyValue = Convert.ChangeType(key, keyType);

        // Add is used rather than the indexer, so an existing key makes Dictionary throw instead
        // of being overwritten.
        dic.Add(keyValue, value);
    }
    /// <summary>
    /// 像字段中添加数据
    /// </summary>
    public static void Add(IDictionary dic, object key, object value, string type, string valueT)
    {
        Type keyType = LuaFactory.GetType(type);
        Type valueType = LuaFactory.GetType(valueT);
        object keyValue = Convert.ChangeType(key, keyType);
        // The value is converted as well, so a script double can be stored in a
        // Dictionary<K,float>, which would otherwise reject it.
        object valueValue = Convert.ChangeType(value, valueType);

        dic.Add(keyValue, valueValue);
    }
    /// <summary>
    /// 像字段中添加数据
    /// </summary>
    public static void Add(IDictionary dic, object key, object value)
    {
        dic.Add(key, value);
    }

    #endregion

    #region 移除字典中的数据
    /// <summary>
    /// 清空字典
    /// </summary>
    public static void Clear(IDictionary dic)
    {
        dic.Clear();
    }

    public static void Remove(IDictionary dic, object key)
    {
        // For Dictionary, removing an absent key does nothing.
        dic.Remove(key);
    }

    public static void Remove(IDictionary dic, object key, string type)
    {
        Type keyType = LuaFactory.GetType(type);
        object keyValue = Convert.ChangeType(key, keyType);

        dic.Remove(keyValue);
    }
    #endregion
}
