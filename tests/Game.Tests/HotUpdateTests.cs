extern alias server;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using StandIn = server::StandIn;

// From the Ini scene to Login through CheckAssets, against the stand-in server (api code 107, Download.php, the
// update zips served with Range).
public class HotUpdateTests : IDisposable
{
    const string Api = "login.tankgame.example";
    const string Module = "Lua/Logic/TankUI/LobbyDataManager.lua";
    const string NewLua = "LobbyDataManager = { sendTime = 0 }\nfunction LobbyDataManager:GetSendTime() return -1 end\n";
    /// <summary>
    /// The process id keeps separate test processes from sharing one update folder.
    /// </summary>
    readonly string updates = Path.Combine(Path.GetTempPath(), "tankgame-updates-" + Environment.ProcessId);
    readonly string update;
    readonly StandIn.StandInServer server;

    public HotUpdateTests()
    {
        Play.Fresh();
        Play.Behind();
        Directory.CreateDirectory(updates);
        update = Path.Combine(updates, "1.0.1.zip");
        File.WriteAllBytes(update, Zip(NewLua));
        server = new StandIn.StandInServer(updates);
        server.Start();
        Host.HostMap[Api] = "127.0.0.1:" + server.HttpPort;
    }

    public void Dispose()
    {
        Host.HostMap.Remove(Api);
        server.Dispose();
        Directory.Delete(updates, true);
    }

    static string Persistent(string file) => Path.Combine(Application.persistentDataPath, file);
    static string Cache(string file) => Path.Combine(Application.temporaryCachePath, file);

    // The AssetsInfo row of the module in update 1.0.1.
    static string Row(string lua) => Module + "\t" + Md5.GetMd5Str(lua) + "\t" + Md5.GetMd5Str(lua) + "\t1.0.1\t" + lua.Length + "\t0";

    // Update 1.0.1: a new LobbyDataManager and its diff.txt row, stored (a changed letter keeps the zip's size).
    static byte[] Zip(string lua)
    {
        MemoryStream bytes = new MemoryStream();
        using (ZipArchive zip = new ZipArchive(bytes, ZipArchiveMode.Create, true))
        {
            foreach ((string name, string text) in new[] { ("diff.txt", Row(lua) + "\n"), (Module, lua) })
            {
                ZipArchiveEntry entry = zip.CreateEntry(name, CompressionLevel.NoCompression);
                // A fixed timestamp makes the zip bytes depend only on the contents, so two zips
                // of equal-length Lua have the same size.
                entry.LastWriteTime = new DateTimeOffset(2026, 1, 1, 0, 0, 0, TimeSpan.Zero);
                using (Stream s = entry.Open())
                {
                    s.Write(Encoding.UTF8.GetBytes(text));
                }
            }
        }
        return bytes.ToArray();
    }

