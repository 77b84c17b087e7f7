// A plain SQL Server stand-in: no SQL Server can be had here. It speaks just enough TDS for
// System.Data.SqlClient: pre-login without encryption, login (the database the login names becomes
// the current one), SQL batches, RPC calls and attention. Every batch and RPC, sp_executesql with its
// parameters, is written to the log file and answered as done, with a row count for INSERT, UPDATE
// and DELETE. xp_fixeddrives, xp_availablemedia and xp_dirtree answer from a folder of this machine
// that stands for the server's disks (one subfolder a drive: <disks>/C is C:\). It remembers the
// user databases it was told to create or drop (creating one that exists fails, as on SQL Server) and answers a query on sys.databases with them; any other
// SELECT gets an empty result. Nothing else is emulated. It also answers the SQL Server browser
// request on UDP 1434, so that 127.0.0.1\ANYNAME resolves to its port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ServiceStandIns
{
    /// <summary>
    /// Run starts the UDP browser thread, then accepts TCP clients and runs each in its own Session
    /// thread. Sessions share the server's database list, which is locked on every use, and its log
    /// file, whose appends are serialized by locking the path string. A Session reads whole TDS
    /// messages, switches on the message type and writes one reply message for each. Batches and
    /// RPCs end in the same token builders (Rows, Done, Error, DatabaseChange), which follow the
    /// TDS 7.1 and 7.2 differences from the version that Login records.
    /// </summary>
    class SqlServer
    {
        readonly int port;
        readonly string disks, logFile;
        readonly List<string> databases = new List<string>();

        public SqlServer(int port, string disks, string logFile)
        {
            this.port = port;
            this.disks = Path.GetFullPath(disks);
            this.logFile = logFile;
        }

        public void Run()
        {
            new Thread(AnswerBrowser) { IsBackground = true }.Start();
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => new Session(this, client).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>SQL Server browser: any instance name is answered with this stand-in's port.</summary>
        void AnswerBrowser()
        {
            try
            {
                using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434)))
                {
                    while (true)
                    {
                        var from = new IPEndPoint(IPAddress.Any, 0);
                        var request = udp.Receive(ref from);
                        // The request's first byte is skipped unread, so every kind of browser
                        // request gets the same reply, with the fixed version 15.0.2000.5.
                        string instance = request.Length > 1 ? Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0') : "MSSQLSERVER";
                        var text = Encoding.ASCII.GetBytes("ServerName;LOCALHOST;InstanceName;" + instance + ";IsClustered;No;Version;15.0.2000.5;tcp;" + port + ";;");
                        var reply = new byte[text.Length + 3];
                        reply[0] = 0x05;
                        reply[1] = (byte)text.Length;
                        reply[2] = (byte)(text.Length >> 8);
                        text.CopyTo(reply, 3);
                        udp.Send(reply, reply.Length, from);
                    }
                }
            }
            catch (SocketException exception)
            {
                Console.Error.WriteLine("browser on UDP 1434 not started: " + exception.Message);
            }
        }

        void Log(string line)
        {
            lock (logFile) File.AppendAllText(logFile, line + Environment.NewLine);
        }

        /// <summary>One client connection.</summary>
        class Session
        {
            readonly SqlServer server;
            readonly TcpClient client;
            readonly Stream stream;
            string database = "master";
            uint version;

            bool Tds72 { get { return (version >> 24) >= 0x72; } }
            bool Tds71 { get { return (version >> 24) >= 0x71; } }

            public Session(SqlServer server, TcpClient client)
            {
                this.server = server;
                this.client = client;
                stream = client.GetStream();
            }

            public void Run()
            {
                try
                {
                    while (true)
                    {
                        byte type;
                        var message = ReadMessage(out type);
                        if (message == null) break;
                        switch (type)
                        {
                            case 0x12: Send(0x04, PreLoginReply()); break;
                            case 0x10: Send(0x04, Login(message)); break;
                            case 0x01: Send(0x04, Statement(Ucs2(message, Tds72 ? BitConverter.ToInt32(message, 0) : 0, -1), null)); break;
                            case 0x03: Send(0x04, Rpc(message)); break;
                            case 0x06: Send(0x04, Done(0x20, 0)); break;
                        }
                    }
                }
                catch (IOException) { }
                catch (Exception exception) { server.Log("ERROR " + exception); }
                client.Close();
            }

            byte[] ReadMessage(out byte type)
            {
                var message = new MemoryStream();
                type = 0;
                while (true)
                {
                    var header = ReadExactly(8);
                    if (header == null) return null;
                    type = header[0];
                    message.Write(ReadExactly((header[2] << 8 | header[3]) - 8), 0, (header[2] << 8 | header[3]) - 8);
                    if ((header[1] & 0x01) != 0) return message.ToArray();
                }
            }

            byte[] ReadExactly(int count)
            {
                var buffer = new byte[count];
                for (int read = 0; read < count;)
                {
                    int n = stream.Read(buffer, read, count - read);
                    if (n <= 0) return null;
                    read += n;
                }
                return buffer;
            }

            void Send(byte type, byte[] body)
            {
                const int size = 4096 - 8;
                for (int offset = 0, id = 1; offset < body.Length || offset == 0; offset += size, id++)
                {
                    int length = Math.Min(size, body.Length - offset);
                    bool last = offset + length >= body.Length;
                    var packet = new byte[length + 8];
                    packet[0] = type;
                    packet[1] = (byte)(last ? 1 : 0);
                    packet[2] = (byte)((length + 8) >> 8);
                    packet[3] = (byte)(length + 8);
                    packet[6] = (byte)id;
                    Array.Copy(body, offset, packet, 8, length);
                    stream.Write(packet, 0, packet.Length);
                    if (last) break;
                }
                stream.Flush();
            }

            static byte[] PreLoginReply()
            {
                // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, then the terminator.
                var options = new byte[][] { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
                var reply = new List<byte>();
                int offset = options.Length * 5 + 1;
                for (int i = 0; i < options.Length; i++)
                {
                    reply.AddRange(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length });
                    offset += options[i].Length;
                }
                reply.Add(0xFF);
                foreach (var option in options) reply.AddRange(option);
                return reply.ToArray();
            }

            byte[] Login(byte[] login)
            {
                version = BitConverter.ToUInt32(login, 4);
                // Any user name is accepted and the password is never read, unlike SQL Server,
                // which checks the login.
                string user = Ucs2(login, BitConverter.ToUInt16(login, 40), BitConverter.ToUInt16(login, 42));
                string named = Ucs2(login, BitConverter.ToUInt16(login, 68), BitConverter.ToUInt16(login, 70));
                if (named.Length > 0) database = named;
                server.Log("LOGIN user=" + user + " database=" + database);
                var reply = new List<byte>();
                reply.AddRange(DatabaseChange(database, "master"));
                // The server's collation (Latin1_General_CI_AS), which the client needs for text parameters.
                reply.AddRange(new byte[] { 0xE3, 8, 0, 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 });
                var ack = new List<byte> { 1 };
                ack.AddRange(BitConverter.GetBytes(version).Reverse());
                ack.AddRange(BVarChar("Microsoft SQL Server"));
                ack.AddRange(new byte[] { 15, 0, 0x07, 0xD0 });
                reply.Add(0xAD);
                reply.AddRange(BitConverter.GetBytes((ushort)ack.Count));
                reply.AddRange(ack);
                reply.AddRange(Done(0, 0));
                return reply.ToArray();
            }

            /// <summary>Reads the RPC's procedure name and parameters; sp_executesql runs its statement with them.</summary>
            byte[] Rpc(byte[] message)
            {
                int at = Tds72 ? BitConverter.ToInt32(message, 0) : 0;
                int nameLength = BitConverter.ToUInt16(message, at);
                at += 2;
                string procedure;
                if (nameLength == 0xFFFF)
                {
                    procedure = "#" + BitConverter.ToUInt16(message, at);
                    at += 2;
                }
                else
                {
                    procedure = Ucs2(message, at, nameLength);
                    at += nameLength * 2;
                }
                at += 2;
                var parameters = new List<KeyValuePair<string, string>>();
                while (at < message.Length)
                {
                    int length = message[at];
                    string name = Ucs2(message, at + 1, length);
                    at += 1 + length * 2 + 1;
                    string value = ReadValue(message, ref at);
                    parameters.Add(new KeyValuePair<string, string>(name, value));
                    if (value == "(unread)") break;
                }
                if (procedure == "sp_executesql" || procedure == "#10")
                {
                    var named = parameters.Skip(2).ToDictionary(p => p.Key, p => p.Value);
                    return Statement(parameters.Count > 0 ? parameters[0].Value : "", named);
                }
                server.Log("RPC " + database + ": " + procedure + " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
                // Procedures other than the three folder ones get only the empty DONE from Answer,
                // unlike SQL Server, which runs them or raises an error for an unknown name.
                return Answer(procedure, parameters.Select(p => p.Value).ToList());
            }

            /// <summary>One parameter value as text, for the types the clients send; "(unread)" for others.</summary>
            string ReadValue(byte[] data, ref int at)
            {
                byte type = data[at++];
                switch (type)
                {
                    case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                        {
                            int max = BitConverter.ToUInt16(data, at);
                            at += 2;
                            bool text = type != 0xA5 && type != 0xAD;
                            if (text && Tds71) at += 5;
                            if (max == 0xFFFF) return ReadPlp(data, ref at, type);
                            int length = BitConverter.ToUInt16(data, at);
                            at += 2;
                            if (length == 0xFFFF) return "NULL";
                            string value = type == 0xE7 || type == 0xEF ? Ucs2(data, at, length / 2)
                                : text ? Encoding.Default.GetString(data, at, length) : "0x" + BitConverter.ToString(data, at, length).Replace("-", "");
                            at += length;
                            return value;
                        }
                    case 0x26: case 0x68: case 0x6D: case 0x6E:
                        {
                            at++;
                            int length = data[at++];
                            string value = length == 0 ? "NULL"
                                : type == 0x6D ? (length == 4 ? BitConverter.ToSingle(data, at).ToString() : BitConverter.ToDouble(data, at).ToString())
                                : length == 8 ? BitConverter.ToInt64(data, at).ToString()
                                : length == 4 ? BitConverter.ToInt32(data, at).ToString()
                                : length == 2 ? BitConverter.ToInt16(data, at).ToString() : data[at].ToString();
                            at += length;
                            return value;
                        }
                    case 0x63: case 0x23: case 0x22:
                        {
                            at += 4;
                            if (type != 0x22 && Tds71) at += 5;
                            int length = BitConverter.ToInt32(data, at);
                            at += 4;
                            if (length < 0) return "NULL";
                            string value = type == 0x63 ? Ucs2(data, at, length / 2) : type == 0x23 ? Encoding.Default.GetString(data, at, length) : "0x" + BitConverter.ToString(data, at, length).Replace("-", "");
                            at += length;
                            return value;
                        }
                    default:
                        at = data.Length;
                        return "(unread)";
                }
            }

            static string ReadPlp(byte[] data, ref int at, byte type)
            {
                long total = BitConverter.ToInt64(data, at);
                at += 8;
                if (total == -1) return "NULL";
                var bytes = new MemoryStream();
                for (int chunk = BitConverter.ToInt32(data, at); chunk != 0; chunk = BitConverter.ToInt32(data, at))
                {
                    bytes.Write(data, at + 4, chunk);
                    at += 4 + chunk;
                }
                at += 4;
                return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes.ToArray()) : Encoding.Default.GetString(bytes.ToArray());
            }

            /// <summary>A batch, or sp_executesql's statement with its parameters.</summary>
            byte[] Statement(string sql, Dictionary<string, string> parameters)
            {
                server.Log("SQL " + database + ": " + sql + (parameters == null || parameters.Count == 0 ? "" : "  -- " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value))));
                string text = Regex.Replace(sql, @"--[^\n]*|/\*.*?\*/", " ", RegexOptions.Singleline).Trim();
                var exec = Regex.Match(text, @"^(?:EXEC(?:UTE)?\s+)?(?:master\.)?(?:dbo\.|\.\.)?(xp_\w+)\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (exec.Success)
                {
                    var arguments = Regex.Matches(exec.Groups[2].Value, @"N?'((?:[^']|'')*)'|@\w+|[^,\s]+").Cast<Match>()
                        .Select(m => m.Value.StartsWith("@") && parameters != null && parameters.ContainsKey(m.Value) ? parameters[m.Value]
                            : m.Groups[1].Success ? m.Groups[1].Value.Replace("''", "'") : m.Value).ToList();
                    return Answer(exec.Groups[1].Value, arguments);
                }
                var reply = new List<byte>();
                foreach (Match match in Regex.Matches(text, @"\b(CREATE|DROP)\s+DATABASE\s+\[?([^\]\s;]+)\]?|\bUSE\s+\[?([^\]\s;]+)\]?", RegexOptions.IgnoreCase))
                {
                    lock (server.databases)
                    {
                        if (match.Groups[3].Success)
                        {
                            // USE switches to any name, even one never created, unlike SQL Server,
                            // which fails for a database that does not exist.
                            reply.AddRange(DatabaseChange(match.Groups[3].Value, database));
                            database = match.Groups[3].Value;
                        }
                        else if (match.Groups[1].Value.ToUpper() == "CREATE")
                        {
                            if (server.databases.Contains(match.Groups[2].Value, StringComparer.OrdinalIgnoreCase))
                            {
                                reply.AddRange(Error(1801, "Database '" + match.Groups[2].Value + "' already exists. Choose a different database name."));
                                reply.AddRange(Done(0x02, 0));
                                return reply.ToArray();
                            }
                            // CREATE and DROP only change the remembered names; no files are made.
                            server.databases.Add(match.Groups[2].Value);
                        }
                        else server.databases.RemoveAll(name => string.Equals(name, match.Groups[2].Value, StringComparison.OrdinalIgnoreCase));
                    }
                }
                if (Regex.IsMatch(text, @"\bsys\.databases\b|\bsysdatabases\b", RegexOptions.IgnoreCase))
                {
                    lock (server.databases)
                        reply.AddRange(Rows(new[] { "name" }, new[] { false }, server.databases.Select(name => new object[] { name })));
                    return reply.ToArray();
                }
                if (Regex.IsMatch(text, @"^SELECT\b", RegexOptions.IgnoreCase))
                {
                    // Every other SELECT gets one unnamed nvarchar column and no rows, whatever it
                    // selects.
                    reply.AddRange(Rows(new[] { "" }, new[] { false }, new object[0][]));
                    return reply.ToArray();
                }
                var change = Regex.Match(text, @"^(INSERT|UPDATE|DELETE)\b", RegexOptions.IgnoreCase);
                if (change.Success)
                {
                    var values = Regex.Match(text, @"\bVALUES\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    // Counts VALUES tuples after blanking quoted strings: VALUES (1,'a'),(2,'b)')
                    // becomes (1,''),(2,'') and gives 2 matches. UPDATE and DELETE always report 0
                    // rows, unlike SQL Server, which reports the rows affected.
                    int count = change.Groups[1].Value.ToUpper() == "INSERT" && values.Success ? Regex.Matches(Regex.Replace(values.Groups[1].Value, @"'(?:[^']|'')*'", "''"), @"\)\s*(,|$)").Count : 0;
                    reply.AddRange(Done(0x10, count));
                    return reply.ToArray();
                }
                reply.AddRange(Done(0, 0));
                return reply.ToArray();
            }

            /// <summary>The folder procedures, from the disks folder.</summary>
            byte[] Answer(string procedure, List<string> arguments)
            {
                var drives = Directory.GetDirectories(server.disks).Select(Path.GetFileName).Where(name => name.Length == 1).OrderBy(name => name).ToList();
                switch (procedure.ToLowerInvariant())
                {
                    case "xp_fixeddrives":
                        // Each drive reports 1024 MB free, whatever the folder's real free space.
                        return Rows(new[] { "drive", "MB free" }, new[] { false, true }, drives.Select(d => new object[] { d, 1024 }));
                    case "xp_availablemedia":
                        // The free-space and media-type columns are fixed values, not read from
                        // the machine.
                        return Rows(new[] { "name", "low free", "high free", "media type" }, new[] { false, true, true, true }, drives.Select(d => new object[] { d + @":\", 0, 1, 2 }));
                    case "xp_dirtree":
                        {
                            string folder = arguments.Count > 0 ? arguments[0] : "";
                            int depth = arguments.Count > 1 ? int.Parse(arguments[1]) : 0;
                            bool files = arguments.Count > 2 && arguments[2] != "0";
                            var rows = new List<object[]>();
                            var local = Local(folder);
                            if (local != null && Directory.Exists(local)) Tree(local, 1, depth, files, rows);
                            return Rows(new[] { "subdirectory", "depth", "file" }, new[] { false, true, true }, rows);
                        }
                }
                return Done(0, 0);
            }

            string Local(string folder)
            {
                var match = Regex.Match(folder ?? "", @"^([A-Za-z]):\\?(.*)$");
                if (!match.Success) return null;
                return Path.Combine(server.disks, match.Groups[1].Value.ToUpper(), match.Groups[2].Value.Replace('\\', '/').Trim('/'));
            }

            static void Tree(string folder, int level, int depth, bool files, List<object[]> rows)
            {
                foreach (var child in Directory.GetDirectories(folder).OrderBy(name => name))
                {
                    rows.Add(new object[] { Path.GetFileName(child), level, 0 });
                    if (depth == 0 || level < depth) Tree(child, level + 1, depth, files, rows);
                }
                if (files)
                    foreach (var file in Directory.GetFiles(folder).OrderBy(name => name))
                        rows.Add(new object[] { Path.GetFileName(file), level, 1 });
            }

            /// <summary>A result set of nvarchar and int columns, then DONE with its row count.</summary>
            byte[] Rows(string[] names, bool[] integer, IEnumerable<object[]> rows)
            {
                var reply = new List<byte> { 0x81 };
                reply.AddRange(BitConverter.GetBytes((ushort)names.Length));
                for (int i = 0; i < names.Length; i++)
                {
                    // Every column gets user type 0 and flags 0x0001, so it is nullable; int
                    // columns are sent as INTN of 4 bytes, and text columns as NVARCHAR of at most
                    // 8000 bytes with the login's collation.
                    reply.AddRange(Tds72 ? new byte[4] : new byte[2]);
                    reply.AddRange(new byte[] { 0x01, 0x00 });
                    if (integer[i]) reply.AddRange(new byte[] { 0x26, 4 });
                    else
                    {
                        reply.AddRange(new byte[] { 0xE7, 0x40, 0x1F });
                        if (Tds71) reply.AddRange(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
                    }
                    reply.AddRange(BVarChar(names[i]));
                }
                int count = 0;
                foreach (var row in rows)
                {
                    reply.Add(0xD1);
                    for (int i = 0; i < names.Length; i++)
                    {
                        if (integer[i])
                        {
                            reply.Add(4);
                            reply.AddRange(BitConverter.GetBytes(Convert.ToInt32(row[i])));
                        }
                        else
                        {
                            var text = Encoding.Unicode.GetBytes(Convert.ToString(row[i]));
                            reply.AddRange(BitConverter.GetBytes((ushort)text.Length));
                            reply.AddRange(text);
                        }
                    }
                    count++;
                }
                reply.AddRange(Done(0x10, count));
                return reply.ToArray();
            }

            /// <summary>An ERROR token, as SQL Server sends for a failed statement (severity 16).</summary>
            byte[] Error(int number, string message)
            {
                var error = new List<byte>();
                error.AddRange(BitConverter.GetBytes(number));
                error.AddRange(new byte[] { 1, 16 });
                error.AddRange(BitConverter.GetBytes((ushort)message.Length));
                error.AddRange(Encoding.Unicode.GetBytes(message));
                error.AddRange(BVarChar("LOCALHOST"));
                error.AddRange(BVarChar(""));
                error.AddRange(Tds72 ? BitConverter.GetBytes(1) : BitConverter.GetBytes((ushort)1));
                var token = new List<byte> { 0xAA };
                token.AddRange(BitConverter.GetBytes((ushort)error.Count));
                token.AddRange(error);
                return token.ToArray();
            }

            byte[] DatabaseChange(string newName, string oldName)
            {
                var change = new List<byte> { 1 };
                change.AddRange(BVarChar(newName));
                change.AddRange(BVarChar(oldName));
                var token = new List<byte> { 0xE3 };
                token.AddRange(BitConverter.GetBytes((ushort)change.Count));
                token.AddRange(change);
                return token.ToArray();
            }

            byte[] Done(ushort status, long count)
            {
                var done = new List<byte> { 0xFD };
                done.AddRange(BitConverter.GetBytes(status));
                done.AddRange(new byte[2]);
                done.AddRange(Tds72 ? BitConverter.GetBytes(count) : BitConverter.GetBytes((int)count));
                return done.ToArray();
            }

            static byte[] BVarChar(string text)
            {
                var bytes = new List<byte> { (byte)text.Length };
                bytes.AddRange(Encoding.Unicode.GetBytes(text));
                return bytes.ToArray();
            }

            static string Ucs2(byte[] data, int offset, int characters)
            {
                if (characters < 0) characters = (data.Length - offset) / 2;
                return Encoding.Unicode.GetString(data, offset, characters * 2);
            }
        }
    }
}
