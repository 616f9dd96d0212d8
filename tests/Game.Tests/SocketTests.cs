/*
 * Runs the game's socket client against a local TCP server from the StandIn assembly, brought in
 * through the server alias. The constructor gives each test a fresh Ini run and a new server. It
 * points both the login server config and the saved last-server prefs at that server's port, and
 * subscribes to PacketManager's receive and error events. Dispose undoes these, since the events
 * and the client socket are static and would otherwise reach into the next test. Pump waits in
 * real time and can run frames, because GlobalModule.Update is what reads the socket. The tests
 * check both the frames the server received and the state the client built from replies.
 */
extern alias server;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using StandIn = server::StandIn;

// The socket client (GlobalModule's connections, SendPacket, UnitySocket, PacketManager) against the TCP stand-in,
// behind the expiry check, from the Ini scene. The shipped config keeps assetDownMode on: with no Lua module,
// PacketManager's Lua hook declines and every packet below is handled in C#.
public class SocketTests : IDisposable
{
    readonly StandIn.StandInServer server = new StandIn.StandInServer(null);
    /// <summary>
    /// Both lists collect opcodes in the order PacketManager raises them; several tests compare
    /// their exact order and count.
    /// </summary>
    readonly List<short> events = new List<short>();
    readonly List<short> errors = new List<short>();

    public SocketTests()
    {
        Play.Fresh();
        Play.Behind();
        Play.Load("Ini");
        SceneManager.LoadScene("Login");   // queued behind CheckAssets, which therefore never starts: no asset check here
        Play.Frames(1);
        DownLoadDataManager.Instance.LoadLocalTable();
        server.Start();
        ServerConfig.Instance.LoginServerIp = "127.0.0.1";
        ServerConfig.Instance.LoginServerPort = server.TcpPort;
        // Config and prefs both name the server, so the client reaches the test server's port
        // whichever of the two it reads.
        PlayerPrefs.SetString(MyPlayerPrefs.LastServerIpAddrKey, "127.0.0.1");
        PlayerPrefs.SetInt(MyPlayerPrefs.LastServerPortKey, server.TcpPort);
        PacketManager.OnReceiveEvent += events.Add;
        PacketManager.ErrOnReceiveEvent += errors.Add;
    }

    public void Dispose()
    {
        // The handlers must be removed because the events are static: a handler left behind would
        // keep filling this disposed test's lists.
        PacketManager.OnReceiveEvent -= events.Add;
        PacketManager.ErrOnReceiveEvent -= errors.Add;
        // CloseSocket runs only when a socket exists; after a kick-off the client has already set
        // clientSocket to null.
        if (UnitySocket.clientSocket != null)
        {
            UnitySocket.CloseSocket();
        }
        server.Stop();
    }

