/*
 * Checks that ResoursesManager loads sprites and textures from bundle files written to disk for
 * each test, puts them on UI components and counts how many BundleMgr instances use each bundle.
 * Bundle writes the bundle as a text list of assets, one per line: "Sprite name width height" or
 * "Texture2D name". Ui builds a GameObject that carries a RectTransform and the requested
 * component. Every test calls Play.Fresh first, then writes its bundle and loads through a new
 * BundleMgr. The last test checks that the cached CustomBundle is released only when the second of
 * its two BundleMgr users unloads.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// ResoursesManager takes sprites and textures from the placeholder bundles under HotFixAssets/Texture/<sub>/<name>
// through BundleMgr, AssetBundleManager and CustomBundle. Each test names its own bundles (loaded bundles stay cached).
public class ImagesTests
{
    static void Bundle(TexSubPath sub, string name, string assets)
    {
        // The folder name is the enum member's name, so TexSubPath.ShopTex gives
        // ".../Texture/ShopTex", the same path the missing-bundle error message reports.
        string dir = Path.Combine(Application.persistentDataPath, "HotFixAssets/Texture", sub.ToString());
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, name), assets);
    }

    static T Ui<T>(string name) where T : Component
    {
        GameObject go = new GameObject(name);
        // Gives the object a RectTransform, whose sizeDelta and pivot the tests read back.
        go.AddComponent<RectTransform>();
        return go.AddComponent<T>();
    }

    [Fact]
    public void SetImagePutsTheSpriteOnAnImageAtItsNativeSize()
    {
        Play.Fresh();
        // The extra sprite "other" shows that the named sprite is picked out of several; its 64 x
        // 32 size becomes the sizeDelta (64, 32).
        Bundle(TexSubPath.LoadingBG, "bgImage", "Sprite bgImage 64 32\nSprite other 8 8\n");
        Image image = Ui<Image>("bg");
        ResoursesManager.SetImage(new BundleMgr(), image, TexSubPath.LoadingBG, "bgImage", "bgImage");
        Assert.Equal("bgImage", image.sprite.name);
        Assert.Equal(new Vector2(64, 32), image.rectTransform.sizeDelta);
    }

    [Fact]
    public void SetImageOnAUISpriteTakesTheSpritesPivot()
    {
        Play.Fresh();
        Bundle(TexSubPath.HeroTex, "heroes", "Sprite tank 40 20\n");
        UISprite sprite = Ui<UISprite>("hero");
        sprite.pivotUseSprite = true;
        sprite.rectTransform.pivot = new Vector2(0, 0);
        sprite.rectTransform.sizeDelta = new Vector2(5, 5);
        // With the last argument false the earlier 5 x 5 size stays, and because pivotUseSprite is
        // set the pivot changes from (0, 0) to (0.5, 0.5).
        ResoursesManager.SetImage(new BundleMgr(), sprite, TexSubPath.HeroTex, "heroes", "tank", false);
        Assert.Equal("tank", sprite.sprite.name);
        Assert.Equal(new Vector2(5, 5), sprite.rectTransform.sizeDelta);
        Assert.Equal(new Vector2(0.5f, 0.5f), sprite.rectTransform.pivot);
    }

    [Fact]
    public void GetTexHandsBackTheTextureAndAMissingBundleReachesOnError()
    {
        Play.Fresh();
        Bundle(TexSubPath.ShopTex, "shopTex", "Texture2D shopTex\n");
        Texture got = null;
        string error = null;
        ResoursesManager.GetTex(new BundleMgr(), TexSubPath.ShopTex, "shopTex", t => got = t, e => error = e);
        Assert.Equal("shopTex", got.name);
        Assert.Null(error);

        // The success callback never runs for a missing bundle, so got keeps the earlier texture,
        // and the error names the path Texture/<sub>/<name>.
        ResoursesManager.GetTex(new BundleMgr(), TexSubPath.ShopTex, "noSuchTex", t => got = null, e => error = e);
        Assert.Equal("bundle not found : Texture/ShopTex/noSuchTex", error);
        Assert.NotNull(got);
    }

    [Fact]
    public void ABundleIsUnloadedWithItsLastUser()
    {
        Play.Fresh();
        Bundle(TexSubPath.VipTex, "vip", "Sprite vip1 10 10\n");
        BundleMgr first = new BundleMgr(), second = new BundleMgr();
        Image image = Ui<Image>("vip");
        ResoursesManager.SetImage(first, image, TexSubPath.VipTex, "vip", "vip1");
        ResoursesManager.SetImage(second, image, TexSubPath.VipTex, "vip", "vip1");
        // A lookup by path returns the CustomBundle that both SetImage calls share, and refCount 2
        // counts first and second.
        CustomBundle bundle = AssetBundleManager.Instance.LoadBundle("Texture/VipTex/vip");
        Assert.Equal(2, bundle.refCount);

        first.Unload();
        Assert.Equal(1, bundle.refCount);
        Assert.NotNull(bundle.bundle);
        second.Unload();
        // Once the last user unloads, the asset bundle is gone and a new lookup gives a different
        // instance, so the cache entry was dropped.
        Assert.Null(bundle.bundle);
        Assert.NotSame(bundle, AssetBundleManager.Instance.LoadBundle("Texture/VipTex/vip"));
    }
}
