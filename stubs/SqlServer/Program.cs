// Stand-in for SQL Server, for this project's tests and example only: not SQL Server. A small TDS
// server on 127.0.0.1 that hands every statement to SQLite (Microsoft.Data.Sqlite) on a fresh
// in-memory database. It covers what BookShopOnline's SQL uses: login without encryption, SQL
// batches, RPC calls of sp_executesql and of the stored procedures that the T-SQL scripts it is
// started with create, result sets, row counts and errors.
// Usage: SqlServer <port> <script.sql>...
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

var engine = new Engine();
foreach (var file in args.Skip(1))
    engine.Load(File.ReadAllText(file));
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => Session.Serve(client, engine)) { IsBackground = true }.Start();
}

/// <summary>The database: SQLite, the stored procedures kept by name, and the T-SQL it rewrites.</summary>
class Engine
{
    readonly SqliteConnection db = new SqliteConnection("Data Source=:memory:");
    readonly Dictionary<string, string> procedures = new(StringComparer.OrdinalIgnoreCase);

    public Engine() => db.Open();

    /// <summary>Runs a script's batches (split at GO lines), keeping each CREATE PROCEDURE.</summary>
    public void Load(string script)
    {
        foreach (var batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            var proc = Regex.Match(batch, @"^\s*CREATE\s+PROCEDURE\s+\[?(\w+)\]?.*?\bAS\b(.*)$",
                RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (proc.Success)
                procedures[proc.Groups[1].Value] = proc.Groups[2].Value;
            else if (batch.Trim().Length > 0)
                Run(batch, new(), new Tds(), 0xFD, true);
        }
    }

    /// <summary>Runs a stored procedure kept from the scripts, with the call's parameters.</summary>
    public void Call(string name, List<(string, object)> parameters, Tds output)
    {
        if (procedures.TryGetValue(name, out var body))
            Run(body, parameters, output, 0xFF, false);
        else
            output.Error("Could not find stored procedure '" + name + "'.");
    }

    /// <summary>
    /// Runs SQL and writes its result sets, each ended by a done token, then a last done token with
    /// the rows that the statements changed. An error is written in their place.
    /// </summary>
    public void Run(string sql, List<(string, object)> parameters, Tds output, int doneToken, bool throwOnError)
    {
        var results = new Tds();
        try
        {
            lock (db)
            {
                using var command = db.CreateCommand();
                command.CommandText = Translate(sql);
                foreach (var (name, value) in parameters)
                    command.Parameters.AddWithValue(name.StartsWith('@') ? name : "@" + name, value ?? DBNull.Value);
                using var reader = command.ExecuteReader();
                do
                {
                    if (reader.FieldCount == 0)
                        continue;
                    var types = new char[reader.FieldCount];
                    var names = new string[reader.FieldCount];
                    for (int i = 0; i < types.Length; i++)
                    {
                        types[i] = Kind(reader.GetDataTypeName(i));
                        names[i] = reader.GetName(i);
                    }
                    results.ColumnMetadata(names, types);
                    int count = 0;
                    for (var row = new object[types.Length]; reader.Read(); count++)
                    {
                        reader.GetValues(row);
                        results.Row(types, row);
                    }
                    results.Done(doneToken, Tds.DoneMore | Tds.DoneCount, 0xC1, count);
                } while (reader.NextResult());
                int changed = reader.RecordsAffected;
                output.Write(results.ToArray());
                output.Done(doneToken == 0xFF ? 0xFE : doneToken, changed < 0 ? 0 : Tds.DoneCount, 0, changed);
            }
        }
        catch (Exception e) when (!throwOnError)
        {
            output.Error(e.Message);
        }
    }

    /// <summary>Rewrites only what this project's T-SQL needs and SQLite lacks.</summary>
    static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"^\s*SET\s+IDENTITY_INSERT\b.*$", "", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\b(big)?int\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+PRIMARY\s+KEY",
            "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        return Regex.Replace(sql, @"(?<![\w'])N'", "'");
    }

    /// <summary>
    /// The TDS type a column is sent as, from its declared type, or from SQLite's type of the first
    /// value where it has none: I int, B bit, M money, D datetime, F float, S nvarchar.
    /// </summary>
    static char Kind(string type)
    {
        type = type.ToLowerInvariant();
        return type.Contains("int") ? 'I' : type == "bit" ? 'B'
            : type.Contains("money") || type.Contains("dec") ? 'M'
            : type.Contains("date") ? 'D' : type.Contains("real") || type.Contains("float") ? 'F' : 'S';
    }
}

/// <summary>One client connection: TDS packets in, TDS packets out.</summary>
static class Session
{
    public static void Serve(TcpClient client, Engine engine)
    {
        using var stream = client.GetStream();
        try
        {
            while (true)
            {
                var (type, request) = Receive(stream);
                var response = new Tds();
                switch (type)
                {
                    case 0x12: response.Prelogin(); break;
                    case 0x10: response.LoginAck(); break;
                    case 0x01: engine.Run(Encoding.Unicode.GetString(request, Headers(request), request.Length - Headers(request)), new(), response, 0xFD, false); break;
                    case 0x03: Rpc(request, engine, response); break;
                    default: response.Error("Request type " + type + " is not supported."); break;
                }
                Send(stream, response.ToArray());
            }
        }
        catch (EndOfStreamException) { }
        catch (IOException) { }
    }

    /// <summary>Length of the ALL_HEADERS block at the start of a batch or RPC request.</summary>
    static int Headers(byte[] request) => BitConverter.ToInt32(request, 0);

    static (int, byte[]) Receive(Stream stream)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(body);
            message.Write(body);
        } while ((header[1] & 1) == 0);
        return (header[0], message.ToArray());
    }

