/*
 * Decodes server packets from a BinaryReader and sends them on. OnRecive reads a header of length,
 * opcode and result code, and closes the loading indicator when appropriate. A non-success code is
 * handled by case (kick, server text or window, URL jump, or a generic error lookup) and the
 * method returns at once. On success, in assetDownMode the Lua handler may claim the packet first;
 * otherwise a C# switch parses a few opcodes, and SendMssgToView then notifies Lua and
 * OnReceiveEvent. Handlers must read fields in wire order, and they share the connectControl
 * timestamp and UserDataManager's user attributes.
 */
using System;
using System.IO;
using LuaInterface;
using UnityEngine;
[LuaExport]
public class PacketManager : Singleton<PacketManager>
{
    /// <summary>
    /// Static hooks: ErrOnReceiveEvent fires with the opcode on a generic error result, and
    /// OnReceiveEvent fires from SendMssgToView.
    /// </summary>
    public static Action<short> ErrOnReceiveEvent;
    public static Action<short> OnReceiveEvent;
    /// <summary>
    /// Epoch of the last packet received, set at construction and at the start of every OnRecive.
    /// </summary>
    public int connectControl;
    /// <summary>
    /// Lua counterpart bound to "Network/PacketManagerLua", used by ShowErrCode, CallLua and
    /// SendMssgToView.
    /// </summary>
    public LuaHander mLuaHander;

    protected PacketManager()
    {
        connectControl = TimeManager.GetEpoch();
        // The constructor is protected, so the instance is obtained through
        // Singleton<PacketManager>.
        mLuaHander = LuaHander.GetInstance("Network/PacketManagerLua", this);
    }

    /// <summary>
    /// 重新登录的时候需要调用这个接口
    /// </summary>
    public static void Reset()
    {
         
    }

    ~PacketManager()
    {
        // Disposal of the Lua handler is tied to garbage collection of this instance, so it
        // happens at no fixed time.
        mLuaHander.Dispose();
    }

    /// <summary>
    /// 读一个string
    /// </summary>
    public string GetString(BinaryReader br)
    {
        // Strings are length-prefixed: a little-endian signed 16-bit byte count, then that many
        // UTF-8 bytes. For example, the prefix 5 followed by five bytes gives "hello". If the
        // stream ends early, ReadBytes returns fewer bytes.
        short uLen = br.ReadInt16();
        return System.Text.UTF8Encoding.UTF8.GetString(br.ReadBytes(uLen));
    }

    /// <summary>
    /// 显示出错的信息
    /// </summary>
    public void ShowErrCode(Errcode result)
    {
        GlobalModule.Instance.CloseLoading();
        string msg = string.Empty;

        Debug.Log(DownLoadDataManager.Instance.mErrorCodeProDic.Count + " error code count ");
        // The ERR_UNKNOW entry is read through the indexer, so mErrorCodeProDic must hold it
        // before any error is shown.
        msg = DownLoadDataManager.Instance.mErrorCodeProDic[(int)Errcode.ERR_UNKNOW].tStrErrorDesc;

        ErrorCodePro errCodePro = GlobalCommonFunc.GetValue(DownLoadDataManager.Instance.mErrorCodeProDic, (int)result);

        if (errCodePro != null)
        {
            msg = errCodePro.tStrErrorDesc;
            Debuger.Log(string.Format("errcode = {0} codeId = {1}", errCodePro.tStrErrorDesc, result));
            GlobalModule.Instance.ShowTextTips(msg, Color.white);
        }
        else
        {
            // Codes with no table entry go to the Lua ShowErrCode function as an int.
            mLuaHander.UseLua("ShowErrCode", (int)result);
        }
        
    }

