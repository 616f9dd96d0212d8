-- Hot-fix module: the UI strings once the Lua client runs. LabelDescManager.GetStr calls it as
-- MultiLanguageMgr:GetStr(name) (the C# passes nil for self). The package's strings are those of
-- Resources/Table/SceneStr in the package's language (Chinese); a name it does not hold answers itself.
MultiLanguageMgr = {}

MultiLanguageMgr.strs = {
    CheckAssets_CheckUpdate = "正在检查更新…",
    CheckAssets_CheckMD5 = "网络异常，资源下载失败，请检查网络后重试",
    CheckAssets_CheckMD5_Tips = "正在校验资源…",
    CheckAssets_Downloading = "正在下载更新 {0}/{1}",
    CheckAssets_Md5CheckError = "更新包校验失败，请重新下载",
    CheckAssets_NeedDownDataTips = "需要下载 {0} 的更新，当前不是 WiFi 网络，是否继续？",
    CheckAssets_UnZipError = "更新包解压失败，请重新下载",
    CheckAssets_UnzipAssets = "正在解压资源（不消耗流量）…",
    GlobalModule_CheckMemoryHack = "检测到修改内存的工具，请关闭后重新进入游戏",
    GlobalModule_CheckSpeedHack = "检测到加速工具，请关闭后重新进入游戏",
    GlobalModule_GetLoginServerIpError = "获取服务器地址失败，请重试",
    GlobalModule_QuitGameTips = "确定要退出游戏吗？",
    LoginManager_GuestAccount = "游客账号",
    PacketManager_LoadTableStr = "游戏数据已更新，请重新登录",
    PopVewManager_ServerDisc = "与服务器断开连接",
    PopViewManager_RepeatConnect = "网络连接失败，请检查网络后重试",
    UserDataManager_GetCountString_TenThousand = "万",
    UserDataManager_GetCountString_Million = "百万",
    UserDataManager_GetCountString_TenMillion = "千万",
    UserDataManager_GetCountString_HundredMillion = "亿",
}

function MultiLanguageMgr:GetStr(name)
    return MultiLanguageMgr.strs[name] or name
end

return MultiLanguageMgr
