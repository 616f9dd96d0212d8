/*
 * Masks or detects blocked words listed in the Resources text asset Table/ShieldWord. InitDic
 * groups the words by their first character. Shield and ShieldContent scan the text and, at each
 * position whose character starts some word, compare the following substring against that group.
 * Shield replaces each match with the same number of asterisks, while ShieldContent only reports
 * whether any match exists.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;


public class WordsShielding : Singleton<WordsShielding>
{
    private WordsShielding()
    {
        // Loaded once in the singleton's constructor, so the dictionary exists before any Shield
        // call.
        var textAsset = Resources.Load("Table/ShieldWord") as TextAsset;
        InitDic(textAsset.text);
    }

    /// <summary>
    /// Maps a first character to the blocked words starting with it; each list keeps file order
    /// until a scan sorts it in place.
    /// </summary>
    public Dictionary<char, List<string>> dicList;

    /// <summary>
    /// 屏蔽字
    /// </summary>
    /// <param name="text">需要过滤的文本</param>
    public string Shield(string text)
    {
        var ret = new StringBuilder(text.Length);
        int count = text.Length;
        for (int i = 0; i < count; i++)
        {
            char c = text[i];
            if (dicList.ContainsKey(c))
            {
                int isFind = 0;
                // Sorting longest first makes the longest match at a position win: with ab and abc
                // blocked, abcd becomes ***d.
                dicList[c].Sort((a, b) => b.Length.CompareTo(a.Length));
                foreach (var word in dicList[c])
                {
                    if (i + word.Length <= count)
                    {
                        string k = text.Substring(i, word.Length);
                        if (k == word)
                        {
                            isFind = 1;
                            ret.Append(GetString(k));
                            // Jumps to the last character of the match, so the loop's i++ lands on
                            // the character after the word.
                            i = i + word.Length - 1;
                            break;
                        }
                    }
                }

                if (isFind == 0)
                {
                    ret.Append(c);
                }
            }
            else
            {
                ret.Append(c);
            }
        }

        return ret.ToString();
    }

    public bool ShieldContent(string text)
    {
        var ret = new StringBuilder(text.Length);
        int count = text.Length;
        for (int i = 0; i < count; i++)
        {
            char c = text[i];
            if (dicList.ContainsKey(c))
            {
                int isFind = 0;
                // Any match is enough here, so the first hit returns true; the builder has no
                // effect on the result.
                dicList[c].Sort((a, b) => a.Length.CompareTo(b.Length));
                foreach (var word in dicList[c])
                {
                    if (i + word.Length <= count)
                    {
                        string k = text.Substring(i, word.Length);
                        if (k == word)
                        {
                            isFind = 1;
                            ret.Append(GetString(k));
                            i = i + word.Length - 1;

                            return true;
                        }
                    }
                }

                if (isFind == 0)
                {
                    ret.Append(c);
                }
            }
            else
            {
                ret.Append(c);
            }
        }

        return false;
    }

    public void InitDic(string dic)
    {
        dicList = new Dictionary<char, List<string>>();
        // One word per line; Trim removes the carriage return of CRLF files and other surrounding
        // whitespace, and blank lines are skipped.
        string[] strs = dic.Split('\n');
        foreach (var str in strs)
        {
            if (string.IsNullOrEmpty(str.Trim()))
                continue;
            var key = str.Trim()[0];
            if (dicList.ContainsKey(key))
            {
                dicList[key].Add(str.Trim());
            }
            else
            {
                dicList.Add(key, new List<string>() {str.Trim()});
            }
        }
    }

    /// <summary>
    /// Produces one asterisk per character of the matched word, so the masked text keeps its
    /// length.
    /// </summary>
    private static string GetString(string  value)
    {
        var result = string.Empty;
        for (int i = 0; i < value.Length; i++)
        {
            result += "*";
        }

        return result;
    }
}
