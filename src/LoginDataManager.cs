/// <summary>
/// 登录相关数据
/// </summary>
[LuaExport]
public class LoginDataManager
{
    //是否绑定了账号
    public bool tIsBind;
    //预加载表格的地址
    public string tPreloadTableUrl;
    //表格版本
    public int tableVersion;
    //是否显示公告
    public bool isShowAnnounce;
}
