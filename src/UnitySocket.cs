/*
 * Wraps one static TCP socket used for all server traffic: SocketConnection opens it, Send writes
 * whole packets, and Receive reads what has arrived, splits it into messages and hands each to
 * PacketManager. Every packet starts with a 4-byte total length that includes itself, which is how
 * Receive finds message boundaries across partial or merged reads. IsConnect combines several
 * checks and runs before each send and after connecting; a failed check in Send calls
 * GlobalModule.RepeatConnect instead of sending.
 */
using System.Net.Sockets;
using UnityEngine;
using System;
using System.Net;
using System.IO;
public class UnitySocket
{
    private const int receiveBuffLen = 1024*1024;

    public static Socket clientSocket = null;
    protected static int bytesReturned = 0;
    //设置接收字节数组的默认大小
    protected static byte[] recvBytes = new byte[receiveBuffLen];
    /// <summary>
    /// Reassembly buffer of received bytes not yet dispatched; recvBytesLen counts how many are
    /// valid, starting at index 0.
    /// </summary>
    protected static byte[] recvBytesTemp = new byte[receiveBuffLen];
    protected static int recvBytesLen = 0;
    /// <summary>
    /// Reachability recorded at connect or at the last change; a new value makes IsConnect report a
    /// disconnect once.
    /// </summary>
    public static NetworkReachability lastReachability = NetworkReachability.NotReachable;

    /// <summary>
    /// Probes with a non-blocking zero-byte send: success or WouldBlock counts as connected, any
    /// other socket error as disconnected, and the original blocking mode is restored in finally.
    /// </summary>
    private static bool IsSocketConnected(Socket client)
    {
        bool blockingState = client.Blocking;
        try
        {
            byte[] tmp = new byte[1];

            client.Blocking = false;
            client.Send(tmp, 0, 0);
            return (true);
        }
        catch (SocketException e)
        {
            if (e.NativeErrorCode.Equals((int)SocketError.WouldBlock))
                return (true);
            else
                return (false);
        }
        finally
        {
            client.Blocking = blockingState;
        }
    }
    public static bool IsConnect()
    {
    	try{
	        if (null == clientSocket)
	        {
	            return false;
	        }

            if (false == clientSocket.Connected)
        {
            return false;
        }

            NetworkReachability internetReachability = Application.internetReachability;
            if(internetReachability == NetworkReachability.NotReachable){
                return false;
            }

            // A socket that polls readable yet has no bytes available has been closed by the peer.
            bool part1 = clientSocket.Poll(1000, SelectMode.SelectRead);
            bool part2 = (clientSocket.Available ==  0);
            if ( part1 && part2 )
            {
                return false;
            }

            if(!IsSocketConnected(clientSocket)){
                return false;
            }

            // When reachability has changed, the new value is stored and false is returned once,
            // so switching networks forces a reconnect even if the socket still looks open.
            if(internetReachability != lastReachability){
                lastReachability = internetReachability;
                return false;
            }
	    }
        catch(System.Exception e){
            Debuger.Log(e.ToString());
            return false;
        }
        return true;
    }

	public static bool SocketConnection (string serverIP, int serverPort)
    {
    if(IsConnect()){
        Debuger.LogError("SocketConnect success but want to connect repeat");
        return true;
    }

    IPAddress ipAddress; 
    bool isIpAddress = IPAddress.TryParse(serverIP, out ipAddress);
    if (isIpAddress)
    {
        
    }
    else {
        // Host names go through DNS and only the first returned address is used.
        IPHostEntry ipHostEntry = Dns.GetHostEntry(serverIP);        
        ipAddress = ipHostEntry.AddressList[0];
    }

    Debuger.Log("ipAddress.AddressFamily = " + ipAddress.AddressFamily + " serverIp = " + serverIP + " port = " + serverPort);
    if (null != clientSocket)
    {
        clientSocket.Close();
    }
    if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
    {
        clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
    }
    else
    {
        clientSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
    }
    Debuger.Log("ipAddress.AddressFamily = " + ipAddress.AddressFamily);

    IPEndPoint ipEndPoint = new IPEndPoint(ipAddress, serverPort);
            
        try
	    {
            clientSocket.Connect(ipEndPoint);
            // Leftover bytes from an earlier connection are discarded and the reachability
            // baseline is reset, so the IsConnect check right after does not fail on a change.
            recvBytesLen = 0;
            lastReachability = Application.internetReachability;
                
	        if(IsConnect()){
					Debuger.Log(" Connect Success IP: " + serverIP.ToString() + " Port : " + serverPort.ToString());
					return true;
            }
	    }
	    catch (System.Exception ex)
	    {
            Debuger.Log(ex.ToString());
	    }
            
        // Reached when Connect throws or the post-connect check fails; either way the socket is
        // closed and cleared.
        clientSocket.Close();
        clientSocket = null;
	    return false;
	}
    
