// Stand-in for the intercom system's main controller / portable controller:
// the TCP frame format the PC program speaks (see src/TcpClient.cs BuildMessage / ReceiveMessage).
//
// Frame: 'P' 'S' | length (2, big-endian, whole frame) | cycle id | sender | command (2, big-endian)
//        | payload | checksum (2, big-endian: low 16 bits of the sum of every byte before it)
// The PC sends with sender 1 (PCtoMC); this stand-in sends with sender 2 (MCtoPC).

namespace Controller;

/// <summary>
/// Build frames a reply with sender 2, a big-endian length, command and 16-bit checksum. Take drops
/// bytes until 'P''S', drops two bytes when a declared length is under 10, waits until the whole
/// frame is buffered, and consumes it. A checksum mismatch returns null with an error. Most
/// responses in Cmd are one above their request, which the command+1 replies rely on.
/// </summary>
enum Cmd : ushort
{
    MC_CONNECT_REQ = 0x0001, MC_CONNECT_RESP = 0x0002,
    MC_DISCONNECT_REQ = 0x0003, MC_DISCONNECT_RESP = 0x0004,
    PC_DISCONNECT_REQ = 0x0005, PC_DISCONNECT_RESP = 0x0006,
    GET_TIME_INFO_REQ = 0x0011, GET_TIME_INFO_RESP = 0x0012,
    SET_TIME_INFO_REQ = 0x0013, SET_TIME_INFO_RESP = 0x0014,
    SET_IP_ADDRESS_REQ = 0x0021, SET_IP_ADDRESS_RESP = 0x0022,
    MODE_START_REQ = 0x0101, MODE_START_RESP = 0x0102,
    MODE_END_REQ = 0x0103, MODE_END_RESP = 0x0104, MODE_START_COMP_RESP = 0x0105,
    MC_INFO_REQ = 0x1001, MC_INFO_RESP = 0x1002,
    MONITOR_MC_REQ = 0x2001, MONITOR_MC_RESP = 0x2002,
    MONITOR_AA_REQ = 0x2003, MONITOR_AA_RESP = 0x2004,
    MONITOR_BP_REQ = 0x2005, MONITOR_BP_RESP = 0x2006,
    MONITOR_PORTABLE_REQ = 0x2007, MONITOR_PORTABLE_RESP = 0x2008,
    SOUND_ROOTING_REQ = 0x2101, SOUND_ROOTING_RESP = 0x2102,
    SET_LOG_LEVEL_REQ = 0x2103, SET_LOG_LEVEL_RESP = 0x2104,
    LOG_START_REQ = 0x2105, LOG_START_RESP = 0x2106,
    LOG_STOP_REQ = 0x2107, LOG_STOP_RESP = 0x2108,
    AA_LED_BLINK_REQ = 0x2201, AA_LED_BLINK_RESP = 0x2202,
    AA_LED_OFF_REQ = 0x2203, AA_LED_OFF_RESP = 0x2204,
    MEMORY_READ_REQ = 0x3001, MEMORY_READ_RESP = 0x3002,
    MEMORY_WRITE_REQ = 0x3003, MEMORY_WRITE_RESP = 0x3004,
    WRITE_AA_NAME_REQ = 0x3011, WRITE_AA_NAME_RESP = 0x3012,
    AA_INFO_REQ = 0x3013, AA_INFO_RESP = 0x3014,
    PORTABLE_MEMORY_READ_REQ = 0x3101, PORTABLE_MEMORY_READ_RESP = 0x3102,
    PORTABLE_MEMORY_WRITE_REQ = 0x3103, PORTABLE_MEMORY_WRITE_RESP = 0x3104,
    PORTABLE_MEMORY_INIT_REQ = 0x3105, PORTABLE_MEMORY_INIT_RESP = 0x3106,
    ADJUST_READ_REQ = 0x4001, ADJUST_READ_RESP = 0x4002,
    MCID_WRITE_REQ = 0x4003, MCID_WRITE_RESP = 0x4004,
    LCD_CAL_ON_REQ = 0x4101, LCD_CAL_ON_RESP = 0x4102,
    LCD_CAL_OFF_REQ = 0x4103, LCD_CAL_OFF_RESP = 0x4104,
    LCD_ALL_REQ = 0x4105, LCD_ALL_RESP = 0x4106,
    VOLUME_GET_REQ = 0x4109, VOLUME_GET_RESP = 0x410A,
    RELAY_SET_REQ = 0x410B, RELAY_SET_RESP = 0x410C,
    VOICE_INIT_REQ = 0x410D, VOICE_INIT_RESP = 0x410E,
    RF_LEVEL_GET_REQ = 0x4201, RF_LEVEL_GET_RESP = 0x4202,
    RF_LEVEL_SET_REQ = 0x4203, RF_LEVEL_SET_RESP = 0x4204,
    RF_LEVEL_OUTPUT_REQ = 0x4205, RF_LEVEL_OUTPUT_RESP = 0x4206,
    RF_CONT_OUTPUT_REQ = 0x4209, RF_CONT_OUTPUT_RESP = 0x420A,
    RF_BURST_OUTPUT_REQ = 0x420D, RF_BURST_OUTPUT_RESP = 0x420E,
    RF_BURST_INPUT_REQ = 0x4211, RF_BURST_INPUT_RESP = 0x4212,
    ALARM_NOTIFY = 0x5001, ALARM_NOTIFY_RESP = 0x5002,
    FIRM_UPDATE_REQ = 0x4300, FIRM_UPDATE_RESP = 0x4301, FIRM_UPDATE_COMP_RESP = 0x4302,
    LOG_GET_REQ = 0x4303, LOG_GET_RESP = 0x4304, LOG_GET_COMP_RESP = 0x4305,
    LCD_BACKLIGHT_REQ = 0x4321, LCD_BACKLIGHT_RESP = 0x4322,
}

