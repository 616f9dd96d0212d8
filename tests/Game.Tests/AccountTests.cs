extern alias server;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MTooltip;
using UnityEngine;
using Xunit;
using StandIn = server::StandIn;

// The encrypted account history (AccountListDataManager) and the Login scene's account list.
public class AccountTests
{
    static readonly string HistoryFile = Path.Combine(Application.persistentDataPath, "accountInfo.txt");

    // The login scripts' part: the account in MyPlayerPrefs, then WriteHistory at the given server time.
    static void Login(string name, string alias, bool bound, int serverTime)
    {
        PlayerPrefs.SetString(MyPlayerPrefs.AccountKey, name);
        PlayerPrefs.SetString(MyPlayerPrefs.AccountAliasKey, alias);
        PlayerPrefs.SetString(MyPlayerPrefs.PwdKey, Encry.Encrypt("pw-" + name));   // as SendPacket.LOGIN stores it
        Singleton<UserDataManager>.Instance.mLoginDataManager.tIsBind = bound;
        TimeManager.SetTimeSynServer(serverTime);
        AccountListDataManager.WriteHistory();
        // Sets the server time to now again, so later WriteHistory calls and other cases see the
        // real clock.
        TimeManager.SetTimeSynServer(TimeManager.GetEpoch());
    }

    // The labels of the active entries, in the content's order.
    static string[] Shown(AccountListManager list)
    {
        Transform content = list.mWrapContent.transform;
        return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).gameObject)
            .Where(go => go.activeSelf).Select(go => go.GetComponent<AccountInfoShow>().accountLabel.text).ToArray();
    }

    [Fact]
    public void HistoryKeepsFiveEncryptedSortedAccountsAndForgetsDeletedOnes()
    {
        HotFixTests.StartLua();
        // Six accounts at 1000 to 6000, with only n6 bound; n3 then logs in again at 7000 under a
        // new alias.
        for (int i = 1; i <= 6; i++)
        {
            Login("n" + i, "alias" + i, i == 6, 1000 * i);
        }
        Login("n3", "renamed", false, 7000);

        string stored = File.ReadAllText(HistoryFile);
        // The file holds the history encrypted: no alias appears in plain text, while the
        // decrypted text carries the newest alias.
        Assert.DoesNotContain("alias", stored);
        Assert.Contains("renamed", Encry.Decrypt(stored));
        List<AccountInfo> list = AccountListDataManager.ReadHistory();
        // Five entries are kept, oldest first. n1, the oldest, falls out, and n3's second login
        // replaces its old entry and moves it last, after n6 at 6000.
        Assert.Equal(new[] { "n2", "n4", "n5", "n6", "n3" }, list.Select(a => a.accountName));
        Assert.Equal(("renamed", "pw-n3", false), (list[4].aliasAccountName, list[4].pwd, list[4].isBind));
        // One unit of slack, since the clock may tick between SetTimeSynServer and WriteHistory.
        Assert.InRange(list[4].timestamp, 7000, 7001);
        Assert.True(list[3].isBind);

        // the receiver is hot-fix Lua
        LuaClient.GetMainState().DoString("messages = {} LocalMessage.OnLocalRecive = function(op, func) messages[#messages + 1] = tostring(op) .. ' ' .. func end");
        try
        {
            foreach (AccountInfo info in list.Skip(1))
            {
                AccountListDataManager.DeleteHistory(info);
            }
            // Removing four of five entries, the current account n3 among them, sends nothing and
            // leaves MyPlayerPrefs as it was. Only emptying the history clears the account and
            // sends DeleteAllAccount.
            Assert.Equal("", HotFixTests.Lua("table.concat(messages, ',')"));
            Assert.Equal("n3", MyPlayerPrefs.GetAccount());
            AccountListDataManager.DeleteHistory(list[0]);
        }
        finally
        {
            // Unhooked even when an assertion fails, so the Lua receiver does not outlive this
            // case.
            LocalMessage.OnLocalRecive = null;
        }
        Assert.Empty(AccountListDataManager.ReadHistory());
        Assert.Equal("", MyPlayerPrefs.GetAccount());
        Assert.Equal(LocalOpcodes.LoginManger + " DeleteAllAccount", HotFixTests.Lua("table.concat(messages, ',')"));

        // This text decrypts, but it holds a single JSON object rather than the shape ReadHistory
        // expects, so ReadHistory gives an empty list and logs the error.
        File.WriteAllText(HistoryFile, Encry.Encrypt("{\"accountName\":\"x\"}"));
        Assert.Empty(AccountListDataManager.ReadHistory());
        Assert.True(Play.Logged("read history account Error"));
    }

    [Fact]
    public void TheListLogsInDeletesAndOpensTheLoginPopup()
    {
        Play.Fresh();
        Play.Behind();
        // An unbound account and a newer bound one.
        Login("guest1", "Guest One", false, 1000);
        Login("bound1", "Bound One", true, 2000);
        using StandIn.StandInServer server = new StandIn.StandInServer(Path.GetTempPath());
        server.Start();
        Singleton<ServerConfig>.Instance.LoginServerIp = "127.0.0.1";
        Singleton<ServerConfig>.Instance.LoginServerPort = server.TcpPort;
        Play.Load("Ini");
        DownLoadDataManager.Instance.LoadLocalTable(); // as CheckAssets does
        Assert.True(GlobalModule.Instance.ConnectLoginServer());
        try
        {
            Play.Load("Login");

            AccountListManager list = Play.Find<AccountListManager>("AccountList");
            // The unbound account is shown under the guest label instead of its alias, the bound
            // one under its alias; both follow the fixed "Other account" entry.
            Assert.Equal(new[] { "Other account", "游客账号", "Bound One" }, Shown(list));
            // Three entries give 200 here and two give 140 below, so each removed entry takes 60
            // off the height.
            Assert.Equal(200, list.mWrapContent.Height);

            list.showAccountToggle.isOn = true;
            Host.Click("0004");
            // Logging in from the list sends the stored account name and the MD5 of the decrypted
            // password, and closes the list.
            Assert.True(Play.Until(() => server.FindAccount("bound1") != null));   // the login account, not the nickname
            Assert.Equal(Md5.GetMd5Str("pw-bound1"), server.FindAccount("bound1").Md5Pwd);
            Assert.False(list.showAccountToggle.isOn);

            Host.Click("delBtn"); // the first shown: the guest's
            Play.Frames(1);
            Assert.Equal(new[] { "bound1" }, AccountListDataManager.ReadHistory().Select(a => a.accountName));
            Assert.Equal(new[] { "Other account", "Bound One" }, Shown(list));
            Assert.Equal(140, list.mWrapContent.Height);

            Host.Click("0000");
            Play.Frames(1);
            // Clicking 0000 brings up LoginsPop.
            Assert.NotNull(GameObject.Find("LoginsPop"));

            list.showAccountToggle.isOn = true;
            Host.Click("closeBg");
            Play.Frames(1);
            Assert.False(list.showAccountToggle.isOn);

            // the last one, with nobody subscribed to LocalMessage
            list.showAccountToggle.isOn = true;
            Host.Click("delBtn");
            Play.Frames(1);
            // Emptying the history while OnLocalRecive is null still updates the list and closes
            // it.
            Assert.Equal(new[] { "Other account" }, Shown(list));
            Assert.False(list.showAccountToggle.isOn);
        }
        finally
        {
            UnitySocket.CloseSocket();
        }
    }
}
