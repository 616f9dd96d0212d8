/*
 * Provides Lua-callable static helpers over non-generic IList: clearing, adding, membership tests,
 * removal, building a List<T> from a type name, and copying into a Lua table. Overloads that take
 * typeName resolve it through LuaFactory.GetType and convert the argument with Convert.ChangeType
 * first, so a script number matches the element type of a typed List<T>.
 */
using System;
using System.Collections;
using System.Collections.Generic;
[LuaExport]
public class ListHelper
{
    /// <summary>
    /// 清空List表
    /// </summary>
    public static void Clear(IList list)
    {
        list.Clear();
    }
    /// <summary>
    /// 向List表添加数据
    /// </summary>
    public static void Add(IList list, object obj)
    {
        list.Add(obj);
    }
    public static void Add(IList list, object obj,string typeName)
    {
        Type type = LuaFactory.GetType(typeName);
        // For example, the double 2.0 becomes the boxed int 2 for a List<int>; without this step,
        // List<int> rejects a double through IList.Add.
        object temp = Convert.ChangeType(obj, type);
        list.Add(temp);
    }
    /// <summary>
    /// 判断list是否含有这个数据
    /// </summary>
    public static bool Contains(IList list, object value)
    {
        return list.Contains(value);
    }
    public static bool Contains(IList list, object value, string typeName)
    {
        Type type = LuaFactory.GetType(typeName);
        object temp = Convert.ChangeType(value, type);
        return list.Contains(temp);
    }

    /// <summary>
    /// 将list表转换成table表
    /// </summary>
    public static LuaInterface.LuaTable ListToTable(IList list, LuaInterface.LuaTable table)
    {
        for (int i = 0; i < list.Count; i++)
        {
            // Lua arrays start at 1, so list index i goes to table key i+1: the list [a, b] gives
            // table[1] = a and table[2] = b. Keys already in the table beyond Count stay as they
            // are.
            table[i + 1] = list[i];
        }
        return table;
    }

    /// <summary>
    /// 移除list中指定的类型
    /// </summary>
    public static void Remove(IList list, object obj,string typeName)
    {
        Type type = LuaFactory.GetType(typeName);
        object temp = Convert.ChangeType(obj, type);

        // IList.Remove drops only the first matching element, and does nothing if the value is
        // absent.
        list.Remove(temp);
    }
    public static void Remove(IList list, object obj)
    {
        list.Remove(obj);
    }
    /// <summary>
    /// 移除list中的指定位置的数据
    /// </summary>
    public static void RemoveAt(IList list, int index)
    {
        // The index is 0-based as in C#, not 1-based as in Lua; an index outside 0..Count-1
        // throws.
        list.RemoveAt(index);
    }

    public static object MakeList(string typeName)
    {
        Type type = GetType(typeName);
        if (type == null)
        {
            Debuger.LogError("未找到该类型，请确定参数正确");
            return null;
        }

        Type listType = typeof(System.Collections.Generic.List<>).MakeGenericType(new Type[1]{type});
        return Activator.CreateInstance(listType);
    }

    /// <summary>
    /// Every type name in this class resolves through LuaFactory.GetType.
    /// </summary>
    private static Type GetType(string typeName)
    {
        return LuaFactory.GetType(typeName);
    }
}