    //这个窗口按钮是确认退出游戏
    void ShowNotCloseWindow(string msg)
    {
        // The dialog's only button quits the application.
        GlobalModule.Instance.ShowTips(msg, () => { Application.Quit(); }, false);
    }
    //这个窗口按钮有退出跟确认两个，确定-去浏览器连接
    void ShowUrlWindow(bool isForce, string url, string msg)
    {
        // The confirm callback opens the URL and then reopens the same dialog, so the dialog comes
        // back after each click; it may be closed only when not forced, because the third argument
        // is !isForce.
        GlobalModule.Instance.ShowTips(msg, ()=> { Debuger.LogError("url = " + url); Application.OpenURL(url); ShowUrlWindow(isForce, url, msg); }, !isForce);
    }

    public void OnRecive(BinaryReader br)
    {
        // The timestamp is refreshed before parsing, so any packet, including an error reply,
        // counts as a sign of life.
        connectControl = TimeManager.GetEpoch();

        // Header layout: int32 length, int16 opcode, int32 result. The length is only logged and
        // does not limit later reads.
        int len = br.ReadInt32();
        short opCode = br.ReadInt16();
        Debuger.Log("packetmanager len = " + len + " protocal = " +
            (Opcodes)opCode + " " + opCode);
        // Loading closes when no reply is awaited (mWaitOpCode 0) or when this opcode is the one
        // awaited; replies to other opcodes leave it open.
        if(Singleton<SendPacket>.Instance.mWaitOpCode == 0)
        {
            GlobalModule.Instance.CloseLoading();
        }
        else if(Singleton<SendPacket>.Instance.mWaitOpCode == opCode)
        {
            GlobalModule.Instance.CloseLoading();
        }

        Errcode result = (Errcode)br.ReadInt32();

        // For a non-success code, the rest of the body is read according to that code, and every
        // branch returns, so neither the opcode switch nor SendMssgToView runs.
        if (result != Errcode.PROC_CLIENT_SUCCESS)
        {
            GlobalModule.Instance.CloseLoading();
            if (result == Errcode.ERR_USER_KICK_OFF_LINE)
            {
                // When kicked offline, the socket is closed and the reconnect prompt is shown.
                UnitySocket.CloseSocket();
                GlobalModule.Instance.RepeatConnectShow();
                return;
            }
            else 
            if (result == Errcode.ERR_CONTROL_SERVER_CLOSE_LOADING)
            {
                return;
            }
            else
            if (result == Errcode.ERR_CONTROL_SERVER_TEXT)
            {
                string msg = GetString(br);
                GlobalModule.Instance.ShowTextTips(msg, Color.white);
                return;
            }
            else
            if (result == Errcode.ERR_CONTROL_SERVER_WINDOW)
            {
                string msg = GetString(br);
                GlobalModule.Instance.ShowTips(msg);
                return;
            }
            else
            if (result == Errcode.ERR_CONTROL_SERVER_WINDOW_NOT_CLOSE)
            {
                string msg = GetString(br);
                ShowNotCloseWindow(msg);
                return;
            }
            else
            if (result == Errcode.ERR_CONTROL_URL_JUMP)
            {
                // URL-jump payload: an int32 force flag (1 means forced), the URL string, then a
                // site-name string that becomes the dialog message.
                bool isforce = br.ReadInt32() == 1;
                string url = GetString(br);
                string websitename = GetString(br);
                ShowUrlWindow(isforce, url, websitename);
                return;
            }
            else
            {
                ShowErrCode(result);
                // Only the generic branch raises ErrOnReceiveEvent, passing the opcode of the
                // failed request.
                if (ErrOnReceiveEvent != null)
                    ErrOnReceiveEvent(opCode);
                return;
            }
        }

        // In asset-download mode Lua gets the first chance at the packet; if CallLua reports
        // success, the views are notified and the C# switch is skipped.
        if (Config.Instance.assetDownMode)
        {
            bool isOk = CallLua(opCode, br);
            if(isOk)
            {
                SendMssgToView(opCode);
                return;
            }
        }
       
        // Opcodes not listed here are not parsed in C#, but they still reach SendMssgToView below.
        switch (opCode)
        {
            case (short)Opcodes.PING:
                PING(br);
                break;
            case (short)Opcodes.USER_ATTR_INIT:
                USER_ATTR_INIT(br);
                break;

            case (short)Opcodes.USER_ATTR_CHANGE:
                USER_ATTR_CHANGE(br);
                break;
            case (short)Opcodes.USER_BEEN_KILL:      //有人在其他地方登录，被挤掉线了
                {
                    UserDataManager.Instance.ClearData();
                }
                break;
            case (short)Opcodes.USER_VIP_IS_NEED_SHOW:
                {//进游戏的时候如果是vip组队副本，提醒玩家进入，兼容之前协议，这里不用userattr
                    // The payload is a single int32, where 1 means the prompt should be shown.
                    Singleton<UserDataManager>.Instance.mUserAttr.mIsNeedShowVipEnter = br.ReadInt32() == 1;//位置
                    break;
                }


            case (short)Opcodes.PLAT_VERSION_INFO:
                PLAT_VERSION_INFO(br);
                break;
            case (short)Opcodes.ENTER_GAME:
                ENTER_GAME(br);
                break;
            case (short)Opcodes.USER_INFO:
                USER_INFO(br);
                break;
            case (short)Opcodes.USER_INFO_CHANGE:
                USER_INFO_CHANGE(br);
                break;
            case (short)Opcodes.USER_NEED_CREATE_ROLE:
                USER_NEED_CREATE_ROLE(br);
                break;
            case (short)Opcodes.TIME_SYNC:
                TIME_SYNC(br);
                break;
        }

        // Every successful packet that reaches this point notifies Lua and listeners, whether or
        // not the switch handled it.
        SendMssgToView(opCode);
    }

