using System.Collections.Generic;

public static class GlobalCommonFunc
{
    /// <summary>
    /// 取字典里的值，没有时返回默认值
    /// </summary>
    public static TValue GetValue<TKey, TValue>(Dictionary<TKey, TValue> dic, TKey key)
    {
        TValue value;
        if (dic == null || key == null || !dic.TryGetValue(key, out value))
        {
            return default(TValue);
        }
        return value;
    }
}