record Message(byte Cycle, byte Sender, Cmd Command, byte[] Payload);

static class Frame
{
    public const byte SenderMC = 2;

    public static byte[] Build(Cmd cmd, byte cycle, byte[] payload)
    {
        payload ??= Array.Empty<byte>();
        int length = payload.Length + 10;
        var f = new byte[length];
        f[0] = (byte)'P'; f[1] = (byte)'S';
        f[2] = (byte)(length >> 8); f[3] = (byte)length;
        f[4] = cycle; f[5] = SenderMC;
        f[6] = (byte)((ushort)cmd >> 8); f[7] = (byte)cmd;
        payload.CopyTo(f, 8);
        int sum = 0;
        for (int i = 0; i < length - 2; i++) sum += f[i];
        f[length - 2] = (byte)(sum >> 8); f[length - 1] = (byte)sum;
        return f;
    }

    /// <summary>Takes one whole frame off the front of buf. Returns null when more bytes are needed.
    /// Bad frames are dropped and reported through error.</summary>
    public static Message Take(List<byte> buf, out string error)
    {
        error = null;
        while (buf.Count >= 2 && (buf[0] != 'P' || buf[1] != 'S'))
        {
            buf.RemoveAt(0);
            error = "garbage before frame marker dropped";
        }
        if (buf.Count < 8) return null;
        int length = (buf[2] << 8) | buf[3];
        if (length < 10)
        {
            buf.RemoveRange(0, 2);
            error = $"bad frame length {length}";
            return null;
        }
        if (buf.Count < length) return null;
        var f = buf.GetRange(0, length).ToArray();
        buf.RemoveRange(0, length);
        int sum = 0;
        for (int i = 0; i < length - 2; i++) sum += f[i];
        if ((sum & 0xFFFF) != ((f[length - 2] << 8) | f[length - 1]))
        {
            error = $"checksum mismatch in frame of command 0x{(f[6] << 8) | f[7]:X4}";
            return null;
        }
        return new Message(f[4], f[5], (Cmd)((f[6] << 8) | f[7]), f[8..(length - 2)]);
    }
}
