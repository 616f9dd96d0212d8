/*
 * Small helpers for building UI: cloning a prefab under a parent, and testing whether an object is
 * active.
 */
using UnityEngine;

/// <summary>
/// 界面工具
/// </summary>
public static class MUITools
{
    //复制 prefab 挂到 parent 下，位置归零
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        go.name = prefab.name;
        Transform t = go.transform;
        // With worldPositionStays set to false, the clone keeps its local values; then position
        // and scale are reset.
        t.SetParent(parent.transform, false);
        t.localPosition = Vector3.zero;
        t.localScale = Vector3.one;
        return go;
    }

    public static bool GetActive(GameObject go)
    {
        // A destroyed GameObject compares equal to null through Unity's == operator, so this
        // returns false for it.
        return go != null && go.activeInHierarchy;
    }
}
