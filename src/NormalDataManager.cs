/*
 * Holds shared session values such as reward, plot and guide ids. Its queue and two id-keyed maps
 * are created at construction, so they start empty rather than null.
 */
using System.Collections.Generic;

[LuaExportAttribute]
public class NormalDataManager
{
    //微端在线领取奖励的id
    public int miRewardId;
    //剧情id
    public int mPlotId;
    //角色
    public string strName;
    //新手指引id
    public int mGuideId;
    //事件
    public string mEventNameStr;
    public string mEventDescStr;
    //时间消息
    public Queue<string> mTimeNotice = new Queue<string>();
    //推送消息
    public Dictionary<int, PushInfo> mPushInfoMap = new Dictionary<int, PushInfo>();
    //窗口id
    public Dictionary<int, PopPanel> mPopPanelMap = new Dictionary<int, PopPanel>();
}
