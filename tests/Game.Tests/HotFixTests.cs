/*
 * Checks how C# behaviours hand their work to Lua. Each case writes its own Lua module to the
 * persistent folder, starts the Lua client, then drives TipsManager, PopRoot, PacketManager or a
 * static Lua call and reads Lua globals back through Lua. Without a module, the same calls fall
 * back to the C# code. StartLua runs first in each case because it resets the host and creates the
 * Lua state; each module is written before the object that loads it is made. PacketManager
 * outlives each case, so Dispose clears its Lua handler.
 */
using System;
using System.IO;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// HotFixBridge (TipsManager, PopRoot) and LuaHander (PacketManager, UseLuaStatic) against Lua modules of the run's
// own under persistent HotFixAssets/Lua, behind the expiry check, with the shipped assetDownMode on.
public class HotFixTests : IDisposable
{
    // Writes a module where LuaFileLoader looks first: persistent HotFixAssets/Lua/<name>.lua.
    public static void Module(string name, string code)
    {
        string path = Path.Combine(Application.persistentDataPath, "HotFixAssets", "Lua", name + ".lua");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, code);
    }

    // Behind the check from the Ini scene, with the Lua client running as CheckAssets starts it. Lobby is queued behind
    // CheckAssets, so the asset check (which restarts the Lua client) never starts.
    public static LuaState StartLua()
    {
        Play.Fresh();
        Play.Behind();
        Play.Load("Ini");
        SceneManager.LoadScene("Lobby");
        Play.Frames(1);
        // DontDestroyOnLoad keeps the client alive while Lobby loads in place of Ini.
        Object.DontDestroyOnLoad(new GameObject("LuaClient").AddComponent<CustomLuaClient>().gameObject);
        return LuaClient.GetMainState();
    }

    public static object Lua(string expr)
    {
        // DoString gives every returned value; only the first is used, and no result gives null.
        object[] r = LuaClient.GetMainState().DoString("return " + expr);
        return r == null ? null : r[0];
    }

    // PacketManager is a singleton of the process: drop its Lua table so later tests meet no module.
    public void Dispose()
    {
        Singleton<PacketManager>.Instance.mLuaHander.Dispose();
    }

    static TipsManager ShowTips(string info)
    {
        GlobalModule.Instance.ShowTips(info);
        return Play.Find<TipsManager>("WindowTips");
    }

    /// <summary>
    /// Records each lifecycle call in calls and keeps the owner and the Init argument as globals.
    /// Init also registers OnEnsure by method name for the ensure button. Count(n) gives n + 1, or
    /// 2 without an argument.
    /// </summary>
    const string Tips = @"