    /// <summary>
    /// 发送报文
    /// </summary>
    /// <param name="bytes">报文数据</param>
	public static void Send(byte[] bytes){
        if (false == IsConnect())
        {
			Debuger.Log("socket send but, socket not connect, and now repeatconnect");
            GlobalModule.Instance.RepeatConnect();
            return;
        }

        // Zero-timeout poll: if the socket is not writable right now, the packet is only logged
        // and not sent.
        if(clientSocket.Poll(0, SelectMode.SelectWrite)){
            int len = clientSocket.Send (bytes, bytes.Length, SocketFlags.None);
            // Offset 4 holds the opcode, right after the 4-byte length written by SendPacket.
            Int16 opCode = BitConverter.ToInt16(bytes, 4);

            Debuger.Log("send prototal " + (Opcodes)opCode + " len = " + len);
            if (bytes.Length != len)
            {
                Debuger.Log("Send Network Packets len err len = " + len + " byte.len = " + bytes.Length);
            }

        }
        else{
            Debuger.Log("socket send poll res = 0");
        }
	}

	public static void CloseSocket(){
        if(null == clientSocket){
            Debuger.LogError("want close socket but close is null");
            return;
        }

        clientSocket.Close();
        clientSocket = null;
	}

    /// <summary>
    /// 接受报文
    /// </summary>
    public static void Receive()
    {
        if (null == clientSocket)
        {
            return;
        }

        if(clientSocket.Poll(0, SelectMode.SelectRead)){
            try
            {    
                if(clientSocket.Available == 0)
                {
                    return; 
                }                                         
                //设置Socket标志
                SocketFlags sFlag = new SocketFlags();
    
                // Each read is appended after the leftover bytes of any incomplete message.
                bytesReturned = clientSocket.Receive(recvBytes, sFlag);  
                Debuger.Log("Receive len = " + bytesReturned);
                
                //可能同时传输两份数据过来
                Buffer.BlockCopy(recvBytes,0, recvBytesTemp, recvBytesLen, bytesReturned);
                recvBytesLen += bytesReturned;
                while(true)
                {
                    if(recvBytesLen < 4){
                        break;
                    }
                    // The first 4 bytes give the whole message length, this field included, and
                    // the loop dispatches every complete message buffered. Example: with 20 bytes
                    // buffered and a first length of 14, one message is handled, recvBytesLen
                    // becomes 6 and those 6 bytes move to the front.
                    Int32 messageLengthAll = BitConverter.ToInt32(recvBytesTemp, 0);
                    if(messageLengthAll <= recvBytesLen)
                    {
                        MemoryStream ms = new MemoryStream(recvBytesTemp);
                        BinaryReader br = new BinaryReader(ms);
                        recvBytesLen -= messageLengthAll;
                        try
                        {
                            // The reader starts at offset 0, so PacketManager sees the message
                            // from its length field onward.
                            PacketManager.Instance.OnRecive(br);
                            br.BaseStream.Position += messageLengthAll;
                        }
                        catch (System.Exception exception)
                        {
                            Debuger.LogError(exception.ToString());
                            ms.Close();
                        }
                        ms.Close();
		                ms.Dispose();
		                br.Close();

                        Buffer.BlockCopy(recvBytesTemp, messageLengthAll, recvBytesTemp, 0, recvBytesLen);
                    }
                    else
                    {
                        break;
                    }
                }
                // A zero-byte read after a readable poll means the peer closed, so the socket is
                // dropped.
                if(bytesReturned == 0)
                {
                    clientSocket.Close();
                    clientSocket = null;
                }
            }
            catch(System.Exception exception)
            {
                //接受时候链接断开
                clientSocket.Close();
                clientSocket = null;
                Debuger.LogError(exception.ToString());
            }
        }
    }

}
