// Stand-in for the game's TCP login/scene server: the client's frames in (int32 length incl. itself, int16 opcode,
// fields), replies out (int32 length, int16 opcode, int32 Errcode, fields), little-endian; accounts and player
// attributes kept as plain state. Written for this project.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace StandIn
{
    public sealed class Account
    {
        public string Name;
        public string Md5Pwd;          // null for a platform login (LOGIN_PLAT_BY_TYPE)
        public int UserId;
        public int CreateTime;
        public int LoginTime;
        public int ServerId;           // the server last entered (USER_ENTER_LOBBY)
        public Dictionary<int, int> Attrs = new Dictionary<int, int>();
    }

    // An entry of the server list (as RecommendServerManager.InitServerList reads it).
    public sealed class ServerEntry
    {
        public int Id;
        public string Ip;
        public int Port;
        public string Name;
        public string Status;
    }

    public sealed class ReceivedFrame
    {
        internal ReceivedFrame(int clientId, short opcode, byte[] body, int key, int encryptType)
        {
            ClientId = clientId;
            Opcode = opcode;
            Body = body;
            Key = key;
            EncryptType = encryptType;
        }

        public int ClientId { get; }
        public short Opcode { get; }
        public byte[] Body { get; }            // the fields, after length and opcode
        public int Key { get; }                // the client's crypt key when the frame arrived
        public int EncryptType { get; }

        public FrameReader Read()
        {
            return new FrameReader(this);
        }

        // A frame of SendPacketCryptData: every field encrypted (each after its hash when EncryptType is 1).
        public List<string> DecryptAll()
        {
            FrameReader reader = Read();
            List<string> values = new List<string>();
            while (!reader.End)
            {
                values.Add(reader.ReadCrypt());
            }
            return values;
        }
    }

    public sealed class FrameReader
    {
        readonly ReceivedFrame frame;
        readonly BinaryReader br;

        internal FrameReader(ReceivedFrame frame)
        {
            this.frame = frame;
            br = new BinaryReader(new MemoryStream(frame.Body));
        }

        public bool End
        {
            get { return br.BaseStream.Position >= br.BaseStream.Length; }
        }

        public short ReadInt16() { return br.ReadInt16(); }
        public int ReadInt32() { return br.ReadInt32(); }
        public long ReadInt64() { return br.ReadInt64(); }

        public string ReadString()
        {
            return Encoding.UTF8.GetString(br.ReadBytes(br.ReadInt16()));
        }

        // A Cryptop field (PushCrypt*, SendPacketCryptData): hash (EncryptType 1) then the encrypted text; checked and decrypted.
        public string ReadCrypt()
        {
            string hash = frame.EncryptType == 1 ? ReadString() : null;
            string encrypted = ReadString();
            if (hash != null && hash != Cryptop.GetHashNum(frame.Key.ToString() + encrypted).ToString())
            {
                throw new InvalidDataException("hash " + hash + " does not match the encrypted field " + encrypted);
            }
            return StandInServer.Decrypt(encrypted, frame.Key);
        }
    }

    public sealed class GameClient
    {
        readonly StandInServer server;
        readonly Socket socket;
        readonly object sendGate = new object();
        internal bool pingSent;

        internal GameClient(StandInServer server, int id, Socket socket)
        {
            this.server = server;
            this.socket = socket;
            Id = id;
            Connected = true;
        }

        public int Id { get; }
        public string Account { get; internal set; }
        public int Key { get; internal set; }
        public int EncryptType { get; internal set; }
        public bool Connected { get; private set; }

        public bool Push(short opcode, int errcode, params object[] fields)
        {
            return PushRaw(StandInServer.Frame(opcode, errcode, fields));
        }

        // Any bytes as they are: several frames at once, or a frame in pieces.
        public bool PushRaw(byte[] bytes)
        {
            lock (sendGate)
            {
                try
                {
                    socket.Send(bytes);
                    return true;
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    Close();
                    return false;
                }
            }
        }

        // The server's heartbeat: the client answers PING.
        public bool Ping()
        {
            pingSent = true;
            return Push((short)Opcodes.PING, 0);
        }

        public void Close()
        {
            Connected = false;
            try
            {
                socket.Shutdown(SocketShutdown.Both);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
            }
            socket.Close();
        }

        internal void ReadLoop()
        {
            byte[] head = new byte[4];
            try
            {
                using (NetworkStream stream = new NetworkStream(socket, false))
                {
                    while (true)
                    {
                        stream.ReadExactly(head);
                        byte[] rest = new byte[BitConverter.ToInt32(head, 0) - 4];
                        stream.ReadExactly(rest);
                        server.Handle(this, new ReceivedFrame(Id, BitConverter.ToInt16(rest, 0), rest.AsSpan(2).ToArray(), Key, EncryptType));
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
            }
            Close();
            server.Say("client " + Id + " disconnected");
        }
    }

    public sealed partial class StandInServer
    {
        readonly List<GameClient> clients = new List<GameClient>();
        readonly List<ReceivedFrame> received = new List<ReceivedFrame>();
        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        readonly Random random = new Random();

        // EncryptType sent in USER_INFO (1: a hash field before each encrypted field).
        public int EncryptType { get; set; } = 1;
        // Attributes of a newly registered player (attribute id -> value).
        public Dictionary<int, int> NewPlayerAttrs { get; } = new Dictionary<int, int> { [(int)AttrType.ATTR_LV] = 1, [(int)AttrType.ATTR_STRENGTH] = 100 };
        // The server list (this server when empty at Start).
        public List<ServerEntry> Servers { get; } = new List<ServerEntry>();

        public List<GameClient> Clients
        {
            get { lock (gate) return new List<GameClient>(clients); }
        }

        public GameClient LastClient
        {
            get { lock (gate) return clients.LastOrDefault(c => c.Connected); }
        }

        public GameClient FindClient(int id)
        {
            lock (gate) return clients.FirstOrDefault(c => c.Id == id);
        }

        public List<ReceivedFrame> Received
        {
            get { lock (gate) return new List<ReceivedFrame>(received); }
        }

        public Account FindAccount(string name)
        {
            lock (gate) return accounts.TryGetValue(name, out Account account) ? account : null;
        }

        public static byte[] Frame(short opcode, int errcode, params object[] fields)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(0);
            bw.Write(opcode);
            bw.Write(errcode);
            foreach (object field in fields)
            {
                switch (field)
                {
                    case int i: bw.Write(i); break;
                    case short s: bw.Write(s); break;
                    case long l: bw.Write(l); break;
                    case bool b: bw.Write(b); break;
                    case string str:
                        byte[] bytes = Encoding.UTF8.GetBytes(str);
                        bw.Write((short)bytes.Length);
                        bw.Write(bytes);
                        break;
                }
            }
            bw.Flush();
            byte[] frame = ms.ToArray();
            BitConverter.TryWriteBytes(frame.AsSpan(0, 4), frame.Length);
            return frame;
        }

        public static string Decrypt(string encrypted, int key)
        {
            return Encoding.UTF8.GetString(Cryptop.Mix(Convert.FromBase64String(encrypted), key));
        }

        // Sets a player attribute and sends USER_ATTR_CHANGE to the account's connected clients.
        public void SetAttr(string accountName, int attr, int value)
        {
            Account account = FindAccount(accountName);
            lock (gate) account.Attrs[attr] = value;
            foreach (GameClient client in Clients.Where(c => c.Connected && c.Account == accountName))
            {
                client.Push((short)Opcodes.USER_ATTR_CHANGE, 0, 1, attr, value);
            }
        }

        // The fields of a server list: the account's last server, all servers, then no version rows.
        public object[] ServerListFields(string accountName)
        {
            Account account = accountName == null ? null : FindAccount(accountName);
            List<ServerEntry> last = Servers.Where(s => account != null && s.Id == account.ServerId).ToList();
            List<object> fields = new List<object>();
            foreach (List<ServerEntry> list in new[] { last, Servers })
            {
                fields.Add(list.Count);
                foreach (ServerEntry s in list)
                {
                    fields.AddRange(new object[] { s.Id, s.Ip, s.Port, s.Name, 0, s.Status, string.Empty });
                }
            }
            fields.Add(0);
            fields.Add(0);
            return fields.ToArray();
        }

        internal void Handle(GameClient client, ReceivedFrame frame)
        {
            lock (gate) received.Add(frame);
            Say("client " + client.Id + " sent " + (Opcodes)frame.Opcode + " (" + frame.Body.Length + " bytes)");
            FrameReader reader = frame.Read();
            switch ((Opcodes)frame.Opcode)
            {
                case Opcodes.LOGIN_PLAT_BY_TYPE_WITH_PWD:
                    Login(client, frame.Opcode, reader.ReadString(), reader.ReadString());
                    break;
                case Opcodes.LOGIN:
                    Login(client, frame.Opcode, reader.ReadString(), Md5.GetMd5Str(reader.ReadString()));
                    break;
                case Opcodes.LOGIN_PLAT_BY_TYPE:
                    reader.ReadInt32();
                    Login(client, frame.Opcode, reader.ReadString(), null);
                    break;
                case Opcodes.ENTER_GAME:
                    EnterGame(client, reader.ReadString(), reader.ReadString());
                    break;
                case Opcodes.USER_ENTER_LOBBY:
                    EnterLobby(client, reader.ReadString(), reader.ReadInt32());
                    break;
                case Opcodes.PING:
                    // the answer to our heartbeat, or the client's own ping (answered, and its reply absorbed)
                    if (client.pingSent)
                    {
                        client.pingSent = false;
                    }
                    else
                    {
                        client.Ping();
                    }
                    break;
            }
        }

        void Login(GameClient client, short opcode, string name, string md5Pwd)
        {
            if (name.Length == 0)
            {
                client.Push(opcode, (int)Errcode.ERR_USER_ACCOUNT_IS_NULL);
                return;
            }
            Account account;
            lock (gate)
            {
                if (!accounts.TryGetValue(name, out account))
                {
                    account = new Account { Name = name, Md5Pwd = md5Pwd, UserId = 10001 + accounts.Count, CreateTime = Now() };
                    foreach (KeyValuePair<int, int> attr in NewPlayerAttrs)
                    {
                        account.Attrs[attr.Key] = attr.Value;
                    }
                    accounts[name] = account;
                    Say("account " + name + " registered");
                }
            }
            if (account.Md5Pwd != md5Pwd)
            {
                client.Push(opcode, (int)Errcode.ERR_USER_PWD_ERR);
                return;
            }
            client.Account = name;
            account.LoginTime = Now();
            client.Push(opcode, 0, account.UserId);
            client.Push((short)Opcodes.USER_ATTR_INIT, 0, AttrFields(account));
        }

        void EnterGame(GameClient client, string name, string pwd)
        {
            Account account = FindAccount(name);
            if (account == null)
            {
                client.Push((short)Opcodes.ENTER_GAME, (int)Errcode.ERR_USER_ACCOUNT_NOT_EXIST);
            }
            else if (account.Md5Pwd != null && account.Md5Pwd != Md5.GetMd5Str(pwd))
            {
                client.Push((short)Opcodes.ENTER_GAME, (int)Errcode.ERR_USER_PWD_ERR);
            }
            else
            {
                client.Account = name;
                client.Push((short)Opcodes.ENTER_GAME, 0);
            }
        }

        void EnterLobby(GameClient client, string name, int serverId)
        {
            Account account = FindAccount(name);
            if (account == null)
            {
                client.Push((short)Opcodes.USER_ENTER_LOBBY, (int)Errcode.ERR_USER_ACCOUNT_NOT_EXIST);
                return;
            }
            client.Account = name;
            lock (gate) client.Key = random.Next(1, 1000000);
            client.EncryptType = EncryptType;
            account.ServerId = serverId;
            account.LoginTime = Now();
            // USER_INFO as UserAttr.InitUserInfo reads it: id, nick, head, server, troop, main hero, battle effect,
            // crypt key, create time, online time, login time, max battle effect, encrypt type
            client.Push((short)Opcodes.USER_INFO, 0, account.UserId, account.Name, string.Empty, serverId, 0, 0, 0,
                client.Key, account.CreateTime, 0, account.LoginTime, 0, client.EncryptType);
            client.Push((short)Opcodes.USER_ATTR_INIT, 0, AttrFields(account));
            client.Push((short)Opcodes.USER_ENTER_LOBBY, 0);
        }

        object[] AttrFields(Account account)
        {
            List<object> fields = new List<object>();
            lock (gate)
            {
                fields.Add(account.Attrs.Count);
                foreach (KeyValuePair<int, int> attr in account.Attrs.OrderBy(a => a.Key))
                {
                    fields.Add(attr.Key);
                    fields.Add(attr.Value);
                }
            }
            return fields.ToArray();
        }

        static int Now()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
