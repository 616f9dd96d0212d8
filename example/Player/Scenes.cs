using System.IO;
using UnityEngine;
using UnityEngine.UI;

// The host's scenes and prefabs: the plainest GameObjects holding the components and fields the code looks up
// (no layout, no art). Scene builders run inside the engine's scene load, prefab builders once per Resources.Load;
// in both, Awake/OnEnable wait until the builder returns, so fields are set after AddComponent.
public static class Scenes
{
    // Prefabs that scenes reference directly (in Unity: asset links in the scene), kept under the host's own paths.
    const string AudioManagerPrefab = "Host/AudioManager";
    const string TextTipsInfoPrefab = "Host/TextTipsInfo";
    const string AccountInfoShowPrefab = "Host/AccountInfoShow";
    const string MapItemPrefab = "Host/MapEditor/";

    // The map editor's toolbar items and the item each one places (CMapCamera drops the toolbar name's last letter).
    public static readonly string[] MapItems =
    {
        "wall", "gras", "steel", "water", "point", "RedRespawn", "BlueRespawn", "NeturlRespawn",
        "RedBattery", "BlueBattery", "RedBase", "BlueBase", "Prop",
    };

    public static void RegisterAll()
    {
        Host.RegisterScene("Ini", Ini);
        Host.RegisterScene("CheckAssets", CheckAssets);
        Host.RegisterScene("Loading", Loading);
        Host.RegisterScene("Login", Login);
        Host.RegisterScene("Lobby", () => Plain("Lobby"));
        Host.RegisterScene("LoadData", () => Plain("LoadData"));
        Host.RegisterScene("waitLobby", () => Plain("waitLobby"));
        Host.RegisterScene("MapEditor", MapEditor);
        Host.RegisterPrefab(ResourcesPath.PopViewAssetsPath + PopViewPath.Ini_WindowTips, WindowTips);
        Host.RegisterPrefab(ResourcesPath.PopViewAssetsPath + PopViewPath.Login_LoginsPop, LoginPop);
        Host.RegisterPrefab(AudioManagerPrefab, () => new GameObject("AudioManager"));
        Host.RegisterPrefab(TextTipsInfoPrefab, TextTipsInfo);
        Host.RegisterPrefab(AccountInfoShowPrefab, AccountInfoShow);
        foreach (string item in MapItems)
        {
            Host.RegisterPrefab(MapItemPrefab + item, () => MapItem(item, null));
        }
    }

