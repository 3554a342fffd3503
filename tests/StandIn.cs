using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace MK9_System_Manager.Tests
{
    /// <summary>
    /// A stand-in of stubs/ run as its own process; its standard output is kept line by line.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(ProgramRun.ExeDir, "..", "..", "..", ".."));
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        private StandIn(string file, string args, string readyLine)
        {
            var info = new ProcessStartInfo(file, args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
            };
            process = Process.Start(info);
            DataReceivedEventHandler keep = (sender, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.OutputDataReceived += keep;
            process.ErrorDataReceived += keep;
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            if (WaitForLine(readyLine) == null) throw new InvalidOperationException(file + " " + args + " did not start");
        }

        /// <summary>The folder of the controller's files when it serves SSH; deleted on Dispose.</summary>
        private string deviceRoot;

        /// <summary>The controller stand-in (main controller unless "--portable" is given); with ssh, it also
        /// serves SCP on port 22, its files in a temporary folder of its own.</summary>
        public static StandIn Controller(string args = "", bool ssh = false)
        {
            string dll = Path.Combine(Root, "stubs", "Controller", "bin", "Debug", "net10.0", "Controller.dll");
            if (!ssh) return new StandIn("dotnet", dll + " --no-ssh " + args, "ready");
            string root = Path.Combine(Path.GetTempPath(), "controller-" + Guid.NewGuid().ToString("N"));
            return new StandIn("dotnet", dll + " --root " + root + " " + args, "ready") { deviceRoot = root };
        }

        /// <summary>
        /// The belt-pack stand-in on a pseudo-terminal linked as COM3 in a new folder, which becomes the
        /// current folder: Mono's SerialPort opens "COM3" there and the WMI stand-in lists it.
        /// </summary>
        public static StandIn BeltPack(string args = "")
        {
            string dir = Path.Combine(Path.GetTempPath(), "beltpack-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            return new StandIn("sh", Path.Combine(Root, "stubs", "BeltPack", "start.sh") + " " + dir + " COM3 " + args, "ready");
        }

        /// <summary>Waits for an output line containing text, after skipping the first 'from' lines.</summary>
        public string WaitForLine(string text, int from = 0, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                lock (lines)
                {
                    for (int i = from; i < lines.Count; i++)
                    {
                        if (lines[i].Contains(text)) return lines[i];
                    }
                }
                Thread.Sleep(100);
            }
            return null;
        }

        public int LineCount { get { lock (lines) return lines.Count; } }

        /// <summary>Sends a console command to the stand-in.</summary>
        public void Command(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
            process.Dispose();
            if (deviceRoot != null && Directory.Exists(deviceRoot)) Directory.Delete(deviceRoot, true);
        }
    }
}
