-- Hot-fix module: the UI strings once the Lua client runs. LabelDescManager.GetStr calls it as
-- MultiLanguageMgr:GetStr(name) (the C# passes nil for self). The package's strings are those of
-- Resources/Table/SceneStr, one column a language (Chinese, TaiwanFanti, English); it answers in the player's
-- language (LanguageControlManager.mLanguageTableIndex); a name it does not hold answers itself.
MultiLanguageMgr = {}

MultiLanguageMgr.strs = {
    CheckAssets_CheckUpdate = { "正在检查更新…", "正在檢查更新…", "Checking for updates…" },
    CheckAssets_CheckMD5 = { "网络异常，资源下载失败，请检查网络后重试", "網路異常，資源下載失敗，請檢查網路後重試", "Network error: the download failed. Check your network and try again." },
    CheckAssets_CheckMD5_Tips = { "正在校验资源…", "正在校驗資源…", "Verifying resources…" },
    CheckAssets_Downloading = { "正在下载更新 {0}/{1}", "正在下載更新 {0}/{1}", "Downloading update {0}/{1}" },
    CheckAssets_Md5CheckError = { "更新包校验失败，请重新下载", "更新包校驗失敗，請重新下載", "The update package is damaged. Please download it again." },
    CheckAssets_NeedDownDataTips = { "需要下载 {0} 的更新，当前不是 WiFi 网络，是否继续？", "需要下載 {0} 的更新，目前不是 WiFi 網路，是否繼續？", "An update of {0} is needed and you are not on WiFi. Continue?" },
    CheckAssets_UnZipError = { "更新包解压失败，请重新下载", "更新包解壓失敗，請重新下載", "The update package could not be unpacked. Please download it again." },
    CheckAssets_UnzipAssets = { "正在解压资源（不消耗流量）…", "正在解壓資源（不消耗流量）…", "Unpacking resources (no data used)…" },
    GlobalModule_CheckMemoryHack = { "检测到修改内存的工具，请关闭后重新进入游戏", "偵測到修改記憶體的工具，請關閉後重新進入遊戲", "A memory editing tool was detected. Close it and start the game again." },
    GlobalModule_CheckSpeedHack = { "检测到加速工具，请关闭后重新进入游戏", "偵測到加速工具，請關閉後重新進入遊戲", "A speed hack was detected. Close it and start the game again." },
    GlobalModule_GetLoginServerIpError = { "获取服务器地址失败，请重试", "取得伺服器位址失敗，請重試", "Could not get the server address. Please try again." },
    GlobalModule_QuitGameTips = { "确定要退出游戏吗？", "確定要退出遊戲嗎？", "Do you want to quit the game?" },
    LoginManager_GuestAccount = { "游客账号", "遊客帳號", "Guest account" },
    PacketManager_LoadTableStr = { "游戏数据已更新，请重新登录", "遊戲資料已更新，請重新登入", "The game data was updated. Please log in again." },
    PopVewManager_ServerDisc = { "与服务器断开连接", "與伺服器斷開連線", "Disconnected from the server." },
    PopViewManager_RepeatConnect = { "网络连接失败，请检查网络后重试", "網路連線失敗，請檢查網路後重試", "No network connection. Check your network and try again." },
    UserDataManager_GetCountString_TenThousand = { "万", "萬", "0K" },
    UserDataManager_GetCountString_Million = { "百万", "百萬", "M" },
    UserDataManager_GetCountString_TenMillion = { "千万", "千萬", "0M" },
    UserDataManager_GetCountString_HundredMillion = { "亿", "億", "00M" },
}

function MultiLanguageMgr:GetStr(name)
    local row = MultiLanguageMgr.strs[name]
    if row == nil then
        return name
    end
    local index = UserDataManager.Instance.mLanguageControlManager.mLanguageTableIndex
    return row[index] or row[1]
end

return MultiLanguageMgr
