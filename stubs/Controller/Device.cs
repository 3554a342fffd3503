// Stand-in for the intercom system's main controller / portable controller:
// the device state, and the reply to each request of the PC program's TCP protocol
// (payload layouts as read by the Received* parsers in src/TcpClient.cs).

using System.Globalization;
using System.Net;
using System.Text;

namespace Controller;

/// <summary>
/// Keeps one controller's state and answers its TCP requests: antenna and belt-pack records, four
/// setting-memory banks for each layout, mode, alarms, clock offset and log lines. Handle takes the
/// device lock for each request. A payload shorter than its MinLength entry gets status 0x01 under
/// command+1; otherwise Answer changes the state and replies under command+1. Handle then prints a
/// console line and, while logging is on, adds a timestamped copy to the log file under Root
/// through MapPath. Disconnect and log-get finish on delayed tasks that retake the lock. Console
/// lines go through Command under the same lock.
/// </summary>
class Antenna
{
    public string Name;
    public byte[] Mac;
    public byte Rpn;
    public bool Blink;
    public bool BpConnected;
    public List<string> Alarms = new();
}

class BeltPack
{
    public byte TermId;
    public byte[] Id = new byte[5];
    public int Number;
    public byte Level;
    public byte GroupA, GroupB;
}

class Device
{
    // Layout sizes (without the leading bank byte) of the setting memories:
    // MC: CommunicateSystem, PowerRF, ExternalContact, LedEnabled, LedState, 4 x (Select, Type, Termination), 10 x 9 matrix.
    // Portable: CommunicateSystem, PowerRF, ExternalSync, Line1, Line2, 6 x 5 matrix.
    const int McMemSize = 5 + 12 + 90, McMatrixAt = 17, McIn = 10, McOut = 9;
    const int PMemSize = 5 + 30, PMatrixAt = 5, PIn = 6, POut = 5;
    const string LogFile = "/etc/maincontroller/mc_log.log";

    public readonly bool Portable;
    public readonly string Root;
    public TcpServer Tcp;
    public ScpServer Scp;

    byte[] mcid = { 0x10, 0x00, 0x00, 0x01 };
    IPAddress ip;
    readonly IPAddress subnet = IPAddress.Parse("255.255.255.0");
    readonly byte[] version;
    readonly byte lineCount;
    readonly byte[] transmissionVersion = { 0x01, 0x00 };
    TimeSpan clockOffset;
    byte mode;           // AppCommon.Mode: 0 Running, 1 Setting, 2 Adjust
    byte runState = 1;   // AppCommon.StateMC: 1 Running, 2 Setting, 3 Adjust, 4 VersionUpMC, 5 VersionUpAA
    byte powerState = 1; // 0 battery, else AC
    byte syncState = 1;
    bool logging;
    byte logLevel = 1;
    readonly List<string> alarms = new();
    readonly byte[][] memMC = new byte[4][];
    readonly byte[][] memP = new byte[4][];
    readonly List<Antenna> antennas = new();
    readonly List<BeltPack> beltPacks = new();
    readonly Dictionary<string, int[]> rfLevels = new();
    readonly Dictionary<(byte, byte), int> volumes = new();
    readonly Dictionary<byte, byte> relays = new();
    bool lcdCalibrating;
    byte lcdAll, lcdBacklight;
    string rfTest = "none";
    string lastFirmware = "none";
    readonly List<string> logLines = new();

