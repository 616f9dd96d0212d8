/*
 * Keeps at most one popup per LobbyPopEnum value as a child of this object, and turns the loading
 * masks on and off. CreatePopSingle goes through Instance to OpenPop. OpenPop gets the path from
 * GetPopPath, loads the prefab from Resources and records the clone in mPopDic. ClosePop and
 * CloseAllPop remove entries and destroy the objects. The static methods need Awake to have set
 * Instance first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 弹窗管理（挂在 UI 根节点上，切场景不销毁）：弹窗从 Resources/PopView 加载到本节点下，每种只开一个
/// </summary>
public class PopViewManager : MonoBehaviour
{
    public static PopViewManager Instance { get; private set; }

    //全屏加载遮罩和它下面的加载图标，局部加载遮罩（默认隐藏）
    public GameObject loadingMask;
    public GameObject loadingIcon;
    public GameObject localLoadingMask;
    //飘字层
    public TextTipsManager textTipsManager;

    //ShowLoading(false) 时加载图标延迟显示的秒数，回包快时不闪图标
    public float loadingIconDelay = 1f;

    private Dictionary<LobbyPopEnum, GameObject> mPopDic = new Dictionary<LobbyPopEnum, GameObject>();

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        // Only cleared while it still points here, so destroying a replaced manager keeps the
        // current one registered.
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// The callback is skipped when the prefab was not found.
    /// </summary>
    public static void CreatePopSingle(LobbyPopEnum popEnum, Action<GameObject> callBack = null)
    {
        GameObject pop = Instance.OpenPop(popEnum);
        if (pop != null && callBack != null)
        {
            callBack(pop);
        }
    }

    public static void ClosePop(GameObject go)
    {
        foreach (KeyValuePair<LobbyPopEnum, GameObject> pair in Instance.mPopDic)
        {
            if (pair.Value == go)
            {
                // Stops right after Remove so the enumeration never continues over the changed
                // dictionary.
                Instance.mPopDic.Remove(pair.Key);
                break;
            }
        }
        Destroy(go);
    }

    public void CloseAllPop()
    {
        foreach (GameObject go in mPopDic.Values)
        {
            Destroy(go);
        }
        mPopDic.Clear();
    }

    private GameObject OpenPop(LobbyPopEnum popEnum)
    {
        GameObject pop;
        // Reopening a kind destroys the old object first, which keeps one instance per enum.
        if (mPopDic.TryGetValue(popEnum, out pop))
        {
            Destroy(pop);
        }

        string path = GetPopPath(popEnum);
        // An enum that GetPopPath doesn't map gives a null path, so only the folder prefix is
        // passed to Load.
        GameObject prefab = Resources.Load(ResourcesPath.PopViewAssetsPath + path) as GameObject;
        if (prefab == null)
        {
            Debuger.LogError("pop view not found : " + popEnum + " " + path);
            return null;
        }
        pop = Instantiate(prefab);
        pop.name = prefab.name;
        pop.transform.SetParent(transform, false);
        pop.SetActive(true);
        mPopDic[popEnum] = pop;
        return pop;
    }

    private static string GetPopPath(LobbyPopEnum popEnum)
    {
        switch (popEnum)
        {
            case LobbyPopEnum.Ini_WindowTips:
                return PopViewPath.Ini_WindowTips;
            case LobbyPopEnum.Login_LoginPop:
                return PopViewPath.Login_LoginsPop;
            default:
                return null;
        }
    }

    public void ShowLoading(bool showIconAtOnce)
    {
        loadingMask.SetActive(true);
        // Stopping first restarts the delay rather than stacking timers.
        StopCoroutine("ShowLoadingIcon");
        if (showIconAtOnce)
        {
            loadingIcon.SetActive(true);
        }
        else if (!loadingIcon.activeSelf)
        {
            // With loadingIconDelay 1, a CloseLoading 0.4 s later stops the timer and the icon
            // never shows.
            StartCoroutine("ShowLoadingIcon");
        }
    }

    private IEnumerator ShowLoadingIcon()
    {
        yield return new WaitForSeconds(loadingIconDelay);
        loadingIcon.SetActive(true);
    }

    public void CloseLoading()
    {
        StopCoroutine("ShowLoadingIcon");
        loadingIcon.SetActive(false);
        loadingMask.SetActive(false);
    }

    public void ShowLocalLoading()
    {
        localLoadingMask.SetActive(true);
    }

    public void CloseLocalLoading()
    {
        localLoadingMask.SetActive(false);
    }

    public void ShowTextTips(string info, Color color)
    {
        textTipsManager.ShowTextTips(info, color);
    }
}
