// Stand-in for SQL Server: answers the TDS that System.Data.SqlClient speaks on 127.0.0.1:1433
// and runs each statement on one in-memory SQLite database, filled from the SQL files named on
// the command line. Only what the SearchResultDetails page's calls need.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

class Program
{
    const int PacketSize = 4096;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static SqliteConnection db;

    static void Main(string[] args)
    {
        db = new SqliteConnection("Data Source=:memory:");
        db.Open();
        foreach (string file in args)
        {
            using var load = db.CreateCommand();
            load.CommandText = File.ReadAllText(file);
            load.ExecuteNonQuery();
        }
        var listener = new TcpListener(IPAddress.Loopback, 1433);
        listener.Start();
        Console.WriteLine("SQL Server stand-in on 127.0.0.1:1433");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            try
            {
                while (true)
                {
                    byte type = ReadMessage(stream, out byte[] message);
                    var reply = new MemoryStream();
                    var w = new BinaryWriter(reply, Encoding.Unicode);
                    if (type == 0x12) PreLogin(w);
                    else if (type == 0x10) Login(w);
                    else if (type == 0x03) Rpc(w, message);
                    else if (type == 0x0E) Transaction(w, message);
                    else throw new InvalidDataException("packet type " + type);
                    Send(stream, reply.ToArray());
                }
            }
            catch (IOException) { }
            catch (InvalidDataException e) { Console.WriteLine(e.Message); }
        }
    }

    // A message is one or more packets; the last has the end-of-message bit.
    static byte ReadMessage(Stream stream, out byte[] message)
    {
        var body = new MemoryStream();
        byte[] header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(data);
            body.Write(data);
        } while ((header[1] & 1) == 0);
        message = body.ToArray();
        return header[0];
    }

    static void Send(Stream stream, byte[] reply)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(PacketSize - 8, reply.Length - offset);
            bool last = offset + n == reply.Length;
            stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 });
            stream.Write(reply, offset, n);
            offset += n;
        } while (offset < reply.Length);
    }

    static void PreLogin(BinaryWriter w)
    {
        // VERSION at offset 11, 6 bytes; ENCRYPTION at offset 17, 1 byte: NOT_SUP.
        w.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 0x02 });
    }

    /// <summary>
    /// The login message is never read, so any user name and password are accepted and the database
    /// is always reported as NORROZA, whereas SQL Server checks the credentials and switches to the
    /// requested database.
    /// </summary>
    static void Login(BinaryWriter w)
    {
        EnvChange(w, 1, BVarChar("NORROZA"), BVarChar(""));
        EnvChange(w, 7, BVarByte(Collation), BVarByte(new byte[0]));
        EnvChange(w, 4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
        byte[] name = BVarChar("SQL Server stand-in");
        w.Write((byte)0xAD);
        w.Write((short)(1 + 4 + name.Length + 4));
        w.Write(new byte[] { 1, 0x74, 0x00, 0x00, 0x04 });
        w.Write(name);
        w.Write(new byte[] { 11, 0, 0, 0 });
        Done(w, 0xFD, 0, 0, 0);
    }

    // Transaction Manager request: 5 begin, 7 commit, 8 rollback. Each statement runs on its own,
    // so the request is only acknowledged with the descriptor the client keeps.
    static void Transaction(BinaryWriter w, byte[] message)
    {
        int request = BitConverter.ToInt16(message, BitConverter.ToInt32(message, 0));
        byte[] descriptor = BVarByte(BitConverter.GetBytes(1L));
        byte[] none = BVarByte(new byte[0]);
        if (request == 5) EnvChange(w, 8, descriptor, none);
        else if (request == 7) EnvChange(w, 9, none, descriptor);
        else if (request == 8) EnvChange(w, 10, none, descriptor);
        else throw new InvalidDataException("transaction request " + request);
        Done(w, 0xFD, 0, 0, 0);
    }

    // RPC sp_executesql: the statement, its declarations, then each @parameter as NVARCHAR(n).
    static void Rpc(BinaryWriter w, byte[] message)
    {
        var r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
        r.BaseStream.Position = r.ReadInt32();
        if (r.ReadUInt16() != 0xFFFF || r.ReadUInt16() != 10) throw new InvalidDataException("only sp_executesql");
        r.ReadUInt16();
        var values = new List<KeyValuePair<string, string>>();
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            if (r.ReadByte() != 0xE7 || r.ReadUInt16() == 0xFFFF) throw new InvalidDataException("only NVARCHAR(n) parameters");
            r.ReadBytes(5);
            ushort length = r.ReadUInt16();
            values.Add(new KeyValuePair<string, string>(name, length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length))));
        }
        lock (db)
        {
            try
            {
                using var cmd = db.CreateCommand();
                cmd.CommandText = values[0].Value;
                foreach (var p in values.GetRange(2, values.Count - 2))
                    cmd.Parameters.AddWithValue(p.Key, (object)p.Value ?? DBNull.Value);
                using SqliteDataReader reader = cmd.ExecuteReader();
                if (reader.FieldCount == 0)
                    Done(w, 0xFD, 0x11, 0, reader.RecordsAffected);
                else
                    Rows(w, reader);
                Done(w, 0xFE, 0, 0, 0);
            }
            catch (SqliteException e)
            {
                w.BaseStream.SetLength(0);
                Error(w, e.Message);
                Done(w, 0xFE, 0x02, 0, 0);
            }
        }
    }

    // A column goes out as int when its declared type is int (for an expression, when the first
    // row's value is an integer), else as nvarchar(max).
    static void Rows(BinaryWriter w, SqliteDataReader reader)
    {
        bool any = reader.Read();
        bool[] isInt = new bool[reader.FieldCount];
        w.Write((byte)0x81);
        w.Write((short)reader.FieldCount);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            isInt[i] = reader.GetDataTypeName(i).StartsWith("INT", StringComparison.OrdinalIgnoreCase);
            w.Write(0);
            w.Write((short)1);
            if (isInt[i]) w.Write(new byte[] { 0x26, 4 });
            else { w.Write(new byte[] { 0xE7, 0xFF, 0xFF }); w.Write(Collation); }
            w.Write(BVarChar(reader.GetName(i)));
        }
        long count = 0;
        for (; any; any = reader.Read(), count++)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                bool isNull = reader.IsDBNull(i);
                if (isInt[i])
                {
                    w.Write((byte)(isNull ? 0 : 4));
                    if (!isNull) w.Write(reader.GetInt32(i));
                }
                else if (isNull) w.Write(ulong.MaxValue);
                else
                {
                    byte[] text = Encoding.Unicode.GetBytes(reader.GetString(i));
                    w.Write((ulong)text.Length);
                    if (text.Length > 0) { w.Write(text.Length); w.Write(text); }
                    w.Write(0);
                }
            }
        }
        Done(w, 0xFD, 0x11, 0xC1, count);
    }

    static void Error(BinaryWriter w, string text)
    {
        byte[] server = BVarChar("localhost");
        w.Write((byte)0xAA);
        w.Write((short)(4 + 1 + 1 + 2 + text.Length * 2 + server.Length + 1 + 4));
        w.Write(50000);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((short)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
        w.Write(server);
        w.Write((byte)0);
        w.Write(1);
    }

    static void Done(BinaryWriter w, byte token, short status, short command, long count)
    {
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(count);
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((short)(1 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write(newValue);
        w.Write(oldValue);
    }

    static byte[] BVarChar(string s)
    {
        byte[] b = Encoding.Unicode.GetBytes(s);
        return BVarByte(b, s.Length);
    }

    static byte[] BVarByte(byte[] b) => BVarByte(b, b.Length);

    static byte[] BVarByte(byte[] b, int length)
    {
        byte[] result = new byte[b.Length + 1];
        result[0] = (byte)length;
        b.CopyTo(result, 1);
        return result;
    }
}
