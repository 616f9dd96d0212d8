/*
 * Runs the startup asset check and then hands control to the Lua client and the Login scene. Start
 * reads the packaged and cached manifests and asks for the server address. In download mode,
 * CheckAsset then either re-extracts packaged assets (PrepareLocalAsset) or checks cached files by
 * MD5 (VerifyAsset). Both routes reach CheckUpdate, which queries the update server; GetUpdateUrl
 * may start DownloadUpdatePackage, which resumes a zip download on a worker thread, verifies it,
 * unzips it and rewrites the manifest. Worker threads report progress through fields and
 * DeCompressProcess objects that coroutines poll once per frame, and the successful routes end in
 * OnLoadComplate.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Threading;
using System.Net;
using UnityEngine.Networking;
using System.Text;
using DG.Tweening;

public class CheckAssets : MonoBehaviour
{
    /// <summary>
    /// Progress bar shared by the MD5 check, extraction, download, unzip and scene load; each stage
    /// overwrites its value.
    /// </summary>
    public Slider taskProcess;
    public Text currentFileLabel;
    /// <summary>
    /// Two stacked background images that ChangeBg crossfades, so the array needs entries at index
    /// 0 and 1.
    /// </summary>
    public Image[] backTex;

    public Text curVersionLabel;

    /// <summary>
    /// Manifest entries keyed by asset path. VerifyAsset or PrepareLocalAsset fills it, CheckMd5
    /// reads it on a worker thread, and WriteFileMd5 merges diff.txt into it before writing it
    /// back.
    /// </summary>
    private Dictionary<string, AssetsInfo> newFileInfoDic = new Dictionary<string, AssetsInfo>();

    private Queue<AssetsInfo> needDownLoadAssetsInfo = new Queue<AssetsInfo>();

    /// <summary>
    /// Path of the cached manifest in persistent data. It is assigned in Start, so
    /// PrepareLocalAsset and WriteFileMd5 depend on Start having run first.
    /// </summary>
    private string loacalVersionInfoPath = string.Empty;

    public GameObject audioManagerPrfab;

    private bool isUseWWW;

    private string serverPath = "http://203.0.113.10/hotfix/Download.php";

    /// <summary>
    /// Version string from the first line of the local manifest; CheckUpdate sends it as the
    /// version query parameter.
    /// </summary>
    private string versionName = string.Empty;

    /// <summary>
    /// Exception recorded by the download thread. DownloadUpdatePackage reads it once
    /// isDownloadComplate is true; null means the transfer threw nothing.
    /// </summary>
    private Exception downloadError;

    /// <summary>
    /// 流文件夹
    /// </summary>
    private string streamingRootPath = "HotFixAssets/";

    /// <summary>
    /// Root folder for extracted and downloaded assets. Manifest asset paths are appended to it
    /// directly, and DeleteOldBundle removes the whole folder.
    /// </summary>
    private string tempAssetPath = string.Empty;

    private string streamAssetPath = string.Empty;

    /// <summary>
    /// Manifest text bundled in streaming assets. Line one holds the version, line two the version
    /// code, and each later line one asset entry.
    /// </summary>
    private string packageAsset = string.Empty;

    /// <summary>
    /// Manifest currently in use: the cached file when it exists, otherwise the packaged one.
    /// PrepareLocalAsset replaces it with packageAsset.
    /// </summary>
    private string localAsset = string.Empty;

    private WebClient client;

    /// <summary>
    /// Most recent worker thread for hashing, downloading or unzipping; each coroutine polls its
    /// IsAlive and clears it when done.
    /// </summary>
    private System.Threading.Thread thread;

    private int totalCount;

    /// <summary>
    /// Packaged version code in CheckAsset, later replaced by the local manifest's code in
    /// CheckUpdate and sent to the update server.
    /// </summary>
    private int versionCode;

    /// <summary>
    /// Bytes of tmp.zip on disk so far. The download thread writes it and DownloadUpdatePackage
    /// reads it each frame for the bar.
    /// </summary>
    private long downloadedSize;

    /// <summary>
    /// Expected package size from the server's fileSize. Compared with downloadedSize to choose
    /// between resuming, restarting and verifying.
    /// </summary>
    private long totalDownSize;

    /// <summary>
    /// DownLoad sets this only after its catch block, so a thrown request still ends the waiting
    /// loop.
    /// </summary>
    private bool isDownloadComplate;

    /// <summary>
    /// Background number kept in the range 1 to 3; starting at 1 means the first switch loads
    /// bgcg2.
    /// </summary>
    private int curIndex = 1;

    /// <summary>
    /// Lua function fetched once in OnLoadComplate and also stored on GlobalModule.
    /// </summary>
    private LuaInterface.LuaFunction mSendTimeFunc;

    /// <summary>
    /// Loads the background images and the Login scene bundle; OnDestroy unloads it.
    /// </summary>
    private BundleMgr bundleMgr = new BundleMgr();

    /// <summary>
    /// Which backTex entry is currently shown, 0 or 1; ChangeBg flips it.
    /// </summary>
    private int curtexindex = 0;

    private float nextUpTime;

    void Start()
    {
        if (MyPlayerPrefs.GetIsNeedClearCache()) //检查是否需要清理缓存
        {
            DeleteOldBundle();
        }
        if (LuaClient.Instance != null)
        {
            // Removes a Lua client left over from an earlier run; OnLoadComplate later creates a
            // fresh one.
            Destroy(LuaClient.Instance.gameObject);
        }


        DownLoadDataManager.Instance.LoadLocalTable();  //加载本地表格

        // These paths must be set before any method below touches the cache or the manifest.
        loacalVersionInfoPath = ResourcesPath.persistentDataPath + "/AssetsInfo.txt";

        streamAssetPath = ResourcesPath.streamingAssetsPath + "/HotFixAssets/";

        tempAssetPath = ResourcesPath.persistentDataPath + "/HotFixAssets/";

        GlobalModule.Instance.currentScene = "CheckAssets";

        taskProcess.value = 0;

        curVersionLabel.text = string.Empty;
        if (PlatDataManager.Instance.CurrentPlatEnum == PlatEnum.PlatEnumTai)
        {
            currentFileLabel.text = SdkBridge.Instance.GetVersionName();
        }
        nextUpTime = Time.time;
        currentFileLabel.text = LabelDescManager.GetStr("CheckAssets_CheckUpdate");
        Debuger.Log("start checkasset");

        currentFileLabel.text = string.Empty;

        // Both manifests are read into memory before the server address request, so the callback
        // works only on these strings.
        packageAsset = ReadPackageAsset();

        // GetLocalAsset can return packageAsset, so it must run after packageAsset is assigned.
        localAsset = GetLocalAsset();

        // Runs once the server address is known. Only download mode without loading from Resources
        // checks assets; every other case goes straight to OnLoadComplate.
        Action action = delegate
        {
            if ((Config.Instance.assetDownMode) && (Config.Instance.isLoadFromResources))
            {
                OnLoadComplate();
            }
            else if (Config.Instance.assetDownMode)
            {
                CheckAsset();
            }
            else
            {
                OnLoadComplate();
            }
            return;
        };

        GlobalModule.Instance.GetServerAddr(action);  //获取服务器地址
    }

    private void CheckAsset()
    {
        string assetInfoPath = ResourcesPath.persistentDataPath + "/AssetsInfo.txt";

        try
        {            
            // The file's existence picks the route, but both version codes are parsed from the
            // strings loaded in Start.
            if (File.Exists(assetInfoPath))
            {
                CustomStringReader sr = new CustomStringReader(localAsset);

                string cachedVersion = sr.ReadLine();

                // A missing or non-numeric second line throws here, and the catch below then
                // rebuilds from the packaged assets.
                int cachedVersionCode = int.Parse(sr.ReadLine());

                CustomStringReader packageSr = new CustomStringReader(packageAsset);



                string packageVersion = packageSr.ReadLine();

                versionCode = int.Parse(packageSr.ReadLine());

                curVersionLabel.text = string.Format("v{0}", cachedVersion);

                if (PlatDataManager.Instance.CurrentPlatEnum == PlatEnum.PlatEnumTai)
                {
                    currentFileLabel.text = SdkBridge.Instance.GetVersionName();
                }

                Debuger.Log("package version : " + packageVersion + " cachedVersion: " + cachedVersion);

                Debuger.Log("package versionCode : " + versionCode + " cachedversionCode: " + cachedVersionCode);

                // A newer package code means the app itself was upgraded, so the cache is rebuilt.
                // For example, package 12 against cached 11 rebuilds, while 12 against 12 only
                // verifies.
                if (versionCode.CompareTo(cachedVersionCode) > 0)
                {
                    Debuger.Log("need prepare asset");
                    StartCoroutine(PrepareLocalAsset());
                }
                else
                {
                    StartCoroutine(VerifyAsset());
                }
            }
            else
            {
                StartCoroutine(PrepareLocalAsset());
            }


        }
        catch (Exception error)
        {
            // Any failure while reading versions falls back to extracting the packaged assets.
            StartCoroutine(PrepareLocalAsset());
            Debug.LogError("CheckAsset error : " + error.ToString());

        }

    }




    /// <summary>
    /// 自动开始之行 验证本地文件md5
    /// </summary>
    /// <returns></returns>
    private IEnumerator VerifyAsset()
    {
        CustomStringReader sr = new CustomStringReader(localAsset);

        // Skips the version and version code lines so that only asset entries remain.
        sr.ReadLine();
        sr.ReadLine();

        string assetText = sr.ReadAll();

        // A manifest with no entries cannot be verified, so the cache is rebuilt.
        if (string.IsNullOrEmpty(assetText))
        {
            StartCoroutine(PrepareLocalAsset());
            yield break;
        }

        newFileInfoDic = ReadAssetsInfo(assetText);


        if (newFileInfoDic.Count <= 0)
        {
            StartCoroutine(PrepareLocalAsset());
        }
        else
        {
            bool isCheckOk = true;
            string errorCode = string.Empty;
            DeCompressProcess process = new DeCompressProcess();
            // Hashing runs on a worker thread so the frame loop keeps drawing. The lambda captures
            // isCheckOk and errorCode; the thread writes them through ref, and this coroutine
            // reads them after the thread ends.
            thread = new System.Threading.Thread(() =>
            {
                CheckMd5(ref isCheckOk, ref errorCode, process);
            });
            thread.Start();
            while (thread.IsAlive)
            {
                currentFileLabel.text = LabelDescManager.GetStr("CheckAssets_CheckMD5_Tips");
                if (process.outSize > 0)
                {
                    // Fraction of entries hashed so far; for example, 50 of 200 shows 0.25.
                    taskProcess.value = process.inSize * 1.0f / process.outSize;
                }
                else
                {
                    taskProcess.value = 0;
                }
                yield return null;
            }
            thread = null;


            // Only a fully matching cache goes on to the server query; any mismatch re-extracts
            // everything.
            if (isCheckOk)
            {
                CheckUpdate();
            }
            else
            {
                Debug.Log("md5 check error" + errorCode);
                StartCoroutine(PrepareLocalAsset());
            }
        }

    }

    /// <summary>
    /// 检查资源文件md5
    /// </summary>
    /// <param name="isCheckOk"></param>
    /// <param name="errorCode"></param>
    private void CheckMd5(ref bool isCheckOk, ref string errorCode, DeCompressProcess process)
    {
        // Total entry count, which the coroutine uses as the progress denominator.
        process.outSize = newFileInfoDic.Count;


        try
        {
            int count = 0;
            foreach (var v in newFileInfoDic)
            {
                // Records the index before incrementing, so the bar shows (n-1)/n while the last
                // file is hashed.
                process.inSize = count++;
                var path = tempAssetPath + v.Value.assetPath;
                string md5 = string.Empty;

                if (File.Exists(path))
                {
                    md5 = Md5.GetMD5HashFromFile(tempAssetPath + v.Value.assetPath);
                }

                // The loop continues after a mismatch, so errorCode ends up describing the last
                // mismatching file.
                if (md5.CompareTo(v.Value.compressedMd5) != 0)
                {
                    isCheckOk = false;
                    errorCode = path + "md5 not same : file md5 :" + md5 + " recode md5 : " + v.Value.compressedMd5;
                }

            }
        }
        catch (Exception error)
        {
            Debug.LogError(error.ToString());
            isCheckOk = false;
            errorCode = error.ToString();
        }
    }

    /// <summary>
    /// 验证md5成功以后 检查资源更新获取更新包到
    /// </summary>
    void CheckUpdate()
    {
        try
        {
            // Re-reads localAsset because PrepareLocalAsset may just have replaced it with the
            // packaged manifest.
            StringReader sr = new StringReader(localAsset);

            versionName = sr.ReadLine();

            versionCode = int.Parse(sr.ReadLine());

            curVersionLabel.text = string.Format("v{0}", versionName);

            if (PlatDataManager.Instance.CurrentPlatEnum == PlatEnum.PlatEnumTai)
            {
                currentFileLabel.text = SdkBridge.Instance.GetVersionName();
            }


            // The query carries platform, configured app versions, the asset version, the SDK
            // version name and the version code.
            StringBuilder builder = new StringBuilder(Singleton<ServerConfig>.Instance.hotFixAssetPath);
            builder.Append("?plat=").Append((int)PlatDataManager.Instance.mMyRuntimePlatform);
            builder.Append("&androidVersion=").Append(Config.Instance.configVersionInfo.androidVersion);
            builder.Append("&iosVersion=").Append(Config.Instance.configVersionInfo.iosVersion);
            builder.Append("&version=").Append(versionName).Append("&packageVersion=").Append(SdkBridge.Instance.GetVersionName()).Append("&versionCode=").Append(versionCode);


            string url = builder.ToString();
            // With no hot-fix address configured, the update query is skipped and loading
            // continues.
            if (string.IsNullOrEmpty(Singleton<ServerConfig>.Instance.hotFixAssetPath))
            {
                OnLoadComplate();
            }
            else
            {
                StartCoroutine(GetUpdateUrl(url));
            }

        }
        catch (Exception e)
        {
            Debuger.LogError(" 需要重新下载表格 " + e.ToString());
            // A manifest that cannot be parsed is rebuilt from the packaged assets.
            StartCoroutine(PrepareLocalAsset()); 
        }
    }







    /// <summary>
    /// 准备本地资源包。首次安装和安装包升级会执行该方法。
    /// </summary>
    private IEnumerator PrepareLocalAsset()
    {
        // Releases loaded bundles before their folder is deleted below.
        AssetBundleManager.Instance.commonBundle = null;

        AssetBundleManager.CleanAll();

        DeleteOldBundle();

        string asset = packageAsset;

        // Makes the packaged manifest the local one, so the CheckUpdate at the end reports the
        // packaged version.
        localAsset = packageAsset;

        CustomStringReader csr = new CustomStringReader(asset);

        string version = csr.ReadLine();

        int versionCode = 0;

        // TryParse leaves 0 instead of throwing when the line is missing or malformed.
        int.TryParse(csr.ReadLine(), out versionCode);


        Debuger.Log(version);

        string info = csr.ReadAll();

        Dictionary<string, AssetsInfo> assetInfoDic = ReadAssetsInfo(info);

        newFileInfoDic = assetInfoDic;

        string temporaryCachePath = Application.temporaryCachePath;
        string streamingAssetsPath = Application.streamingAssetsPath;

        // Waits until every listed file has been copied out of streaming assets.
        yield return StartCoroutine(WriteFile(assetInfoDic, temporaryCachePath, streamingAssetsPath));

        taskProcess.value = 1;
        curVersionLabel.text = string.Format("v{0}", version);
        if (PlatDataManager.Instance.CurrentPlatEnum == PlatEnum.PlatEnumTai)
        {
            currentFileLabel.text = SdkBridge.Instance.GetVersionName();
        }
        // The packaged manifest is cached only after extraction completes.
        File.WriteAllText(loacalVersionInfoPath, asset, Encoding.UTF8);
        yield return null;
        CheckUpdate();

        yield return null;

    }
    void Update()
    {
    }


    /// <summary>
    /// 切换背景图
    /// </summary>
    private void ChangeBg()
    {
        // Cycles through 1, 2, 3 and then back to 1.
        curIndex++;
        if (curIndex > 3)
        {
            curIndex = 1;
        }
        // Loads the next image into the hidden entry and crossfades over one second. For example,
        // with curtexindex 0 the image goes into backTex[1], which fades in, and the index becomes
        // 1.
        if (curtexindex == 0)
        {
            ResoursesManager.SetImage(bundleMgr, backTex[1], TexSubPath.LoadingBG, "bgcg" + curIndex, "bgcg" + curIndex, true, false);
            backTex[0].DOFade(0, 1f);
            backTex[1].DOFade(1, 1f);
            curtexindex++;
        }
        else
        {
            ResoursesManager.SetImage(bundleMgr, backTex[0], TexSubPath.LoadingBG, "bgcg" + curIndex, "bgcg" + curIndex, true, false);
            backTex[1].DOFade(0, 1f);
            backTex[0].DOFade(1, 1f);
            curtexindex--;
        }
    }


    private IEnumerator WriteFile(Dictionary<string, AssetsInfo> assetInfoDic, string temporaryCachePath, string streamingAssetsPath)
    {
        var enumerator = assetInfoDic.GetEnumerator();
        var curCount = 0;
        Debuger.Log(assetInfoDic.Count);
        long readedSize = 0;

        Debuger.LogError("WriteFile");
        currentFileLabel.text = LabelDescManager.GetStr("CheckAssets_UnzipAssets");
        var totalCount = assetInfoDic.Count;
        while (enumerator.MoveNext())
        {

            var path = enumerator.Current.Key;
            Debuger.Log(path);
            // Backslashes in manifest keys become slashes for the streaming-asset lookup, but the
            // saved path below keeps the key unchanged.
            var bytes = GetStreamingAssets.GetAsset(streamingRootPath + path.Replace('\\', '/'), streamingAssetsPath);
            if (bytes != null && bytes.Length > 0)
            {

                string savedPath = tempAssetPath + path;

                FileInfo info = new FileInfo(savedPath);
                // Creates nested folders that the key's subpath needs.
                if (!info.Directory.Exists)
                {
                    info.Directory.Create();
                }
                File.WriteAllBytes(savedPath, bytes);
                readedSize += bytes.Length;

            }
            else
            {
                // Missing files are logged and skipped but still count toward progress.
                Debuger.LogError("fileNot found : " + streamingAssetsPath + "/" + path);
            }

            // Yields a frame only after more than 2 MiB has been written since the last yield. For
            // example, three 1 MiB files yield after the third, and the counter then resets.
            if (readedSize > 1024 * 1024 * 2)
            {

                if (totalCount > 0)
                {
                    taskProcess.value = curCount * 1f / totalCount;
                }
                else
                {
                    taskProcess.value = 0;
                }
                readedSize = 0;
                yield return null;
            }

            Debuger.Log("prepare local asset ! " + path);
            curCount++;
        }
    }

    private string GetLocalAsset()
    {
        string assetInfoPath = ResourcesPath.persistentDataPath + "/AssetsInfo.txt";
        Debuger.Log(assetInfoPath);
        bool isExit = File.Exists(assetInfoPath);
        // Both modes prefer the cached file and fall back to the packaged manifest. Download mode
        // rereads it from the package, while the other mode returns the packageAsset field and
        // decodes the cached file's bytes as UTF-8.
        if (Config.Instance.assetDownMode)
        {
            if (!isExit)
            {
                Debuger.Log(" 文件不存在 从包内读取 ！");
                return ReadPackageAsset();
            }
            else
            {
                Debuger.Log("文件存在，直接读取");
                return File.ReadAllText(assetInfoPath);
            }
        }
        else
        {
            if (isExit)
            {
                byte[] result = File.ReadAllBytes(assetInfoPath);

                return Encoding.UTF8.GetString(result);
            }
            else
                return packageAsset;
        }
    }



    private string ReadPackageAsset()
    {
        byte[] result = GetStreamingAssets.GetAsset("HotFixAssets/AssetsInfo.txt", string.Empty);

        if (result != null && result.Length > 0)
        {

            return Encoding.UTF8.GetString(result);
        }

        else
            Debuger.Log("未找到版本存储文件！");
        // The fallback holds only a version line, with no version code and no asset entries.
        return "1.0.0";
    }


    private IEnumerator GetUpdateUrl(string url)
    {
        Debuger.Log("get update url from : " + url);

        WWW www = new WWW(url);
        yield return www;

        // A network error or an empty body skips the update and continues loading.
        if (string.IsNullOrEmpty(www.error))
        {
            string result = www.text;

            if (string.IsNullOrEmpty(result))
            {
                OnLoadComplate();
            }

            else
            {
                try
                {
                    LitJson.JsonData jd = LitJson.JsonMapper.ToObject(result);

                    // A result of "0" means an update is available; any other value skips it.
                    bool isNeedUpdate = jd["result"].ToString().CompareTo("0") == 0;
                    if (isNeedUpdate)
                    {
                        string serverVersion = jd["version"].ToString();
                        string updateUrl = jd["updateUrl"].ToString();
                        string md5 = jd["md5"].ToString();

                        int size = int.Parse(jd["fileSize"].ToString());
                        int versionCode = int.Parse(jd["versionCode"].ToString());
                        bool isForceUpdate = false;
                        try
                        {
                            // Accepts the string "1" or a JSON boolean; any form that makes the
                            // cast throw counts as not forced.
                            isForceUpdate = jd["isForceUpdate"].ToString() == "1" || (bool)jd["isForceUpdate"];
                        }
                        catch
                        {
                            isForceUpdate = false;
                        }

                        // A local-area connection, or the PlatEnumTW and PlatEnumTW_CL SDK
                        // platforms, download without asking. Otherwise the player confirms the
                        // size or quits.
                        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || PlatDataManager.Instance.SdkPlatEnum == PlatEnum.PlatEnumTW || PlatDataManager.Instance.SdkPlatEnum == PlatEnum.PlatEnumTW_CL)
                        {
                            StartCoroutine(DownloadUpdatePackage(updateUrl, size, serverVersion, md5, versionCode, isForceUpdate));
                        }
                        else
                        {
                            GlobalModule.Instance.ShowTips(string.Format(LabelDescManager.GetStr("CheckAssets_NeedDownDataTips"), GHTool.ShowBytesInShortString(size)), () =>
                            {
                                StartCoroutine(DownloadUpdatePackage(updateUrl, size, serverVersion, md5, versionCode, isForceUpdate));
                            }, () =>
                            {
                                Application.Quit();
                            });
                        }

                    }

                    else
                    {
                        OnLoadComplate();
                    }
                }
                catch (Exception e)
                {
                    // A missing key or a bad number in the reply skips the update.
                    Debuger.LogError("return error " + e.ToString());
                    OnLoadComplate();
                }
            }
        }
        else
        {
            Debuger.Log("error : " + www.error);
            OnLoadComplate();
        }
        www.Dispose();
    }


    /// <summary>
    /// 检查是否需要重新下载
    /// </summary>
    /// <param name="tmpZipPath"></param>
    /// <returns></returns>
    private bool CheckNeedReDownload(string tmpZipPath, string md5, string md5path)
    {
        bool isNeedReDonwload = true;
        // A tmp.zip whose hash matches is reused without downloading. Otherwise the partial file
        // is kept only if the md5 file records the same hash, so a resume continues bytes of the
        // same package; a different or unknown hash deletes it.
        if (File.Exists(tmpZipPath))
        {
            if (Md5.GetMD5HashFromFile(tmpZipPath).CompareTo(md5) == 0)
            {
                isNeedReDonwload = false;
            }
            else
            {
                if (File.Exists(md5path))
                {
                    string oldMd5 = File.ReadAllText(md5path);
                    if (oldMd5.CompareTo(md5) != 0)
                    {
                        File.Delete(tmpZipPath);
                    }
                }
                else
                {
                    File.Delete(tmpZipPath);
                }
                isNeedReDonwload = true;
            }
        }
        // Records the expected hash on every call so the next attempt can tell which package
        // tmp.zip belongs to.
        File.WriteAllText(md5path, md5);
        return isNeedReDonwload;
    }


    private IEnumerator DownloadUpdatePackage(string url, int totalSize, string version, string md5, int versionCode, bool isForceUpdate)
    {
        string tmpZipPath = ResourcesPath.temporaryCachePath + "/tmp.zip";

        totalDownSize = totalSize;

        downloadedSize = 0;

        isDownloadComplate = false;

        string md5path = ResourcesPath.temporaryCachePath + "/md5";

        Dictionary<string, AssetsInfo> oldAssetsInfoDic = new Dictionary<string, AssetsInfo>();

        taskProcess.value = 0;

        currentFileLabel.text = string.Empty;

        // Returns false only when a complete, matching zip is already on disk, in which case the
        // download is skipped.
        bool isNeedReDownload = CheckNeedReDownload(tmpZipPath, md5, md5path);
        if (isNeedReDownload)
        {
            // With no network, the player is offered a retry or the fallback right away.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                ShowErrorTips(LabelDescManager.GetStr("CheckAssets_CheckMD5"), url, totalSize, version, md5, versionCode, isForceUpdate);
                yield break;

            }

            HttpRequest(url, tmpZipPath);
            while (!isDownloadComplate)
            {
                yield return null;
                taskProcess.value = Mathf.Clamp01(downloadedSize * 1.0f / totalDownSize);
                currentFileLabel.text = string.Format(LabelDescManager.GetStr("CheckAssets_Downloading"), GHTool.ShowBytesInShortString(downloadedSize), GHTool.ShowBytesInShortString(totalDownSize));
            }

            thread = null;


            // A clean finish short of fileSize restarts the coroutine, and the resume logic
            // continues from the bytes on disk. For example, 6 MB of 10 MB with no error restarts
            // with a range starting at 6 MB. StopAllCoroutines runs before the new attempt starts,
            // so only the restarted one keeps going.
            if (downloadError == null && downloadedSize < totalDownSize)
            {
                StopAllCoroutines();
                StartCoroutine(DownloadUpdatePackage(url, totalSize, version, md5, versionCode, isForceUpdate));
                yield break;
            }
            else if (downloadedSize > totalDownSize)
            {
                File.Delete(tmpZipPath);
                StopAllCoroutines();
                StartCoroutine(DownloadUpdatePackage(url, totalSize, version, md5, versionCode, isForceUpdate));
                yield break;
            }
            else if (downloadError != null)
            {

                Debug.LogError(downloadError.ToString());
                ShowErrorTips(LabelDescManager.GetStr("CheckAssets_CheckMD5"), url, totalSize, version, md5, versionCode, isForceUpdate);
                yield break;
            }

            // A complete file with the wrong hash is deleted before the retry prompt, so the next
            // attempt starts fresh.
            if (Md5.GetMD5HashFromFile(tmpZipPath).CompareTo(md5) != 0)
            {
                File.Delete(tmpZipPath);
                ShowErrorTips(LabelDescManager.GetStr("CheckAssets_Md5CheckError"), url, totalSize, version, md5, versionCode, isForceUpdate);
                yield break;
            }

        }



        DeCompressProcess process = new DeCompressProcess();

        string error = string.Empty;


        // Unzips into the asset folder on a worker thread; the captured error local reports
        // failure once the thread ends.
        thread = new System.Threading.Thread(() =>
        {
            ZipHelper.UnZip(tmpZipPath, tempAssetPath, process, out error);
        });
        thread.Start();

        while (thread.IsAlive)
        {
            Debuger.LogError("DownLoadUpdata");

            yield return null;
            currentFileLabel.text = LabelDescManager.GetStr("CheckAssets_UnzipAssets");
            if (process.outSize > 0)
            {
                taskProcess.value = Mathf.Clamp01(process.inSize * 1.0f / process.outSize);
            }
            else
            {
                taskProcess.value = 0;
            }
        }

        thread = null;


        // A failed unzip leaves tmp.zip in place and offers a retry.
        if (!string.IsNullOrEmpty(error))
        {
            ShowErrorTips(LabelDescManager.GetStr("CheckAssets_UnZipError"), url, totalSize, version, md5, versionCode, isForceUpdate);
            yield break;
        }

        // The manifest is rewritten before the zip is removed. The zip is deleted only after a
        // successful unzip because it is no longer needed for a resume.
        WriteFileMd5(version, versionCode);
        File.Delete(tmpZipPath);   
        OnLoadComplate();
    }

    private void WriteFileMd5(string version, int versionCode)
    {
        // Runs only when the unzipped package contains diff.txt. Its entries add to or replace
        // entries in newFileInfoDic, and the merged list is written with the new version and code
        // as the cached manifest that the next start reads.
        if (File.Exists(tempAssetPath +"diff.txt"))
        {
            var diffString = File.ReadAllText(tempAssetPath + "diff.txt");

            var dic = ReadAssetsInfo(diffString);

            foreach (var v in dic)
            {
                newFileInfoDic[v.Key] = v.Value;
            }

            StringBuilder builder = new StringBuilder();

            builder.AppendLine(version);
            builder.AppendLine(versionCode.ToString());

            foreach (var v in newFileInfoDic)
            {
                builder.AppendLine(v.Value.GetString());
            }


            File.WriteAllText(loacalVersionInfoPath, builder.ToString(), Encoding.UTF8);
        }
    }

    private void ShowErrorTips(string info, string url, int totalSize, string version, string md5, int versionCode, bool isForceUpdate)
    {
        // Forced updates offer retry or quit; optional ones offer retry or continue with the
        // current assets.
        if (isForceUpdate)
        {
            GlobalModule.Instance.ShowTips(info, () =>
            {
                StopAllCoroutines();
                StartCoroutine(DownloadUpdatePackage(url, totalSize, version, md5, versionCode, isForceUpdate));

            }, () =>
            {
                Application.Quit();
            });
        }
        else
        {
            GlobalModule.Instance.ShowTips(info, () =>
            {
                StopAllCoroutines();
                StartCoroutine(DownloadUpdatePackage(url, totalSize, version, md5, versionCode, isForceUpdate));
            }, () =>
            {
                OnLoadComplate();
            });
        }
    }


    /// <summary>
    /// 清除旧的资源包文件夹
    /// </summary>
    private void DeleteOldBundle()
    {
        if (Directory.Exists(tempAssetPath))
        {
            Directory.Delete(tempAssetPath, true);
        }

    }

    private void HttpRequest(string url, string savedPath)
    {
        Debuger.Log(url);

        // Resets the flag and the error before the thread starts, so the wait loop cannot see a
        // previous completion.
        isDownloadComplate = false;

        downloadError = null;

        thread = new System.Threading.Thread(() =>
        {
            DownLoad(url, savedPath);
        });
        thread.Start();
    }

    private void DownLoad(string url, string savedPath)
    {
        FileStream fs = null;
        Stream stream = null;
        try
        {

            // Appends to an existing partial file and requests the rest from its length. For
            // example, a 6,000,000-byte file sends a range beginning at byte 6000000.
            if (File.Exists(savedPath))
            {
                fs = new FileStream(savedPath, FileMode.Append, FileAccess.Write, FileShare.None);
            }
            else
            {
                fs = new FileStream(savedPath, FileMode.Create);
            }
            byte[] bytes = new byte[1024 * 5];
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.AddRange((int)fs.Length);
            // Progress starts at the bytes already on disk, so a resumed download does not show
            // zero.
            downloadedSize = fs.Length;
            // Timeouts are in milliseconds: 30 seconds to get a response and 400 seconds for
            // stream reads and writes.
            httpWebRequest.Timeout = 30000;
            httpWebRequest.ReadWriteTimeout = 400000;
            HttpWebResponse webresponse = (HttpWebResponse)httpWebRequest.GetResponse();
            Debug.LogError("stattusCode  " + webresponse.StatusCode);
            // Other status codes write nothing, and the caller then judges the outcome by
            // downloadedSize.
            if (webresponse.StatusCode == HttpStatusCode.PartialContent || webresponse.StatusCode == HttpStatusCode.OK)
            {
                if (webresponse.StatusCode == HttpStatusCode.OK)
                {
                    //服务器没有按断点续传返回，而是返回了整个文件：从头写
                    fs.Close();
                    fs = new FileStream(savedPath, FileMode.Create);
                }
                stream = webresponse.GetResponseStream();

                int size = stream.Read(bytes, 0, bytes.Length);
              
                while (size > 0)
                {
                    fs.Write(bytes, 0, size);
                    size = stream.Read(bytes, 0, bytes.Length);
                    // Updates the position after each 5 KB chunk so the main thread sees the
                    // running total.
                    downloadedSize = fs.Position;
                }
            }
            Debug.Log(webresponse.StatusDescription);
            webresponse.Close();


        }
        catch (Exception e)
        {
            downloadError = e;
        }
        // Streams are closed whether or not the transfer threw.
        if (stream != null)
        {
            stream.Close();
        }
        if (fs != null)
        {
            fs.Close();
        }
        isDownloadComplate = true;
    }


    /// <summary>
    /// WebClient completion handler that sets the same error and completion fields as DownLoad,
    /// then releases the client.
    /// </summary>
    void client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
    {
        downloadError = e.Error;
        Debug.Log(e.Error);
        Debuger.Log("client_DownloadFileCompleted");
        isDownloadComplate = true;
        client.Dispose();
        client = null;
    }

    /// <summary>
    /// WebClient progress handler that takes both sizes directly from the event.
    /// </summary>
    void client_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
    {
        Debuger.Log("received :" + e.BytesReceived + " total need received: " + e.TotalBytesToReceive);
        totalDownSize = e.TotalBytesToReceive;
        downloadedSize = e.BytesReceived;
    }

    private void OnLoadComplate()
    {
        // Creates the persistent Lua client that the rest of the game uses across scene loads.
        GameObject go = new GameObject();

        go.name = "LuaClient";

        go.AddComponent<CustomLuaClient>();

        DontDestroyOnLoad(go);

        // When the Lua client reports itself already initialised in download mode, the label and
        // packet tables are reset.
        if ((Config.Instance.assetDownMode) && (CustomLuaClient.isInit))
        {
           LabelDescManager.Reset();
            PacketManager.Reset();

        }



        if (Config.Instance.assetDownMode)
        {
            DownLoadDataManager.Instance.mLuaHander.Init();

            Singleton<PacketManager>.Instance.mLuaHander.Init();
        }

        GlobalModule.Instance.isInit = true;

        GlobalModule.Instance.SetNoBackUpPath();

AssetBundleManager.Instance.DownloadCommonAsset();

        // Any existing AudioManager is destroyed and replaced by a fresh instance from the prefab
        // that survives scene loads.
        var audioManager = GameObject.Find("AudioManager");
        if (audioManager != null)
            Destroy(audioManager);


        Debuger.Log("CustomLuaClient.isInit11");

        if (CustomLuaClient.isInit)
        {
            // The Lua send-time function is looked up only once per component.
            if (mSendTimeFunc == null)
            {
                Debuger.Log("CustomLuaClient.isInit");
                LuaClient.GetMainState().Require(string.Format("Logic/TankUI/{0}", "LobbyDataManager"));
                mSendTimeFunc = LuaClient.GetMainState().GetFunction("LobbyDataManager.GetSendTime", true);
                GlobalModule.Instance.mSendTimeFunc = mSendTimeFunc;
            }
        }
        else
        {
            Debuger.Log("lua scripte init fail", Color.yellow);
        }


        audioManager = Instantiate(audioManagerPrfab);

        audioManager.name = "AudioManager";

        DontDestroyOnLoad(audioManager);
        StartLoadLevel();

        Debuger.Log(" fileInfoDic " + Singleton<UserDataManager>.Instance.mAssetDataManager.fileInfoDic.Count);
    }

    private void StartLoadLevel()
    {
        currentFileLabel.text = string.Empty;
        Action<CustomBundle> action = delegate(CustomBundle b)
        {
            StartCoroutine("LoadLevel");

        };
        // Reading bundles in download mode requires the Login scene bundle to load before the
        // scene; otherwise the scene loads directly.
        if ((Config.Instance.assetDownMode) && (!Config.Instance.isLoadFromResources))
        {
            bundleMgr.GetAssetsAsync<CustomBundle>("scenes/Login", string.Empty, action, null, true);
        }
        else
        {
            StartCoroutine("LoadLevel");
        }
    }



    private IEnumerator LoadLevel()
    {
        yield return null;

        GlobalModule.Instance.currentScene = "Login";

        AsyncOperation async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Login");
        while (!async.isDone)
        {
            yield return null;
            // Unity's load progress stops at 0.9 until the scene activates, so dividing by 0.9
            // maps loading onto the whole bar; for example, 0.45 shows 0.5.
            taskProcess.value = async.progress / 0.9f;
          
        }
    }

    /// <summary>
    /// Turns each manifest line into an AssetsInfo keyed by assetPath. A duplicate key keeps the
    /// first entry and logs an error, and empty text gives an empty dictionary, which VerifyAsset
    /// treats as needing a rebuild.
    /// </summary>
    private Dictionary<string, AssetsInfo> ReadAssetsInfo(string text)
    {
        Dictionary<string, AssetsInfo> dic = new Dictionary<string, AssetsInfo>();
        if (string.IsNullOrEmpty(text))
        {
            return dic;
        }
        CustomStringReader sr = new CustomStringReader(text);
        string temp = sr.ReadLine();
        while (temp != null)
        {
            AssetsInfo assetsInfo = new AssetsInfo(temp);
        
               if (!dic.ContainsKey(assetsInfo.assetPath))
                {
                    dic.Add(assetsInfo.assetPath, assetsInfo);
                }
                else
                {
                    Debuger.LogError("Key already exist in FileInfoDic! " + assetsInfo.assetPath);
                }
                temp = sr.ReadLine();
        }
        return dic;
    }

    private void OnDestroy()
    {
        // Releases the images and scene bundle loaded through bundleMgr.
        bundleMgr.Unload();
    }
}
