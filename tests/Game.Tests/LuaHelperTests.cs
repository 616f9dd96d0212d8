/*
 * Checks LuaFactory, ListHelper and DictionaryHelper, both called from C# and from Lua. Overloads
 * that take a type-name string convert the long values Lua passes into the named type; without
 * that string, a long is not found among int keys or items. ListToTable and DicToTable fill the
 * Lua table they are given, and dictionary keys become strings. Unknown type names give null and a
 * log entry, and enums are found by "Type.Member". Private fields and methods are also read,
 * written and called by name.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Xunit;

// LuaFactory, ListHelper and DictionaryHelper, as hot-fix Lua uses them: values arrive as Lua gives them
// (integers as long), generic types are named by string, and results go back into Lua tables.
public class LuaHelperTests
{
    /// <summary>
    /// Each test instance starts Lua and keeps the state, which NewTable uses to make empty tables.
    /// </summary>
    readonly LuaState lua = HotFixTests.StartLua();

    LuaTable NewTable() => (LuaTable)lua.DoString("return {}")[0];

    [Fact]
    public void ListsByTypeNameWithTypedAddContainsRemove()
    {
        List<int> list = (List<int>)LuaFactory.MakeList("int");
        ListHelper.Add(list, 3L, "int");
        ListHelper.Add(list, 5L, "int");
        // Without a type name, 3L is not found in the List<int>; with "int" it is converted first
        // and found.
        Assert.False(ListHelper.Contains(list, 3L));
        Assert.True(ListHelper.Contains(list, 3L, "int"));
        ListHelper.Remove(list, 3L, "int");
        LuaTable table = ListHelper.ListToTable(list, NewTable());
        // Lua tables start at 1: after 3 is removed only 5 is left, at index 1, and index 2 is
        // empty.
        Assert.Equal(5L, table[1]);
        Assert.Null(table[2]);
        // Type names can be C# aliases or full names, including types from other assemblies such
        // as DG.Tweening.Ease.
        Assert.IsType<List<long>>(ListHelper.MakeList("System.Int64"));
        Assert.IsType<List<DG.Tweening.Ease>>(LuaFactory.MakeList("DG.Tweening.Ease"));
        Assert.Null(ListHelper.MakeList("NoSuchType"));
    }

    [Fact]
    public void DictionariesByTypeNameWithTypedAddContainsRemove()
    {
        Dictionary<string, int> hp = (Dictionary<string, int>)DictionaryHelper.MakeDictionary("string", "int");
        DictionaryHelper.Add(hp, "tank", 10L, "string", "int");
        // Add converted 10L to int, so the stored value equals the int 10.
        Assert.Equal(10, DictionaryHelper.GetDicValue(hp, "tank"));
        Assert.True(DictionaryHelper.ContainsKey(hp, "tank"));

        UserAttrPro pro = new UserAttrPro();
        Dictionary<int, UserAttrPro> rows = (Dictionary<int, UserAttrPro>)LuaFactory.MakeDictionary("int", "UserAttrPro");
        DictionaryHelper.Add(rows, 2L, pro, "int");
        Assert.False(DictionaryHelper.ContainsKey(rows, 2L));
        Assert.True(DictionaryHelper.ContainsKey(rows, 2L, "int"));
        // DicToTable stores the int key 2 under the string "2".
        Assert.Same(pro, DictionaryHelper.DicToTable(rows, NewTable())["2"]);
        DictionaryHelper.Remove(rows, 2L, "int");
        Assert.Empty(rows);
    }

    [Fact]
    public void FromLuaListsDictionariesArraysAndEnumsByName()
    {
        object[] r = LuaApiTests.Run(@"
local list = LuaFactory.MakeList('int')
ListHelper.Add(list, 3, 'int') ListHelper.Add(list, 5, 'int')
ListHelper.Remove(list, 3, 'int')
local items = ListHelper.ListToTable(list, {})
local hp = DictionaryHelper.MakeDictionary('string', 'int')
DictionaryHelper.Add(hp, 'tank', 10, 'string', 'int')
local ok, err = pcall(LuaFactory.GetEnum, 'NoSuchEnum.Value')
return #items, items[1], DictionaryHelper.DicToTable(hp, {}).tank, LuaFactory.GetEnum('PlatEnum.PlatEnumZgXyx'),
    LuaFactory.MakeList('NoSuchType'), ok, LuaFactory.GetArray(1, 2), LuaFactory.GetArray(1, 2.5), LuaFactory.GetArray('a', 'b')");
        Assert.Equal(new object[] { 1L, 5L, 10L, PlatEnum.PlatEnumZgXyx, null, false }, r[..6]);
        // An unknown type name also writes this message to the log.
        Assert.True(Play.Logged("未找到该类型"));
        // GetArray picks the element type from its arguments: whole numbers give int[], a fraction
        // gives float[], text gives string[].
        Assert.Equal(new[] { 1, 2 }, r[6]);
        Assert.Equal(new[] { 1f, 2.5f }, r[7]);
        Assert.Equal(new[] { "a", "b" }, r[8]);
    }

    [Fact]
    public void EnumsByName()
    {
        // The member name matches even in different letter case.
        Assert.Equal(PlatEnum.PlatEnumZgXyx, LuaFactory.GetEnum("PlatEnum.platenumzgxyx"));
        Assert.Equal((int)LocalOpcodes.Arena, LuaFactory.GetEnumValue("LocalOpcodes.Arena"));
        Assert.Equal(PlatEnum.PlatEnumPelranex, LuaFactory.GetEnum("PlatEnum", (int)PlatEnum.PlatEnumPelranex));
        // A name with no type part gives null.
        Assert.Null(LuaFactory.GetEnum("Arena"));
    }

    [Fact]
    public void PrivateMembersAndMethods()
    {
        GameObject go = new GameObject("Panel");
        Canvas canvas = go.AddComponent<Canvas>();
        UIPanel panel = go.AddComponent<UIPanel>();
        LuaFactory.SetPrivateValue(panel, "mOrder", 7);
        Assert.Equal(7, LuaFactory.GetPrivateValue(panel, "Order"));
        // Writing mOrder leaves the canvas at 0 until ApplyOrder runs, while writing Order below
        // updates it at once.
        Assert.Equal(0, canvas.sortingOrder);
        LuaFactory.UseMethod(panel, "ApplyOrder");
        Assert.Equal(7, canvas.sortingOrder);
        LuaFactory.SetPrivateValue(panel, "Order", 9);
        Assert.Equal(9, canvas.sortingOrder);
        // Calling a method that does not exist gives null.
        Assert.Null(LuaFactory.UseMethod(panel, "NoSuchMethod"));
    }
}
