/*
 * Image subclass that adds an integer Height on sizeDelta, and ResetPivot, which sets the pivot to
 * the sprite's pivot normalised by its rect.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// NGUI 式的精灵：uGUI Image 加上高度和按精灵设置轴心
/// </summary>
public class UISprite : Image
{
    //为 true 时 ResetPivot 用精灵自己的轴心
    public bool pivotUseSprite;

    public int Height
    {
        get { return Mathf.RoundToInt(rectTransform.sizeDelta.y); }
        set { rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, value); }
    }

    public void ResetPivot()
    {
        if (sprite.rect.width > 0 && sprite.rect.height > 0)
        {
            // A pivot of (50, 25) on a 100×50 rect gives (0.5, 0.5).
            rectTransform.pivot = new Vector2(sprite.pivot.x / sprite.rect.width, sprite.pivot.y / sprite.rect.height);
        }
    }
}
