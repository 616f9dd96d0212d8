/*
 * Checks that Lua scripts reach the C# types registered for Lua: singletons, constructors, fields,
 * enums, delegates, tweeners and the packet sender, and how wrong arguments and C# exceptions show
 * up in Lua. The constructor starts Lua before each test. Run wraps a chunk in a function so that
 * its arguments arrive as `...`, and it returns the chunk's results as an object array. Lua
 * numbers that are integers come back as long, which is why the assertions compare with 7L or cast
 * to long.
 */
extern alias server;
using System;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using LuaInterface;
using UnityEngine;
using Xunit;
using StandIn = server::StandIn;

// Lua calling what the *Wrap.cs files register (LuaBinder), one script per wrap family, and the error path.
public class LuaApiTests
{
    public LuaApiTests()
    {
        // xUnit builds a new instance for every test, so Lua is started before each one.
        HotFixTests.StartLua();
    }

    // Runs a Lua chunk with the arguments as `...`; returns its results.
    public static object[] Run(string chunk, params object[] args)
    {
        // DoString on "return function(...) chunk end" gives the function as its first result;
        // Call then passes args in as the varargs.
        LuaFunction f = (LuaFunction)LuaClient.GetMainState().DoString("return function(...)\n" + chunk + "\nend")[0];
        return f.Call(args);
    }

