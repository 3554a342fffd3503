using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace MK9_System_Manager.Tests
{
    /// <summary>
    /// The program started as a user starts it (mono MK9_System_Manager.exe) on the tests' X display,
    /// driven with xdotool.
    /// </summary>
    public sealed class ProgramRun : IDisposable
    {
        public static readonly string ExeDir = Path.GetDirectoryName(typeof(ProgramRun).Assembly.Location);
        public readonly Process Process;

        /// <summary>The folder the program runs from: a copy of it, with its own config and log.</summary>
        public readonly string Dir;

        /// <summary>Windows that were there before the program started (Mono's windows carry no pid).</summary>
        private readonly string[] before = Run("xdotool", "search --name .").Split('\n');

        /// <param name="prepare">Runs on the program's folder (its config written) before the program starts.</param>
        public ProgramRun(int port = 2001, string args = "", string language = "", Action<string> prepare = null)
        {
            Dir = Path.Combine(Path.GetTempPath(), "program-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            foreach (string file in Directory.GetFiles(ExeDir))
            {
                if (file.EndsWith(".dll") || file.EndsWith(".exe")) File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)));
            }
            // The program's satellite resources (en/, zh-TW/, ko/).
            foreach (string satellite in Directory.GetFiles(ExeDir, "MK9_System_Manager.resources.dll", SearchOption.AllDirectories))
            {
                string culture = Path.Combine(Dir, Path.GetFileName(Path.GetDirectoryName(satellite)));
                Directory.CreateDirectory(culture);
                File.Copy(satellite, Path.Combine(culture, Path.GetFileName(satellite)));
            }
            string config = File.ReadAllText(Path.Combine(ExeDir, "MK9_System_Manager.exe.config"));
            File.WriteAllText(Path.Combine(Dir, "MK9_System_Manager.exe.config"),
                config.Replace("key=\"Port\" value=\"2001\"", "key=\"Port\" value=\"" + port + "\"")
                    .Replace("key=\"Language\" value=\"\"", "key=\"Language\" value=\"" + language + "\""));
            if (prepare != null) prepare(Dir);

            var info = new ProcessStartInfo("mono", Path.Combine(Dir, "MK9_System_Manager.exe") + " " + args)
            {
                WorkingDirectory = Dir,
                UseShellExecute = false,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process = Process.Start(info);
        }

        public static string Run(string file, string args)
        {
            var info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        /// <summary>Waits for a visible window with this exact title; returns its id or null.</summary>
        public string WaitForWindow(string title, int timeoutMs = 60000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                foreach (string id in Run("xdotool", "search --onlyvisible --name .").Split('\n'))
                {
                    if (id.Length > 0 && !before.Contains(id) && Run("xdotool", "getwindowname " + id) == title) return id;
                }
                Thread.Sleep(300);
            }
            return null;
        }

        /// <summary>Clicks at a point of the window's client area.</summary>
        public void Click(string window, int x, int y)
        {
            Run("xdotool", string.Format("mousemove --window {0} {1} {2} click 1", window, x, y));
            Thread.Sleep(500);
        }

        public void Dispose()
        {
            if (!Process.HasExited) Process.Kill();
            Process.Dispose();
            Directory.Delete(Dir, true);
        }
    }
}
