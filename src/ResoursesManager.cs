/*
 * Static helpers that load images through a BundleMgr from "Texture/<subfolder>/<name>", the
 * subfolder being the TexSubPath value's name. The SetImage overloads assign the loaded sprite to
 * a UISprite or a UGUI Image inside the success callback, optionally resizing it to native size;
 * GetTex hands the loaded texture to the caller's callback.
 */
using Base.Global;
using UnityEngine;
using UnityEngine.UI;
using System;
using LuaInterface;

/// <summary>
/// 资源管理器
/// </summary>
[LuaExportAttribute]
public class ResoursesManager : MonoBehaviour
{
    public static void SetImage(BundleMgr mgr, UISprite texture, TexSubPath path, string texName, string spriteName, bool isMakePixelPerfect = true, bool isShowLog = true)
    {
        Action<Sprite> successAction = (Sprite tex) =>
        {
            texture.sprite = tex;
            if (isMakePixelPerfect)
            {
                texture.SetNativeSize();
            }

            // For a UISprite whose pivotUseSprite is set, the pivot is reset after the sprite and
            // any size change are applied.
            if (texture.pivotUseSprite)
            {
                texture.ResetPivot();
            }
        };

        string texPath = ResourcesPath.CreatePath(ResourcesPath.TexPath, path.ToString(), texName);
        mgr.GetSprite(texPath, spriteName, successAction, null, isShowLog);
    }

    public static void SetImage(BundleMgr mgr, Image texture, TexSubPath path, string texName, string spriteName, bool isMakePixelPerfect = true, bool isShowLog = true)
    {
        Action<Sprite> successAction = (Sprite tex) =>
         {
             texture.sprite = tex;
             if (isMakePixelPerfect)
             {
                 texture.SetNativeSize();
             }
         };

        string texPath = ResourcesPath.CreatePath(ResourcesPath.TexPath, path.ToString(), texName);
        mgr.GetSprite(texPath, spriteName, successAction, null, isShowLog);
    }

    public static void GetTex(BundleMgr mgr, TexSubPath rootFloder, string heroTexName, Action<Texture> successAction, Action<string> onError = null)
    {
        string heroTexPath = ResourcesPath.CreatePath(ResourcesPath.TexPath, rootFloder.ToString(), heroTexName);
        // heroTexName serves both as the last path segment and as the asset name inside it.
        mgr.GetTexture(heroTexPath, heroTexName, successAction, onError);
    }
}
