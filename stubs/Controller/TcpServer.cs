// Stand-in for the intercom system's main controller / portable controller:
// the TCP listener the PC program connects to, one Connection per accepted client.

using System.Net;
using System.Net.Sockets;

namespace Controller;

class TcpServer
{
    readonly int port;
    readonly Device device;
    readonly List<Connection> connections = new();
    TcpListener listener;

    public TcpServer(int port, Device device)
    {
        this.port = port;
        this.device = device;
    }

    public void Start(IPAddress address)
    {
        listener = new TcpListener(address, port);
        listener.Start();
        Log.Line($"tcp listening on {address}:{port}");
        _ = AcceptLoop(listener);
    }

    /// <summary>The device moves to a new address: drop every connection and listen there.</summary>
    public void MoveTo(IPAddress address)
    {
        listener?.Stop();
        CloseAll();
        try { Start(address); }
        catch (Exception ex) { Log.Line($"tcp cannot listen on {address}:{port}: {ex.Message}"); }
    }

    public void CloseAll()
    {
        lock (connections)
        {
            foreach (var c in connections.ToArray()) c.Close();
        }
    }

    /// <summary>Sends a frame the controller starts itself (not a reply) to every connected PC.</summary>
    public int SendToAll(Cmd cmd, byte[] payload)
    {
        lock (connections)
        {
            // The PC matches ALARM_NOTIFY / PC_DISCONNECT_REQ to its pending requests by cycle id
            // alone, so pick an id far from the ones it is using now.
            foreach (var c in connections) c.Send((byte)(c.LastCycle + 0x80), cmd, payload);
            return connections.Count;
        }
    }

    async Task AcceptLoop(TcpListener l)
    {
        while (true)
        {
            System.Net.Sockets.TcpClient client;
            try { client = await l.AcceptTcpClientAsync(); }
            catch { return; } // listener stopped
            var conn = new Connection(client, device);
            lock (connections) connections.Add(conn);
            Log.Line($"tcp connection from {client.Client.RemoteEndPoint}");
            _ = Task.Run(async () =>
            {
                await conn.Run();
                lock (connections) connections.Remove(conn);
                Log.Line("tcp connection closed");
            });
        }
    }
}

class Connection
{
    readonly System.Net.Sockets.TcpClient client;
    readonly NetworkStream stream;
    readonly Device device;
    readonly object writeLock = new();
    public byte LastCycle;

    public Connection(System.Net.Sockets.TcpClient client, Device device)
    {
        this.client = client;
        this.device = device;
        stream = client.GetStream();
    }

    public void Send(byte cycle, Cmd cmd, byte[] payload)
    {
        var frame = Frame.Build(cmd, cycle, payload);
        try
        {
            lock (writeLock) stream.Write(frame, 0, frame.Length);
        }
        catch (Exception ex) { Log.Line($"send {cmd} failed: {ex.Message}"); }
    }

    public void Close()
    {
        try { client.Close(); } catch { }
    }

    public async Task Run()
    {
        var buffer = new List<byte>();
        var chunk = new byte[4096];
        try
        {
            while (true)
            {
                int n = await stream.ReadAsync(chunk, 0, chunk.Length);
                if (n <= 0) break;
                buffer.AddRange(chunk.AsSpan(0, n).ToArray());
                while (true)
                {
                    var msg = Frame.Take(buffer, out var error);
                    if (error != null) Log.Line("recv error: " + error);
                    if (msg == null)
                    {
                        if (error != null) continue;
                        break;
                    }
                    LastCycle = msg.Cycle;
                    device.Handle(this, msg);
                }
            }
        }
        catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is SocketException) { }
        Close();
    }
}
