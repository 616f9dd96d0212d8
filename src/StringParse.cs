/*
 * Converts table cell text. MultiLanguageString strips surrounding quotes, turns '|' into newlines
 * and shares equal results through the static cache in GetCacheString. StringToIntList parses
 * comma lists into ints.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 表格字符串处理
/// </summary>
public static class StringParse
{
    private static readonly Dictionary<string, string> cache = new Dictionary<string, string>();

    //相同内容的字符串只保留一份
    public static string GetCacheString(string str)
    {
        string cached;
        if (!cache.TryGetValue(str, out cached))
        {
            cached = str;
            // Entries are never removed, so the first string seen for each content stays alive.
            cache.Add(str, cached);
        }
        return cached;
    }

    //表格里的文字列：去掉首尾的引号，'|' 表示换行
    public static string MultiLanguageString(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return str;
        }
        if (str.Length >= 2 && str[0] == '"' && str[str.Length - 1] == '"')
        {
            str = str.Substring(1, str.Length - 2);
        }
        return GetCacheString(str.Replace('|', '\n'));
    }

    //"1,2,3" 转 int 数组，空串为空数组
    public static int[] StringToIntList(string str)
    {
        if (string.IsNullOrWhiteSpace(str))
        {
            return new int[0];
        }
        string[] parts = str.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        int[] result = new int[parts.Length];
        for (int i = 0; i < parts.Length; i++)
        {
            // RemoveEmptyEntries drops the gap in "1,,2". But "1, ,2" keeps a blank part, which
            // Trim empties and int.Parse rejects with FormatException.
            result[i] = int.Parse(parts[i].Trim());
        }
        return result;
    }
}
