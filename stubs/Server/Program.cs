// Stand-in for the game's servers: the console program (options, then commands on stdin). Written for this project.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace StandIn
{
    public static class Program
    {
        const string Usage =
            "usage: dotnet run --project stubs/Server -- [--http 8080] [--tcp 9000] [--updates <folder of <version>.zip>]\n" +
            "       [--force-update] [--encrypt-type 1]   (port 0 picks a free port)\n" +
            "commands: push <client|last> <opcode> <errcode> [i:int h:int16 l:int64 b:bool s:text s:\"a text\"]...\n" +
            "          attr <account> <id> <value> | servers <client|last> | quit";

        public static int Main(string[] args)
        {
            int httpPort = 8080;
            int tcpPort = 9000;
            string updates = "updates";
            bool force = false;
            int encryptType = 1;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--http": httpPort = int.Parse(value); i++; break;
                    case "--tcp": tcpPort = int.Parse(value); i++; break;
                    case "--updates": updates = value; i++; break;
                    case "--encrypt-type": encryptType = int.Parse(value); i++; break;
                    case "--force-update": force = true; break;
                    default:
                        Console.WriteLine(Usage);
                        return args[i] == "--help" ? 0 : 2;
                }
            }
            using (StandInServer server = new StandInServer(Path.GetFullPath(updates), httpPort, tcpPort))
            {
                server.ForceUpdate = force;
                server.EncryptType = encryptType;
                server.Start();
                Console.WriteLine("stand-in server listening: http " + server.HttpUrl + " tcp 127.0.0.1:" + server.TcpPort + " updates " + server.UpdatesFolder);
                server.Log = line => Console.WriteLine(line);
                ManualResetEventSlim quit = new ManualResetEventSlim();
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; quit.Set(); };
                Thread input = new Thread(() =>
                {
                    string line;
                    while ((line = Console.ReadLine()) != null)
                    {
                        if (line.Trim() == "quit")
                        {
                            quit.Set();
                            return;
                        }
                        Console.WriteLine(Command(server, line));
                    }
                });
                input.IsBackground = true;
                input.Start();
                quit.Wait();
            }
            return 0;
        }

        public static string Command(StandInServer server, string line)
        {
            List<string> words = Split(line);
            if (words.Count == 0)
            {
                return string.Empty;
            }
            try
            {
                switch (words[0])
                {
                    case "push":
                        object[] fields = words.Skip(4).Select(Field).ToArray();
                        return Client(server, words[1]).Push((short)Code<Opcodes>(words[2]), Code<Errcode>(words[3]), fields) ? "sent" : "not sent";
                    case "attr":
                        server.SetAttr(words[1], int.Parse(words[2]), int.Parse(words[3]));
                        return "set";
                    case "servers":
                        GameClient client = Client(server, words[1]);
                        return client.Push((short)Opcodes.GET_RECOMMEND_SERVER, 0, server.ServerListFields(client.Account)) ? "sent" : "not sent";
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is NullReferenceException || e is OverflowException)
            {
                return "error: " + e.Message;
            }
            return Usage;
        }

        static GameClient Client(StandInServer server, string word)
        {
            GameClient client = word == "last" ? server.LastClient : server.FindClient(int.Parse(word));
            if (client == null)
            {
                throw new ArgumentException("no client " + word);
            }
            return client;
        }

        // An opcode or errcode by name or number.
        static int Code<T>(string word) where T : struct, Enum
        {
            return Enum.TryParse(word, out T named) && !char.IsDigit(word[0]) ? Convert.ToInt32(named) : int.Parse(word);
        }

        static object Field(string word)
        {
            string value = word.Length >= 2 && word[1] == ':' ? word.Substring(2) : null;
            switch (value == null ? ' ' : word[0])
            {
                case 'i': return int.Parse(value);
                case 'h': return short.Parse(value);
                case 'l': return long.Parse(value);
                case 'b': return value == "1" || value == "true";
                case 's': return value;
                default: throw new FormatException("field " + word + " is not i:/h:/l:/b:/s:<value>");
            }
        }

        // Words split on spaces; "double quotes" keep spaces (s:"two words").
        static List<string> Split(string line)
        {
            List<string> words = new List<string>();
            StringBuilder word = new StringBuilder();
            bool quoted = false;
            foreach (char c in line.Trim() + " ")
            {
                if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == ' ' && !quoted)
                {
                    if (word.Length > 0)
                    {
                        words.Add(word.ToString());
                        word.Clear();
                    }
                }
                else
                {
                    word.Append(c);
                }
            }
            return words;
        }
    }
}
