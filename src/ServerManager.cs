/*
 * Parses the server list packet into two lists of ServerData, one for last-login servers and one
 * for all servers. Per-server client version data is read after both lists. The remaining public
 * fields are not touched by these methods.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;

/// <summary>
/// One server entry: the first seven fields come from ReadServerData, and the last two come from a
/// later version block.
/// </summary>
public class ServerData
{
    public int tId;
    public string tIp;
    public int tPort;
    public string tName;

    //当前服务器版本号
    public int tTableVersionId;
    //在线状态
    public string tServerStatusStr;

    //服务器列表的url
    public string tTableUrl;

    //对应的客户端版本 由后台提供
    public int tServerVersionId;
    //对应的客户端版本 由后台提供
    public string tNewTableUrl;
}






[LuaExportAttribute]
public class RecommendServerManager
{
    List<ServerData> lastLoginServerList = new List<ServerData>();
    List<ServerData> allServerListList = new List<ServerData>();

    public string tTableUrl;
    public bool isStop = false;
    public string tStopDesc;
    public int tTableVersionId;
    public string tServerStatusStr;

    public int tServerLogTableVersionId;
    public string tLengJingCallBackUrl;

    public int tServerVersionId;
    public string tNewTableUrl;

	public bool tIsNeedShowNextServerOpenTime;
	public int tNextOpenZoneTime;
	public string tBeforeOpenZoneFormat;
	public string tAfterOpenZoneFormat;

    /// <summary>
    /// Returns the live list, so a later InitServerList call changes what the caller holds.
    /// </summary>
    public List<ServerData> GetLastLoginServerList()
    {
        return lastLoginServerList;
    }

    public List<ServerData> GetAllServerListList()
    {
        Debuger.Log(" servercount " + allServerListList.Count);
        return allServerListList;
    }

    //当前服务器列表是否已经请求（由于服务器有可能没收到，所以需要玩家手动登录才可以）
    public bool isLogin = false;

    /// <summary>
    /// The packet holds a count and entries for last-login servers, then a count and entries for
    /// all servers. After those comes one count-prefixed block of version pairs for each list, in
    /// the same order. Both lists are cleared first, so each call replaces them.
    /// </summary>
    public void InitServerList(BinaryReader br)
    {
        lastLoginServerList.Clear();
        int lastLoginServerListCount = br.ReadInt32();
        for (int i = 0; i < lastLoginServerListCount; i++)
        {
            lastLoginServerList.Add(ReadServerData(br));
        }

        int serverCount = br.ReadInt32();
        allServerListList.Clear();
        for (int i = 0; i < serverCount; i++)
        {
            allServerListList.Add(ReadServerData(br));
        }

        int versioncount = br.ReadInt32();
        for (int i = 0; i < versioncount; i++)
        {
            ReadServerVersion(br, lastLoginServerList, i);
        }

        versioncount = br.ReadInt32();
        for (int i = 0; i < versioncount; i++)
        {
            ReadServerVersion(br, allServerListList, i);
        }
    }

    /// <summary>
    /// Version pairs match servers by position. A pair beyond the end of the list is still read,
    /// which keeps the stream aligned for what follows, but it is dropped. For example, with 2
    /// servers and 3 pairs the third is discarded.
    /// </summary>
    private void ReadServerVersion(BinaryReader br, List<ServerData> serverList, int index)
    {
        int serverVersionId = br.ReadInt32();
        string newTableUrl = Singleton<PacketManager>.Instance.GetString(br);
        if (index >= 0 && index < serverList.Count)
        {
            serverList[index].tServerVersionId = serverVersionId;
            serverList[index].tNewTableUrl = newTableUrl;
        }
    }
    /// <summary>
    /// Field order is id, ip, port, name, table version, status and table url; strings are read
    /// with PacketManager.GetString.
    /// </summary>
    ServerData ReadServerData(BinaryReader br)
    {
        ServerData serverData = new ServerData();
        serverData.tId = br.ReadInt32();
        serverData.tIp = Singleton<PacketManager>.Instance.GetString(br);
        serverData.tPort = br.ReadInt32();

        serverData.tName = Singleton<PacketManager>.Instance.GetString(br);
        serverData.tTableVersionId = br.ReadInt32();
        serverData.tServerStatusStr = Singleton<PacketManager>.Instance.GetString(br);
        serverData.tTableUrl = Singleton<PacketManager>.Instance.GetString(br);
        return serverData;
    }
}
