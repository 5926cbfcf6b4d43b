// Stand-in for Microsoft SQL Server, which does not run on these machines. It listens on loopback
// and speaks just enough of the TDS protocol for System.Data.SqlClient to log in without encryption
// (PRELOGIN, LOGIN7) and run a SQL batch. Each login has a default schema, SQL Server's own default
// "dbo" unless the settings given to the constructor name another; SELECT SCHEMA_NAME() returns the
// default schema of the connection's login. Any other statement gets an error reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace SqlServer
{
    public sealed class TdsServer : IDisposable
    {
        private const byte SqlBatch = 0x01, TabularResult = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        private const int PacketSize = 4096;
        private readonly TcpListener listener;
        private readonly Dictionary<string, string> defaultSchemas;
        private readonly List<TcpClient> clients = new List<TcpClient>();

        /// <summary>Starts listening on 127.0.0.1:port (0 picks a free port, see Port).</summary>
        /// <param name="defaultSchemas">login name -> default schema; other logins get "dbo".</param>
        public TdsServer(int port, IDictionary<string, string> defaultSchemas = null)
        {
            this.defaultSchemas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in defaultSchemas ?? new Dictionary<string, string>())
            {
                this.defaultSchemas[pair.Key] = pair.Value;
            }
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            _ = AcceptAsync();
        }

        public int Port { get; }

        public void Dispose()
        {
            listener.Stop();
            lock (clients)
            {
                clients.ForEach(c => c.Close());
                clients.Clear();
            }
        }

        private async Task AcceptAsync()
        {
            try
            {
                while (true)
                {
                    var client = await listener.AcceptTcpClientAsync();
                    lock (clients) clients.Add(client);
                    _ = ServeAsync(client);
                }
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        private async Task ServeAsync(TcpClient client)
        {
            string login = null;
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    while (true)
                    {
                        var (type, message) = await ReadMessageAsync(stream);
                        if (type == PreLogin)
                            await SendAsync(stream, PreLoginResponse());
                        else if (type == Login7)
                        {
                            // The user name's offset and length (in characters) sit at bytes 40 and 42.
                            login = Encoding.Unicode.GetString(message, BitConverter.ToUInt16(message, 40), BitConverter.ToUInt16(message, 42) * 2);
                            await SendAsync(stream, LoginResponse());
                        }
                        else if (type == SqlBatch && login != null)
                        {
                            // The batch text follows the ALL_HEADERS block, whose total length comes first.
                            int headers = BitConverter.ToInt32(message, 0);
                            await SendAsync(stream, BatchResponse(login, Encoding.Unicode.GetString(message, headers, message.Length - headers)));
                        }
                        else if (type == Attention)
                            await SendAsync(stream, Done(w => { }, 0x0020, 0, 0));
                        else
                            return;
                    }
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                lock (clients) clients.Remove(client);
            }
        }

        // Reads packets up to the one marked end-of-message and joins their payloads.
        private static async Task<(byte, byte[])> ReadMessageAsync(Stream stream)
        {
            var payload = new MemoryStream();
            var header = new byte[8];
            while (true)
            {
                await stream.ReadExactlyAsync(header);
                var data = new byte[(header[2] << 8 | header[3]) - 8];
                await stream.ReadExactlyAsync(data);
                payload.Write(data);
                if ((header[1] & 0x01) != 0)
                    return (header[0], payload.ToArray());
            }
        }

        private static async Task SendAsync(Stream stream, byte[] payload)
        {
            byte packetId = 1;
            int offset = 0;
            do
            {
                int size = Math.Min(PacketSize - 8, payload.Length - offset);
                int length = size + 8;
                bool last = offset + size == payload.Length;
                var packet = new byte[length];
                packet[0] = TabularResult;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(length >> 8);
                packet[3] = (byte)length;
                packet[6] = packetId++;
                Array.Copy(payload, offset, packet, 8, size);
                await stream.WriteAsync(packet);
                offset += size;
            } while (offset < payload.Length);
        }

        private static byte[] PreLoginResponse()
        {
            // Options VERSION, ENCRYPTION (NOT_SUP: no TLS at all), INSTOPT (instance matches), MARS (off),
            // each as token, big-endian offset and length; then the terminator and the option data.
            byte[][] data = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[] { 0x00 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            var w = new MemoryStream();
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                w.Write(new byte[] { tokens[i], (byte)(offset >> 8), (byte)offset, 0, (byte)data[i].Length });
                offset += data[i].Length;
            }
            w.WriteByte(0xFF);
            foreach (var d in data) w.Write(d);
            return w.ToArray();
        }

        private static byte[] LoginResponse()
        {
            return Done(w =>
            {
                const string program = "SqlServer stand-in";
                w.Write((byte)0xAD); // LOGINACK
                w.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
                w.Write((byte)1); // T-SQL interface
                w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
                BVarChar(w, program);
                w.Write(new byte[] { 16, 0, 0, 0 });
            }, 0, 0, 0);
        }

        private byte[] BatchResponse(string login, string sql)
        {
            string statement = string.Join(" ", sql.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).TrimEnd(';', ' ');
            if (string.Equals(statement, "SELECT SCHEMA_NAME()", StringComparison.OrdinalIgnoreCase))
            {
                string schema = defaultSchemas.TryGetValue(login, out var s) ? s : "dbo";
                return Done(w =>
                {
                    w.Write((byte)0x81); // COLMETADATA: one unnamed nullable nvarchar(128) (sysname) column
                    w.Write((ushort)1);
                    w.Write(0u);
                    w.Write((ushort)0x0001);
                    w.Write((byte)0xE7);
                    w.Write((ushort)256);
                    w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); // collation Latin1_General_CI_AS
                    w.Write((byte)0);
                    w.Write((byte)0xD1); // ROW
                    w.Write((ushort)(schema.Length * 2));
                    w.Write(Encoding.Unicode.GetBytes(schema));
                }, 0x0010, 0xC1, 1); // DONE_COUNT, SELECT, 1 row
            }
            return Done(w =>
            {
                string text = "Statement not supported by this server: " + statement;
                w.Write((byte)0xAA); // ERROR: number, state, class 16, message, server, procedure, line
                w.Write((ushort)(4 + 1 + 1 + 2 + text.Length * 2 + 1 + 1 + 4));
                w.Write(50000);
                w.Write((byte)1);
                w.Write((byte)16);
                w.Write((ushort)text.Length);
                w.Write(Encoding.Unicode.GetBytes(text));
                BVarChar(w, "");
                BVarChar(w, "");
                w.Write(1);
            }, 0x0002, 0, 0); // DONE_ERROR
        }

        // Writes the tokens, then a final DONE token with the given status, command and row count.
        private static byte[] Done(Action<BinaryWriter> tokens, ushort status, ushort command, long rows)
        {
            var m = new MemoryStream();
            using (var w = new BinaryWriter(m))
            {
                tokens(w);
                w.Write((byte)0xFD);
                w.Write(status);
                w.Write(command);
                w.Write(rows);
            }
            return m.ToArray();
        }

        private static void BVarChar(BinaryWriter w, string value)
        {
            w.Write((byte)value.Length);
            w.Write(Encoding.Unicode.GetBytes(value));
        }
    }
}
