// Stand-in for SQL Server. A TDS listener on a loopback port that answers PRELOGIN (no encryption), LOGIN7 and
// the RPC request (sp_executesql) that SqlCommand sends for an insert into FACT_TokenRequestTracking: it keeps
// the row as one JSON line appended to the file named in its arguments, prints it and answers a row count of 1.
// Any other statement or request answers an error.
// Arguments: port rows-file
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SqlServer
{
    public class Program
    {
        private const byte PRELOGIN = 0x12, LOGIN7 = 0x10, RPC = 0x03;
        private static readonly object _rowsLock = new object();

        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static TcpListener Start(int port, string rowsFile)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, rows in {rowsFile}");
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client, rowsFile)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(TcpClient client, string rowsFile)
        {
            using (client)
            {
                var stream = client.GetStream();
                byte type;
                byte[] message;
                while ((message = Read(stream, out type)) != null)
                {
                    try
                    {
                        Write(stream, type == PRELOGIN ? PreloginAnswer()
                            : type == LOGIN7 ? LoginAnswer(message)
                            : type == RPC ? Insert(message, rowsFile)
                            : throw new NotSupportedException($"TDS request type 0x{type:X2} is not served here"));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Error: {ex.Message}");
                        Write(stream, ErrorAnswer(ex.Message));
                    }
                }
            }
        }

        private static byte[] Read(Stream stream, out byte type)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            type = 0;
            do
            {
                if (!ReadExactly(stream, header))
                {
                    return null;
                }
                type = header[0];
                var payload = new byte[(header[2] << 8 | header[3]) - header.Length];
                if (!ReadExactly(stream, payload))
                {
                    return null;
                }
                message.Write(payload, 0, payload.Length);
            }
            while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private static bool ReadExactly(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                if ((n = stream.Read(buffer, read, buffer.Length - read)) <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        private static void Write(Stream stream, byte[] payload)
        {
            int length = payload.Length + 8;
            var packet = new byte[] { 0x04, 0x01, (byte)(length >> 8), (byte)length, 0, 0, 1, 0 }.Concat(payload).ToArray();
            stream.Write(packet, 0, packet.Length);
        }

        /// <summary>
        /// The client's PRELOGIN options are ignored and this fixed answer is always sent, so
        /// encryption is never negotiated, whereas SQL Server answers from the client's request and
        /// its own settings.
        /// </summary>
        private static byte[] PreloginAnswer()
        {
            // VERSION, ENCRYPTION (2: not supported), INSTOPT, THREADID, MARS
            var options = new[] { new byte[] { 14, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            var answer = new MemoryStream();
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                answer.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length }, 0, 5);
                offset += options[i].Length;
            }
            answer.WriteByte(0xFF);
            foreach (var option in options)
            {
                answer.Write(option, 0, option.Length);
            }
            return answer.ToArray();
        }

        /// <summary>
        /// Unlike SQL Server, no user name or password in the login is checked and every login
        /// succeeds; the database named in it is reported as current, switched from master, whether
        /// it exists or not.
        /// </summary>
        private static byte[] LoginAnswer(byte[] login)
        {
            string database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), BitConverter.ToUInt16(login, 70) * 2);
            var answer = new BinaryWriter(new MemoryStream());
            byte[] program = VarChar("SQL Server stand-in");
            answer.Write((byte)0xAD);
            answer.Write((ushort)(1 + 4 + program.Length + 4));
            answer.Write((byte)1);
            answer.Write(new byte[] { 0x74, 0, 0, 0x04 });
            answer.Write(program);
            answer.Write(new byte[] { 14, 0, 0x07, 0xD0 });
            EnvChange(answer, 1, VarChar(database), VarChar("master"));
            EnvChange(answer, 4, VarChar("4096"), VarChar("4096"));
            EnvChange(answer, 7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
            Done(answer, 0xFD, 0, 0, 0);
            return ((MemoryStream)answer.BaseStream).ToArray();
        }

        /// <summary>
        /// Reads sp_executesql's statement and parameters and keeps the row that the insert names.
        /// </summary>
        private static byte[] Insert(byte[] request, string rowsFile)
        {
            var reader = new BinaryReader(new MemoryStream(request));
            reader.ReadBytes(reader.ReadInt32() - 4);
            if (reader.ReadUInt16() != 0xFFFF || reader.ReadUInt16() != 10)
            {
                throw new NotSupportedException("Only sp_executesql is served here");
            }
            reader.ReadUInt16();
            var values = new List<KeyValuePair<string, object>>();
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
                reader.ReadByte();
                values.Add(new KeyValuePair<string, object>(name, ReadValue(reader)));
            }

            // Nothing is executed as SQL Server would execute it: only this one insert shape is
            // read, and the row goes to the file with no table, type or constraint checks.
            // Repeated inserts are all kept, and the answer always reports one row.
            var insert = Regex.Match((string)values[0].Value, @"^\s*insert\s+into\s+(\w+)\s*\(([^)]*)\)\s*values\s*\(([^)]*)\)\s*$", RegexOptions.IgnoreCase);
            if (!insert.Success || !insert.Groups[1].Value.Equals("FACT_TokenRequestTracking", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException($"Only an insert into FACT_TokenRequestTracking is served here: {values[0].Value}");
            }
            var columns = insert.Groups[2].Value.Split(',').Select(column => column.Trim()).ToList();
            var names = insert.Groups[3].Value.Split(',').Select(name => name.Trim()).ToList();
            var row = new JObject();
            for (int i = 0; i < columns.Count; i++)
            {
                row[columns[i]] = JToken.FromObject(values.Skip(2).Single(value => value.Key == names[i]).Value);
            }
            string line = row.ToString(Formatting.None);
            lock (_rowsLock)
            {
                File.AppendAllText(rowsFile, line + Environment.NewLine);
            }
            Console.WriteLine($"FACT_TokenRequestTracking: {line}");

            var answer = new BinaryWriter(new MemoryStream());
            Done(answer, 0xFF, 0x11, 0xC3, 1);
            answer.Write((byte)0x79);
            answer.Write(0);
            Done(answer, 0xFE, 0, 0xC3, 0);
            return ((MemoryStream)answer.BaseStream).ToArray();
        }

        /// <summary>
        /// Only three parameter types are read, and any other type fails the whole request, while
        /// SQL Server accepts many more.
        /// </summary>
        private static object ReadValue(BinaryReader reader)
        {
            byte type = reader.ReadByte();
            switch (type)
            {
                case 0xE7:
                    reader.ReadUInt16();
                    reader.ReadBytes(5);
                    int length = reader.ReadUInt16();
                    return length == 0xFFFF ? null : Encoding.Unicode.GetString(reader.ReadBytes(length));
                case 0x26:
                    reader.ReadByte();
                    byte[] integer = reader.ReadBytes(reader.ReadByte());
                    return integer.Length == 0 ? null : (object)integer.Select((b, i) => (long)b << (8 * i)).Sum();
                case 0x6F:
                    reader.ReadByte();
                    if (reader.ReadByte() == 0)
                    {
                        return null;
                    }
                    return new DateTime(1900, 1, 1).AddDays(reader.ReadInt32()).AddMilliseconds(reader.ReadUInt32() * 10 / 3.0);
                default:
                    throw new NotSupportedException($"Parameter type 0x{type:X2} is not served here");
            }
        }

        /// <summary>
        /// Every failure is reported with the same error number, state and class whatever its
        /// cause, unlike SQL Server's distinct errors.
        /// </summary>
        private static byte[] ErrorAnswer(string message)
        {
            var answer = new BinaryWriter(new MemoryStream());
            byte[] text = Encoding.Unicode.GetBytes(message);
            byte[] server = VarChar("stand-in");
            answer.Write((byte)0xAA);
            answer.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
            answer.Write(50000);
            answer.Write((byte)1);
            answer.Write((byte)16);
            answer.Write((ushort)(text.Length / 2));
            answer.Write(text);
            answer.Write(server);
            answer.Write((byte)0);
            answer.Write(1);
            Done(answer, 0xFD, 0x02, 0, 0);
            return ((MemoryStream)answer.BaseStream).ToArray();
        }

        private static byte[] VarChar(string value)
        {
            return new[] { (byte)value.Length }.Concat(Encoding.Unicode.GetBytes(value)).ToArray();
        }

        private static void EnvChange(BinaryWriter answer, byte type, byte[] newValue, byte[] oldValue)
        {
            answer.Write((byte)0xE3);
            answer.Write((ushort)(1 + newValue.Length + oldValue.Length));
            answer.Write(type);
            answer.Write(newValue);
            answer.Write(oldValue);
        }

        private static void Done(BinaryWriter answer, byte token, ushort status, ushort command, long rowCount)
        {
            answer.Write(token);
            answer.Write(status);
            answer.Write(command);
            answer.Write(rowCount);
        }
    }
}