    // Until done, within 5 s of real time; with frames, each frame pumps the socket (GlobalModule.Update).
    static bool Pump(Func<bool> done, bool frames = true)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            // The limit is 5000 ms of real time, so slow frames do not stretch the wait; at the
            // limit Pump returns false and the caller's assert fails.
            if (watch.ElapsedMilliseconds > 5000)
            {
                return false;
            }
            // With frames false, Pump only waits on the server's own thread, for example for bytes
            // it received, without advancing the game.
            if (frames)
            {
                Host.RunFrame();
            }
            Thread.Sleep(1);
        }
        return true;
    }

    static SendPacket Send => Singleton<SendPacket>.Instance;
    static UserAttr Attr => Singleton<UserDataManager>.Instance.mUserAttr;

    int Count(Opcodes op) => server.Received.Count(f => f.Opcode == (short)op);

    void Login(string pwd = "secret")
    {
        Assert.True(GlobalModule.Instance.ConnectLoginServer());
        Send.LOGIN("tank", pwd);
        // Login waits for USER_ATTR_INIT or any error, so a refused login returns at once instead
        // of timing out. Callers check which of the two came.
        Assert.True(Pump(() => events.Contains((short)Opcodes.USER_ATTR_INIT) || errors.Count > 0));
    }

    void Push(short op, int errcode, params object[] fields)
    {
        // Pump waits without frames for the server to accept a client, because Push writes to that
        // client.
        Assert.True(Pump(() => server.LastClient != null, false));
        Assert.True(server.LastClient.Push(op, errcode, fields));
    }

    static string WindowText() => Play.Find<Text>("tipsLabel")?.text;

    static bool Floating(string text)
    {
        // Floating tips are children of textTipsSort. Only an active one with exactly this text
        // counts, so a tip that has faded is not found.
        Transform sort = PopViewManager.Instance.textTipsManager.textTipsSort.transform;
        return Enumerable.Range(0, sort.childCount).Select(i => sort.GetChild(i).GetComponent<TextTipsInfo>())
            .Any(t => t.gameObject.activeSelf && t.textLabel.text == text);
    }

    // ---- framing ----

    [Fact]
    public void ConnectLoginServerSendsKeepAliveDeviceAndVersion()
    {
        UnitySocket.lastReachability = NetworkReachability.NotReachable;   // GlobalModule started offline, the network is up now
        Assert.True(GlobalModule.Instance.ConnectLoginServer());
        // The connect sends three frames on its own: keep-alive, device stats and version code,
        // asserted in that order next.
        Assert.True(Pump(() => server.Received.Count == 3, false));
        Assert.Equal(new[] { Opcodes.KEEP_ALIVE, Opcodes.DEVICE_CS_STAT, Opcodes.USER_VERSION_CODE },
            server.Received.Select(f => (Opcodes)f.Opcode));
        // The device frame carries two strings: the device's unique id, then its model.
        StandIn.FrameReader device = server.Received[1].Read();
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, device.ReadString());
        Assert.Equal(SystemInfo.deviceModel, device.ReadString());
        int version = PlatDataManager.Instance.mPlatVersionCodeManager.GetPlatVersionCode().GetPlatVersionCodeForRuntime().tVersion;
        // The version frame's single int must equal the runtime platform version code.
        Assert.Equal(version, server.Received[2].Read().ReadInt32());
    }

    [Fact]
    public void TwoFramesInOneReadAndOneFrameInTwoReadsAreDispatchedAndBeenKillClears()
    {
        Assert.True(GlobalModule.Instance.ConnectLoginServer());
        Assert.True(Pump(() => server.LastClient != null, false));
        Attr.mIsNeedShowVipEnter = false;
        Singleton<UserDataManager>.Instance.mCreateRoleDataManager.mIsNeedCreateRole = false;
        // Frame builds a whole packet: the opcode, errcode 0, then field 1. Both packets go out in
        // one write, so the client must split one read into two dispatches.
        byte[] vip = StandIn.StandInServer.Frame((short)Opcodes.USER_VIP_IS_NEED_SHOW, 0, 1);
        byte[] role = StandIn.StandInServer.Frame((short)Opcodes.USER_NEED_CREATE_ROLE, 0, 1);
        server.LastClient.PushRaw(vip.Concat(role).ToArray());
        Assert.True(Pump(() => events.Count == 2));
        Assert.Equal(new short[] { (short)Opcodes.USER_VIP_IS_NEED_SHOW, (short)Opcodes.USER_NEED_CREATE_ROLE }, events);
        Assert.True(Attr.mIsNeedShowVipEnter);
        Assert.True(Singleton<UserDataManager>.Instance.mCreateRoleDataManager.mIsNeedCreateRole);

        UserAttr before = Attr;
        byte[] kill = StandIn.StandInServer.Frame((short)Opcodes.USER_BEEN_KILL, 0);
        // Only the first two bytes of the kill frame go out. After a pause and three frames no
        // event may have fired, which shows a partial frame is held until its rest arrives.
        server.LastClient.PushRaw(kill.Take(2).ToArray());
        Thread.Sleep(50);
        Play.Frames(3);
        Assert.Equal(2, events.Count);
        server.LastClient.PushRaw(kill.Skip(2).ToArray());
        Assert.True(Pump(() => events.Count == 3));
        Assert.Equal((short)Opcodes.USER_BEEN_KILL, events[2]);
        Assert.NotSame(before, Attr);   // the user data cleared
    }

    [Fact]
    public void KeepAliveGoesOutEvery120SecondsOfGameTime()
    {
        Assert.True(GlobalModule.Instance.ConnectLoginServer());
        float start = Time.time;
        // Up to 100000 frames run until 110 s of game time have passed; by then only the
        // keep-alive sent on connect may be there.
        Play.Until(() => Time.time - start > 110, 100000);
        // The sleep gives the server thread time to take in any frame the client has just written.
        Thread.Sleep(100);
        Assert.Equal(1, Count(Opcodes.KEEP_ALIVE));
        Play.Until(() => Time.time - start > 125, 100000);
        // By 125 s the 120 s timer has passed once, so exactly one more keep-alive must reach the
        // server.
        Assert.True(Pump(() => Count(Opcodes.KEEP_ALIVE) == 2, false));
    }

    [Fact]
    public void AfterTheServerClosesTheNextSendReconnects()
    {
        Login();
        server.LastClient.Close();
        Assert.True(Pump(() => !UnitySocket.IsConnect()));
        Send.PING();
        // The reconnect shows on the server as a second client and a second version code, which is
        // sent on each connect.
        Assert.True(Pump(() => server.Clients.Count == 2 && Count(Opcodes.USER_VERSION_CODE) == 2, false));
        Assert.True(UnitySocket.IsConnect());
    }

    [Fact]
    public void AfterTheServerClosesTheKeepAliveReconnects()
    {
        Login();
        server.LastClient.Close();
        float start = Time.time;
        Play.Until(() => Time.time - start > 125, 100000);
        // No frames are needed here: the keep-alive that triggers the reconnect has already fired
        // inside Until.
        Assert.True(Pump(() => server.Clients.Count == 2 && Count(Opcodes.USER_VERSION_CODE) == 2, false));
    }

    [Fact]
    public void APartFrameIsDroppedWithItsConnection()
    {
        Assert.True(GlobalModule.Instance.ConnectLoginServer());
        Assert.True(Pump(() => server.LastClient != null, false));
        // Six bytes of a frame are sent, so the client holds a partial frame. After the close, the
        // next login must decode with no errors, showing the held bytes were dropped with the old
        // connection.
        server.LastClient.PushRaw(StandIn.StandInServer.Frame((short)Opcodes.USER_VIP_IS_NEED_SHOW, 0, 1).Take(6).ToArray());
        Thread.Sleep(50);
        Play.Frames(3);
        server.LastClient.Close();
        Assert.True(Pump(() => !UnitySocket.IsConnect()));
        Login();
        Assert.Contains((short)Opcodes.USER_ATTR_INIT, events);
        Assert.Empty(errors);
    }

    // ---- dispatch ----

    [Fact]
    public void LoginWithTheRightPasswordFillsUserAttr()
    {
        // The level set on the server's new-account attributes before login lets the value be
        // followed into UserAttr and mSrcLv.
        server.NewPlayerAttrs[(int)AttrType.ATTR_LV] = 7;
        Login();
        // The server stores the MD5 of the password for the account it created at login.
        Assert.Equal(Md5.GetMd5Str("secret"), server.FindAccount("tank").Md5Pwd);
        Assert.DoesNotContain("secret", PlayerPrefs.GetString(MyPlayerPrefs.PwdKey, ""));   // kept encrypted, for the account history
        Assert.Equal("secret", MyPlayerPrefs.GetPwd());
        Assert.Equal(7, Attr.GetAttr(AttrType.ATTR_LV));
        Assert.Equal(7, Attr.mSrcLv);
        Assert.False(PopViewManager.Instance.loadingMask.activeSelf);
    }

    [Fact]
    public void AHigherLevelSendsTheLevelUpEvent()
    {
        Login();
        int lv = Attr.GetAttr(AttrType.ATTR_LV);
        server.SetAttr("tank", (int)AttrType.ATTR_STRENGTH, 50);
        // A strength change alone must not raise USER_UP_LV; only a level increase does, as the
        // next step checks.
        Assert.True(Pump(() => Attr.GetAttr(AttrType.ATTR_STRENGTH) == 50));
        Assert.DoesNotContain((short)Opcodes.USER_UP_LV, events);

        server.SetAttr("tank", (int)AttrType.ATTR_LV, lv + 1);
        Assert.True(Pump(() => events.Contains((short)Opcodes.USER_UP_LV)));
        Assert.Equal(lv + 1, Attr.GetAttr(AttrType.ATTR_LV));
        // mSrcLv keeps the level from before the rise, while GetAttr already returns the new one.
        Assert.Equal(lv, Attr.mSrcLv);
    }

    [Fact]
    public void PingInfoChangeAndTimeSyncReachTheirHandlers()
    {
        Assert.True(GlobalModule.Instance.ConnectLoginServer());
        Assert.True(Pump(() => server.LastClient != null, false));
        server.LastClient.Ping();
        // The client answers the server's ping with a PING frame, counted on the server side.
        Assert.True(Pump(() => Count(Opcodes.PING) == 1));
        // The fields of USER_INFO_CHANGE are the nick, the head, then six ints. The last one, 8,
        // is read into tMaxBattleEffect.
        Push((short)Opcodes.USER_INFO_CHANGE, 0, "Nick", "head1", 900, 1, 5, 6, 7, 8);
        // The zone is saved because TIME_SYNC sets the process-wide offset; both the offset and
        // the server time are put back at the end.
        int zone = TimeManager._timeZoneOffset;
        // The server time is sent one hour ahead, with a zone of 8 hours. GetEpochSyn then leads
        // GetEpoch by 3599 to 3600 s, and the offset becomes 28800.
        Push((short)Opcodes.TIME_SYNC, 0, TimeManager.GetEpoch() + 3600, 8);
        Assert.True(Pump(() => events.Contains((short)Opcodes.TIME_SYNC)));
        Assert.Equal("Nick", Attr.tNickName);
        Assert.True(Attr.tIsChangeNickName);
        Assert.Equal(8, Attr.tMaxBattleEffect);
        Assert.InRange(TimeManager.GetEpochSyn() - TimeManager.GetEpoch(), 3599, 3600);
        Assert.Equal(8 * 3600, TimeManager._timeZoneOffset);
        TimeManager.SetTimeSynServer(TimeManager.GetEpoch());
        TimeManager._timeZoneOffset = zone;
    }

    [Fact]
    public void PlatVersionInfoShowsTheUpdateWindow()
    {
        Assert.True(GlobalModule.Instance.ConnectLoginServer());
        int version = PlatDataManager.Instance.mPlatVersionCodeManager.GetPlatVersionCode().GetPlatVersionCodeForRuntime().tVersion;
        // The reply carries the client's own runtime version code. The window that follows has no
        // close button, and its ensure button opens the given URL.
        Push((short)Opcodes.PLAT_VERSION_INFO, 0, (int)PlatEnum.PlatEnumBase, (int)MyRuntimePlatform.RuntimePlatformAndroid,
            1, "http://127.0.0.1/update", 0, version, "新版本已发布");
        Assert.True(Pump(() => WindowText() == "新版本已发布"));
        Assert.Null(GameObject.Find("closeBtn"));
        Host.Click("ensureQuitBtn");
        Play.Frames(2);
        Assert.Equal("http://127.0.0.1/update", Host.LastOpenedUrl);
        Assert.Equal("新版本已发布", WindowText());   // a forced update stays open
    }

    [Fact]
    public void EnterGameConnectsToTheSceneServerAndLoadsLobby()
    {
        Login();
        PlayerPrefs.SetString(MyPlayerPrefs.AccountKey, "tank");
        PlayerPrefs.SetInt(MyPlayerPrefs.ServerIdKey, 3);
        Send.ENTER_GAME("tank", "secret", 3);
        // The wait ends once the client has entered the lobby through the scene server connection.
        Assert.True(Pump(() => GlobalModule.Instance.isEnterLobby));
        Assert.Equal(2, server.Clients.Count);
        // The first connection, to the login server, is closed once the client has moved to the
        // second.
        Assert.False(server.Clients[0].Connected);
        // Client 2 is the scene server connection; on it the client sends a keep-alive, then
        // USER_ENTER_LOBBY, and nothing else.
        Assert.Equal(new[] { Opcodes.KEEP_ALIVE, Opcodes.USER_ENTER_LOBBY },
            server.Received.Where(f => f.ClientId == 2).Select(f => (Opcodes)f.Opcode));
        // The key the server gave the second client is stored in the user data.
        Assert.Equal(server.Clients[1].Key, Singleton<UserDataManager>.Instance.key);
        Assert.Equal(3, Attr.tServerId);
        // LoadLevel("Lobby"): through the Loading scene (which goes on to Lobby once the Lua client runs)
        Assert.Equal("Lobby", GlobalModule.Instance.currentScene);
        // currentScene already names Lobby, but the active scene first becomes Loading, which Pump
        // waits for.
        Assert.True(Pump(() => SceneManager.GetActiveScene().name == "Loading"));
    }

    // ---- error codes ----

    [Fact]
    public void AWrongPasswordOrAnEmptyAccountShowsTheErrorCodeText()
    {
        Login();
        events.Clear();
        Send.LOGIN("tank", "wrong");
        Assert.True(Pump(() => errors.Count > 0));
        // errors records the opcode of the failing reply, which is the login opcode.
        Assert.Equal((short)Opcodes.LOGIN_PLAT_BY_TYPE_WITH_PWD, errors[0]);
        string text = DownLoadDataManager.Instance.mErrorCodeProDic[(int)Errcode.ERR_USER_PWD_ERR].tStrErrorDesc;
        // Any of the table's three languages is accepted, since the test does not fix the
        // language.
        Assert.Contains(text, new[] { "密码错误", "密碼錯誤", "Wrong password." });
        Assert.True(Floating(text));
        // Because events was cleared just before, this shows that the refused login raised no
        // receive event.
        Assert.Empty(events);

        Send.LOGIN("", "secret");
        Assert.True(Pump(() => errors.Count == 2));
        Assert.True(Floating(DownLoadDataManager.Instance.mErrorCodeProDic[(int)Errcode.ERR_USER_ACCOUNT_IS_NULL].tStrErrorDesc));
        // With an empty account the login is refused, and no account is created on the server.
        Assert.Null(server.FindAccount(""));

        // a code the table lacks goes to Lua's ShowErrCode: without a Lua module nothing shows
        Push((short)Opcodes.USER_PAUSE, 9999);
        Assert.True(Pump(() => errors.Count == 3));
        // The unknown code is still reported on the error event, with its opcode.
        Assert.Equal((short)Opcodes.USER_PAUSE, errors[2]);
    }

    [Fact]
    public void KickOffLineClosesTheSocketAndOffersReconnect()
    {
        Login();
        // A kick-off code on any opcode, here PING, makes the client close the socket, and
        // clientSocket becomes null.
        Push((short)Opcodes.PING, (int)Errcode.ERR_USER_KICK_OFF_LINE);
        Assert.True(Pump(() => UnitySocket.clientSocket == null));
        Assert.Equal(LabelDescManager.GetStr("PopVewManager_ServerDisc"), WindowText());
        Host.Click("ensureQuitBtn");
        // Ensure on the disconnect window reconnects, seen as a second client and a second version
        // code.
        Assert.True(Pump(() => server.Clients.Count == 2 && Count(Opcodes.USER_VERSION_CODE) == 2));
        Assert.True(UnitySocket.IsConnect());
    }

    [Fact]
    public void ControlCodesShowTextWindowAndUrlWindow()
    {
        Assert.True(GlobalModule.Instance.ConnectLoginServer());
        // Control codes arrive on PING, but they raise no receive event and get no PING answer, as
        // the last two asserts check.
        Push((short)Opcodes.PING, (int)Errcode.ERR_CONTROL_SERVER_TEXT, "服务器公告");
        Assert.True(Pump(() => Floating("服务器公告")));
        Push((short)Opcodes.PING, (int)Errcode.ERR_CONTROL_SERVER_WINDOW, "活动开启");
        Assert.True(Pump(() => WindowText() == "活动开启"));
        // The window for ERR_CONTROL_SERVER_WINDOW has a close button; it is closed here so the
        // next window can be read alone.
        Host.Click("closeBtn");
        Play.Frames(2);
        // The URL jump window has no close button. Ensure opens the URL and the window stays open.
        Push((short)Opcodes.PING, (int)Errcode.ERR_CONTROL_URL_JUMP, 1, "http://127.0.0.1/site", "官网");
        Assert.True(Pump(() => WindowText() == "官网"));
        Assert.Null(GameObject.Find("closeBtn"));
        Host.Click("ensureQuitBtn");
        Play.Frames(2);
        Assert.Equal("http://127.0.0.1/site", Host.LastOpenedUrl);
        Assert.Equal("官网", WindowText());
        Assert.Empty(events);
        Assert.Equal(0, Count(Opcodes.PING));
    }

    // ---- crypt ----

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void CryptFieldsDecryptWithTheKeyFromUserInfo(int encryptType)
    {
        // The server's encryption type is set before login. After the client enters the lobby it
        // must hold the same type, which shows the type and key came from the server.
        server.EncryptType = encryptType;
        Login();
        Send.USER_ENTER_LOBBY("tank");
        Assert.True(Pump(() => events.Contains((short)Opcodes.USER_ENTER_LOBBY)));
        Assert.Equal(encryptType, Singleton<UserDataManager>.Instance.mEncryptType);

        // Each argument is sent encrypted and BUY_COUNT is recorded as the awaited opcode. The
        // server decrypts every field back to text, so true arrives as "1" and the short as "3".
        Send.SendPacketCryptDataWaitOpCode((short)Opcodes.BUY_COUNT, 42, 7L, "油桶", true, (short)3);
        Assert.Equal((short)Opcodes.BUY_COUNT, Send.mWaitOpCode);
        StandIn.ReceivedFrame all = server.WaitFrame((short)Opcodes.BUY_COUNT);
        Assert.Equal(new[] { "42", "7", "油桶", "1", "3" }, all.DecryptAll());

        // Plain and encrypted fields are interleaved in push order and read back in the same
        // order. End shows that nothing extra followed.
        Send.SendPacketIniInt16((short)Opcodes.USER_PAUSE);
        Send.PushInt(5);
        Send.PushCryptInt(9);
        Send.PushCryptLong(123456789012L);
        Send.PushCryptString("炮塔");
        Send.PushString("plain");
        Send.SendToServer();
        StandIn.FrameReader mixed = server.WaitFrame((short)Opcodes.USER_PAUSE).Read();
        Assert.Equal(5, mixed.ReadInt32());
        Assert.Equal("9", mixed.ReadCrypt());
        Assert.Equal("123456789012", mixed.ReadCrypt());
        Assert.Equal("炮塔", mixed.ReadCrypt());
        Assert.Equal("plain", mixed.ReadString());
        Assert.True(mixed.End);
    }
}
