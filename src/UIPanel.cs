/*
 * Tracks enabled panels in the static list and writes each panel's order to its Canvas.
 * nextUnusedDepth returns one more than the highest order in the list, or 0 when the list is
 * empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面层级：Order 是同物体上 Canvas 的 sortingOrder，list 是当前启用的面板
/// </summary>
public class UIPanel : MonoBehaviour
{
    public static List<UIPanel> list = new List<UIPanel>();

    [SerializeField]
    private int mOrder;

    public int Order
    {
        get { return mOrder; }
        set
        {
            mOrder = value;
            ApplyOrder();
        }
    }

    //比所有启用面板都高的下一个层级
    public static int nextUnusedDepth
    {
        get
        {
            list.RemoveAll(panel => panel == null);  //已销毁的面板
            int depth = 0;
            // For example, orders 3 and 1 yield 4.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].mOrder >= depth)
                {
                    depth = list[i].mOrder + 1;
                }
            }
            return depth;
        }
    }

    void OnEnable()
    {
        list.Add(this);
        ApplyOrder();
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    private void ApplyOrder()
    {
        Canvas canvas = GetComponent<Canvas>();
        if (canvas != null)
        {
            // Without overrideSorting a nested Canvas ignores its own sortingOrder. With no Canvas
            // the order is only stored.
            canvas.overrideSorting = true;
            canvas.sortingOrder = mOrder;
        }
    }
}
