/*
 * Builds binary request packets and sends them to the game server through UnitySocket. Every
 * packet is a 4-byte total length, a 2-byte opcode, then the payload values in order.
 * SendPacketDataPrivate writes values in their native binary form, while the crypt path turns each
 * value into an encrypted string, sometimes preceded by a hash string. Callers either pass values
 * straight to a SendPacketData variant or build them up with SendPacketIni, the Push methods and
 * SendToServer, which share one list. mWaitOpCode records the opcode whose reply is awaited: plain
 * sends reset it to zero and the WaitOpCode variants set it after sending.
 */
using System; 
using System.Net.Sockets;
using System.Collections.Generic;
using UnityEngine;

using System.Text;
using System.IO;
using UnityEngine.UI;

[LuaExportAttribute]
public class SendPacket : Singleton<SendPacket> {
    /// <summary>
    /// Opcode of the last request sent through a WaitOpCode variant; zero means no reply is being
    /// tracked.
    /// </summary>
    public Int16 mWaitOpCode = 0;
    private bool mHasGetWaitOpCode = false;
	/// <summary>
	/// Pending packet for the builder path: element 0 is the Int16 opcode and the remaining
	/// elements are payload values in send order.
	/// </summary>
	List<object> mSendPacketDataList = new List<object>();
	protected SendPacket(){
        mHasGetWaitOpCode = true;
    }

    public void ResetWaitOpCode(){
        GlobalModule.Instance.ShowLoading();
        Debuger.LogError("1");
    }

    public void GetWaitOpCode() {
    }
    public void CheckWaitOpCodeBack(){
    }

    public void PushLong(long val){
        mSendPacketDataList.Add(val);
    }

    public void PushInt(int val){
        mSendPacketDataList.Add(val);
    }

    public void PushInt16(Int16 val){
        mSendPacketDataList.Add(val);
    }

    public void PushString(string str){
        mSendPacketDataList.Add(str);
    }
    public void SendPacketIni(Opcodes opcodes ){
        SendPacketIniInt16((Int16)opcodes);
    }
    public void SendPacketIniInt16( Int16 opcodes ){
        // Clearing first discards values left from an earlier packet, so a new packet always
        // starts with its opcode at index 0.
        mSendPacketDataList.Clear();
        mSendPacketDataList.Add(opcodes);
    }

    /// <summary>
    /// Splits the pending list into opcode and payload and sends it unencrypted, so SendPacketIni
    /// must run first. Example: after SendPacketIni(PING) with no pushes, len is 1, the payload is
    /// empty and a 6-byte packet is sent.
    /// </summary>
    public void SendToServer(){
        int len = mSendPacketDataList.Count;
        object[] objs = new object[len-1];
        for (int i = 1; i < len; i++) {
            objs[i-1] = mSendPacketDataList[i];
        }
        // The list is not cleared here, so calling SendToServer again resends the same packet
        // until SendPacketIni starts a new one.
        SendPacketData((Int16)mSendPacketDataList[0],objs);
    }

    /// <summary>
    /// Encrypts the value's decimal string with the user key; when mEncryptType is 1, a hash of the
    /// key text plus the ciphertext is pushed first as a string, so the server receives two strings
    /// for this one value.
    /// </summary>
    public void PushCryptLong(long val){
        string encryptStr = Cryptop.Encrypt(val.ToString(),Singleton<UserDataManager>.Instance.key);
        if(Singleton<UserDataManager>.Instance.mEncryptType == 1){
            int hashNum = Cryptop.GetHashNum(Singleton<UserDataManager>.Instance.key.ToString() + encryptStr);
            mSendPacketDataList.Add(hashNum.ToString());
        };
        mSendPacketDataList.Add(encryptStr);
    }