    static GameObject Go(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
        }
        return go;
    }

    // A uGUI object: RectTransform instead of Transform.
    static GameObject Ui(string name, GameObject parent)
    {
        GameObject go = Go(name, parent);
        go.AddComponent<RectTransform>();
        return go;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        Text label = Ui(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static GameObject Prefab(string path)
    {
        return (GameObject)Resources.Load(path);
    }

    public static GameObject Plain(string name)
    {
        return new GameObject(name);
    }

    // ---- Ini ----

    public static void Ini()
    {
        GameObject global = Go("GlobalModule", null);
        GlobalModule module = global.AddComponent<GlobalModule>();
        global.AddComponent<DownLoadDataManager>();
        module.miniProfiler = Go("miniProfiler", global);
        UiRoot();
    }

    // PopViewManager's root: popups go under it; the loading masks and the text-tips layer are its children.
    public static GameObject UiRoot()
    {
        GameObject root = Ui("UIRoot", null);
        PopViewManager manager = root.AddComponent<PopViewManager>();
        manager.loadingMask = Ui("loadingMask", root);
        manager.loadingIcon = Ui("loadingIcon", manager.loadingMask);
        manager.localLoadingMask = Ui("localLoadingMask", root);
        manager.loadingMask.SetActive(false);
        manager.loadingIcon.SetActive(false);
        manager.localLoadingMask.SetActive(false);

        GameObject layer = Ui("TextTips", root);
        layer.AddComponent<Canvas>();
        TextTipsManager tips = layer.AddComponent<TextTipsManager>();
        tips.textTipsSort = Ui("TextTipsSort", layer).AddComponent<TextTipsSort>();
        tips.textLabel = Prefab(TextTipsInfoPrefab);
        manager.textTipsManager = tips;
        return root;
    }

    public static GameObject TextTipsInfo()
    {
        GameObject go = Ui("TextTipsInfo", null);
        ((RectTransform)go.transform).sizeDelta = new Vector2(600, 40);
        TextTipsInfo info = go.AddComponent<TextTipsInfo>();
        info.textLabel = go.AddComponent<Text>();
        return go;
    }

    public static GameObject WindowTips()
    {
        GameObject go = Ui("WindowTips", null);
        go.AddComponent<Canvas>();
        go.AddComponent<UIPanel>();
        TipsManager tips = go.AddComponent<TipsManager>();
        tips.background = Ui("background", go);
        tips.background.AddComponent<BoxCollider>();
        tips.tittleObj = Ui("tittle", go);
        tips.tittleLabel = Label("tittleLabel", tips.tittleObj);
        tips.tipsLabel = Label("tipsLabel", go);
        tips.ensureQuitBtn = Button("ensureQuitBtn", go, "确定");
        tips.buttonNameLabel = tips.ensureQuitBtn.GetComponentInChildren<Text>();
        tips.quitBtn = Button("quitBtn", go, "取消");
        tips.closeBtn = Button("closeBtn", go, null);
        return go;
    }

    static GameObject Button(string name, GameObject parent, string text)
    {
        GameObject go = Ui(name, parent);
        if (text != null)
        {
            Label("Text", go, text);
        }
        return go;
    }

    public static GameObject LoginPop()
    {
        return Ui("LoginsPop", null);
    }

    // ---- CheckAssets, Loading, Login ----

    public static void CheckAssets()
    {
        GameObject root = Ui("CheckAssets", null);
        CheckAssets check = root.AddComponent<CheckAssets>();
        check.backTex = new[] { Ui("bg0", root).AddComponent<Image>(), Ui("bg1", root).AddComponent<Image>() };
        check.taskProcess = Ui("taskProcess", root).AddComponent<Slider>();
        check.currentFileLabel = Label("currentFileLabel", root);
        check.curVersionLabel = Label("curVersionLabel", root);
        check.audioManagerPrfab = Prefab(AudioManagerPrefab);
    }

    public static void Loading()
    {
        GameObject root = Ui("Loading", null);
        LoadingManger loading = root.AddComponent<LoadingManger>();
        loading.bar = Ui("bar", root).AddComponent<Slider>();
        loading.tipsLabel = Label("tipsLabel", root);
    }

    public static void Login()
    {
        GameObject root = Ui("Login", null);
        Go("LoginManager", root);   // PlatDataManager.LoginByType looks it up by name
        GameObject list = Ui("AccountList", root);
        AccountListManager accounts = list.AddComponent<AccountListManager>();
        accounts.showAccountToggle = Ui("showAccountToggle", list).AddComponent<Toggle>();
        accounts.closeBg = Ui("closeBg", list);
        accounts.mWrapContent = Ui("content", list).AddComponent<UISprite>();
        accounts.accountPrefab = Prefab(AccountInfoShowPrefab);
    }

    public static GameObject AccountInfoShow()
    {
        GameObject go = Ui("AccountInfoShow", null);
        AccountInfoShow show = go.AddComponent<AccountInfoShow>();
        show.accountLabel = Label("accountLabel", go);
        show.delBtn = Button("delBtn", go, null);
        return go;
    }

    // ---- MapEditor ----

    // World units: the map (2500 x 1500) is centred on the origin, the toolbar (ToolKit) stands right of it, and the
    // camera shows 2000 units vertically, so on the default 1920 x 1080 screen a world point (x, y) is at pixel
    // (960 + x * 0.54, 540 + y * 0.54). Maps are saved in the project's Map folder (dataPath/Map).
    public static void MapEditor()
    {
        Directory.CreateDirectory(Path.Combine(Application.dataPath, "Map"));
        GameObject cam = Go("Main Camera", null);
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>().orthographicSize = 1000;
        CMapCamera editor = cam.AddComponent<CMapCamera>();
        editor.rectMat = new Material();

        GameObject canvas = Ui("Canvas", null);
        editor.m_Canvas = canvas;

        GameObject map = Ui("Map", canvas);
        ((RectTransform)map.transform).sizeDelta = new Vector2(2500, 1500);
        map.AddComponent<BoxCollider2D>().size = new Vector2(2500, 1500);
        editor.m_Map = map;

        editor.ToolKit = Ui("ToolKit", canvas);
        for (int i = 0; i < MapItems.Length; i++)
        {
            GameObject tool = MapItem(MapItems[i] + "s", editor.ToolKit);
            tool.transform.localPosition = new Vector3(1450, 840 - i * 140, 0);
        }

        editor.upArrow = Arrow("UpArrow", canvas);
        editor.downArrow = Arrow("DownArrow", canvas);
        editor.leftArrow = Arrow("LeftArrow", canvas);
        editor.rightArrow = Arrow("RightArrow", canvas);

        editor.m_ItemWall = Prefab(MapItemPrefab + "wall");
        editor.m_ItemGras = Prefab(MapItemPrefab + "gras");
        editor.m_ItemSteel = Prefab(MapItemPrefab + "steel");
        editor.m_ItemWater = Prefab(MapItemPrefab + "water");
        editor.m_Point = Prefab(MapItemPrefab + "point");
        editor.m_RedRespawn = Prefab(MapItemPrefab + "RedRespawn");
        editor.m_BlueRespawn = Prefab(MapItemPrefab + "BlueRespawn");
        editor.m_NeturlRespawn = Prefab(MapItemPrefab + "NeturlRespawn");
        editor.m_RedBattery = Prefab(MapItemPrefab + "RedBattery");
        editor.m_BlueBattery = Prefab(MapItemPrefab + "BlueBattery");
        editor.m_RedBase = Prefab(MapItemPrefab + "RedBase");
        editor.m_BlueBase = Prefab(MapItemPrefab + "BlueBase");
        editor.m_ItemProp = Prefab(MapItemPrefab + "Prop");
    }

    // A map item (29 x 29: one grid cell, as the arrows add the next item 29 units on) or its toolbar entry; born
    // points are tagged Respawn (a placed item is a copy of its toolbar entry, tag included).
    public static GameObject MapItem(string name, GameObject parent)
    {
        GameObject go = Go(name, parent);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<BoxCollider2D>().size = new Vector2(29, 29);
        if (name.Contains("Respawn"))
        {
            go.tag = "Respawn";
        }
        return go;
    }

    static GameObject Arrow(string name, GameObject parent)
    {
        GameObject go = MapItem(name, parent);
        go.SetActive(false);
        return go;
    }
}