    /// <summary>
    /// 向所有的Lua消息
    /// </summary>
    public void SendMssgToView(short opCode,bool isNeedDebug = false)
    {
        // Lua is always notified first. The C# event follows only if it has subscribers, and the
        // isCatchAtck check only skips the optional debug log.
        mLuaHander.UseLua("SendMssgToView", opCode, isNeedDebug);
        if (OnReceiveEvent != null)
        {
            OnReceiveEvent(opCode);
            if (GlobalModule.Instance.isCatchAtck)
            {
                Debuger.Log("catch actk returned !");
                return;
            }
            if(isNeedDebug)Debuger.Log("SendMssgToView "+opCode);
        }
        
    }
    /// <summary>
    /// 进游戏连接战斗服
    /// </summary>
    void ENTER_GAME(BinaryReader br)
    {
        
        // If connecting to the scene server fails, the enter-lobby request is not sent.
        if (GlobalModule.Instance.ConnectSecneSvr() == false)           //这个比较关键，不会做容返回
        {
            return;
        }
        // Sends the stored account and the GM flag, converted from bool to 0 or 1.
        Singleton<SendPacket>.Instance.USER_ENTER_LOBBY(MyPlayerPrefs.GetAccount(),Convert.ToInt32(Config.Instance.isGM));
    }
    /// <summary>
    /// 平台相关的url信息
    /// </summary>
    void PLAT_INFO_REQ(BinaryReader br)
    {
        // Two strings arrive back to back, the default URL and then the evaluation URL, so the
        // read order must match the sender.
        PlatDataManager.Instance.mDefaultUrl = Singleton<PacketManager>.Instance.GetString(br);             //没有活动随机到的url
        PlatDataManager.Instance.mEvaluateUrl = Singleton<PacketManager>.Instance.GetString(br);           //评价用的url
    }

    /// <summary>
    /// 心跳包
    /// </summary>
    void PING(BinaryReader br)
    {
        // A server PING is answered by sending a PING back.
        Singleton<SendPacket>.Instance.PING();
    }

    void USER_NEED_CREATE_ROLE(BinaryReader br)
    {
        Singleton<UserDataManager>.Instance.mCreateRoleDataManager.NeedCreateRole(br);
    }