    public Device(bool portable, string root, IPAddress address)
    {
        Portable = portable;
        Root = Path.GetFullPath(root);
        ip = address;
        version = portable ? new byte[] { 0x02, 0x01, 0x00 } : new byte[] { 0x01, 0x23, 0x00 };
        lineCount = (byte)(portable ? 2 : 4);
        for (int b = 0; b < 4; b++)
        {
            memMC[b] = DefaultMemoryMC();
            memP[b] = DefaultMemoryPortable();
        }
        for (int i = 1; i <= 3; i++)
            antennas.Add(new Antenna
            {
                Name = "AA-" + i,
                Mac = new byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, (byte)i },
                Rpn = (byte)(20 + 10 * i),
                BpConnected = i != 3,
            });
        for (int i = 1; i <= 4; i++)
            beltPacks.Add(new BeltPack
            {
                TermId = (byte)i,
                Id = new byte[] { 0x00, 0x12, 0x34, 0x56, (byte)(0x70 + i) },
                Number = 100 + i,
                Level = (byte)(5 - i),
                GroupA = (byte)((i - 1) % 4),
                GroupB = (byte)(i % 4),
            });
        Directory.CreateDirectory(MapPath("/home/root"));
        Directory.CreateDirectory(Path.GetDirectoryName(MapPath(LogFile)));
        WriteLogFile();
    }

    static byte[] DefaultMemoryMC()
    {
        var m = new byte[McMemSize];
        m[1] = 1; // PowerRF MID
        m[3] = 1; // LedEnabled ON
        return m;
    }

    static byte[] DefaultMemoryPortable()
    {
        var m = new byte[PMemSize];
        m[1] = 1; // PowerRF MID
        m[2] = 1; // ExternalSync DISABLE
        return m;
    }

    /// <summary>Maps a remote absolute path (or one relative to /home/root) into the stand-in's root folder.</summary>
    public string MapPath(string remote)
    {
        // Resolve "." and ".." against the device's own "/" first, then place the result under Root.
        string abs = Path.GetFullPath(remote.StartsWith('/') ? remote : "/home/root/" + remote, "/");
        string full = Path.GetFullPath(Path.Combine(Root, abs.TrimStart('/')));
        if (full != Root && !full.StartsWith(Root + Path.DirectorySeparatorChar))
            throw new UnauthorizedAccessException("path outside the device: " + remote);
        return full;
    }

    void WriteLogFile() => File.WriteAllLines(MapPath(LogFile), logLines);

    static string Mac(byte[] mac) => string.Join(":", mac.Select(b => b.ToString("X2")));
    static string Ascii(byte[] b) => Encoding.ASCII.GetString(b).Split('\0')[0];
    static byte[] Fixed(string s, int n)
    {
        var b = new byte[n];
        Encoding.ASCII.GetBytes(s.Length > n ? s[..n] : s).CopyTo(b, 0);
        return b;
    }
    static string AlarmCode(int code) => "ALM" + code.ToString("D5");
    static byte StateOf(byte mode) => (byte)(mode + 1);

    Antenna FindAntenna(byte[] mac) => antennas.FirstOrDefault(a => a.Mac.SequenceEqual(mac));

    int[] RfLevels(byte[] mac)
    {
        string key = Mac(mac);
        if (!rfLevels.TryGetValue(key, out var l)) rfLevels[key] = l = new[] { 900, 600, 300 };
        return l;
    }

    static readonly Dictionary<Cmd, int> MinLength = new()
    {
        [Cmd.SET_TIME_INFO_REQ] = 14, [Cmd.SET_IP_ADDRESS_REQ] = 4, [Cmd.MODE_START_REQ] = 1,
        [Cmd.MODE_END_REQ] = 1, [Cmd.SOUND_ROOTING_REQ] = 3, [Cmd.SET_LOG_LEVEL_REQ] = 1,
        [Cmd.AA_LED_BLINK_REQ] = 6, [Cmd.AA_LED_OFF_REQ] = 6, [Cmd.MEMORY_READ_REQ] = 1,
        [Cmd.MEMORY_WRITE_REQ] = 1 + McMemSize, [Cmd.PORTABLE_MEMORY_READ_REQ] = 1,
        [Cmd.PORTABLE_MEMORY_WRITE_REQ] = 1 + PMemSize, [Cmd.WRITE_AA_NAME_REQ] = 46,
        [Cmd.MCID_WRITE_REQ] = 4, [Cmd.LCD_ALL_REQ] = 1, [Cmd.LCD_BACKLIGHT_REQ] = 1,
        [Cmd.VOLUME_GET_REQ] = 2, [Cmd.RELAY_SET_REQ] = 2, [Cmd.RF_LEVEL_GET_REQ] = 6,
        [Cmd.RF_LEVEL_SET_REQ] = 12, [Cmd.RF_LEVEL_OUTPUT_REQ] = 10, [Cmd.RF_CONT_OUTPUT_REQ] = 8,
        [Cmd.RF_BURST_OUTPUT_REQ] = 9, [Cmd.RF_BURST_INPUT_REQ] = 8, [Cmd.FIRM_UPDATE_REQ] = 12,
        [Cmd.LOG_GET_REQ] = 1,
    };

    public void Handle(Connection c, Message m)
    {
        lock (this)
        {
            string name = Enum.IsDefined(m.Command) ? m.Command.ToString() : $"0x{(ushort)m.Command:X4}";
            var p = m.Payload;
            string summary;
            if (MinLength.TryGetValue(m.Command, out int min) && p.Length < min)
            {
                summary = $"payload too short ({p.Length} < {min}), answered with failure";
                c.Send(m.Cycle, m.Command + 1, new byte[] { 0x01 });
            }
            else
            {
                summary = Answer(c, m, p);
            }
            string line = $"recv {name} {summary}".TrimEnd();
            if (m.Sender != 1) line += $" (sender byte {m.Sender})";
            Log.Line(line);
            if (logging && m.Command != Cmd.LOG_GET_REQ)
            {
                logLines.Add(DateTime.Now.Add(clockOffset).ToString("yyyy-MM-dd HH:mm:ss ", CultureInfo.InvariantCulture) + line);
                WriteLogFile();
            }
        }
    }

    /// <summary>Applies one request to the state, sends its reply, and returns a short summary for the console.</summary>
    string Answer(Connection c, Message m, byte[] p)
    {
        void Reply(params byte[] payload) => c.Send(m.Cycle, m.Command + 1, payload);
        void Later(int ms, Action action) => Task.Run(async () =>
        {
            await Task.Delay(ms);
            lock (this) action();
        });

        switch (m.Command)
        {
            case Cmd.MC_CONNECT_REQ:
                {
                    // DeviceInfo: the PC reads the kind as BitConverter.ToInt16(DeviceInfo, 0) >> 8,
                    // i.e. the second byte on a little-endian machine (0 main controller, 3 portable).
                    byte kind = (byte)(Portable ? 3 : 0);
                    Reply(0x00, 0x00, kind, transmissionVersion[0], transmissionVersion[1]);
                    return $"-> kind={kind}";
                }
            case Cmd.MC_DISCONNECT_REQ:
                Reply(0x00);
                mode = 0;
                runState = StateOf(mode);
                Later(300, () => { c.Close(); Log.Line("device restarted: connection closed"); });
                return "-> restarting";
            case Cmd.GET_TIME_INFO_REQ:
                {
                    string now = DateTime.Now.Add(clockOffset).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                    Reply(Encoding.ASCII.GetBytes(now));
                    return "-> " + now;
                }
            case Cmd.SET_TIME_INFO_REQ:
                {
                    string s = Encoding.ASCII.GetString(p, 0, 14);
                    bool ok = DateTime.TryParseExact(s, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var t);
                    if (ok) clockOffset = t - DateTime.Now;
                    Reply((byte)(ok ? 0 : 1));
                    return $"time={s}" + (ok ? "" : " (invalid)");
                }
            case Cmd.SET_IP_ADDRESS_REQ:
                {
                    var newIp = new IPAddress(p[..4]);
                    bool ok = p[0] == 127;
                    Reply((byte)(ok ? 0 : 1));
                    if (!ok) return $"ip={newIp} (refused: only 127.x.y.z can be served here)";
                    ip = newIp;
                    Task.Run(async () =>
                    {
                        await Task.Delay(300);
                        Tcp.MoveTo(newIp);
                        Scp?.MoveTo(newIp);
                    });
                    return $"ip={newIp} -> moving there";
                }
            case Cmd.MODE_START_REQ:
                {
                    bool ok = p[0] <= 2;
                    if (ok) { mode = p[0]; runState = StateOf(mode); }
                    Reply((byte)(ok ? 0 : 1), mode);
                    return $"mode={p[0]}" + (ok ? "" : " (invalid)");
                }
            case Cmd.MODE_END_REQ:
                mode = 0;
                runState = StateOf(mode);
                Reply(0x00);
                return $"mode={p[0]} -> back to running";
            case Cmd.MC_INFO_REQ:
                {
                    var r = new List<byte>(mcid);
                    r.AddRange(version);
                    r.Add(lineCount);
                    r.AddRange(ip.GetAddressBytes());
                    r.AddRange(subnet.GetAddressBytes());
                    Reply(r.ToArray());
                    return $"-> mcid={Convert.ToHexString(mcid)} ip={ip}";
                }
            case Cmd.MONITOR_MC_REQ:
                {
                    var r = new List<byte>(mcid) { runState, powerState, syncState, (byte)(logging ? 1 : 0), logLevel, 0 };
                    r.AddRange(memMC[0].AsSpan(McMatrixAt, McIn * McOut).ToArray());
                    AddAlarms(r, alarms, 2);
                    Reply(r.ToArray());
                    return $"-> state={runState} alarms={alarms.Count}";
                }
            case Cmd.MONITOR_PORTABLE_REQ:
                {
                    var r = new List<byte>(mcid) { runState, syncState };
                    r.AddRange(memP[0].AsSpan(PMatrixAt, PIn * POut).ToArray());
                    AddAlarms(r, alarms, 2);
                    Reply(r.ToArray());
                    return $"-> state={runState} alarms={alarms.Count}";
                }
            case Cmd.MONITOR_AA_REQ:
                {
                    var r = new List<byte> { (byte)antennas.Count, 0 };
                    foreach (var a in antennas)
                    {
                        r.Add(a.Rpn);
                        r.Add((byte)(a.Blink ? 1 : 0));
                        r.AddRange(Fixed(a.Name, 40));
                        r.AddRange(a.Mac);
                        r.Add((byte)(a.BpConnected ? 1 : 0));
                        AddAlarms(r, a.Alarms, 1);
                    }
                    Reply(r.ToArray());
                    return $"-> {antennas.Count} antennas";
                }
            case Cmd.MONITOR_BP_REQ:
                {
                    var r = new List<byte> { (byte)beltPacks.Count, 0 };
                    foreach (var b in beltPacks)
                    {
                        r.Add(b.TermId);
                        r.Add(0);
                        var id = new byte[16];
                        b.Id.CopyTo(id, 0);
                        r.AddRange(id);
                        r.Add((byte)(b.Number >> 8));
                        r.Add((byte)b.Number);
                        r.Add(b.Level);
                        r.Add((byte)((b.GroupA << 4) | (b.GroupB & 0x0F)));
                    }
                    Reply(r.ToArray());
                    return $"-> {beltPacks.Count} belt packs";
                }
            case Cmd.SOUND_ROOTING_REQ:
                {
                    byte input = p[0], output = p[1];
                    // MC: the program sends the HS output as 9 (SoundSourceMC.HS) and the HS input of a
                    // paired route as 10 (HS + 1); the matrix holds them at output 8 and input 9.
                    if (!Portable && output == 9) output = 8;
                    if (!Portable && input == 10) input = 9;
                    bool ok = Portable ? input < PIn && output < POut : input < McIn && output < McOut;
                    if (ok)
                    {
                        if (Portable) memP[0][PMatrixAt + input * POut + output] = (byte)(p[2] != 0 ? 1 : 0);
                        else memMC[0][McMatrixAt + input * McOut + output] = (byte)(p[2] != 0 ? 1 : 0);
                    }
                    Reply((byte)(ok ? 0 : 1));
                    return $"in={input} out={output} connect={p[2]}" + (ok ? "" : " (out of range)");
                }
            case Cmd.SET_LOG_LEVEL_REQ:
                logLevel = p[0];
                Reply(0x00);
                return $"level={p[0]}";
            case Cmd.LOG_START_REQ:
                logging = true;
                Reply(0x00);
                return "-> logging on";
            case Cmd.LOG_STOP_REQ:
                logging = false;
                Reply(0x00);
                return "-> logging off";
            case Cmd.AA_LED_BLINK_REQ:
            case Cmd.AA_LED_OFF_REQ:
                {
                    var mac = p[..6];
                    var a = FindAntenna(mac);
                    if (a != null) a.Blink = m.Command == Cmd.AA_LED_BLINK_REQ;
                    Reply(new byte[] { (byte)(a != null ? 0 : 1), 0 }.Concat(mac).ToArray());
                    return $"mac={Mac(mac)}" + (a != null ? $" ({a.Name})" : " (unknown)");
                }
            case Cmd.MEMORY_READ_REQ:
            case Cmd.PORTABLE_MEMORY_READ_REQ:
                {
                    var banks = m.Command == Cmd.MEMORY_READ_REQ ? memMC : memP;
                    byte bank = p[0];
                    if (bank > 3) { Reply(bank); return $"bank={bank} (no such bank)"; }
                    Reply(new[] { bank }.Concat(banks[bank]).ToArray());
                    return $"bank={bank}";
                }
            case Cmd.MEMORY_WRITE_REQ:
            case Cmd.PORTABLE_MEMORY_WRITE_REQ:
                {
                    var banks = m.Command == Cmd.MEMORY_WRITE_REQ ? memMC : memP;
                    byte bank = p[0];
                    bool ok = bank <= 3;
                    if (ok) banks[bank] = p[1..(1 + banks[bank].Length)];
                    Reply((byte)(ok ? 0 : 1));
                    return $"bank={bank} len={p.Length}" + (ok ? "" : " (no such bank)");
                }
            case Cmd.PORTABLE_MEMORY_INIT_REQ:
                for (int b = 0; b < 4; b++) memP[b] = DefaultMemoryPortable();
                Reply(0x00);
                return "-> portable memory back to defaults";
            case Cmd.WRITE_AA_NAME_REQ:
                {
                    var mac = p[..6];
                    string newName = Ascii(p[6..46]);
                    var a = FindAntenna(mac);
                    if (a != null) a.Name = newName;
                    Reply(new byte[] { (byte)(a != null ? 0 : 1), 0 }.Concat(mac).ToArray());
                    return $"mac={Mac(mac)} name=\"{newName}\"" + (a != null ? "" : " (unknown)");
                }
            case Cmd.AA_INFO_REQ:
                {
                    var r = new List<byte> { (byte)antennas.Count, 0 };
                    foreach (var a in antennas)
                    {
                        r.Add(a.Rpn);
                        r.Add(0);
                        r.AddRange(Fixed(a.Name, 40));
                        r.AddRange(a.Mac);
                    }
                    Reply(r.ToArray());
                    return $"-> {antennas.Count} antennas";
                }
            case Cmd.ADJUST_READ_REQ:
                Reply(0x00);
                return "";
            case Cmd.MCID_WRITE_REQ:
                mcid = p[..4];
                Reply(0x00);
                return $"mcid={Convert.ToHexString(mcid)}";
            case Cmd.LCD_CAL_ON_REQ:
            case Cmd.LCD_CAL_OFF_REQ:
                lcdCalibrating = m.Command == Cmd.LCD_CAL_ON_REQ;
                Reply(0x00);
                return $"-> calibration {(lcdCalibrating ? "on" : "off")}";
            case Cmd.LCD_ALL_REQ:
                lcdAll = p[0];
                Reply(0x00);
                return $"sw={p[0]}";
            case Cmd.LCD_BACKLIGHT_REQ:
                lcdBacklight = p[0];
                Reply(0x00);
                return $"sw={p[0]}";
            case Cmd.VOLUME_GET_REQ:
                {
                    // The PC reads the volume, 2 bytes big-endian, at payload offset 2.
                    if (!volumes.TryGetValue((p[0], p[1]), out int v)) volumes[(p[0], p[1])] = v = 512;
                    Reply(p[0], p[1], (byte)(v >> 8), (byte)v);
                    return $"group={p[0]} name={p[1]} -> {v}";
                }
            case Cmd.RELAY_SET_REQ:
                relays[p[0]] = p[1];
                Reply(0x00);
                return $"system={p[0]} sw={p[1]}";
            case Cmd.VOICE_INIT_REQ:
                if (Portable) Array.Clear(memP[0], PMatrixAt, PIn * POut);
                else Array.Clear(memMC[0], McMatrixAt, McIn * McOut);
                Reply(0x00);
                return "-> sound routing cleared";
            case Cmd.RF_LEVEL_GET_REQ:
                {
                    // The PC reads high, mid, low (2 bytes big-endian each) at payload offset 6, after the MAC.
                    var l = RfLevels(p[..6]);
                    var r = new List<byte>(p[..6]);
                    foreach (int v in l) { r.Add((byte)(v >> 8)); r.Add((byte)v); }
                    Reply(r.ToArray());
                    return $"mac={Mac(p[..6])} -> {l[0]}/{l[1]}/{l[2]}";
                }
            case Cmd.RF_LEVEL_SET_REQ:
                {
                    var l = RfLevels(p[..6]);
                    for (int i = 0; i < 3; i++) l[i] = (p[6 + 2 * i] << 8) | p[7 + 2 * i];
                    Reply(0x00);
                    return $"mac={Mac(p[..6])} levels={l[0]}/{l[1]}/{l[2]}";
                }
            case Cmd.RF_LEVEL_OUTPUT_REQ:
                rfTest = $"level output mac={Mac(p[..6])} level={p[6]} ch={p[7]} value={(p[8] << 8) | p[9]}";
                Reply(0x00);
                return rfTest;
            case Cmd.RF_CONT_OUTPUT_REQ:
                rfTest = $"continuous output mac={Mac(p[..6])} ch={p[6]} ant={p[7]}";
                Reply(0x00);
                return rfTest;
            case Cmd.RF_BURST_OUTPUT_REQ:
                rfTest = $"burst output mac={Mac(p[..6])} ch={p[6]} ant={p[7]} slot={p[8]}";
                Reply(0x00);
                return rfTest;
            case Cmd.RF_BURST_INPUT_REQ:
                rfTest = $"burst input mac={Mac(p[..6])} ch={p[6]} ant={p[7]}";
                Reply(0x00);
                return rfTest;
            case Cmd.FIRM_UPDATE_REQ:
                {
                    // kind, timing, MAC (6), path length (4, little-endian as BitConverter writes it), path.
                    byte kind = p[0];
                    int len = Math.Clamp(BitConverter.ToInt32(p, 8), 0, p.Length - 12);
                    string path = Encoding.ASCII.GetString(p, 12, len);
                    Reply(0x00);
                    runState = (byte)(kind == 0 ? 4 : 5);
                    Task.Run(async () =>
                    {
                        string local = null;
                        try { local = MapPath(path); } catch { }
                        for (int i = 0; i < 20 && (local == null || !File.Exists(local)); i++) await Task.Delay(250);
                        bool ok = local != null && File.Exists(local);
                        await Task.Delay(500);
                        lock (this)
                        {
                            runState = StateOf(mode);
                            if (ok) lastFirmware = $"{path} ({new FileInfo(local).Length} bytes, kind {kind})";
                            c.Send(m.Cycle, Cmd.FIRM_UPDATE_COMP_RESP, new[] { (byte)(ok ? 0 : 1) });
                            Log.Line($"send FIRM_UPDATE_COMP_RESP status={(ok ? 0 : 1)} " + (ok ? "(file found)" : "(file missing)"));
                        }
                    });
                    return $"kind={kind} timing={p[1]} mac={Mac(p[2..8])} path={path}";
                }
            case Cmd.LOG_GET_REQ:
                {
                    // The PC's log "delete" sends 1: clear the log. 0 writes the log file out for SCP.
                    if (p[0] == 1) logLines.Clear();
                    WriteLogFile();
                    Reply(0x00);
                    Later(200, () =>
                    {
                        c.Send(m.Cycle, Cmd.LOG_GET_COMP_RESP, new byte[] { 0x00 });
                        Log.Line("send LOG_GET_COMP_RESP status=0");
                    });
                    return $"request={p[0]} -> " + (p[0] == 1 ? "log cleared" : $"log file written ({logLines.Count} lines)");
                }
            case Cmd.PC_DISCONNECT_RESP:
                return p.Length > 0 ? $"status={p[0]}" : "";
            case Cmd.ALARM_NOTIFY_RESP:
                return "";
            default:
                return $"(not handled, len={p.Length})";
        }
    }

    static void AddAlarms(List<byte> r, List<string> list, int countBytes)
    {
        if (countBytes == 2) r.Add((byte)(list.Count >> 8));
        r.Add((byte)list.Count);
        foreach (var a in list) r.AddRange(Fixed(a, 8));
    }

    // ---- console ----

    public const string Help =
