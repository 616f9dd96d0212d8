/*
 * Checks the user data held by the UserDataManager singleton against the shipped tables, with the
 * game set to Chinese. The constructor resets the play state, clears the user data, loads Ini and
 * then Login directly, and waits a frame before loading the local tables. The tests cover four
 * things: what ClearData renews and what it keeps, attribute access limited to the UserAttr table,
 * the unit suffixes of count strings, and the parsing of a GET_RECOMMEND_SERVER frame built by
 * StandInServer.
 */
extern alias server;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;
using Xunit;
using StandIn = server::StandIn;

// The user data (UserDataManager, UserAttr against the UserAttr table, RecommendServerManager's server list),
// behind the expiry check, in Chinese, with the shipped tables loaded.
public class UserDataTests
{
    static UserDataManager Data => Singleton<UserDataManager>.Instance;

    public UserDataTests()
    {
        Play.Fresh();
        Play.Behind();
        MyPlayerPrefs.SetCurrentLanguage((int)LanguageEnum.LanguageEnumChinese);
        // The data is cleared before the tables load, so each test starts with a new UserAttr even
        // though the singleton outlives earlier tests.
        Data.ClearData();
        Play.Load("Ini");
        SceneManager.LoadScene("Login");   // instead of CheckAssets
        // A scene requested with SceneManager.LoadScene only becomes active on a later frame, so
        // one frame runs before the tables load.
        Play.Frames(1);
        // GetAttr and SetAttr check against the UserAttr table loaded here; an id missing from it
        // logs "CheckValid attrPro not found".
        DownLoadDataManager.Instance.LoadLocalTable();
    }

    [Fact]
    public void ClearDataRenewsTheDataButKeepsServersAndLogin()
    {
        UserAttr attr = Data.mUserAttr;
        RecommendServerManager servers = Data.recommendServerManager;
        LoginDataManager login = Data.mLoginDataManager;
        // The level is read before it is set, which is the same order the next test uses for
        // ATTR_STRENGTH.
        attr.GetAttr(AttrType.ATTR_LV);
        attr.SetAttr(AttrType.ATTR_LV, 9);
        Data.key = 5;
        Data.mEncryptType = 1;
        Data.mCreateRoleDataManager.mIsNeedCreateRole = true;

        Data.ClearData();

        // ClearData builds a new UserAttr, so a reference held from before it keeps the old level
        // of 9.
        Assert.NotSame(attr, Data.mUserAttr);
        Assert.Equal(0, Data.mUserAttr.GetAttr(AttrType.ATTR_LV));
        Assert.Equal(0, Data.key);
        Assert.Equal(0, Data.mEncryptType);
        Assert.False(Data.mCreateRoleDataManager.mIsNeedCreateRole);
        // The server list and the login manager survive ClearData as the same instances.
        Assert.Same(servers, Data.recommendServerManager);
        Assert.Same(login, Data.mLoginDataManager);
    }

    [Fact]
    public void OnlyAttributesOfTheUserAttrTableAreKept()
    {
        Data.mUserAttr.SetAttr(AttrType.ATTR_LV, 9);   // not read before
        Assert.Equal(9, Data.mUserAttr.GetAttr(AttrType.ATTR_LV));
        // Id 99 is not in the table, so the read returns -1 instead of a stored value.
        Assert.Equal(-1, Data.mUserAttr.GetAttr((AttrType)99));
        Assert.True(Play.Logged("CheckValid attrPro not found"));
        Data.mUserAttr.GetAttr(AttrType.ATTR_STRENGTH);
        Data.mUserAttr.SetAttr(AttrType.ATTR_STRENGTH, 30);
        Assert.Equal(30, Data.mUserAttr.GetAttr(AttrType.ATTR_STRENGTH));
    }

    [Fact]
    public void CountStringsUseTenThousandsAndMillions()
    {
        // 2500000 gives "2百万", not "3百万", so the value is cut down to whole units rather than
        // rounded; 12000000 likewise gives "1千万".
        Assert.Equal(new[] { "9999", "1万", "2百万", "1千万", "3亿" },
            new[] { 9999, 10000, 2500000, 12000000, 300000000 }.Select(UserDataManager.GetCountString));
    }

    [Fact]
    public void InitServerListReadsTheServerListFrame()
    {
        StandIn.StandInServer server = new StandIn.StandInServer(null);
        server.Servers.Add(new StandIn.ServerEntry { Id = 1, Ip = "127.0.0.1", Port = 9001, Name = "一区", Status = "open" });
        server.Servers.Add(new StandIn.ServerEntry { Id = 2, Ip = "127.0.0.1", Port = 9002, Name = "二区", Status = "full" });
        // the stand-in's list (no last server, no version rows), its server rows also as the last-login list, and one version row
        object[] fields = server.ServerListFields(null);
        // This drops the first field and the last two, which leaves only the rows for the two
        // servers.
        object[] all = fields.Skip(1).Take(fields.Length - 3).ToArray();
        byte[] frame = StandIn.StandInServer.Frame((short)Opcodes.GET_RECOMMEND_SERVER, 0,
            all.Concat(all).Concat(new object[] { 0, 1, 7, "http://127.0.0.1/table" }).ToArray());
        BinaryReader br = new BinaryReader(new MemoryStream(frame));
        br.ReadBytes(10);   // length, opcode, errcode

        // The reader starts at the body because the 10 header bytes were already skipped.
        Data.recommendServerManager.InitServerList(br);

        // Ending exactly at the stream's end shows every appended field was read, the trailing
        // version row included.
        Assert.Equal(br.BaseStream.Length, br.BaseStream.Position);
        // Both entries come from the second copy of the rows.
        Assert.Equal(2, Data.recommendServerManager.GetLastLoginServerList().Count);
        ServerData second = Data.recommendServerManager.GetAllServerListList()[1];
        Assert.Equal(new object[] { 2, "127.0.0.1", 9002, "二区", "full" },
            new object[] { second.tId, second.tIp, second.tPort, second.tName, second.tServerStatusStr });
        ServerData first = Data.recommendServerManager.GetAllServerListList()[0];
        // The version row's id 7 and table address are stored on the first server in the list.
        Assert.Equal(7, first.tServerVersionId);
        Assert.Equal("http://127.0.0.1/table", first.tNewTableUrl);
    }
}