    static void Send(Stream stream, byte[] data)
    {
        const int size = 4096 - 8;
        int offset = 0;
        byte packet = 1;
        do
        {
            int length = Math.Min(size, data.Length - offset);
            bool last = offset + length == data.Length;
            stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet++, 0 });
            stream.Write(data, offset, length);
            offset += length;
        } while (offset < data.Length);
    }

    /// <summary>An RPC request: sp_executesql (procedure ID 10, or by name) or a stored procedure by name.</summary>
    static void Rpc(byte[] request, Engine engine, Tds response)
    {
        var reader = new BinaryReader(new MemoryStream(request, Headers(request), request.Length - Headers(request)), Encoding.Unicode);
        int nameLength = reader.ReadUInt16();
        string name = nameLength == 0xFFFF ? (reader.ReadUInt16() == 10 ? "sp_executesql" : "?") : Chars(reader, nameLength);
        reader.ReadUInt16();
        var parameters = new List<(string, object)>();
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
            string parameter = Chars(reader, reader.ReadByte());
            reader.ReadByte();
            parameters.Add((parameter, Value(reader)));
        }
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            engine.Run((string)parameters[0].Item2, parameters.Skip(2).ToList(), response, 0xFF, false);
        else
            engine.Call(name, parameters, response);
    }

    static string Chars(BinaryReader reader, int count) => Encoding.Unicode.GetString(reader.ReadBytes(count * 2));

    /// <summary>Reads a parameter's TYPE_INFO and value, as the value SQLite is given.</summary>
    static object Value(BinaryReader reader)
    {
        int type = reader.ReadByte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6F:
                reader.ReadByte();
                var b = reader.ReadBytes(reader.ReadByte());
                if (b.Length == 0)
                    return null;
                if (type == 0x68)
                    return b[0];
                if (type == 0x26)
                    return b.Length == 4 ? BitConverter.ToInt32(b) : BitConverter.ToInt64(b);
                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(BitConverter.ToUInt32(b, 4) * 10 / 3.0)
                    .ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            case 0xE7:
                reader.ReadBytes(7);
                int size = reader.ReadUInt16();
                return size == 0xFFFF ? null : Encoding.Unicode.GetString(reader.ReadBytes(size));
            default:
                throw new NotSupportedException("Parameter type " + type + " is not supported.");
        }
    }
}

