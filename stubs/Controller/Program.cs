// Stand-in for the intercom system's main controller / portable controller, for running and
// testing the PC program without hardware. It speaks the program's TCP protocol (Frame.cs,
// Device.cs) and SCP over SSH (Scp.cs).
//
// Usage: Controller [PORT] [--port PORT] [--portable] [--ip 127.x.y.z] [--ssh-port PORT] [--no-ssh] [--root DIR]
//   PORT        TCP port of the protocol (default 2001)
//   --portable  act as a portable controller instead of a main controller
//   --ip        address to listen on (default 127.0.0.1); SET_IP_ADDRESS_REQ moves it
//   --ssh-port  port of the SSH/SCP server (default 22); --no-ssh leaves it off
//   --root      folder that holds the device's files (/etc/..., /home/root/...);
//               default: <temp>/controller-root
// Standard input takes console commands (type "help"); without input it just keeps serving.

using System.Net;

namespace Controller;

static class Log
{
    static readonly object gate = new();

    public static void Line(string text)
    {
        lock (gate)
        {
            Console.Out.WriteLine(text);
            Console.Out.Flush();
        }
    }
}

static class Program
{
    static async Task<int> Main(string[] args)
    {
        int port = 2001, sshPort = 22;
        bool portable = false, ssh = true;
        var ip = IPAddress.Loopback;
        string root = Path.Combine(Path.GetTempPath(), "controller-root");
        try
        {
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--portable": portable = true; break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--ip": ip = IPAddress.Parse(args[++i]); break;
                    case "--ssh-port": sshPort = int.Parse(args[++i]); break;
                    case "--no-ssh": ssh = false; break;
                    case "--root": root = args[++i]; break;
                    default: port = int.Parse(args[i]); break;
                }
            }
        }
        catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException)
        {
            Console.Error.WriteLine("usage: Controller [PORT] [--port PORT] [--portable] [--ip 127.x.y.z] [--ssh-port PORT] [--no-ssh] [--root DIR]");
            return 2;
        }

        var device = new Device(portable, root, ip);
        device.Tcp = new TcpServer(port, device);
        device.Tcp.Start(ip);
        if (ssh)
        {
            device.Scp = new ScpServer(device, sshPort);
            device.Scp.Start(ip);
        }
        Log.Line($"{(portable ? "portable controller" : "main controller")} ready, root {device.Root}");

        _ = Task.Run(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string answer = device.Command(line);
                if (answer != null) Log.Line(answer);
            }
        });
        await Task.Delay(Timeout.Infinite);
        return 0;
    }
}