    /// <summary>
    /// 用户数据服务漆状态
    /// </summary>
    void USER_INFO(BinaryReader br)
    {
        Singleton<UserDataManager>.Instance.mUserAttr.InitUserInfo(br);
    }

    /// <summary>
    /// 用户数据服务漆状态
    /// </summary>
    void USER_INFO_CHANGE(BinaryReader br)
    {
        Singleton<UserDataManager>.Instance.mUserAttr.ChangeUserInfo(br);
    }

    /// <summary>
    /// 测试数据
    /// </summary>
    void TEST(BinaryReader br)
    {
        Singleton<UserDataManager>.Instance.mUserAttr.Test(br);
    }

    /// <summary>
    /// 解析用户数据
    /// </summary>
    void UnPackAttrData(UserAttr userAttr, BinaryReader br, bool isChange)
    {
        // Attribute payload: an int32 count, then that many pairs of (int32 attribute type, int32
        // value).
        int count = br.ReadInt32();
        Debuger.Log("UnPackAttrData count" + count);

        bool isLvUp = false;

        for (int i = 0; i < count; i++)
        {
            AttrType type = (AttrType)br.ReadInt32();
            int val = br.ReadInt32();

            // The old value is read before SetAttr so that strength and level changes can be
            // compared.
            int preVal = userAttr.GetAttr(type);
            userAttr.SetAttr(type, val);

            //ATTR_STRENGTH时记录体力变化情况
            if (type == AttrType.ATTR_STRENGTH)
            {
                // For strength, a change keeps the old value in mSrcStrength, while initialization
                // stores the new value.
                if (isChange)
                {
                    userAttr.mSrcStrength = preVal;
                }
                else
                {
                    userAttr.mSrcStrength = val;
                }
            }
            else if (type == AttrType.ATTR_LV)
            {
                // Level is recorded only when it rises. A change from 9 to 10 sets mSrcLv to 9,
                // flags a level-up and reports 10 to MyTdgaWrap. An equal or lower value leaves
                // mSrcLv untouched.
                if (val > preVal)
                {
                    if (isChange)
                    {
                        userAttr.mSrcLv = preVal;
                        isLvUp = true;
                        Debuger.Log("user lv up,srclv = " + preVal + " now lv = " + val);

                        MyTdgaWrap.SetLv(val);
                    }
                    else
                    {
                        userAttr.mSrcLv = val;
                        Debuger.Log("user lv init,srclv = " + userAttr.mSrcLv + " now lv = " + val);
                    }
                }
            }
            Debuger.Log(type + " " + val + " " + userAttr.GetAttr(type));
        }

        if (isLvUp)
        {
            // After all pairs are applied, one USER_UP_LV notification goes out with debug
            // logging, even if several levels were gained in one packet.
            this.SendMssgToView((short)Opcodes.USER_UP_LV, true);
        }
    }

    /// <summary>
    /// 用户属性初始化
    /// </summary>
    void USER_ATTR_INIT(BinaryReader br)
    {
        UserAttr userAttr = Singleton<UserDataManager>.Instance.mUserAttr;
        // Initialization resets every attribute before unpacking, while USER_ATTR_CHANGE applies
        // pairs on top of the current values.
        userAttr.ResetAttr();
        UnPackAttrData(userAttr, br, false);
    }

    /// <summary>
    /// 用户属性变化
    /// </summary>
    void USER_ATTR_CHANGE(BinaryReader br)
    {
        UserAttr userAttr = Singleton<UserDataManager>.Instance.mUserAttr;
        UnPackAttrData(userAttr, br, true);
    }

    void TIME_SYNC(BinaryReader br)
    {
        // The server time is an int32. The zone offset is applied only when it is nonzero, so a 0
        // keeps the previous offset.
        int servertime = br.ReadInt32();
        TimeManager.SetTimeSynServer(servertime);

        int zonetime = br.ReadInt32();
        if (zonetime != 0)
        {
            TimeManager.SetTimeZoneOffset(zonetime);
        }
    }