    public void PushCryptInt(int val){
        // Same scheme as PushCryptLong, applied to an int.
        string encryptStr = Cryptop.Encrypt(val.ToString(),Singleton<UserDataManager>.Instance.key);
        if(Singleton<UserDataManager>.Instance.mEncryptType == 1){
            int hashNum = Cryptop.GetHashNum(Singleton<UserDataManager>.Instance.key.ToString() + encryptStr);
            mSendPacketDataList.Add(hashNum.ToString());
        };
        mSendPacketDataList.Add(encryptStr);
    }
    public void PushCryptString(string str){
        // Same scheme, but the string is encrypted as given rather than converted.
        string encryptStr = Cryptop.Encrypt(str,Singleton<UserDataManager>.Instance.key);
        if(Singleton<UserDataManager>.Instance.mEncryptType == 1){
            int hashNum = Cryptop.GetHashNum(Singleton<UserDataManager>.Instance.key.ToString() + encryptStr);
            mSendPacketDataList.Add(hashNum.ToString());
        };
        mSendPacketDataList.Add(encryptStr);
    }
    public void SendPacketDataWaitOpCode( Int16 opCode ){
        // The wait opcode is set after sending because SendPacketData resets it to zero.
        SendPacketData(opCode);
        mWaitOpCode = opCode;
    }
    public void SendPacketDataWaitOpCode( Int16 opCode,params object[] dataList ){
        SendPacketData(opCode,dataList);
        mWaitOpCode = opCode;
    }
    public void SendPacketData( Int16 opcode )
    {
        mWaitOpCode = 0;
        SendPacketDataPrivate(opcode);
    }
    public void SendPacketData( Int16 opcode , params object[] dataList)
    {
        mWaitOpCode = 0;
        SendPacketDataPrivate(opcode,dataList);
    }
    /// <summary>
    /// Makes two passes over dataList: the first sums each value's byte size so the buffer is
    /// allocated exactly, the second writes them in the same order. The size starts at 6 for the
    /// length field and the opcode, so the length counts the header itself. Example: an int and the
    /// string "hi" give 6 + 4 + (2 + 2) = 14.
    /// </summary>
    private void SendPacketDataPrivate( Int16 opcode  , params object[] dataList)
    {        
        int packetLen = 4;
        //添加操作码路长度
        packetLen += 2;
        foreach( object val in dataList )
        {
            // Types are matched exactly, so the sizing and writing branches must stay in step; a
            // value of any other type is only logged and adds no bytes.
            Type type = val.GetType();
            if( type == typeof(Int16))
            {
                packetLen += 2;          
            }
            else if( type == typeof(bool) )
            {
                packetLen += 1;
            }
            else if( type == typeof(int) )
            {
                packetLen += 4;
            }
            else if( type == typeof(long) )
            {
                packetLen += 8;
            }
            else if( type == typeof(string))
            {
                // A string takes a 2-byte length prefix plus its UTF-8 byte count, which can be
                // larger than its character count.
                packetLen += 2 ;
                packetLen += Encoding.UTF8.GetBytes((string)val).Length;
            }
            else if( type == typeof(float) )
            {
                packetLen += 4;
            }
            else if( type == typeof(double) )
            {
                packetLen += 8;
            }
            else if( type.IsEnum )
            {
                // Enums are sized as 4 bytes to match the int cast in the write pass.
                packetLen += 4;
            }
            else
            {
                Debug.LogError("sendtype not support, type = " + type);
            }
        }
        byte[] msgByte = new byte[packetLen];
        MemoryStream ms = new MemoryStream(msgByte);
        BinaryWriter bw = new BinaryWriter(ms);
        try
        {
            // BinaryWriter writes little-endian, and UnitySocket.Send later reads the opcode back
            // from offset 4.
            bw.Write(packetLen);//len长度
            bw.Write(opcode);
            foreach (object val in dataList)
            {
                Type type = val.GetType();
                if( type == typeof(Int16))
                {
                    bw.Write((Int16)val);          
                }
                else if( type == typeof(bool) )
                {
                    bw.Write((bool)val);
                }
                else if( type == typeof(int) )
                {
                    bw.Write((int)val);
                }
                else if( type == typeof(long) )
                {
                    bw.Write((long)val);
                }
                else if( type == typeof(string))
                {
                    // The prefix is cast to Int16, so it only matches the sizing pass while the
                    // encoded byte count fits that range.
                    bw.Write((Int16)Encoding.UTF8.GetBytes((string)val).Length);
                    bw.Write(Encoding.UTF8.GetBytes((string)val));
                }
                else if( type == typeof(float) )
                {
                    bw.Write((float)val);
                }
                else if( type == typeof(double) )
                {
                    bw.Write((double)val);
                }
                else if( type.IsEnum )
                {
                    bw.Write((int)val);
                }
                else 
                {
                    Debug.LogError("sendtype not support, type = " + type);
                }
            }
            // Any exception from writing or sending is logged and not rethrown, so callers cannot
            // tell whether the packet left.
            UnitySocket.Send(msgByte);
        }
        catch (Exception e)
        {
            Debuger.LogError(e.ToString());
        }
        ms.Close();
        ms.Dispose();
        bw.Close();
    }

