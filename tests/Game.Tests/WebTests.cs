/*
 * Drives GlobalModule's web requests against a StandInServer. The server runs on a temporary
 * update directory, and two host names are mapped to its HTTP port through Host.HostMap. Each test
 * starts only once the run reaches Login and reads the answers through callbacks while polling
 * with Play.Until. The tests check the loading mask, the fields posted, the order of queued
 * requests, and the retry dialog that appears when a request hits a closed port. Dispose removes
 * the host mappings and shuts the server down.
 */
extern alias server;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using StandIn = server::StandIn;

// GlobalModule's web requests against the stand-in server, once the run has reached Login (on the way CheckAssets
// calls GetServerAddr, whose api request and answer HotUpdateTests checks).
public class WebTests : IDisposable
{
    const string Api = "login.tankgame.example";
    const string Dev = "dev.tankgame.example";
    const string Down = "down.tankgame.example";
    const string Url = "https://" + Dev + "/tcsServer/api_tank.php";
    /// <summary>
    /// The process id keeps the directory apart from other test processes running at the same time.
    /// </summary>
    readonly string updates = Path.Combine(Path.GetTempPath(), "tankgame-noupdates-" + Environment.ProcessId);
    readonly StandIn.StandInServer server;

    public WebTests()
    {
        Play.Fresh();
        Play.Behind();
        server = new StandIn.StandInServer(updates);
        server.Start();
        // Both host names resolve to the same local port.
        Host.HostMap[Api] = Host.HostMap[Dev] = "127.0.0.1:" + server.HttpPort;
        Play.Load("Ini");
        // The test fails here if Login is not active before the 5000 limit runs out.
        Assert.True(Play.Until(() => SceneManager.GetActiveScene().name == "Login", 5000));
    }

    public void Dispose()
    {
        Host.HostMap.Remove(Api);
        Host.HostMap.Remove(Dev);
        Host.HostMap.Remove(Down);
        server.Dispose();
    }

    static GlobalModule Global => GlobalModule.Instance;

    static bool LocalLoading => PopViewManager.Instance.localLoadingMask.activeSelf;

    /// <summary>
    /// Only calls to api_tank.php count, so requests made while the run starts up are left out.
    /// </summary>
    List<StandIn.HttpRecord> Asked(string method) => server.HttpRequests.Where(r => r.Method == method && r.Path.EndsWith("api_tank.php")).ToList();

    [Fact]
    public void RequestDataGetsAndPostsWithTheLoadingMask()
    {
        string got = null;
        Global.RequsetData(Url + "?rank=3", www => got = www.text, true);
        // With the last argument true, the mask shows at once, before any answer arrives.
        Assert.True(LocalLoading);
        Assert.True(Play.Until(() => got != null, 5000));
        // The server sends the query back as JSON, so "rank=3" returns as {"rank":"3"}.
        Assert.Equal("{\"rank\":\"3\"}", got);
        Assert.False(LocalLoading);

        WWWForm form = new WWWForm();
        form.AddField("info", "{\"code\":5,\"data\":\"x\"}");
        got = null;
        Global.RequsetData(form, Url, www => got = www.text, false);
        Assert.True(Play.Until(() => got != null, 5000));
        // The posted info comes back with "result":0 added after the code.
        Assert.Equal("{\"code\":5,\"result\":0,\"data\":\"x\"}", got);
    }

    [Fact]
    public void SendDataNoWaitAndGetDataPostTheirField()
    {
        Global.SendDataNoWait("{\"code\":7}", Url, "report");
        string got = null;
        Global.GetData("{\"code\":9,\"data\":[1,2]}", text => got = text, true);
        Assert.True(Play.Until(() => got != null, 5000));
        Assert.Equal("{\"code\":9,\"result\":0,\"data\":[1,2]}", got);
        // This is checked only after GetData's answer has come back, which gives the post sent
        // without waiting time to reach the server under the "report" field.
        Assert.Contains(Asked("POST"), r => r.Form["report"] == "{\"code\":7}");
        Assert.False(LocalLoading);
    }

    [Fact]
    public void QueuedRequestsAreAnsweredInOrder()
    {
        List<string> answers = new List<string>();
        Global.QueWait(Url + "?n=1", www => answers.Add(www.text), false);
        Global.QueWait(Url + "?n=2", www => answers.Add(www.text), false);
        Assert.True(Play.Until(() => answers.Count == 2, 5000));
        // Thirty more frames would let any extra or repeated answer show up in the list before it
        // is compared.
        Play.Frames(30);
        Assert.Equal(new[] { "{\"n\":\"1\"}", "{\"n\":\"2\"}" }, answers);
        Assert.Equal(new[] { "1", "2" }, Asked("GET").Select(r => r.Query["n"]));
    }

    [Fact]
    public void ServerDownShowsRepeatConnectAndEnsureRetries()
    {
        // Binding to port 0 gets a free port, and stopping the listener leaves it closed, so the
        // request is refused.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Host.HostMap[Down] = "127.0.0.1:" + port;
        string got = null;
        Global.RequsetData("https://" + Down + "/tcsServer/api_tank.php?try=1", www => got = www.text, true);
        Assert.True(Play.Until(() => GameObject.Find("tipsLabel") != null, 5000));
        // The refused request opens a tip whose text is the PopViewManager_RepeatConnect label.
        Assert.Equal(LabelDescManager.GetStr("PopViewManager_RepeatConnect"), Play.Find<Text>("tipsLabel").text);

        using (StandIn.StandInServer up = new StandIn.StandInServer(updates, port))
        {
            up.Start();
            // The server now listens on the port, so clicking the button sends the request again
            // and it succeeds.
            Host.Click("ensureQuitBtn");
            Assert.True(Play.Until(() => got != null, 5000));
        }
        Assert.Equal("{\"try\":\"1\"}", got);
        // The tip closes once the retried request has been answered.
        Assert.Null(GameObject.Find("tipsLabel"));
    }
}