    bool CallLua(int protocl, BinaryReader br)
    {
        bool bResutl = false;
        // The result is UseLua's own success value; the bool written to bResutl by Lua does not
        // decide it.
        if (mLuaHander.UseLua<bool>("OnRecive", out bResutl, protocl, br))
        {
            return true;
        }
        return false;
    }

    void PLAT_VERSION_INFO(BinaryReader br)
    {
        PlatDataManager.Instance.mPlatVersionCodeManager.ChangePlatVersionCode(br);
    }

    //成功率
    void FOLLOWER_EXPLORE_SC_RATE(BinaryReader br)
    {
        // Five int32 fields are read in this order and only logged.
        int exploreId = br.ReadInt32();
        int baseSuccessRate = br.ReadInt32();
        int successRate = br.ReadInt32();
        int finalSuccessRate = br.ReadInt32();
        int exploreResult = br.ReadInt32();

        Debug.Log("随从探险成功率：探险ID=" + exploreId + "基础成功率=" + baseSuccessRate + " " + successRate + "最终成功率=" + finalSuccessRate + "探险结果=" + exploreResult);
    }

    void GM_RELOAD_TABLE(BinaryReader br)
    {
        // Confirming the tip loads the "Login" level.
        GlobalModule.Instance.ShowTips(LabelDescManager.GetStr("PacketManager_LoadTableStr"), () => { GlobalModule.Instance.LoadLevel("Login"); });
    }

    void TDGA_ON_REWARD_GOLD(BinaryReader br)
    {
        // Field order: the reason string, then the int32 amount.
        string reason = GetString(br);
        int rewardAmount = br.ReadInt32();
        MyTdgaWrap.OnReward(rewardAmount, reason);
    }
    /// <summary>
    /// 游戏中花钱
    /// </summary>
    void TDGA_GOLD_USE(BinaryReader br)
    {
        string item = GetString(br);
        int itemCount = br.ReadInt32();
        int itemTotalPrice = br.ReadInt32();

        MyTdgaWrap.GoldUse(item, itemCount, itemTotalPrice);
    }
    //充值请求
	void TDGA_CHARGE_REQUEST(BinaryReader br){

		// Because isTest is true here, a charge is also reported as successful right away whenever
		// ServerConfig.mIsTest is set.
		bool isTest = true;

		string orderid = GetString(br);
		string iapid = GetString(br);
		// The price is a 4-byte float between the iapid and currency strings; all six fields must
		// be read in this order.
		float price = br.ReadSingle();
		string currencytype = GetString(br);
		int eqaulcoin = br.ReadInt32();
		string paytype = GetString(br);

		MyTdgaWrap.OnChargeRequest(orderid, iapid,price, currencytype,eqaulcoin,paytype);

		if(isTest && Singleton<ServerConfig>.Instance.mIsTest){
			MyTdgaWrap.OnChargeSuccess (orderid);
		}
	}
    //充值成功
	void TDGA_CHARGE_FINISH(BinaryReader br){

		string orderid = GetString(br);
		MyTdgaWrap.OnChargeSuccess (orderid);
	}
	//任务开始
	void TDGA_TASK_BEGEGIN(BinaryReader br){
		// The payload is the task id as a length-prefixed string.
		string taskIdStr = GetString(br);
		MyTdgaWrap.OnTaskBegin (taskIdStr);
	}
	//任务结束
	void TDGA_TASK_FINISH(BinaryReader br){
		string taskIdStr = GetString(br);
		MyTdgaWrap.OnTaskCompleted (taskIdStr);
        Debuger.Log("TDGA_TASK_FINISH taskIdStr = " + taskIdStr);
	}
	//任务失败
	void TDGA_TASK_FAIL(BinaryReader br){
		// A failure carries the task id followed by an error string.
		string taskIdStr = GetString(br);
		string error = GetString(br);
		MyTdgaWrap.OnTaskFailed (taskIdStr, error);
	}
}