    [Fact]
    public void ConfigAndPlatform()
    {
        object[] r = Run(@"
local cfg, pdm = Config.Instance, PlatDataManager.Instance
pdm.mId91 = 'from lua'
local codes = pdm.mPlatVersionCodeManager
local runtime = codes:GetPlatVersionCode():GetPlatVersionCodeForRuntime()
local code, one = PlatVersionCode.New(), PlatVersionCodeForRuntime.New()
code.mPlatEnum = PlatEnum.IntToEnum(20)
one.tVersion = 7
return cfg.assetDownMode, cfg:GetConfigVersionInfo(PlatEnum.PlatEnumBase),
    pdm:GetPlatName(PlatEnum.PlatEnumMi), runtime.tVersion, code.mPlatEnum, one.tVersion, codes:GetCurMyRuntimePlatform()");
        PlatDataManager pdm = PlatDataManager.Instance;
        Assert.Equal(true, r[0]);
        // Assert.Same shows that Lua handed back the same C# object, not an equal one.
        Assert.Same(Config.Instance.GetConfigVersionInfo(PlatEnum.PlatEnumBase), r[1]);
        Assert.Equal(pdm.GetPlatName(PlatEnum.PlatEnumMi), r[2]);
        // tVersion comes back from Lua as long, so the C# value is cast to long to compare.
        Assert.Equal((long)pdm.mPlatVersionCodeManager.GetPlatVersionCode().GetPlatVersionCodeForRuntime().tVersion, r[3]);
        Assert.Equal(PlatEnum.PlatEnumZgXyx, r[4]);
        Assert.Equal(7L, r[5]);
        Assert.Equal(pdm.mPlatVersionCodeManager.GetCurMyRuntimePlatform(), r[6]);
        // Assigning a field from Lua writes the C# object's field.
        Assert.Equal("from lua", pdm.mId91);
    }

    [Fact]
    public void UserDataRowsAndValues()
    {
        DownLoadDataManager.Instance.LoadLocalTable();
        // A tab-separated table row, handed to the script as its first vararg.
        string attrRow = "2\tATTR_STRENGTH\t-\t0\t0\t0\tStrength\tattr_strength\tdesc\twhite\t\t\t5\t0\t0\t0\t0\t0";
        object[] r = Run(@"
local attrRow = ...
local attr = UserAttr.New()
attr.tNickName = 'tank'
attr:GetAttr(1)
attr:SetAttr(1, 12)
local pro, push, info = UserAttrPro.New(attrRow), PushInfoPro.New('p1\tTitle\tContent\tStr\t1'), PushInfo.New()
info.tStatus = push.tIsShow + 1
local login, servers = LoginDataManager.New(), RecommendServerManager.New()
login.tableVersion = 3
servers.isStop = true
local big = CsUInt64.New(5)
local bundle = CustomBundle.New()
bundle.path = 'ui/common'
bundle:AddRef() bundle:AddRef() bundle:Unload(false)
return attr:GetAttr(1), attr.tNickName, pro:GetName(), push:GetKey(), info.tStatus, login.tableVersion, servers.isStop,
    servers:GetAllServerListList(), big:GetValue(), big:CompareTo(CsUInt64.New(9)), bundle.refCount, bundle.path", attrRow);
        Assert.Equal(12L, r[0]);
        Assert.Equal("tank", r[1]);
        Assert.Equal(new UserAttrPro(attrRow).GetName(), r[2]);
        Assert.Equal("p1", r[3]);
        // tStatus was set to tIsShow + 1, so 2 means the push row's tIsShow was read as 1.
        Assert.Equal(2L, r[4]);
        Assert.Equal(3L, r[5]);
        Assert.Equal(true, r[6]);
        Assert.Empty((System.Collections.Generic.List<ServerData>)r[7]);
        Assert.Equal(5L, r[8]);
        // CompareTo of 5 against 9 gives -1.
        Assert.Equal(-1L, r[9]);
        // Two AddRef calls followed by one Unload(false) leave refCount at 1.
        Assert.Equal(1L, r[10]);
        Assert.Equal("ui/common", r[11]);
    }

    [Fact]
    public void ToolsAndEnums()
    {
        object[] r = Run(@"
Debuger.EnableLog = true
Debuger.Log('from lua ' .. tostring(LocalOpcodes.TitleSystem))
return Debuger.EnableLog, LocalOpcodes.IntToEnum(3), TexSubPath.ShopTex, TimeManager.GetEpochString(86400)");
        Assert.Equal(true, r[0]);
        Assert.True(Play.Logged("from lua " + LocalOpcodes.TitleSystem));
        Assert.Equal((LocalOpcodes)3, r[1]);
        Assert.Equal(TexSubPath.ShopTex, r[2]);
        Assert.Equal(TimeManager.GetEpochString(86400), r[3]);
    }

    [Fact]
    public void SendPacketFramesReachTheServer()
    {
        using StandIn.StandInServer server = new StandIn.StandInServer(null);
        server.Start();
        ServerConfig.Instance.LoginServerIp = "127.0.0.1";
        ServerConfig.Instance.LoginServerPort = server.TcpPort;
        // The script's SendToServer needs an open connection, made here to the local server's
        // port.
        Assert.True(GlobalModule.Instance.ConnectLoginServer());
        Run(@"
local sp = SendPacket.Instance
sp:SendPacketIniInt16(114)
sp:PushInt(7) sp:PushString('tank') sp:PushLong(9) sp:PushInt16(3)
sp:SendToServer()
sp.mWaitOpCode = 5");
        // The server reads the fields of frame 114 in the order the script pushed them: int,
        // string, long, int16.
        StandIn.FrameReader frame = server.WaitFrame(114).Read();
        Assert.Equal(7, frame.ReadInt32());
        Assert.Equal("tank", frame.ReadString());
        Assert.Equal(9L, frame.ReadInt64());
        Assert.Equal(3, frame.ReadInt16());
        Assert.Equal(5, Singleton<SendPacket>.Instance.mWaitOpCode);
        // mWaitOpCode belongs to a singleton, so it is set back to 0 and the socket is closed to
        // leave later tests a clean state.
        Singleton<SendPacket>.Instance.mWaitOpCode = 0;
        UnitySocket.CloseSocket();
    }

    [Fact]
    public void UIEventListenerAndUIPanel()
    {
        GameObject button = new GameObject("LuaButton");
        UIPanel panel = new GameObject("LuaPanel").AddComponent<UIPanel>();
        // onClick takes a plain Lua function, while onPress is built with VoidDelegate and _G as
        // self, so self.pressed sets a global the test can read.
        object[] r = Run(@"
local button, panel = ...
local listener = UIEventListener.Get(button)
listener.onClick = function(go) clicked = go end
listener.onPress = UIEventListener.VoidDelegate(function(self, go) self.pressed = go end, _G)
panel.Order = UIPanel.nextUnusedDepth + 4
return listener == UIEventListener.Get(button), panel.Order", button, panel);
        Host.Click("LuaButton");
        // One frame runs after the click before the globals that the handlers set are read.
        Play.Frames(1);
        Assert.Equal(true, r[0]);
        Assert.Equal((long)panel.Order, r[1]);
        Assert.Same(button, HotFixTests.Lua("clicked"));
        Assert.Same(button, HotFixTests.Lua("pressed"));
    }

    [Fact]
    public void TweenersMadeInCSharpAreConfiguredFromLuaAndRun()
    {
        Vector2 pos = new Vector2(0, 5);
        string text = "";
        // The tweens are created in C#; the script changes their end values, options, delay and
        // callbacks.
        TweenerCore<Vector2, Vector2, VectorOptions> move = DOTween.To(() => pos, v => pos = v, new Vector2(10, 10), 1f);
        TweenerCore<string, string, StringOptions> type = DOTween.To(() => text, v => text = v, "hello", 1f);
        Run(@"
local move, type = ...
move:ChangeEndValue(Vector2.New(30, 10), 1, false)
move:SetOptions(DG.Tweening.AxisConstraint.X, false)
move:SetDelay(0.5)
move:OnComplete(function() moved = move.endValue end)
type:ChangeValues('', 'tank!', 2)
updates = 0
type:OnUpdate(function() updates = updates + 1 end)
type:OnComplete(function() typed = type.endValue end)", move, type);
        // After 10 frames pos has not moved, because the delay set from Lua is still running.
        Play.Frames(10);
        Assert.Equal(new Vector2(0, 5), pos);
        Play.Frames(70);
        // Because of AxisConstraint.X only x reaches 30 and y stays 5, even though the end value
        // is (30, 10) as moved shows.
        Assert.Equal(new Vector2(30, 5), pos);
        Assert.Equal("tank!", text);
        Assert.Equal(new Vector2(30, 10), HotFixTests.Lua("moved"));
        Assert.Equal("tank!", HotFixTests.Lua("typed"));
        Assert.InRange((long)HotFixTests.Lua("updates"), 55, 61);
    }

    [Fact]
    public void WrongArgumentsAndCSharpErrorsAreLuaErrorsAndTheProgramGoesOn()
    {
        // pcall turns each error into a returned value, so the chunk can hand all three messages
        // back.
        object[] r = Run(@"
local ok1, e1 = pcall(function() return Config.Instance:GetConfigVersionInfo('base') end)
local ok2, e2 = pcall(function() UserAttr.New():SetAttr(1, 'twelve') end)
local ok3, e3 = pcall(function() UserAttr.New():SetAttr(999, 1) end)
return ok1 or ok2 or ok3, e1, e2, e3");
        Assert.Equal(false, r[0]);
        Assert.Equal("bad argument #2 to 'Config.GetConfigVersionInfo' (PlatEnum expected, got string)", r[1]);
        Assert.EndsWith("bad argument #3 to 'UserAttr.SetAttr' (number expected, got string)", (string)r[2]);
        Assert.Contains("UserAttr.SetAttr: The given key '999'", (string)r[3]);
        // An error that Lua does not catch reaches C# as a LuaException.
        Assert.Throws<LuaException>(() => Run("PlatDataManager.Instance:GetPlatName('Mi')"));

        // a failing Lua click handler is logged and the frames go on
        Run("UIEventListener.Get(...).onClick = function() error('boom') end", new GameObject("Broken"));
        Host.Click("Broken");
        // Host.Run returns 3, so all three frames ran although the click handler raised an error.
        Assert.Equal(3, Host.Run(3));
        Assert.True(Play.Logged("boom"));
        // The Lua state still answers after the failed handler.
        Assert.Equal(true, HotFixTests.Lua("Config.Instance.assetDownMode"));
    }
}
