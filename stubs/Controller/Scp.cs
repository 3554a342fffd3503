// Stand-in for the intercom system's main controller / portable controller:
// its SSH server, which only runs scp (source side "scp -f", sink side "scp -t") over an exec
// channel. Remote paths are kept under the stand-in's root folder (Device.MapPath).
// Any password is accepted for user root.

using System.Diagnostics;
using System.Net;
using System.Security.Claims;
using System.Text;
using Microsoft.DevTunnels.Ssh;
using Microsoft.DevTunnels.Ssh.Algorithms;
using Microsoft.DevTunnels.Ssh.Events;
using Microsoft.DevTunnels.Ssh.Messages;
using Microsoft.DevTunnels.Ssh.Tcp;

namespace Controller;

class ScpServer
{
    readonly Device device;
    readonly int port;
    readonly IKeyPair hostKey = SshAlgorithms.PublicKey.RsaWithSha512.GenerateKeyPair(2048);
    SshServer server;

    public ScpServer(Device device, int port)
    {
        this.device = device;
        this.port = port;
    }

    public void Start(IPAddress address)
    {
        server = new SshServer(new SshSessionConfiguration(), new TraceSource("ssh", SourceLevels.Off))
        {
            Credentials = new SshServerCredentials(hostKey),
        };
        server.SessionAuthenticating += (_, e) =>
        {
            if (e.AuthenticationType == SshAuthenticationType.ClientPassword && e.Username == "root")
                e.AuthenticationTask = Task.FromResult(new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "root") }, "password")));
        };
        server.SessionOpened += (_, session) => session.ChannelOpening += (_, e) =>
        {
            var channel = e.Channel;
            channel.Request += (_, r) => OnChannelRequest(channel, r);
        };
        server.ExceptionRaised += (_, ex) => Log.Line("ssh error: " + ex.Message);
        server.AcceptSessionsAsync(port, address).ContinueWith(t =>
        {
            if (t.IsFaulted) Log.Line($"ssh cannot listen on {address}:{port}: {t.Exception?.GetBaseException().Message}");
        });
        Log.Line($"ssh/scp listening on {address}:{port}");
    }

    public void MoveTo(IPAddress address)
    {
        server?.Dispose();
        Start(address);
    }

    void OnChannelRequest(SshChannel channel, SshRequestEventArgs<ChannelRequestMessage> e)
    {
        if (e.RequestType != "exec") return; // not authorized: only commands are run here
        string command = (e.Request as CommandRequestMessage ?? e.Request.ConvertTo<CommandRequestMessage>()).Command;
        var stream = new SshStream(channel);
        e.IsAuthorized = true;
        e.ResponseContinuation = response =>
        {
            _ = Task.Run(() => Run(channel, stream, command));
            return Task.CompletedTask;
        };
    }

    async Task Run(SshChannel channel, SshStream s, string command)
    {
        uint status = 1;
        try
        {
            var words = ShellWords(command);
            bool from = false, to = false, preserve = false, dirTarget = false;
            var paths = new List<string>();
            foreach (var w in words.Skip(1))
            {
                if (w.Length > 1 && w[0] == '-')
                {
                    from |= w.Contains('f'); to |= w.Contains('t');
                    preserve |= w.Contains('p'); dirTarget |= w.Contains('d');
                }
                else paths.Add(w);
            }
            Log.Line($"ssh exec {command}");
            if (words.FirstOrDefault() != "scp" || from == to || paths.Count == 0)
                await Fail(s, $"{words.FirstOrDefault()}: only scp -f / scp -t are available here");
            else if (from)
                status = await Source(s, paths, preserve);
            else
                status = await Sink(s, paths[^1], dirTarget);
        }
        catch (Exception ex)
        {
            Log.Line("scp error: " + ex.Message);
            try { await Write(s, "\x01scp: " + ex.Message + "\n"); } catch { }
        }
        try { await channel.CloseAsync(status); } catch { }
    }

    /// <summary>scp -f: sends each file to the client (the download side).</summary>
    async Task<uint> Source(SshStream s, List<string> paths, bool preserve)
    {
        uint status = 0;
        if (!await ReadAck(s)) return 1;
        foreach (var remote in paths)
        {
            string local = device.MapPath(remote);
            if (!File.Exists(local))
            {
                await Fail(s, $"{remote}: " + (Directory.Exists(local) ? "not a regular file" : "No such file or directory"));
                status = 1;
                continue;
            }
            var data = await File.ReadAllBytesAsync(local);
            if (preserve)
            {
                long t = new DateTimeOffset(File.GetLastWriteTimeUtc(local)).ToUnixTimeSeconds();
                // The modification time fills both time fields; OpenSSH scp puts the access time
                // in the second one.
                await Write(s, $"T{t} 0 {t} 0\n");
                if (!await ReadAck(s)) return 1;
            }
            // The mode is always 0644 in this stub; OpenSSH scp sends the file's own permission
            // bits.
            await Write(s, $"C0644 {data.Length} {Path.GetFileName(local)}\n");
            if (!await ReadAck(s)) return 1;
            if (data.Length > 0) await s.WriteAsync(data); // a zero-length write would send EOF
            await s.WriteAsync(new byte[] { 0 });
            if (!await ReadAck(s)) return 1;
            Log.Line($"scp sent {remote} ({data.Length} bytes)");
        }
        return status;
    }

    /// <summary>scp -t: receives files from the client (the upload side).</summary>
    async Task<uint> Sink(SshStream s, string target, bool dirTarget)
    {
        string local = device.MapPath(target);
        if (dirTarget && !Directory.Exists(local))
        {
            await Fail(s, $"{target}: Not a directory");
            return 1;
        }
        await s.WriteAsync(new byte[] { 0 });
        long? mtime = null;
        while (true)
        {
            string line = await ReadLine(s);
            if (line == null) return 0; // client is done
            if (line.Length == 0) { await Fail(s, "protocol error: empty line"); return 1; }
            switch (line[0])
            {
                case 'T':
                    mtime = long.Parse(line[1..].Split(' ')[0]);
                    await s.WriteAsync(new byte[] { 0 });
                    break;
                case 'C':
                    {
                        var parts = line.Split(' ', 3);
                        long size = long.Parse(parts[1]);
                        string name = parts[2];
                        if (name.Contains('/') || name == ".." || name == ".")
                        {
                            await Fail(s, $"{name}: invalid file name");
                            return 1;
                        }
                        string dest = Directory.Exists(local) ? Path.Combine(local, name) : local;
                        if (!Directory.Exists(Path.GetDirectoryName(dest)))
                        {
                            await Fail(s, $"{target}: No such file or directory");
                            return 1;
                        }
                        await s.WriteAsync(new byte[] { 0 });
                        using (var f = File.Create(dest))
                        {
                            var buf = new byte[32768];
                            for (long left = size; left > 0;)
                            {
                                int n = await s.ReadAsync(buf, 0, (int)Math.Min(buf.Length, left));
                                if (n <= 0) throw new IOException("connection closed during file data");
                                await f.WriteAsync(buf.AsMemory(0, n));
                                left -= n;
                            }
                        }
                        // Only the modification time is set from a T line; OpenSSH scp also sets
                        // the access time from it.
                        if (mtime != null) File.SetLastWriteTimeUtc(dest, DateTimeOffset.FromUnixTimeSeconds(mtime.Value).UtcDateTime);
                        mtime = null;
                        if (!await ReadAck(s)) return 1;
                        await s.WriteAsync(new byte[] { 0 });
                        Log.Line($"scp received {target.TrimEnd('/')}{(dest == local ? "" : "/" + name)} ({size} bytes)");
                        break;
                    }
                case '\x01':
                case '\x02':
                    Log.Line("scp client error: " + line[1..]);
                    return 1;
                default:
                    // Directory (D) lines are refused in this stub even when the client passes -r;
                    // OpenSSH scp -t creates the directory in recursive mode.
                    await Fail(s, "protocol error: only files (C lines) are accepted");
                    return 1;
            }
        }
    }

    static Task Write(SshStream s, string text) => s.WriteAsync(Encoding.UTF8.GetBytes(text)).AsTask();

    static async Task Fail(SshStream s, string message)
    {
        Log.Line("scp: " + message);
        await Write(s, "\x01scp: " + message + "\n");
    }

    /// <summary>Reads one status byte: 0 is ok; 1 or 2 is followed by a message line.</summary>
    static async Task<bool> ReadAck(SshStream s)
    {
        var b = new byte[1];
        if (await s.ReadAsync(b, 0, 1) <= 0) return false;
        if (b[0] == 0) return true;
        Log.Line("scp client error: " + await ReadLine(s));
        return false;
    }

    /// <summary>Reads up to '\n'; null at end of stream.</summary>
    static async Task<string> ReadLine(SshStream s)
    {
        var line = new List<byte>();
        var b = new byte[1];
        while (true)
        {
            if (await s.ReadAsync(b, 0, 1) <= 0) return line.Count == 0 ? null : Encoding.UTF8.GetString(line.ToArray());
            if (b[0] == '\n') return Encoding.UTF8.GetString(line.ToArray());
            line.Add(b[0]);
        }
    }

    /// <summary>Splits a command line into words the way a POSIX shell does for quoting
    /// ('...', "...", backslash), which covers the client's ShellQuote path transformation.</summary>
    static List<string> ShellWords(string cmd)
    {
        var words = new List<string>();
        var cur = new StringBuilder();
        bool inWord = false;
        for (int i = 0; i < cmd.Length; i++)
        {
            char ch = cmd[i];
            if (ch == '\'')
            {
                int j = cmd.IndexOf('\'', i + 1);
                if (j < 0) j = cmd.Length;
                cur.Append(cmd, i + 1, j - i - 1);
                i = j;
                inWord = true;
            }
            else if (ch == '"')
            {
                for (i++; i < cmd.Length && cmd[i] != '"'; i++)
                {
                    if (cmd[i] == '\\' && i + 1 < cmd.Length && "\"\\$`".Contains(cmd[i + 1])) i++;
                    cur.Append(cmd[i]);
                }
                inWord = true;
            }
            else if (ch == '\\' && i + 1 < cmd.Length)
            {
                cur.Append(cmd[++i]);
                inWord = true;
            }
            else if (char.IsWhiteSpace(ch))
            {
                if (inWord) words.Add(cur.ToString());
                cur.Clear();
                inWord = false;
            }
            else
            {
                cur.Append(ch);
                inWord = true;
            }
        }
        if (inWord) words.Add(cur.ToString());
        return words;
    }
}
