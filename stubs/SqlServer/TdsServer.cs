// Stand-in for SQL Server (not the real server): speaks enough TDS 7.4 for
// System.Data.SqlClient (prelogin, login, SQL batches, sp_executesql RPCs,
// transactions) and hands the SQL, made fit by SqlTranslator, to SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        //Chinese_PRC_CI_AS: LCID 0x0804, ignore case, kana and width; code page 936
        static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        static readonly Encoding Gbk;
        /// <summary>
        /// Responses are cut into 4096-byte packets, and the packet size the client asked for at
        /// login is neither used nor confirmed. SQL Server answers the login with a packet size
        /// change.
        /// </summary>
        const int PacketSize = 4096;

        readonly string connectionString;
        readonly string databaseFile;
        readonly int port;
        TcpListener listener;

        static TdsServer()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Gbk = Encoding.GetEncoding(936);
        }

        public TdsServer(string databaseFile, int port)
        {
            this.databaseFile = databaseFile;
            this.port = port;
            connectionString = new SqliteConnectionStringBuilder { DataSource = databaseFile, Pooling = false }.ToString();
        }

        /// <summary>the port listened on (a free one when 0 was given)</summary>
        public int Port { get; private set; }

        public void Start()
        {
            bool isNew = !File.Exists(databaseFile);
            using (SqliteConnection db = Open())
            {
                Execute(db, "pragma journal_mode=wal");
                if (isNew)
                {
                    string schema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "SRMP.sql"));
                    foreach (string statement in SqlTranslator.Translate(schema, new List<string>()))
                    {
                        Execute(db, statement);
                    }
                    AddFloatTriggers(db);
                }
            }
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        SqliteConnection Open()
        {
            SqliteConnection db = new SqliteConnection(connectionString);
            db.Open();
            SqlTranslator.AddFunctions(db);
            return db;
        }

        static void Execute(SqliteConnection db, string sql)
        {
            using (SqliteCommand cmd = db.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>a float column takes text as SQL Server converts it: '' gives 0, text that is no number fails the statement</summary>
        static void AddFloatTriggers(SqliteConnection db)
        {
            List<string[]> columns = new List<string[]>();
            using (SqliteCommand cmd = db.CreateCommand())
            {
                cmd.CommandText = "select m.name, p.name from sqlite_master m join pragma_table_info(m.name) p where m.type = 'table' and lower(p.type) = 'float'";
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columns.Add(new[] { reader.GetString(0), reader.GetString(1) });
                    }
                }
            }
            foreach (string[] c in columns)
            {
                //SQLite keeps text that its REAL affinity could not turn into a number
                foreach (string action in new[] { "insert", "update" })
                {
                    Execute(db, "create trigger " + c[0] + "_" + c[1] + "_" + action + " after " + action + (action == "update" ? " of " + c[1] : "") + " on " + c[0]
                        + " when typeof(new." + c[1] + ") = 'text' begin"
                        + " select raise(abort, 'Error converting data type nvarchar to float.') where trim(new." + c[1] + ") <> '';"
                        + " update " + c[0] + " set " + c[1] + " = 0 where rowid = new.rowid; end");
                }
            }
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => new Session(this, client).Run()) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                //listener stopped
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>one client connection</summary>
        class Session
        {
            readonly TdsServer server;
            readonly TcpClient client;
            readonly Stream stream;
            SqliteConnection db;
            SqliteTransaction tran;
            long tranId;

            public Session(TdsServer server, TcpClient client)
            {
                this.server = server;
                this.client = client;
                //a packet goes as header and body in two writes: no Nagle delay between them
                client.NoDelay = true;
                stream = client.GetStream();
            }

            public void Run()
            {
                try
                {
                    using (db = server.Open())
                    {
                        byte type, status;
                        byte[] message;
                        while ((message = ReadMessage(out type, out status)) != null)
                        {
                            // Only the open transaction is undone on a reset. SQL Server's
                            // connection reset also drops temporary tables and restores SET
                            // options.
                            if ((status & 0x08) != 0 && tran != null)
                            {
                                //reset connection: the pooled connection ends its open transaction
                                tran.Rollback();
                                tran = null;
                            }
                            TokenWriter w = new TokenWriter();
                            switch (type)
                            {
                                case 0x12: PreLogin(w); break;
                                case 0x10: Login(w); break;
                                case 0x01: Batch(w, message); break;
                                case 0x03: Rpc(w, message); break;
                                case 0x0E: TransactionRequest(w, message); break;
                                case 0x06: w.Done(0xFD, 0x0020, 0, 0); break;
                                default: w.Error("unsupported request " + type); w.Done(0xFD, 0x0002, 0, 0); break;
                            }
                            Send(w.ToArray());
                        }
                    }
                }
                catch (IOException)
                {
                    //client gone
                }
                finally
                {
                    if (tran != null)
                    {
                        tran.Dispose();
                    }
                    client.Close();
                }
            }

            byte[] ReadMessage(out byte type, out byte status)
            {
                MemoryStream body = new MemoryStream();
                byte[] header = new byte[8];
                type = 0;
                status = 0;
                byte last;
                bool first = true;
                do
                {
                    if (!ReadFully(header))
                    {
                        return null;
                    }
                    if (first)
                    {
                        type = header[0];
                        status = header[1];
                        first = false;
                    }
                    if (header[0] == 0x06)
                    {
                        //an attention in place of the message's next packet: the client gave the message up
                        type = 0x06;
                        body.SetLength(0);
                    }
                    last = header[1];
                    byte[] data = new byte[((header[2] << 8) | header[3]) - 8];
                    if (!ReadFully(data))
                    {
                        return null;
                    }
                    body.Write(data, 0, data.Length);
                }
                while ((last & 0x01) == 0);
                return body.ToArray();
            }

            bool ReadFully(byte[] buffer)
            {
                int read = 0;
                while (read < buffer.Length)
                {
                    int n = stream.Read(buffer, read, buffer.Length - read);
                    if (n == 0)
                    {
                        return false;
                    }
                    read += n;
                }
                return true;
            }

            void Send(byte[] data)
            {
                int offset = 0;
                do
                {
                    int n = Math.Min(PacketSize - 8, data.Length - offset);
                    bool last = offset + n == data.Length;
                    int length = n + 8;
                    stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)(length >> 8), (byte)length, 0, 0, 1, 0 }, 0, 8);
                    stream.Write(data, offset, n);
                    offset += n;
                }
                while (offset < data.Length);
                stream.Flush();
            }

            static void PreLogin(TokenWriter w)
            {
                //options VERSION, ENCRYPTION (2: not supported), INSTOPT, MARS; then their data
                byte[] options = { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
                                   11, 0, 0, 0, 0, 0, 2, 0, 0 };
                w.Bytes(options);
            }

            /// <summary>
            /// Any login is accepted here because the message is not read, so the user name,
            /// password and requested database are all ignored and every session uses the one
            /// SQLite file. SQL Server checks the credentials and switches to the named database.
            /// </summary>
            static void Login(TokenWriter w)
            {
                w.EnvChange(7, Collation, new byte[0]);
                TokenWriter ack = new TokenWriter();
                ack.Byte(1);
                ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                ack.BVarChar("Microsoft SQL Server");
                ack.Bytes(new byte[] { 11, 0, 0, 0 });
                byte[] body = ack.ToArray();
                w.Byte(0xAD);
                w.UShort(body.Length);
                w.Bytes(body);
                w.Done(0xFD, 0, 0, 0);
            }

            static int SkipHeaders(byte[] message)
            {
                return BitConverter.ToInt32(message, 0);
            }

            void Batch(TokenWriter w, byte[] message)
            {
                int start = SkipHeaders(message);
                string sql = Encoding.Unicode.GetString(message, start, message.Length - start);
                Run(w, sql, new Dictionary<string, object>(), false);
            }

            void Rpc(TokenWriter w, byte[] message)
            {
                BinaryReader r = new BinaryReader(new MemoryStream(message));
                r.BaseStream.Position = SkipHeaders(message);
                int nameLength = r.ReadUInt16();
                int procId = nameLength == 0xFFFF ? r.ReadUInt16() : -1;
                if (procId == -1)
                {
                    r.ReadBytes(nameLength * 2);
                }
                r.ReadUInt16();
                List<string> names = new List<string>();
                List<object> values = new List<object>();
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    names.Add(Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)));
                    // The parameter status byte is skipped, so output parameters get no value
                    // back. SQL Server returns them in RETURNVALUE tokens.
                    r.ReadByte();
                    values.Add(ReadValue(r));
                }
                if (procId != 10 || values.Count < 1)
                {
                    w.Error("only sp_executesql is supported");
                    w.Done(0xFE, 0x0002, 0, 0);
                    return;
                }
                Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // Index 0 holds the statement and index 1 the declaration list, which is not
                // parsed. Each value keeps the type it was sent with, while SQL Server converts it
                // to the declared type.
                for (int i = 2; i < names.Count; i++)
                {
                    parameters[names[i]] = values[i];
                }
                Run(w, (string)values[0], parameters, true);
            }

            /// <summary>reads one parameter's TYPE_INFO and value as a SQLite value</summary>
            static object ReadValue(BinaryReader r)
            {
                byte type = r.ReadByte();
                int length;
                switch (type)
                {
                    case 0x26: //INTN
                    case 0x68: //BITN
                        r.ReadByte();
                        length = r.ReadByte();
                        if (length == 0) return DBNull.Value;
                        byte[] n = r.ReadBytes(length);
                        return length == 1 ? n[0] : length == 2 ? BitConverter.ToInt16(n, 0) : length == 4 ? BitConverter.ToInt32(n, 0) : BitConverter.ToInt64(n, 0);
                    case 0x6D: //FLTN
                        r.ReadByte();
                        length = r.ReadByte();
                        if (length == 0) return DBNull.Value;
                        return length == 4 ? r.ReadSingle() : r.ReadDouble();
                    case 0x6F: //DATETIMN
                        r.ReadByte();
                        length = r.ReadByte();
                        if (length == 0) return DBNull.Value;
                        DateTime time = length == 4
                            ? new DateTime(1900, 1, 1).AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16())
                            : new DateTime(1900, 1, 1).AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() * 10 / 3.0));
                        return SqlTranslator.DateText(time);
                    case 0x6A: //NUMERICN
                    case 0x6C: //DECIMALN
                        r.ReadByte();
                        r.ReadByte();
                        int scale = r.ReadByte();
                        length = r.ReadByte();
                        if (length == 0) return DBNull.Value;
                        int sign = r.ReadByte() == 1 ? 1 : -1;
                        byte[] magnitude = r.ReadBytes(length - 1);
                        double value = 0;
                        for (int i = magnitude.Length - 1; i >= 0; i--)
                        {
                            value = value * 256 + magnitude[i];
                        }
                        // Decimal and numeric values become a double here, so digits beyond about
                        // 15 significant ones are lost. SQL Server keeps them exact.
                        return sign * value / Math.Pow(10, scale);
                    case 0xA7: //BIGVARCHAR
                    case 0xAF: //BIGCHAR
                    case 0xE7: //NVARCHAR
                    case 0xEF: //NCHAR
                    case 0xA5: //BIGVARBINARY
                    case 0xAD: //BIGBINARY
                        int max = r.ReadUInt16();
                        if (type != 0xA5 && type != 0xAD)
                        {
                            r.ReadBytes(5);
                        }
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            data = ReadPlp(r);
                        }
                        else
                        {
                            length = r.ReadUInt16();
                            data = length == 0xFFFF ? null : r.ReadBytes(length);
                        }
                        return Decode(type, data);
                    case 0x22: //IMAGE
                    case 0x23: //TEXT
                    case 0x63: //NTEXT
                        r.ReadInt32();
                        if (type != 0x22)
                        {
                            r.ReadBytes(5);
                        }
                        length = r.ReadInt32();
                        return Decode(type, length == -1 ? null : r.ReadBytes(length));
                    default:
                        throw new InvalidDataException("unsupported parameter type 0x" + type.ToString("X2"));
                }
            }

            static byte[] ReadPlp(BinaryReader r)
            {
                if (r.ReadUInt64() == ulong.MaxValue)
                {
                    return null;
                }
                MemoryStream data = new MemoryStream();
                int chunk;
                while ((chunk = r.ReadInt32()) != 0)
                {
                    data.Write(r.ReadBytes(chunk), 0, chunk);
                }
                return data.ToArray();
            }

            static object Decode(byte type, byte[] data)
            {
                if (data == null) return DBNull.Value;
                switch (type)
                {
                    case 0xE7:
                    case 0xEF:
                    case 0x63:
                        return Encoding.Unicode.GetString(data);
                    case 0xA7:
                    case 0xAF:
                    case 0x23:
                        return Gbk.GetString(data);
                    default:
                        return data;
                }
            }

            void TransactionRequest(TokenWriter w, byte[] message)
            {
                int request = BitConverter.ToUInt16(message, SkipHeaders(message));
                byte[] id = BitConverter.GetBytes(tranId);
                switch (request)
                {
                    case 5: //begin
                        // The isolation level in the request is not read, and SQLite's deferred
                        // transaction is used whatever level SQL Server would have applied.
                        tran = db.BeginTransaction(true);
                        id = BitConverter.GetBytes(++tranId);
                        w.EnvChange(8, id, new byte[0]);
                        break;
                    case 7: //commit
                    case 8: //rollback
                        if (tran != null)
                        {
                            if (request == 7) tran.Commit(); else tran.Rollback();
                            tran = null;
                        }
                        w.EnvChange(request == 7 ? 9 : 10, new byte[0], id);
                        break;
                }
                w.Done(0xFD, 0, 0, 0);
            }

            /// <summary>runs each statement and writes its results; RPCs end with DONEPROC</summary>
            void Run(TokenWriter w, string sql, Dictionary<string, object> parameters, bool rpc)
            {
                int lastDone = -1;
                bool failed = false;
                try
                {
                    // A failing statement ends the whole batch here. SQL Server goes on with the
                    // next statement after most errors, such as a duplicate key, unless XACT_ABORT
                    // is on.
                    foreach (string statement in SqlTranslator.Translate(sql, parameters.Keys))
                    {
                        using (SqliteCommand cmd = db.CreateCommand())
                        {
                            cmd.Transaction = tran;
                            cmd.CommandText = statement;
                            foreach (KeyValuePair<string, object> p in parameters)
                            {
                                cmd.Parameters.AddWithValue(p.Key, p.Value);
                            }
                            using (SqliteDataReader reader = cmd.ExecuteReader())
                            {
                                bool select = reader.FieldCount > 0;
                                long count = select ? WriteResult(w, reader) : reader.RecordsAffected;
                                lastDone = w.Done(rpc ? 0xFF : 0xFD, 0x0011, select ? 0xC1 : 0, count);
                            }
                        }
                    }
                }
                catch (SqliteException e)
                {
                    w.Error(e.Message);
                    failed = true;
                }
                if (rpc)
                {
                    w.Byte(0x79);
                    w.Int(failed ? 1 : 0);
                    w.Done(0xFE, failed ? 0x0002 : 0, 0, 0);
                }
                else if (failed || lastDone < 0)
                {
                    w.Done(0xFD, failed ? 0x0002 : 0, 0, 0);
                }
                else
                {
                    w.ClearMore(lastDone);
                }
            }

            enum Kind { Text, Binary, Float, Int, BigInt, Date }

            /// <summary>COLMETADATA and ROWs of one result; the type of each column from its declared type and values</summary>
            static long WriteResult(TokenWriter w, SqliteDataReader reader)
            {
                int count = reader.FieldCount;
                string[] declared = new string[count];
                for (int i = 0; i < count; i++)
                {
                    try
                    {
                        declared[i] = reader.GetDataTypeName(i);
                    }
                    catch (Exception)
                    {
                        declared[i] = "";
                    }
                }
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] row = new object[count];
                    reader.GetValues(row);
                    rows.Add(row);
                }
                Kind[] kinds = new Kind[count];
                bool[] plp = new bool[count];
                w.Byte(0x81);
                w.UShort(count);
                for (int i = 0; i < count; i++)
                {
                    kinds[i] = KindOf(declared[i], rows, i);
                    w.Int(0);
                    // Every column is sent as nullable with user type 0, while SQL Server reports
                    // each column's own nullability.
                    w.UShort(0x0001);
                    switch (kinds[i])
                    {
                        case Kind.Text:
                        case Kind.Binary:
                            foreach (object[] row in rows)
                            {
                                plp[i] |= !(row[i] is DBNull) && Bytes(kinds[i], row[i]).Length > 8000;
                            }
                            // Text goes out as nvarchar whatever the column was declared as, so a
                            // varchar or char column reads as nvarchar in the metadata, unlike SQL
                            // Server.
                            w.Byte(kinds[i] == Kind.Text ? 0xE7 : 0xA5);
                            w.UShort(plp[i] ? 0xFFFF : 8000);
                            if (kinds[i] == Kind.Text) w.Bytes(Collation);
                            break;
                        case Kind.Float: w.Byte(0x6D); w.Byte(8); break;
                        case Kind.Int: w.Byte(0x26); w.Byte(4); break;
                        case Kind.BigInt: w.Byte(0x26); w.Byte(8); break;
                        case Kind.Date: w.Byte(0x6F); w.Byte(8); break;
                    }
                    w.BVarChar(reader.GetName(i));
                }
                foreach (object[] row in rows)
                {
                    w.Byte(0xD1);
                    for (int i = 0; i < count; i++)
                    {
                        object v = row[i];
                        bool isNull = v == null || v is DBNull;
                        switch (kinds[i])
                        {
                            case Kind.Text:
                            case Kind.Binary:
                                byte[] data = isNull ? null : Bytes(kinds[i], v);
                                if (plp[i])
                                {
                                    if (isNull)
                                    {
                                        w.Bytes(BitConverter.GetBytes(ulong.MaxValue));
                                        break;
                                    }
                                    w.Bytes(BitConverter.GetBytes((ulong)data.Length));
                                    if (data.Length > 0)
                                    {
                                        w.Int(data.Length);
                                        w.Bytes(data);
                                    }
                                    w.Int(0);
                                }
                                else
                                {
                                    w.UShort(isNull ? 0xFFFF : data.Length);
                                    if (!isNull) w.Bytes(data);
                                }
                                break;
                            case Kind.Float:
                                w.Byte(isNull ? 0 : 8);
                                if (!isNull) w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture)));
                                break;
                            case Kind.Int:
                            case Kind.BigInt:
                                int size = kinds[i] == Kind.Int ? 4 : 8;
                                w.Byte(isNull ? 0 : size);
                                if (!isNull) w.Bytes(size == 4 ? BitConverter.GetBytes((int)(long)v) : BitConverter.GetBytes((long)v));
                                break;
                            case Kind.Date:
                                w.Byte(isNull ? 0 : 8);
                                if (!isNull)
                                {
                                    DateTime time = SqlTranslator.ParseDate((string)v).Value;
                                    TimeSpan since = time - new DateTime(1900, 1, 1);
                                    w.Int((int)Math.Floor(since.TotalDays));
                                    w.Int((int)Math.Round((since.TotalMilliseconds - Math.Floor(since.TotalDays) * 86400000) * 3 / 10));
                                }
                                break;
                        }
                    }
                }
                return rows.Count;
            }

            static byte[] Bytes(Kind kind, object v)
            {
                if (kind == Kind.Binary) return (byte[])v;
                return Encoding.Unicode.GetBytes(SqlTranslator.Text(v));
            }

            static Kind KindOf(string declared, List<object[]> rows, int i)
            {
                bool text = false, blob = false, real = false, integer = false, big = false, dates = true;
                foreach (object[] row in rows)
                {
                    object v = row[i];
                    if (v is string)
                    {
                        text = true;
                        dates &= SqlTranslator.ParseDate((string)v) != null;
                    }
                    else if (v is byte[]) blob = true;
                    else if (v is double) real = true;
                    else if (v is long)
                    {
                        integer = true;
                        big |= (long)v > int.MaxValue || (long)v < int.MinValue;
                    }
                }
                string type = declared.ToLowerInvariant();
                if (type == "integer" || type == "real" || type == "text" || type == "blob")
                {
                    //no declared type: SQLite names the value's storage class
                    type = "";
                }
                bool numbers = !text && !blob;
                if ((type.Contains("date") || type.Contains("time")) && !blob && !real && !integer && dates) return Kind.Date;
                if (type.Contains("char") || type.Contains("text")) return Kind.Text;
                if ((type.Contains("image") || type.Contains("binary")) && !text && !real && !integer) return Kind.Binary;
                // Decimal, numeric and money columns go out as float, so SqlClient hands the
                // caller a double where SQL Server would give a decimal.
                if ((type.Contains("float") || type.Contains("dec") || type.Contains("num") || type.Contains("money")) && numbers) return Kind.Float;
                // A bit, tinyint or smallint column goes out as a 4-byte int, and a bigint column
                // also goes out as int unless one of its values leaves the int range. SqlClient
                // therefore gives int where SQL Server would give bool, byte, short or long.
                if (type.Contains("int") && numbers && !real) return big ? Kind.BigInt : Kind.Int;
                if (text) return Kind.Text;
                if (blob) return real || integer ? Kind.Text : Kind.Binary;
                if (real) return Kind.Float;
                if (integer) return big ? Kind.BigInt : Kind.Int;
                return Kind.Text;
            }
        }

        /// <summary>builds a token stream</summary>
        class TokenWriter
        {
            readonly MemoryStream buffer = new MemoryStream();

            public void Byte(int b) { buffer.WriteByte((byte)b); }
            public void Bytes(byte[] b) { buffer.Write(b, 0, b.Length); }
            public void UShort(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
            public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }

            public void BVarChar(string s)
            {
                Byte(s.Length);
                Bytes(Encoding.Unicode.GetBytes(s));
            }

            public void EnvChange(int type, byte[] newValue, byte[] oldValue)
            {
                Byte(0xE3);
                UShort(3 + newValue.Length + oldValue.Length);
                Byte(type);
                Byte(newValue.Length);
                Bytes(newValue);
                Byte(oldValue.Length);
                Bytes(oldValue);
            }

            /// <summary>writes DONE, DONEPROC or DONEINPROC; returns where its status stands</summary>
            public int Done(int token, int status, int command, long rows)
            {
                Byte(token);
                int at = (int)buffer.Position;
                UShort(status);
                UShort(command);
                Bytes(BitConverter.GetBytes(rows));
                return at;
            }

            /// <summary>the last DONE of a batch has no DONE_MORE bit</summary>
            public void ClearMore(int at)
            {
                byte[] data = buffer.GetBuffer();
                data[at] &= 0xFE;
            }

            public void Error(string message)
            {
                TokenWriter body = new TokenWriter();
                // Every error carries number 50000, state 1 and class 16. SQL Server sends the
                // error's own number, such as 2627 for a duplicate key, so code that checks
                // SqlException.Number sees 50000 here.
                body.Int(50000);
                body.Byte(1);
                body.Byte(16);
                body.UShort(message.Length);
                body.Bytes(Encoding.Unicode.GetBytes(message));
                body.BVarChar("SRMP");
                body.BVarChar("");
                body.Int(1);
                byte[] data = body.ToArray();
                Byte(0xAA);
                UShort(data.Length);
                Bytes(data);
            }

            public byte[] ToArray() { return buffer.ToArray(); }
        }
    }
}