/// <summary>A TDS response being written: tokens in the server's byte order.</summary>
class Tds : MemoryStream
{
    public const int DoneMore = 1, DoneError = 2, DoneCount = 0x10;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    void Byte(int value) => WriteByte((byte)value);
    void Short(int value) { Byte(value); Byte(value >> 8); }
    void Int(long value) { Short((int)value); Short((int)(value >> 16)); }
    void Chars(string text) => Write(Encoding.Unicode.GetBytes(text));
    void ByteText(string text) { Byte(text.Length); Chars(text); }

    public void Prelogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, MARS (off): offsets follow the 21-byte option list.
        Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
            11, 0, 0, 0, 0, 0, 2, 0, 0 });
    }

    public void LoginAck()
    {
        const string program = "SQL Server stand-in";
        Byte(0xAD);
        Short(10 + program.Length * 2);
        Write(new byte[] { 1, 0x74, 0, 0, 4 });
        ByteText(program);
        Write(new byte[] { 11, 0, 0, 0 });
        Byte(0xE3);
        Short(3 + 2 * "BookShopOnline".Length);
        Byte(1);
        ByteText("BookShopOnline");
        Byte(0);
        Byte(0xE3);
        Short(8);
        Byte(7);
        Byte(5);
        Write(Collation);
        Byte(0);
        Done(0xFD, 0, 0, 0);
    }

    public void Done(int token, int status, int command, long count)
    {
        Byte(token);
        Short(status);
        Short(command);
        Int(count);
        Int(count >> 32);
    }

    public void Error(string message)
    {
        Byte(0xAA);
        Short(14 + message.Length * 2);
        Int(50000);
        Byte(1);
        Byte(16);
        Short(message.Length);
        Chars(message);
        Byte(0);
        Byte(0);
        Int(1);
        Done(0xFD, DoneError, 0, 0);
    }

    public void ColumnMetadata(string[] names, char[] types)
    {
        Byte(0x81);
        Short(names.Length);
        for (int i = 0; i < names.Length; i++)
        {
            Int(0);
            Short(1);
            if (types[i] == 'S')
            {
                Byte(0xE7);
                Short(8000);
                Write(Collation);
            }
            else
            {
                Byte("IBMDF".IndexOf(types[i]) switch { 0 => 0x26, 1 => 0x68, 2 => 0x6E, 3 => 0x6F, _ => 0x6D });
                Byte(types[i] == 'I' ? 4 : types[i] == 'B' ? 1 : 8);
            }
            ByteText(names[i]);
        }
    }

    public void Row(char[] types, object[] values)
    {
        Byte(0xD1);
        for (int i = 0; i < types.Length; i++)
        {
            object value = values[i];
            if (value is DBNull)
            {
                if (types[i] == 'S') Short(0xFFFF); else Byte(0);
                continue;
            }
            var culture = CultureInfo.InvariantCulture;
            switch (types[i])
            {
                case 'I': Byte(4); Int(Convert.ToInt32(value, culture)); break;
                case 'B': Byte(1); Byte(Convert.ToInt32(value, culture) != 0 ? 1 : 0); break;
                case 'F': Byte(8); Write(BitConverter.GetBytes(Convert.ToDouble(value, culture))); break;
                case 'M':
                    long money = (long)Math.Round(Convert.ToDecimal(value, culture) * 10000);
                    Byte(8); Int(money >> 32); Int(money);
                    break;
                case 'D':
                    var date = DateTime.Parse(Convert.ToString(value, culture), culture);
                    Byte(8); Int((date.Date - new DateTime(1900, 1, 1)).Days); Int((long)(date.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                default:
                    string text = Convert.ToString(value, culture);
                    Short(text.Length * 2);
                    Chars(text);
                    break;
            }
        }
    }
}
