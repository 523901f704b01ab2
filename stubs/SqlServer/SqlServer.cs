// Stand-in for SQL Server (not to be had here): a plain TDS server on 127.0.0.1 that answers PRELOGIN
// without encryption, checks the LOGIN7 password against the sa password given on its command line,
// answers each SQL batch and RPC with DONE and prints every statement it is sent. It keeps no data.
// Start: SqlServer.exe <sa password> [port, 1433 unless told]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    public class SqlServer
    {
        readonly string saPassword;
        readonly TcpListener listener;
        public readonly List<string> Statements = new List<string>();

        public SqlServer(string saPassword, int port)
        {
            this.saPassword = saPassword;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 1 ? int.Parse(args[1]) : 1433;
            new SqlServer(args[0], port).Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                uint tdsVersion = 0x71000001;
                try
                {
                    while (true)
                    {
                        byte type;
                        byte[] data = ReadMessage(stream, out type);
                        if (data == null) return;
                        switch (type)
                        {
                            case 0x12: Send(stream, PreLogin()); break;
                            case 0x10:
                                // The client's TDS version is echoed in every answer, whereas SQL
                                // Server replies with the highest version both sides support.
                                tdsVersion = BitConverter.ToUInt32(data, 4);
                                bool ok = CheckLogin(data);
                                Send(stream, ok ? LoginAck(tdsVersion) : LoginFailed(tdsVersion));
                                if (!ok) return;
                                break;
                            // A batch is never run. The reply is one DONE with a row count of 0
                            // and no rows, so a query gets no result set and ExecuteScalar returns
                            // null. SQL Server instead executes the batch and returns its rows,
                            // counts and errors.
                            case 0x01: Log(Batch(data, tdsVersion)); Send(stream, Done(0xFD, tdsVersion)); break;
                            // Procedure calls here return no result sets and no output parameter
                            // values, unlike SQL Server.
                            case 0x03: Log(Rpc(data, tdsVersion)); Send(stream, RpcDone(tdsVersion)); break;
                            case 0x0E: Send(stream, Done(0xFD, tdsVersion)); break;
                            case 0x06: Send(stream, Done(0xFD, tdsVersion, 0x20)); break;
                        }
                    }
                }
                catch (IOException) { }
            }
        }

        void Log(string statement)
        {
            lock (Statements) Statements.Add(statement);
            Console.WriteLine(statement);
        }

        // A message is one or more packets; the last has the end-of-message bit in its status.
        static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            type = 0;
            while (true)
            {
                byte[] header = ReadExactly(stream, 8);
                if (header == null) return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] body = ReadExactly(stream, length - 8);
                if (body == null) return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return null;
                read += n;
            }
            return buffer;
        }

        static void Send(Stream stream, byte[] body)
        {
            byte[] packet = new byte[body.Length + 8];
            packet[0] = 0x04;
            packet[1] = 0x01;
            packet[2] = (byte)(packet.Length >> 8);
            packet[3] = (byte)packet.Length;
            packet[6] = 1;
            Buffer.BlockCopy(body, 0, packet, 8, body.Length);
            stream.Write(packet, 0, packet.Length);
        }

        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS (off).
        static byte[] PreLogin()
        {
            byte[][] values = { new byte[] { 12, 0, 0x10, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            MemoryStream options = new MemoryStream(), payload = new MemoryStream();
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                options.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)values[i].Length }, 0, 5);
                payload.Write(values[i], 0, values[i].Length);
                offset += values[i].Length;
            }
            options.WriteByte(0xFF);
            payload.WriteTo(options);
            return options.ToArray();
        }

        bool CheckLogin(byte[] login)
        {
            string user = LoginField(login, 40, false);
            string password = LoginField(login, 44, true);
            // Only the login sa is accepted, and only with the password from the command line. SQL
            // Server accepts any of its logins and Windows logons, which this check refuses.
            return user.Equals("sa", StringComparison.OrdinalIgnoreCase) && password == saPassword;
        }

        // Offset and length (in characters) of a LOGIN7 field; the password's bytes are obfuscated by
        // swapping each byte's halves and XOR with 0xA5.
        static string LoginField(byte[] login, int at, bool password)
        {
            int offset = BitConverter.ToUInt16(login, at), length = BitConverter.ToUInt16(login, at + 2) * 2;
            byte[] text = new byte[length];
            Buffer.BlockCopy(login, offset, text, 0, length);
            if (password)
                for (int i = 0; i < text.Length; i++)
                {
                    int b = text[i] ^ 0xA5;
                    text[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
                }
            return Encoding.Unicode.GetString(text);
        }

        static byte[] LoginAck(uint tdsVersion)
        {
            MemoryStream s = new MemoryStream();
            // The database asked for in the login is ignored and master is always reported. SQL
            // Server instead switches to that database, or fails the login if the database cannot
            // be opened.
            EnvChange(s, 1, BVarChar("master"), BVarChar("master"));
            EnvChange(s, 2, BVarChar("us_english"), BVarChar(""));
            EnvChange(s, 4, BVarChar("4096"), BVarChar("4096"));
            EnvChange(s, 7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
            MemoryStream ack = new MemoryStream();
            ack.WriteByte(1);
            ack.Write(new[] { (byte)(tdsVersion >> 24), (byte)(tdsVersion >> 16), (byte)(tdsVersion >> 8), (byte)tdsVersion }, 0, 4);
            byte[] name = BVarChar("Microsoft SQL Server");
            ack.Write(name, 0, name.Length);
            ack.Write(new byte[] { 12, 0, 0x10, 0 }, 0, 4);
            Token(s, 0xAD, ack.ToArray());
            byte[] done = Done(0xFD, tdsVersion);
            s.Write(done, 0, done.Length);
            return s.ToArray();
        }

        static byte[] LoginFailed(uint tdsVersion)
        {
            MemoryStream s = new MemoryStream(), error = new MemoryStream();
            string message = "Login failed for user 'sa'.";
            error.Write(BitConverter.GetBytes(18456), 0, 4);
            error.WriteByte(1);
            error.WriteByte(14);
            error.Write(BitConverter.GetBytes((ushort)message.Length), 0, 2);
            error.Write(Encoding.Unicode.GetBytes(message), 0, message.Length * 2);
            byte[] server = BVarChar("127.0.0.1");
            error.Write(server, 0, server.Length);
            error.WriteByte(0);
            error.Write(new byte[IsTds72(tdsVersion) ? 4 : 2], 0, IsTds72(tdsVersion) ? 4 : 2);
            Token(s, 0xAA, error.ToArray());
            byte[] done = Done(0xFD, tdsVersion, 0x02);
            s.Write(done, 0, done.Length);
            return s.ToArray();
        }

        static void EnvChange(Stream s, byte type, byte[] newValue, byte[] oldValue)
        {
            MemoryStream env = new MemoryStream();
            env.WriteByte(type);
            env.Write(newValue, 0, newValue.Length);
            env.Write(oldValue, 0, oldValue.Length);
            Token(s, 0xE3, env.ToArray());
        }

        static void Token(Stream s, byte token, byte[] data)
        {
            s.WriteByte(token);
            s.Write(BitConverter.GetBytes((ushort)data.Length), 0, 2);
            s.Write(data, 0, data.Length);
        }

        static byte[] BVarChar(string text)
        {
            byte[] bytes = new byte[1 + text.Length * 2];
            bytes[0] = (byte)text.Length;
            Encoding.Unicode.GetBytes(text, 0, text.Length, bytes, 1);
            return bytes;
        }

        static bool IsTds72(uint tdsVersion)
        {
            return (tdsVersion & 0xFF) >= 0x72 || (tdsVersion >> 24) >= 0x72;
        }

        static byte[] Done(byte token, uint tdsVersion, ushort status = 0)
        {
            byte[] done = new byte[IsTds72(tdsVersion) ? 13 : 9];
            done[0] = token;
            done[1] = (byte)status;
            done[2] = (byte)(status >> 8);
            return done;
        }

        static byte[] RpcDone(uint tdsVersion)
        {
            MemoryStream s = new MemoryStream();
            s.WriteByte(0x79);
            s.Write(new byte[4], 0, 4);
            byte[] done = Done(0xFE, tdsVersion);
            s.Write(done, 0, done.Length);
            return s.ToArray();
        }

        // From TDS 7.2 a request starts with ALL_HEADERS, its total length first.
        static int SkipHeaders(byte[] data, uint tdsVersion)
        {
            return IsTds72(tdsVersion) ? BitConverter.ToInt32(data, 0) : 0;
        }

        static string Batch(byte[] data, uint tdsVersion)
        {
            int start = SkipHeaders(data, tdsVersion);
            return Encoding.Unicode.GetString(data, start, data.Length - start);
        }

        // The procedure's name or id, then each NVARCHAR parameter as name = value; parsing stops at
        // the first parameter of another type.
        static string Rpc(byte[] data, uint tdsVersion)
        {
            int at = SkipHeaders(data, tdsVersion);
            StringBuilder text = new StringBuilder();
            int nameLength = BitConverter.ToUInt16(data, at);
            at += 2;
            if (nameLength == 0xFFFF)
            {
                text.Append("proc " + BitConverter.ToUInt16(data, at));
                at += 2;
            }
            else
            {
                text.Append(Encoding.Unicode.GetString(data, at, nameLength * 2));
                at += nameLength * 2;
            }
            at += 2;
            while (at < data.Length)
            {
                int paramName = data[at++];
                string name = Encoding.Unicode.GetString(data, at, paramName * 2);
                at += paramName * 2 + 1;
                if (data[at] != 0xE7 && data[at] != 0xEF) break;
                int maxLength = BitConverter.ToUInt16(data, at + 1);
                at += 1 + 2 + 5;
                string value;
                if (maxLength == 0xFFFF)
                {
                    at += 8;
                    MemoryStream plp = new MemoryStream();
                    for (int chunk; (chunk = BitConverter.ToInt32(data, at)) > 0; at += chunk)
                    {
                        at += 4;
                        plp.Write(data, at, chunk);
                    }
                    at += 4;
                    value = Encoding.Unicode.GetString(plp.ToArray());
                }
                else
                {
                    int length = BitConverter.ToUInt16(data, at);
                    at += 2;
                    value = length == 0xFFFF ? "NULL" : Encoding.Unicode.GetString(data, at, length);
                    at += length == 0xFFFF ? 0 : length;
                }
                text.Append(Environment.NewLine + "  " + (name == "" ? "" : name + " = ") + value);
            }
            return text.ToString();
        }
    }
}