calls = {}
TipsManager_Lua = {}
TipsManager_Lua.__index = TipsManager_Lua
function TipsManager_Lua.new() return setmetatable({}, TipsManager_Lua) end
for _, m in ipairs({ 'Start', 'OnEnable', 'OnDisable', 'OnDestroy' }) do
    TipsManager_Lua[m] = function(self) calls[#calls + 1] = m end
end
function TipsManager_Lua:Awake()
    calls[#calls + 1] = 'Awake'
    owner = self.gameObject
end
function TipsManager_Lua:Init(info)
    shown = info
    self.hotFixBridge:AddClick(self.hotFixBridge:GetGameObject('ensureQuitBtn'), 'OnEnsure')
end
function TipsManager_Lua:OnEnsure(go) clicked = go end
function TipsManager_Lua:Count(n) return (n or 1) + 1 end
";

    [Fact]
    public void TipsManagerGetsItsTableAndLuaAnswersLifecycleInitAndClicks()
    {
        StartLua();
        Module("Logic/TipsManager_Lua", Tips);
        TipsManager tips = ShowTips("hello");
        // The bridge fills gameObject, transform and hotFixBridge before Awake runs, since Awake
        // already reads self.gameObject into owner.
        Assert.Same(tips.gameObject, tips.mLuaTable["gameObject"]);
        Assert.Same(tips.transform, tips.mLuaTable["transform"]);
        Assert.Same(tips, tips.mLuaTable["hotFixBridge"]);
        Assert.Same(tips.gameObject, Lua("owner"));
        Assert.Equal("hello", Lua("shown"));
        // Lua's Init replaces the C# one; without a module the C# Init puts the text in the label.
        Assert.Equal("", tips.tipsLabel.text);
        // CallMethod passes the arguments on and converts Lua's number back: Count(2) is 3,
        // Count() is 2.
        Assert.Equal(3, tips.CallMethod<int>("Count", 2));
        Assert.Equal(2, tips.CallMethod<int>("Count"));
        Host.Click("ensureQuitBtn");
        Play.Frames(1);
        Assert.Same(tips.ensureQuitBtn, Lua("clicked"));
        // Deactivating before closing gives one OnDisable ahead of OnDestroy, in the recorded
        // order.
        tips.gameObject.SetActive(false);
        PopViewManager.ClosePop(tips.gameObject);
        Play.Frames(1);
        Assert.Equal("Awake,OnEnable,Start,OnDisable,OnDestroy", Lua("table.concat(calls, ',')"));
    }

    [Fact]
    public void ALuaOverrideRunsTheEnsureCallbackItIsHanded()
    {
        StartLua();
        // Init also receives the ensure callback. The click handler is a Lua function that hands
        // it back to C# through LuaFactory.ExecAction, and found holds the label only when
        // GetLuaTable returns this same table.
        Module("Logic/TipsManager_Lua", @"
TipsManager_Lua = {}
TipsManager_Lua.__index = TipsManager_Lua
function TipsManager_Lua.new() return setmetatable({}, TipsManager_Lua) end
function TipsManager_Lua:Init(info, ensure)
    local bridge = self.hotFixBridge
    found = bridge:GetLuaTable('TipsManager_Lua') == self and bridge:GetObjComponent('tipsLabel', 'Text')
    bridge:AddClick(bridge:GetGameObject('ensureQuitBtn'), function(self, go) LuaFactory.ExecAction(ensure) end)
end");
        bool ensured = false;
        GlobalModule.Instance.ShowTips("sure?", () => ensured = true);
        TipsManager tips = Play.Find<TipsManager>("WindowTips");
        Assert.Same(tips.tipsLabel, Lua("found"));
        Host.Click("ensureQuitBtn");
        Play.Frames(1);
        Assert.True(ensured);
    }

    [Fact]
    public void WithoutAModuleTipsAndPacketsRunInCSharp()
    {
        StartLua();
        TipsManager tips = ShowTips("hello");
        // With no module file, TipsManager keeps no table and sets the label itself.
        Assert.Null(tips.mLuaTable);
        Assert.False(tips.isUseLua);
        Assert.Equal("hello", tips.tipsLabel.text);

        // Init with no PacketManagerLua module leaves packets to the C# handler, which applies
        // TIME_SYNC.
        Singleton<PacketManager>.Instance.mLuaHander.Init();
        Receive(Opcodes.TIME_SYNC, TimeManager.GetEpoch() + 100);
        // The server time sent is now plus 100; the clock may tick once before the check, hence 99
        // to 100.
        Assert.InRange(TimeManager.GetEpochSyn() - TimeManager.GetEpoch(), 99, 100);
        // Puts the offset back to zero for later cases.
        TimeManager.SetTimeSynServer(TimeManager.GetEpoch());
    }

    [Fact]
    public void PopRootTablesAreFoundByName()
    {
        StartLua();
        Module("Logic/PopRoot_Lua", @"
PopRoot_Lua = {}
PopRoot_Lua.__index = PopRoot_Lua
function PopRoot_Lua.new() return setmetatable({}, PopRoot_Lua) end
function PopRoot_Lua:OnHide() hidden = self.gameObject return true end");
        PopRoot root = new GameObject("ShopPop").AddComponent<PopRoot>();
        // A live PopRoot is looked up by its Lua table's name, and that table's hotFixBridge is
        // the PopRoot itself.
        LuaTable table = PopRoot.GetPopManager("PopRoot_Lua");
        Assert.Same(root, table["hotFixBridge"]);
        root.OnHide();
        Assert.Same(root.gameObject, Lua("hidden"));
        Object.Destroy(root.gameObject);
        Play.Frames(1);
        // Destroying the GameObject drops the entry, so after a frame the name finds nothing.
        Assert.Null(PopRoot.GetPopManager("PopRoot_Lua"));
    }

    [Fact]
    public void PacketManagerLuaAnswersOnReciveAndDeclinesTheRest()
    {
        StartLua();
        // OnRecive claims only opcode 999, returning true twice, and declines the rest with false;
        // SendMssgToView records every opcode it is given.
        Module("Logic/Network/PacketManagerLua", @"
PacketManagerLua = { seen = {} }
PacketManagerLua.__index = PacketManagerLua
function PacketManagerLua.new() return setmetatable({}, PacketManagerLua) end
function PacketManagerLua:OnRecive(op, br)
    if op == 999 then reader = br return true, true end
    return false
end
function PacketManagerLua:SendMssgToView(op) table.insert(PacketManagerLua.seen, op) end");
        Singleton<PacketManager>.Instance.mLuaHander.Init();
        // The handler gets the very BinaryReader the frame was read from.
        BinaryReader handled = Receive((Opcodes)999, 1);
        Assert.Same(handled, Lua("reader"));
        // The current sync offset is kept so it can be restored after the TIME_SYNC below.
        int before = TimeManager.GetEpochSyn() - TimeManager.GetEpoch();
        Receive(Opcodes.TIME_SYNC, TimeManager.GetEpoch() + 100);
        Assert.InRange(TimeManager.GetEpochSyn() - TimeManager.GetEpoch(), 99, 100);
        TimeManager.SetTimeSynServer(TimeManager.GetEpoch() + before);
        // Both the claimed and the declined packet reach SendMssgToView, in arrival order.
        Assert.Equal("999," + (int)Opcodes.TIME_SYNC, Lua("table.concat(PacketManagerLua.seen, ',')"));
    }

    [Fact]
    public void UseLuaStaticReturnsTheLuaResult()
    {
        StartLua();
        // In "Tools/Calc.Twice", the part before the dot names the module under Logic and the part
        // after it the function. The first Lua result becomes the return value and the second the
        // out value.
        Module("Logic/Tools/Calc", "Calc = {}\nfunction Calc.Twice(n) return n > 0, n * 2 end");
        Assert.True(LuaHander.UseLuaStatic("Tools/Calc.Twice", out long twice, 21));
        Assert.Equal(42L, twice);
        // The same result converts to int as well as to long.
        Assert.True(LuaHander.UseLuaStatic("Tools/Calc.Twice", out int twiceInt, 21));
        Assert.Equal(42, twiceInt);
        Assert.False(LuaHander.UseLuaStatic("Tools/Calc.Twice", out twice, -1));
        // A function the module lacks gives false.
        Assert.False(LuaHander.UseLuaStatic("Tools/Calc.Missing", 1));
    }

    // A frame as the server sends it: length, opcode, success, two int32 fields.
    static BinaryReader Receive(Opcodes op, int field)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        // The length counts the bytes after it: opcode 2 + result 4 + two fields of 4 = 14.
        w.Write(14);
        w.Write((short)op);
        w.Write((int)Errcode.PROC_CLIENT_SUCCESS);
        w.Write(field);
        w.Write(0);
        ms.Position = 0;
        BinaryReader br = new BinaryReader(ms);
        Singleton<PacketManager>.Instance.OnRecive(br);
        return br;
    }
}
