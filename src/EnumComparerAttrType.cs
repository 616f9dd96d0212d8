/*
 * Equality comparer for AttrType dictionary keys: two values are equal when they match, and each
 * is hashed by its underlying int value.
 */
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using XLua;

public class EnumComparerAttrType : IEqualityComparer<AttrType>
{
    public bool Equals(AttrType x, AttrType y)
    {
        return x == y;
    }

    public int GetHashCode(AttrType obj)
    {
        return (int) obj;
    }
}
