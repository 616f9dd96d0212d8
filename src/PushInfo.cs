/// <summary>
/// 推送消息的状态
/// </summary>
[LuaExport]
public class PushInfo
{
    //PushInfoPro 的编号
    public int tPushProId;
    public int tStatus;
}
