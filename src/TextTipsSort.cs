/*
 * Stacks the active child RectTransforms vertically: the children property collects and sorts them
 * by name, and Reposition places them one above another starting from local y = 0.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class TextTipsSort : MonoBehaviour
{
    public enum Direction
    {
        Down,
        Up,
    }

    protected List<RectTransform> mChildren = new List<RectTransform>();
    /// <summary>
    /// 上下或左右方向。
    /// </summary>

    public Direction direction = Direction.Up;
    /// <summary>
    /// 是否要反转布局
    /// </summary>
    public bool reverse = false;


    /// <summary>
    /// Rebuilds mChildren on every read, keeping only children whose GameObject is active, then
    /// applies Sort.
    /// </summary>
    public List<RectTransform> children
    {
        get
        {
            var mTrans = transform;
            mChildren.Clear();
            for (int i = 0; i < mTrans.childCount; ++i)
            {
                Transform t = mTrans.GetChild(i);
                if (t && t.gameObject && MUITools.GetActive(t.gameObject))
                {
                    mChildren.Add(t as RectTransform);
                }
            }
            Sort(mChildren);
            return mChildren;
        }
    }

    void Start()
    {

    }

    public void Reposition()
    {
        Vector3 pos = new Vector3();

        foreach (RectTransform transform in children)
        {
            Rect size = transform.rect;

                
            // Each child is centered half its height above the running position, which then moves
            // past its top, e.g. two 40-unit children land at y = 20 and y = 60.
            pos = pos + new Vector3(0f, size.size.y / 2f, 0f);
            transform.localPosition = pos;
            pos = pos + new Vector3(0f, size.size.y / 2f, 0f);

        }
    }

    protected virtual void Sort(List<RectTransform> list)
    {
        // Names compare in descending order, so the highest name, the newest tip from
        // TextTipsManager, is placed lowest.
        list.Sort((a, b) =>
        {
            return b.name.CompareTo(a.name);
        });
    }
}
