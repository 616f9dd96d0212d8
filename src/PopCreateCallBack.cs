/*
 * Delegate that takes one GameObject and returns nothing.
 */
using UnityEngine;

public delegate void PopCreateCallBack(GameObject go);