    public void SendPacketCryptDataWaitOpCode(Int16 op){
        // Set after sending because SendPacketCryptData clears mWaitOpCode.
        SendPacketCryptData(op);
        mWaitOpCode = op;
    }
    public void SendPacketCryptDataWaitOpCode(Int16 op,params object[] dataList){
        SendPacketCryptData(op,dataList);
        mWaitOpCode = op;
    }

    /// <summary>
    /// Encrypted send path: each supported value becomes a string, is encrypted with the user key
    /// and, when mEncryptType is 1, is preceded by a hash string of key plus ciphertext. Other
    /// types, enums included, are logged and skipped. The packet then holds only length-prefixed
    /// strings, and unlike the SendPacketCryptData wrappers this method leaves mWaitOpCode
    /// unchanged.
    /// </summary>
    public void SendSendPacketCryptDataNotWait(Int16 op,params object[] dataList){
        List<string> strList = new List<string>();
        foreach (object obj in dataList) {
            Type type = obj.GetType();
            if(type == typeof(int) ||
                type == typeof(long) ||
                type == typeof(string) ||
                type == typeof(bool) ||
                type == typeof(Int16) ||
                type == typeof(float) ||
                type == typeof(double)){
                string objStr = obj.ToString();
                // bool.ToString would give "True" or "False", so booleans are sent as "1" or "0"
                // instead.
                if(type == typeof(bool)){
                    bool b = (bool)obj;
                    int objInt = b?1:0;
                    objStr = objInt.ToString();
                }
                string objEncryptStr = Cryptop.Encrypt(objStr,Singleton<UserDataManager>.Instance.key);
                if(Singleton<UserDataManager>.Instance.mEncryptType == 1){
                    int hashNum = Cryptop.GetHashNum(Singleton<UserDataManager>.Instance.key.ToString() + objEncryptStr);
                    strList.Add(hashNum.ToString());
                }
                strList.Add(objEncryptStr);
            }else{
                Debug.LogError("sendCryptType not support, type = " + type);
            }
        }
        
        // Example: one int with mEncryptType 1 yields a hash string and a cipher string, so the
        // length is 6 plus, for each string, 2 plus its UTF-8 byte count.
        Int32 packetLen = 6;//4 + 2 发送包头的长度
        foreach( string val in strList )
        {
            packetLen += 2;
            packetLen += Encoding.UTF8.GetBytes(val).Length;
        }

        byte[] msgByte = new byte[packetLen];
        MemoryStream ms = new MemoryStream(msgByte);
        BinaryWriter bw = new BinaryWriter(ms);
        try
        {
            bw.Write(packetLen);//len长度
            bw.Write(op);
            foreach (string val in strList)
            {
                bw.Write((Int16)Encoding.UTF8.GetBytes(val).Length);
                bw.Write(Encoding.UTF8.GetBytes(val));
            }
            UnitySocket.Send(msgByte);
        }
        catch (Exception e)
        {
            Debuger.LogError(e.ToString());
        }
        ms.Close();
        ms.Dispose();
        bw.Close();
    }
    public void SendPacketCryptData(Int16 op,params object[] dataList){
        mWaitOpCode = 0;
        SendSendPacketCryptDataNotWait(op,dataList);
    }
    public void SendPacketCryptData(Int16 op){
        mWaitOpCode = 0;
        // With no values the packet is just the 6-byte header.
        SendSendPacketCryptDataNotWait(op);
    }