    // Frames until the condition holds, in real time (the download and the unzip run on threads).
    static bool Wait(Func<bool> condition, Action everyFrame = null)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition())
        {
            // Gives up after 20 seconds of real time rather than after a count of frames.
            if (watch.ElapsedMilliseconds > 20000)
            {
                return false;
            }
            Play.Frames(1);
            everyFrame?.Invoke();
            // Sleeping yields to the download and unzip threads between frames.
            Thread.Sleep(1);
        }
        return true;
    }

    static bool AtLogin() => SceneManager.GetActiveScene().name == "Login";

    List<StandIn.HttpRecord> Asked(string path) => server.HttpRequests.Where(r => r.Path.StartsWith(path)).ToList();

    [Fact]
    public void FirstRunCopiesThePackageResumesTheUpdateAndStartsLua()
    {
        byte[] zip = File.ReadAllBytes(update);
        // A partial download as an earlier run would leave it: the first 100 bytes as tmp.zip,
        // with the full zip's MD5 beside it. The update therefore resumes with a Range request
        // from byte 100.
        File.WriteAllBytes(Cache("tmp.zip"), zip.Take(100).ToArray());
        File.WriteAllText(Cache("md5"), Md5.GetMD5HashFromFile(update));
        List<(string, float)> shown = new List<(string, float)>();

        Play.Load("Ini");
        Assert.True(Wait(AtLogin, () =>
        {
            CheckAssets check = Play.Find<CheckAssets>("CheckAssets");
            if (check != null)
            {
                // Records the file label and the progress each frame while CheckAssets exists.
                shown.Add((check.currentFileLabel.text, check.taskProcess.value));
            }
        }));

        // One api request with code 107, and one Download.php query for the package version 1.0.0.
        Assert.Contains("\"code\":107", Asked("/tcsServer/api_tank.php").Single().Form["info"]);
        Assert.Equal("1.0.0", Asked("/Download.php").Single().Query["version"]);
        Assert.Equal("bytes=100-", Asked("/updates/1.0.1.zip").Single().Range);
        (string, float)[] download = shown.Where(s => s.Item1.EndsWith("/" + zip.Length + "B")).ToArray();
        Assert.Equal(download.OrderBy(s => s.Item2), download);
        // The partial file is gone once the update has been applied.
        Assert.False(File.Exists(Cache("tmp.zip")));

        // Skip(2) drops the two header lines, version and version code, which the written copy
        // also starts with.
        string[] rows = File.ReadAllLines(Path.Combine(Application.streamingAssetsPath, "HotFixAssets/AssetsInfo.txt")).Skip(2).ToArray();
        foreach (string row in rows)
        {
            AssetsInfo shipped = new AssetsInfo(row);
            // Every shipped file was copied to persistent unchanged, except the module the update
            // replaced.
            Assert.True(shipped.assetPath == Module || shipped.compressedMd5 == Md5.GetMD5HashFromFile(Persistent("HotFixAssets/" + shipped.assetPath)));
        }
        Assert.Equal(NewLua, File.ReadAllText(Persistent("HotFixAssets/" + Module)));
        // the package rows stay, the module's row is the update's
        Assert.Equal(new[] { "1.0.1", "1" }.Concat(rows.Select(r => r.StartsWith(Module) ? Row(NewLua) : r)),
            File.ReadAllLines(Persistent("AssetsInfo.txt")));

        Assert.NotNull(LuaClient.Instance);
        Assert.Equal("确定要退出游戏吗？", LabelDescManager.GetStr("GlobalModule_QuitGameTips"));
        // The new Lua's GetSendTime answers -1, so the running Lua client loaded the updated
        // module.
        Assert.Equal(-1L, Convert.ToInt64(GlobalModule.Instance.mSendTimeFunc.Call(null, null)[0]));
        Assert.NotNull(GameObject.Find("AudioManager"));
    }

    [Fact]
    public void AnUpdateWritesItsOwnVersionCode()
    {
        // Served as 1.0.2, the same update writes 1.0.2 and version code 2 as the header.
        File.Move(update, Path.Combine(updates, "1.0.2.zip"));
        Play.Load("Ini");
        Assert.True(Wait(AtLogin));
        Assert.Equal(new[] { "1.0.2", "2" }, File.ReadAllLines(Persistent("AssetsInfo.txt")).Take(2));
    }

    [Fact]
    public void AServerLostDuringTheDownloadShowsTheErrorWindow()
    {
        // The server stops as it logs the first zip request, so the download fails.
        server.Log = line =>
        {
            if (line.Contains("/updates/"))
            {
                server.Stop();
            }
        };
        Play.Load("Ini");
        Assert.True(Wait(() => Play.Find<Text>("tipsLabel") != null));
        Assert.Equal(LabelDescManager.GetStr("CheckAssets_CheckMD5"), Play.Find<Text>("tipsLabel").text);
    }

    [Fact]
    public void SecondRunVerifiesTheAssetsAndFindsNoUpdate()
    {
        Play.Load("Ini");
        Assert.True(Wait(AtLogin));
        string info = File.ReadAllText(Persistent("AssetsInfo.txt"));

        // Host.Reset ends the first run, and the persistent files it wrote are left for the
        // second.
        Host.Reset();
        Play.Behind();
        Play.Load("Ini");
        Assert.True(Wait(AtLogin));

        // The second run starts from the cached 1.0.1: it asks Download.php with that version,
        // downloads no further zip, and leaves AssetsInfo.txt as written.
        Assert.True(Play.Logged("package version : 1.0.0 cachedVersion: 1.0.1"));
        Assert.Equal(new[] { "1.0.0", "1.0.1" }, Asked("/Download.php").Select(r => r.Query["version"]));
        Assert.Single(Asked("/updates/"));
        Assert.Equal(info, File.ReadAllText(Persistent("AssetsInfo.txt")));
        Assert.NotNull(LuaClient.Instance);
    }

    [Fact]
    public void AChangedCachedFileFailsTheMd5CheckAndIsPreparedAndUpdatedAgain()
    {
        Play.Load("Ini");
        Assert.True(Wait(AtLogin));
        // Changing the cached module breaks its MD5, so the next start prepares the assets again
        // and downloads the update a second time.
        File.WriteAllText(Persistent("HotFixAssets/" + Module), "LobbyDataManager = {}\n");

        Host.Reset();
        Play.Behind();
        Play.Load("Ini");
        Assert.True(Wait(AtLogin));

        Assert.True(Play.Logged("md5 check error"));
        Assert.Equal(2, Asked("/updates/").Count);
        Assert.Equal(NewLua, File.ReadAllText(Persistent("HotFixAssets/" + Module)));
    }

    [Fact]
    public void ZipChangedAfterTheQueryShowsTheMd5ErrorAndEnsureDownloadsAgain()
    {
        byte[] good = File.ReadAllBytes(update);
        byte[] changed = Zip(NewLua.Replace("-1", "-2"));
        // With equal lengths, only the content differs, so the download completes and only the MD5
        // check tells the two zips apart.
        Assert.Equal(good.Length, changed.Length);
        server.Log = line =>
        {
            // Swaps in the changed zip as the first zip request is logged, so that download
            // delivers the changed bytes.
            if (line.Contains("/updates/") && server.HttpRequests.Count(r => r.Path.StartsWith("/updates/")) == 1)
            {
                File.WriteAllBytes(update, changed);
            }
        };

        Play.Load("Ini");
        Assert.True(Wait(() => Play.Find<Text>("tipsLabel") != null));
        Assert.Equal(LabelDescManager.GetStr("CheckAssets_Md5CheckError"), Play.Find<Text>("tipsLabel").text);
        // The bad file is deleted, and the game stays in CheckAssets behind the error window.
        Assert.False(File.Exists(Cache("tmp.zip")));
        Assert.Equal("CheckAssets", SceneManager.GetActiveScene().name);

        File.WriteAllBytes(update, good);
        // The window's ensure button retries the download, which now gets the good zip and reaches
        // Login.
        Host.Click("ensureQuitBtn");
        Assert.True(Wait(AtLogin));
        Assert.Equal(2, Asked("/updates/").Count);
        Assert.Equal(NewLua, File.ReadAllText(Persistent("HotFixAssets/" + Module)));
    }
}
