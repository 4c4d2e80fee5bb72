// A stand-in for the Discord desktop client, which these machines lack.
// It listens where the DiscordRichPresence package looks for the client (a Unix socket named
// discord-ipc-0), speaks Discord's IPC frames (int32 opcode, int32 length, UTF-8 JSON, little
// endian), answers the handshake and each command, and prints every presence it is sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

public static class Program
{
    const int Handshake = 0, Frame = 1, Close = 2, Ping = 3, Pong = 4;
    static readonly List<PosixSignalRegistration> Signals = new List<PosixSignalRegistration>(); // kept alive

    public static void Main()
    {
        string path = Path.Combine(SocketDirectory(), "discord-ipc-0");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        if (File.Exists(path)) File.Delete(path); // a stale socket from an earlier run

        var listener = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
        listener.Bind(new UnixDomainSocketEndPoint(path));
        listener.Listen(4);
        // Ctrl+C, kill or a closed terminal: the socket file goes, then the signal ends the program.
        foreach (PosixSignal signal in new[] { PosixSignal.SIGINT, PosixSignal.SIGTERM, PosixSignal.SIGHUP })
            Signals.Add(PosixSignalRegistration.Create(signal, c => { try { File.Delete(path); } catch (IOException) { } }));
        Console.Error.WriteLine("Discord client stand-in listening on " + path);

        while (true)
        {
            Socket client = listener.Accept();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    // The package (DiscordRPC.IO.PipeLocation) tries XDG_RUNTIME_DIR, TMPDIR, TMP and TEMP in
    // that order, then "/temp" (sic); the first one set is where it finds us first.
    static string SocketDirectory()
    {
        foreach (string name in new[] { "XDG_RUNTIME_DIR", "TMPDIR", "TMP", "TEMP" })
        {
            string dir = Environment.GetEnvironmentVariable(name);
            if (dir != null) return dir;
        }
        return "/temp";
    }

    static void Serve(Socket socket)
    {
        using var stream = new NetworkStream(socket, ownsSocket: true);
        bool showing = false; // a presence of this connection is up
        try
        {
            while (ReadFrame(stream, out int opcode, out string json))
            {
                if (opcode == Handshake)
                {
                    var hello = JsonNode.Parse(json);
                    Console.Error.WriteLine("client connected: client_id=" + hello?["client_id"]);
                    var ready = new JsonObject
                    {
                        ["cmd"] = "DISPATCH", ["evt"] = "READY", ["nonce"] = null,
                        ["data"] = new JsonObject
                        {
                            ["v"] = 1,
                            ["config"] = new JsonObject
                            {
                                ["cdn_host"] = "cdn.discordapp.com",
                                ["api_endpoint"] = "//discord.com/api",
                                ["environment"] = "production",
                            },
                            ["user"] = new JsonObject
                            {
                                ["id"] = "1", ["username"] = "standin", ["discriminator"] = "0",
                                ["global_name"] = "Stand-in", ["avatar"] = null, ["bot"] = false,
                                ["flags"] = 0, ["premium_type"] = 0,
                            },
                        },
                    };
                    WriteFrame(stream, Frame, ready.ToJsonString());
                }
                else if (opcode == Frame)
                {
                    var request = JsonNode.Parse(json);
                    string cmd = (string)request?["cmd"];
                    JsonNode args = request?["args"];
                    JsonNode data = new JsonObject();
                    if (cmd == "SET_ACTIVITY")
                    {
                        data = args?["activity"]?.DeepClone();
                        showing = data != null;
                        Report(data == null ? "presence: cleared" : Describe(data));
                    }
                    var reply = new JsonObject
                    {
                        ["cmd"] = cmd, ["nonce"] = request?["nonce"]?.DeepClone(),
                        ["evt"] = request?["evt"]?.DeepClone(), ["data"] = data,
                    };
                    WriteFrame(stream, Frame, reply.ToJsonString());
                }
                else if (opcode == Ping) WriteFrame(stream, Pong, json);
                else if (opcode == Close) break;
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is JsonException)
        {
            Console.Error.WriteLine("connection error: " + e.Message);
        }
        Console.Error.WriteLine("client disconnected");
        // As the real client does, a presence goes when the connection that set it closes.
        if (showing) Report("presence: cleared (client disconnected)");
    }

    static string Describe(JsonNode activity)
    {
        JsonNode assets = activity["assets"];
        return "presence: details=" + Quote(activity["details"]) + " state=" + Quote(activity["state"])
            + " large=" + Quote(assets?["large_image"]) + " large_text=" + Quote(assets?["large_text"])
            + " small=" + Quote(assets?["small_image"]) + " small_text=" + Quote(assets?["small_text"]);
    }

    static void Report(string line)
    {
        lock (Console.Out)
        {
            Console.Out.WriteLine(line);
            Console.Out.Flush();
        }
    }

    static readonly JsonSerializerOptions Plain = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    // A value as JSON (strings quoted, non-ASCII kept), "-" when absent.
    static string Quote(JsonNode value) => value == null ? "-" : value.ToJsonString(Plain);

    static bool ReadFrame(Stream stream, out int opcode, out string json)
    {
        opcode = 0; json = null;
        var header = new byte[8];
        if (!ReadExactly(stream, header)) return false;
        opcode = BitConverter.ToInt32(header, 0);
        int length = BitConverter.ToInt32(header, 4);
        if (length < 0 || length > 1 << 20) throw new IOException("bad frame length " + length);
        var body = new byte[length];
        if (!ReadExactly(stream, body)) return false;
        json = Encoding.UTF8.GetString(body);
        return true;
    }

    static bool ReadExactly(Stream stream, byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    // One write a frame: the package parses each read it gets as one whole frame.
    static void WriteFrame(Stream stream, int opcode, string json)
    {
        byte[] body = Encoding.UTF8.GetBytes(json);
        var frame = new byte[8 + body.Length];
        BitConverter.GetBytes(opcode).CopyTo(frame, 0);
        BitConverter.GetBytes(body.Length).CopyTo(frame, 4);
        body.CopyTo(frame, 8);
        stream.Write(frame, 0, frame.Length);
        stream.Flush();
    }
}
