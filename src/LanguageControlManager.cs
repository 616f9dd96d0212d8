/*
 * Builds a table of supported languages and picks the current one when constructed. Each
 * LanguageEnum value from LanguageEnumChinese up to, but not including, LanguageEnumMax gets a
 * LanguageObj whose table index is the enum's integer value. The starting language comes from the
 * config's languageEnum, but a nonzero value saved through MyPlayerPrefs takes precedence over it.
 * The public mLanguageObjCur, mLanguageEnumCur and mLanguageTableIndex fields hold the outcome.
 * The private AndroidCall helpers invoke a named Java method on the current Unity activity.
 */
using System.Collections.Generic;
using Base.Global;
using Debugger;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pairs a language with its table index, which is the enum cast to int, e.g. an enum value of 2
/// gives index 2.
/// </summary>
public class LanguageObj
{
    public LanguageEnum mLanguageEnum;
    public int mTableIndex;

    public LanguageObj(LanguageEnum languageEnum)
    {
        mLanguageEnum = languageEnum;
        mTableIndex = (int)mLanguageEnum;
    }
}

public class LanguageControlManager
{
    private Dictionary<LanguageEnum, LanguageObj> mLanguageObjDic = new Dictionary<LanguageEnum, LanguageObj>();
    private List<LanguageObj> mLanguageObjList = new List<LanguageObj>();

    public LanguageObj mLanguageObjCur = null;
    public LanguageEnum mLanguageEnumCur;
    public int mLanguageTableIndex = 0;

    public LanguageControlManager()
    {
        InitLanagerControl();
    }

    public void InitLanagerControl()
    {
        // The bound is exclusive, so LanguageEnumMax itself gets no entry.
        for (int i = (int)LanguageEnum.LanguageEnumChinese; i < (int)LanguageEnum.LanguageEnumMax; i++)
        {
            AddLanguage((LanguageEnum)i);
        }

        foreach (var item in mLanguageObjDic.Values)
        {
            Debuger.Log("support language enum = " + item.mLanguageEnum + " tableIndex = " + item.mTableIndex);
        }

        Debuger.Log("systemLanguage = " + Application.systemLanguage);
        SetCurLanguage(Config.Instance.jsConfig.languageEnum);

        if (mLanguageObjCur == null)
        {
            Debuger.LogError("InitLanagerControl mLanguageObjCur is null plat = " + RuntimePlatform.IPhonePlayer + " language = " + Application.systemLanguage);
            SetCurLanguage(LanguageEnum.LanguageEnumChinese);
        }

        Debuger.Log("set language success, languageEnum = " + mLanguageEnumCur + " tableIndex = " + mLanguageTableIndex + " languageObj = " + mLanguageObjCur + " objEnum = " + mLanguageObjCur.mLanguageEnum);
    }

    private void AddLanguage(LanguageEnum languageEnum)
    {
        LanguageObj tempLanguageObj = new LanguageObj(languageEnum);
        mLanguageObjDic[tempLanguageObj.mLanguageEnum] = tempLanguageObj;
        mLanguageObjList.Add(tempLanguageObj);
    }

    /// <summary>
    /// Chooses in two steps: an enum missing from the dictionary is replaced by Chinese, then a
    /// saved preference can override that choice.
    /// </summary>
    private void SetCurLanguage(LanguageEnum languageEnum)
    {
        if (!mLanguageObjDic.ContainsKey(languageEnum))
        {
            languageEnum = LanguageEnum.LanguageEnumChinese;
        }
        mLanguageObjCur = mLanguageObjDic[languageEnum];
        // A saved value of 0 keeps the passed language; any other saved value is cast to
        // LanguageEnum and used for the enum, the object and the table index, e.g. a saved 3 gives
        // table index 3.
        if (MyPlayerPrefs.GetCurrentLanguage() == 0)
        {
            mLanguageEnumCur = languageEnum;
            mLanguageTableIndex = mLanguageObjCur.mTableIndex;
        }
        else
        {
            mLanguageEnumCur = (LanguageEnum)MyPlayerPrefs.GetCurrentLanguage();
            mLanguageObjCur = mLanguageObjDic[mLanguageEnumCur];
            mLanguageTableIndex = MyPlayerPrefs.GetCurrentLanguage();
        }
    }

    /// <summary>
    /// Reads UnityPlayer's static currentActivity and calls the named Java method on it, returning
    /// its result as T; the overload below does the same without a return value.
    /// </summary>
    private static T AndroidCall<T>(string methodName, params object[] param)
    {
        AndroidJavaClass jc =
                new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo =
                jc.GetStatic<AndroidJavaObject>("currentActivity");
        return jo.Call<T>(methodName, param);
    }

    private static void AndroidCall(string methodName, params object[] param)
    {
        AndroidJavaClass jc =
                new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo =
                jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call(methodName, param);

    }
}