@"commands:
  state                      print the state
  mc alarm CODE              set the controller's alarm (0 clears)
  mc sync 0|1 | mc power 0|1 sync state / power supply (0 battery, 1 AC)
  aa N alarm CODE            set active antenna N's alarm (0 clears)
  aa N bp 0|1 | aa N rpn V   belt-pack connection / receive level of antenna N
  aa N led 0|1 | aa N name X LED blinking flag / name of antenna N
  bp N level L               signal level (0-4) of belt pack N
  bp N group A B | bp N term T | bp N number X
  vol GROUP NAME VALUE       volume the VOLUME_GET reply reports
  kick                       send PC_DISCONNECT_REQ to the connected PC
  notify                     send ALARM_NOTIFY to the connected PC
  help";

    public string Command(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return null;
        lock (this)
        {
            try
            {
                switch (w[0])
                {
                    case "state": return State();
                    case "help": return Help;
                    case "kick": return $"PC_DISCONNECT_REQ sent to {Tcp.SendToAll(Cmd.PC_DISCONNECT_REQ, null)} connection(s)";
                    case "notify":
                        {
                            var r = new List<byte>();
                            AddAlarms(r, alarms, 2);
                            return $"ALARM_NOTIFY sent to {Tcp.SendToAll(Cmd.ALARM_NOTIFY, r.ToArray())} connection(s)";
                        }
                    case "mc" when w.Length == 3:
                        {
                            int v = int.Parse(w[2]);
                            switch (w[1])
                            {
                                case "alarm": SetAlarm(alarms, v); break;
                                case "sync": syncState = (byte)v; break;
                                case "power": powerState = (byte)v; break;
                                default: return Help;
                            }
                            return "ok";
                        }
                    case "aa" when w.Length >= 4:
                        {
                            var a = antennas[int.Parse(w[1]) - 1];
                            switch (w[2])
                            {
                                case "alarm": SetAlarm(a.Alarms, int.Parse(w[3])); break;
                                case "bp": a.BpConnected = w[3] != "0"; break;
                                case "rpn": a.Rpn = byte.Parse(w[3]); break;
                                case "led": a.Blink = w[3] != "0"; break;
                                case "name": a.Name = string.Join(' ', w[3..]); break;
                                default: return Help;
                            }
                            return "ok";
                        }
                    case "bp" when w.Length >= 4:
                        {
                            var b = beltPacks[int.Parse(w[1]) - 1];
                            switch (w[2])
                            {
                                case "level": b.Level = byte.Parse(w[3]); break;
                                case "group" when w.Length == 5: b.GroupA = byte.Parse(w[3]); b.GroupB = byte.Parse(w[4]); break;
                                case "term": b.TermId = byte.Parse(w[3]); break;
                                case "number": b.Number = int.Parse(w[3]); break;
                                default: return Help;
                            }
                            return "ok";
                        }
                    case "vol" when w.Length == 4:
                        volumes[(byte.Parse(w[1]), byte.Parse(w[2]))] = int.Parse(w[3]);
                        return "ok";
                    default:
                        return Help;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentOutOfRangeException)
            {
                return "bad value: " + ex.Message;
            }
        }
    }

    static void SetAlarm(List<string> list, int code)
    {
        list.Clear();
        if (code != 0) list.Add(AlarmCode(code));
    }

    string State()
    {
        var s = new StringBuilder();
        s.AppendLine($"kind={(Portable ? "portable controller" : "main controller")} mcid={Convert.ToHexString(mcid)} ip={ip}/{subnet} version={Convert.ToHexString(version)}");
        s.AppendLine($"clock={DateTime.Now.Add(clockOffset):yyyy-MM-dd HH:mm:ss} mode={mode} runState={runState} power={powerState} sync={syncState} logging={logging} logLevel={logLevel} logLines={logLines.Count}");
        s.AppendLine($"alarms=[{string.Join(",", alarms)}]");
        foreach (var a in antennas)
            s.AppendLine($"aa {antennas.IndexOf(a) + 1}: name=\"{a.Name}\" mac={Mac(a.Mac)} rpn={a.Rpn} led={(a.Blink ? 1 : 0)} bp={(a.BpConnected ? 1 : 0)} alarms=[{string.Join(",", a.Alarms)}]");
        foreach (var b in beltPacks)
            s.AppendLine($"bp {beltPacks.IndexOf(b) + 1}: term={b.TermId} id={Convert.ToHexString(b.Id)} number={b.Number} level={b.Level} groups={b.GroupA}/{b.GroupB}");
        for (int b = 0; b < 4; b++)
            s.AppendLine($"memory {(Portable ? "portable" : "MC")} bank {b}: {Convert.ToHexString(Portable ? memP[b] : memMC[b])}");
        s.AppendLine($"rf levels: {string.Join(" ", rfLevels.Select(kv => $"{kv.Key}={string.Join("/", kv.Value)}"))}");
        s.AppendLine($"rf test: {rfTest}");
        s.AppendLine($"volumes: {string.Join(" ", volumes.Select(kv => $"{kv.Key.Item1}/{kv.Key.Item2}={kv.Value}"))} relays: {string.Join(" ", relays.Select(kv => $"{kv.Key}={kv.Value}"))}");
        s.AppendLine($"lcd: calibration={lcdCalibrating} all={lcdAll} backlight={lcdBacklight}");
        s.Append($"last firmware: {lastFirmware}");
        return s.ToString();
    }
}
