/*
 * Wraps TryGetValue so that a missing key yields default(TValue), such as null or 0, instead of
 * throwing.
 */
using System.Collections.Generic;

public static class GlobalCommonFunc
{
    //取字典里的值，没有时返回默认值
    public static TValue GetValue<TKey, TValue>(Dictionary<TKey, TValue> dic, TKey key)
    {
        TValue value;
        dic.TryGetValue(key, out value);
        return value;
    }
}
