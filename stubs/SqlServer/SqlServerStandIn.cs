// Stand-in for SQL Server (none can be had here): a small TDS server on 127.0.0.1:1433 for the code's own
// System.Data.SqlClient. It answers PRELOGIN (no encryption), LOGIN7, SQL batches and RPC sp_executesql with
// nvarchar parameters, and runs each statement against SQLite, one file per catalog: <datadir>/<catalog>.sqlite,
// made from <catalog>.sql beside this program when missing. Rows, row counts and errors are SQLite's own.
// The catalog AppDatabase (the product's licence and activation data) is always refused with a login error.
// Usage: mono SqlServerStandIn.exe [datadir] [port]
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        const int PacketSize = 4096;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS
        readonly string dataDir;
        readonly TcpListener listener;

        public TdsServer(string dataDir, int port = 1433)
        {
            this.dataDir = Path.GetFullPath(dataDir);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public static void Main(string[] args)
        {
            var server = new TdsServer(args.Length > 0 ? args[0] : "data", args.Length > 1 ? int.Parse(args[1]) : 1433);
            server.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + (args.Length > 1 ? args[1] : "1433") + ", data in " + server.dataDir);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            Directory.CreateDirectory(dataDir);
            foreach (var sql in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.sql"))
            {
                var file = Path.Combine(dataDir, Path.GetFileNameWithoutExtension(sql) + ".sqlite");
                if (File.Exists(file)) continue;
                using (var db = new SQLiteConnection("Data Source=" + file))
                {
                    db.Open();
                    new SQLiteCommand(File.ReadAllText(sql), db).ExecuteNonQuery();
                }
            }
            listener.Start();
            new Thread(() => { while (true) { var c = listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
        }

        void Serve(TcpClient client)
        {
            SQLiteConnection db = null;
            try
            {
                using (client)
                {
                    var s = client.GetStream();
                    byte type;
                    byte[] msg;
                    while ((msg = Read(s, out type)) != null)
                    {
                        var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                        if (type == 0x12) PreLogin(w);
                        else if (type == 0x10)
                        {
                            string catalog = Login(msg, w);
                            if (catalog == null) { Send(s, w, 0x04); return; }
                            db = new SQLiteConnection("Data Source=" + Path.Combine(dataDir, catalog + ".sqlite") + ";Default Timeout=30");
                            db.Open();
                        }
                        else if (type == 0x01) Execute(db, Encoding.Unicode.GetString(msg, Headers(msg), msg.Length - Headers(msg)), null, w);
                        else if (type == 0x03) Rpc(db, msg, w);
                        else if (type == 0x06) Done(w, 0xFD, 0x20, 0, 0);
                        else { Error(w, 0, 16, "Unsupported TDS message " + type); Done(w, 0xFD, 0x02, 0, 0); }
                        Send(s, w, 0x04);
                    }
                }
            }
            catch (Exception) { } // a dropped or malformed connection ends only its own session
            finally { if (db != null) db.Dispose(); }
        }

        static byte[] Read(Stream s, out byte type)
        {
            var ms = new MemoryStream();
            byte[] h;
            type = 0;
            do
            {
                if ((h = ReadExact(s, 8)) == null) return null;
                type = h[0];
                var body = ReadExact(s, ((h[2] << 8) | h[3]) - 8);
                ms.Write(body, 0, body.Length);
            } while ((h[1] & 1) == 0);
            return ms.ToArray();
        }

        static byte[] ReadExact(Stream s, int n)
        {
            var b = new byte[n];
            for (int got = 0, r; got < n; got += r)
                if ((r = s.Read(b, got, n - got)) == 0) return null;
            return b;
        }

        static void Send(Stream s, BinaryWriter w, byte type)
        {
            var data = ((MemoryStream)w.BaseStream).ToArray();
            int off = 0;
            do
            {
                int n = Math.Min(PacketSize - 8, data.Length - off);
                var p = new byte[n + 8];
                p[0] = type;
                p[1] = (byte)(off + n == data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[6] = 1;
                Buffer.BlockCopy(data, off, p, 8, n);
                s.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
        }

        static void PreLogin(BinaryWriter w)
        {
            // options: VERSION, ENCRYPTION = NOT_SUP, INSTOPT = ok, THREADID (empty), MARS = off
            byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.Write((byte)i);
                w.Write(new[] { (byte)(off >> 8), (byte)off, (byte)0, (byte)data[i].Length });
                off += data[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (var d in data) w.Write(d);
        }

        string Login(byte[] m, BinaryWriter w)
        {
            string catalog = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), 2 * BitConverter.ToUInt16(m, 70));
            string refusal = null;
            if (string.Equals(catalog, "AppDatabase", StringComparison.OrdinalIgnoreCase))
                refusal = "Cannot open database \"" + catalog + "\" requested by the login. The login failed.";
            else if (catalog == "" || !File.Exists(Path.Combine(dataDir, catalog + ".sqlite")))
                refusal = "Cannot open database \"" + catalog + "\" requested by the login. The database does not exist.";
            if (refusal != null)
            {
                Error(w, 4060, 11, refusal);
                Done(w, 0xFD, 0x02, 0, 0);
                return null;
            }
            EnvChange(w, 1, Unicode(catalog), Unicode("master"));
            EnvChange(w, 7, Collation, new byte[0]);
            EnvChange(w, 4, Unicode(PacketSize.ToString()), Unicode(PacketSize.ToString()));
            var name = Unicode("Microsoft SQL Server");
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + name.Length));
            w.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(name.Length / 2) });
            w.Write(name);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            Done(w, 0xFD, 0, 0, 0);
            return catalog;
        }

        static byte[] Unicode(string s) { return Encoding.Unicode.GetBytes(s); }

        static void EnvChange(BinaryWriter w, byte type, byte[] value, byte[] old)
        {
            bool chars = type != 7;
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + value.Length + old.Length));
            w.Write(type);
            w.Write((byte)(chars ? value.Length / 2 : value.Length));
            w.Write(value);
            w.Write((byte)(chars ? old.Length / 2 : old.Length));
            w.Write(old);
        }

        static void Error(BinaryWriter w, int number, byte cls, string text)
        {
            var msg = Unicode(text);
            var server = Unicode("db.example");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + msg.Length + 1 + server.Length + 1 + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write(cls);
            w.Write((ushort)text.Length);
            w.Write(msg);
            w.Write((byte)(server.Length / 2));
            w.Write(server);
            w.Write((byte)0);
            w.Write(1);
        }

        static void Done(BinaryWriter w, byte token, ushort status, ushort curCmd, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(curCmd);
            w.Write(count);
        }

        static int Headers(byte[] m) { return BitConverter.ToInt32(m, 0); }

        static void Rpc(SQLiteConnection db, byte[] m, BinaryWriter w)
        {
            int p = Headers(m);
            bool executeSql = BitConverter.ToUInt16(m, p) == 0xFFFF && BitConverter.ToUInt16(m, p + 2) == 10;
            p += 6; // proc id, option flags
            var values = new List<KeyValuePair<string, object>>();
            while (executeSql && p < m.Length)
            {
                string name = Encoding.Unicode.GetString(m, p + 1, 2 * m[p]);
                p += 1 + 2 * m[p] + 1; // name, status
                byte type = m[p++];
                if (type != 0xE7 && type != 0xEF) { executeSql = false; break; }
                bool plp = BitConverter.ToUInt16(m, p) == 0xFFFF;
                p += 2 + 5; // max length, collation
                var text = new MemoryStream();
                bool isNull;
                if (plp)
                {
                    isNull = BitConverter.ToUInt64(m, p) == ulong.MaxValue;
                    p += 8;
                    for (int n; !isNull && (n = BitConverter.ToInt32(m, p)) != 0; p += n) text.Write(m, p += 4, n);
                    if (!isNull) p += 4;
                }
                else
                {
                    int n = BitConverter.ToUInt16(m, p);
                    isNull = n == 0xFFFF;
                    p += 2;
                    if (!isNull) { text.Write(m, p, n); p += n; }
                }
                values.Add(new KeyValuePair<string, object>(name, isNull ? null : Encoding.Unicode.GetString(text.ToArray())));
            }
            if (!executeSql || values.Count == 0)
            {
                Error(w, 2812, 16, "The stand-in runs only sp_executesql with nvarchar parameters.");
                Done(w, 0xFE, 0x02, 0, 0);
                return;
            }
            Execute(db, (string)values[0].Value, values.GetRange(Math.Min(2, values.Count), values.Count - Math.Min(2, values.Count)), w);
        }

        // Runs the SQL text; a batch ends with DONE, an RPC (parameters given) with DONEINPROC, RETURNSTATUS and DONEPROC.
        static void Execute(SQLiteConnection db, string sql, List<KeyValuePair<string, object>> parameters, BinaryWriter w)
        {
            byte done = parameters == null ? (byte)0xFD : (byte)0xFF;
            var result = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            try
            {
                using (var cmd = new SQLiteCommand(sql, db))
                {
                    foreach (var p in parameters ?? new List<KeyValuePair<string, object>>())
                        cmd.Parameters.AddWithValue(p.Key, p.Value);
                    using (var r = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (r.FieldCount == 0) continue;
                            var rows = new List<object[]>();
                            while (r.Read())
                            {
                                var row = new object[r.FieldCount];
                                r.GetValues(row);
                                rows.Add(row);
                            }
                            Rows(r, rows, result);
                            Done(result, done, 0x11, 0xC1, rows.Count);
                        } while (r.NextResult());
                        if (r.RecordsAffected >= 0) Done(result, done, 0x11, 0xC3, r.RecordsAffected);
                    }
                }
                w.Write(((MemoryStream)result.BaseStream).ToArray());
            }
            catch (SQLiteException e)
            {
                Error(w, 50000, 16, e.Message);
                Done(w, done, 0x03, 0, 0);
            }
            if (parameters != null)
            {
                w.Write((byte)0x79);
                w.Write(0);
                Done(w, 0xFE, 0, 0, 0);
            }
            else Done(w, 0xFD, 0, 0, 0);
        }

        // COLMETADATA and ROW tokens: integers as int/bigint, reals as float, everything else as nvarchar.
        static void Rows(SQLiteDataReader r, List<object[]> rows, BinaryWriter w)
        {
            var types = new Type[r.FieldCount];
            for (int i = 0; i < types.Length; i++)
            {
                var v = rows.Find(x => !(x[i] is DBNull));
                types[i] = v != null ? v[i].GetType() : r.GetFieldType(i);
            }
            w.Write((byte)0x81);
            w.Write((ushort)types.Length);
            for (int i = 0; i < types.Length; i++)
            {
                w.Write(0);
                w.Write((ushort)1); // nullable
                if (types[i] == typeof(int) || types[i] == typeof(long)) w.Write(new byte[] { 0x26, (byte)(types[i] == typeof(int) ? 4 : 8) });
                else if (types[i] == typeof(double)) w.Write(new byte[] { 0x6D, 8 });
                else { w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); }
                var name = Unicode(r.GetName(i));
                w.Write((byte)(name.Length / 2));
                w.Write(name);
            }
            foreach (var row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < types.Length; i++)
                {
                    bool isNull = row[i] is DBNull;
                    if (types[i] == typeof(int)) { w.Write((byte)(isNull ? 0 : 4)); if (!isNull) w.Write(Convert.ToInt32(row[i])); }
                    else if (types[i] == typeof(long)) { w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write(Convert.ToInt64(row[i])); }
                    else if (types[i] == typeof(double)) { w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write(Convert.ToDouble(row[i])); }
                    else if (isNull) w.Write((ushort)0xFFFF);
                    else
                    {
                        var b = Unicode(Convert.ToString(row[i], CultureInfo.InvariantCulture));
                        w.Write((ushort)b.Length);
                        w.Write(b);
                    }
                }
            }
        }
    }
}
