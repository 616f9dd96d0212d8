/*
 * Shows short toast messages from a pool of at most three TextTipsInfo objects under textTipsSort.
 * Each request lifts the canvas to at least UIPanel.nextUnusedDepth, takes an idle item or reuses
 * the oldest one, names it by a running counter and lets TextTipsSort restack the items. A
 * per-text count in textNumDic is checked before showing and decremented through RemoveFromDic
 * when a tip finishes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class TextTipsManager : MonoBehaviour
{
    public TextTipsSort textTipsSort;
    public GameObject textLabel;

    /// <summary>
    /// Running counter used to name items, so newer tips get higher names.
    /// </summary>
    private int showCount;

    private List<TextTipsInfo> textTipsHideList;
    private Canvas mCanvas;


    private Dictionary<string, int> textNumDic = new Dictionary<string, int>();


    void Start()
    {
        mCanvas = GetComponent<Canvas>();
    }

    /// <summary>   
    /// 弹出提示信息   
    /// </summary>  
    /// <param name="info">提示信息</param>  
    /// <param name="color">提示信息文字颜色</param>  
    public void ShowTextTips(string info, Color color)
    {
        #region 文字提示信息
		// A text whose count is above 2 is not shown.
		if (GetTextShowNum(info) > 2)
		{
			return;
		}

		mCanvas.overrideSorting= true;
        // The sorting order is only raised, never lowered.
        if (mCanvas.sortingOrder < UIPanel.nextUnusedDepth)
        {
            mCanvas.sortingOrder = UIPanel.nextUnusedDepth;
        }

        if (textTipsHideList == null)
        {
            textTipsHideList = new List<TextTipsInfo>();
        }

        // Pick order: an idle item first, then a new one while fewer than three exist, otherwise
        // the item at index 0.
        TextTipsInfo textTipsInfo = textTipsHideList.Find(obj => !obj.isInUsed);
        if (textTipsInfo == null && textTipsHideList.Count < 3)//如果没有空闲的，并且链表里的物体个数没有满，就创建一个新的物体
        {
            textTipsInfo = MUITools.AddChild(textTipsSort.gameObject, textLabel).GetComponent<TextTipsInfo>();
            textTipsHideList.Add(textTipsInfo);
        }

        if (textTipsInfo == null)//发现现在的链表里已经满了，并且都是显示状态，就把第一个拿出来用。
        {
            textTipsInfo = textTipsHideList[0];
        }

        textTipsInfo.transform.localPosition = Vector3.zero;//嗯，偷懒的方案是，先把这个提示的位置放在中间，然后让整个组做动画。
        // Zero-padded to five digits so name order follows show order, e.g. 9 becomes "00009" and
        // sorts before "00010".
        textTipsInfo.name = showCount.ToString("00000");
        textTipsInfo.gameObject.SetActive(true);
        textTipsInfo.Init(info, color, RemoveFromDic);
        showCount++;
        textTipsSort.Reposition();//重新排序，播放出来之后，之前的几个物体往上移动，排序。


        // Moving the used item to the end keeps index 0 as the least recently shown one, e.g. A,
        // B, C becomes B, C, A after A is reused.
        if (textTipsHideList.Count == 3)//如果链表里面已经是有三个物体了，就把第一个放在尾部。
        {
            textTipsHideList.Remove(textTipsInfo);
            textTipsHideList.Add(textTipsInfo);
        }

        #endregion
    }

    private void AddToDic(string txt)
    {
        if (textNumDic.ContainsKey(txt))
        {
            textNumDic[txt]++;
        }
        else
        {
            textNumDic.Add(txt, 1);
        }
    }

    private int GetTextShowNum(string txt)
    {
        if (textNumDic.ContainsKey(txt))
        {
            return textNumDic[txt];
        }
        return 0;
    }

    /// <summary>
    /// Entries reaching zero are removed, so GetTextShowNum reports 0 for them.
    /// </summary>
    private void RemoveFromDic(string txt)
    {
        if (textNumDic.ContainsKey(txt))
        {
            textNumDic[txt]--;
            if (textNumDic[txt] == 0)
            {
                textNumDic.Remove(txt);
            }
        }
    }
    /// <summary>   
    /// 屏幕中间弹出提示信息   
    /// </summary>  
    /// <param name="info">提示信息</param>  
    public void ShowTextTips(string info)
    {
        ShowTextTips(info, Color.white);
    }
}