    //------------------------------------------------------------
    //  以下将将网络协议分类标识，便于查找
    //------------------------------------------------------------
    
    //------------------------------
    // 连接协议 开始
    //------------------------------

    public void KEEP_ALIVE() {
        // Header-only packet; going through SendPacketData also clears mWaitOpCode.
        SendPacketData((Int16)Opcodes.KEEP_ALIVE);
    }
    public void PING() {
        // Uses the builder path; with nothing pushed it sends the 6-byte header.
        SendPacketIni(Opcodes.PING);
        SendToServer();
    }

    public void ENTER_GAME(string accountName , string accountPwd , int serverId )
    {
        // On the Tbt platform the request is sent only when mIdTmt is not empty; otherwise nothing
        // is sent and no loading indicator appears. On every other platform it is sent and the
        // ENTER_GAME reply is awaited.
        if(PlatDataManager.Instance.CurrentPlatEnum == PlatEnum.PlatEnumTbt){
            if(PlatDataManager.Instance.mIdTmt == string.Empty){
            }
            else{
                SendPacketDataWaitOpCode((Int16)Opcodes.ENTER_GAME,accountName, accountPwd, serverId);
                GlobalModule.Instance.ShowLoading();
                Debuger.LogError("2");
            }
            
        }
        else{
            SendPacketDataWaitOpCode((Int16)Opcodes.ENTER_GAME,accountName, accountPwd, serverId);
            GlobalModule.Instance.ShowLoading();
            Debuger.LogError("3");
        }
    }

    public void DEVICE_CS_STAT() {
        PlatVersionCode platVersionCode = PlatDataManager.Instance.mPlatVersionCodeManager.GetPlatVersionCode();
        LanguageEnum language = Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur;
        string versionName = SdkBridge.Instance.GetVersionName();
        string defaultStr = "abc.abc.abc";
        int defaultValue = 0;
        // The server reads the payload in this fixed order: device id, model, OS, GPU name,
        // runtime platform as int, version name, a fixed string, a fixed zero and the language as
        // int.
        SendPacketData((Int16)Opcodes.DEVICE_CS_STAT, SystemInfo.deviceUniqueIdentifier, SystemInfo.deviceModel, SystemInfo.operatingSystem, SystemInfo.graphicsDeviceName,(int)platVersionCode.GetPlatVersionCodeForRuntime().mMyRuntimePlatform, versionName, defaultStr, defaultValue,(int)language);
    }

    public void LOGIN(string accountName , string pwd) {
        PlatVersionCode code = PlatDataManager.Instance.mPlatVersionCodeManager.GetPlatVersionCode();        
        PlatEnum currentPlatEnum = PlatDataManager.Instance.CurrentPlatEnum;
        // ZgXyx sends the raw password with the version and awaits the LOGIN reply; other
        // platforms send its MD5 with the platform id and runtime platform under another opcode
        // and set no wait opcode.
        if(currentPlatEnum == PlatEnum.PlatEnumZgXyx){
            Debuger.Log("LOGIN accountName = " + accountName + " version = "+ code.GetPlatVersionCodeForRuntime().tVersion);
            SendPacketDataWaitOpCode((Int16)Opcodes.LOGIN,accountName , pwd , code.GetPlatVersionCodeForRuntime().tVersion);
        }
        else{
            string md5Pwd = Md5.GetMd5Str(pwd);
            Debuger.Log("LOGIN accountName = " + accountName);
            int tgId = (int)PlatDataManager.Instance.CurrentPlatEnum;
            SendPacketData((Int16)Opcodes.LOGIN_PLAT_BY_TYPE_WITH_PWD,accountName , md5Pwd , tgId , (int)code.GetPlatVersionCodeForRuntime().mMyRuntimePlatform , code.GetPlatVersionCodeForRuntime().tVersion);
        }
        // Both branches store the password in PlayerPrefs under "pwd", passed through
        // MTooltip.Encry first.
        PlayerPrefs.SetString("pwd", MTooltip.Encry.Encrypt(pwd));
        GlobalModule.Instance.ShowLoading();
        Debuger.LogError("4");
    }

    public void LOGIN_PLAT_BY_TYPE(PlatEnum platEnum, string idPlat,string tStrChannel = "123",string strChannelId="123")
    {
        PlatVersionCode code = PlatDataManager.Instance.mPlatVersionCodeManager.GetPlatVersionCode();
        Debuger.Log("code.GetPlatVersionCodeForRuntime().mMyRuntimePlatform = " + code.GetPlatVersionCodeForRuntime().mMyRuntimePlatform + " code.GetPlatVersionCodeForRuntime().tVersion = " + code.GetPlatVersionCodeForRuntime().tVersion);
        // tStrChannel and strChannelId fall back to fixed strings when the caller omits them.
        SendPacketData((Int16)Opcodes.LOGIN_PLAT_BY_TYPE, (int)platEnum, idPlat ,(int)code.GetPlatVersionCodeForRuntime().mMyRuntimePlatform, code.GetPlatVersionCodeForRuntime().tVersion,SystemInfo.deviceUniqueIdentifier,tStrChannel,strChannelId);
        GlobalModule.Instance.ShowLoading();
        Debuger.LogError("5");
    }

    public void USER_VERSION_CODE() {
        SendPacketData((Int16)Opcodes.USER_VERSION_CODE, PlatDataManager.Instance.mPlatVersionCodeManager.GetPlatVersionCode().GetPlatVersionCodeForRuntime().tVersion);
    }

    //-- 进入游戏大厅
    public void USER_ENTER_LOBBY( string accountName, int bGm = 0 )
    {
        string platDeviceId = SdkBridge.Instance.UserId();
        // int.Parse throws if platChanelId is not numeric, and that happens before anything is
        // sent.
        int platChanelId = int.Parse(SdkBridge.Instance.platChanelId);
        Debuger.LogError(SdkBridge.Instance.platChanelId);
        string platUserId = SdkBridge.Instance.platUserId;
        int serverId = MyPlayerPrefs.GetServerId();
        Debuger.Log("USER_ENTER_LOBBY serverId = " + serverId + " accountName = " + accountName);
        LanguageEnum packManagerLanguage = Singleton<UserDataManager>.Instance.mLanguageControlManager.mLanguageEnumCur;

        SendPacketData((Int16)Opcodes.USER_ENTER_LOBBY, accountName, serverId , bGm , platDeviceId,platChanelId,platUserId, (Int32)packManagerLanguage,1);
        GlobalModule.Instance.ShowLoading();
        Debuger.LogError("6");
        // User data is reset and the global timer cleared only after the lobby request has been
        // sent.
        Singleton<UserDataManager>.Instance.Reset();
        GlobalModule.Instance.timer = null;
        Singleton<SendPacket>.Instance.GetWaitOpCode();
    }

    public void USER_CREATE_ROLE_BY_HERO(string accountName, string nickName, int roleSelectHeroProId) {
        string platDeviceId = SdkBridge.Instance.UserId();
        // Same parse as in USER_ENTER_LOBBY, so a non-numeric channel id stops the request before
        // it is sent.
        int platChanelId = int.Parse(SdkBridge.Instance.platChanelId);
        string platUserId = SdkBridge.Instance.platUserId;
        SendPacketData((Int16)Opcodes.USER_CREATE_ROLE_BY_HERO, accountName, nickName, roleSelectHeroProId, MyPlayerPrefs.GetServerId(),platDeviceId,platChanelId , platUserId);

        GlobalModule.Instance.ShowLoading();
        Debuger.LogError("7");
    }

    //暂停退出处理
    public void USER_PAUSE(){
        SendPacketData((Int16)Opcodes.USER_PAUSE);
    }

    public void USER_PAUSE_BACK(){
        SendPacketData((Int16)Opcodes.USER_PAUSE_BACK);
    }

    public void USER_LOACL_TABLE_VERSION(){
        // Skipped in test mode, which mIsTest reads from Config.Instance.isTest.
        if(!ServerConfig.Instance.mIsTest){
        SendPacketData((Int16)Opcodes.USER_LOACL_TABLE_VERSION,MyPlayerPrefs.GetTableVersionCode());
        }
    }
}
