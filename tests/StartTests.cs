/*
 * Checks what the program does at startup, mostly by launching it as a separate process through
 * ProgramRun. The prepare callback edits the program's folder or config before launch, windows are
 * then found by their titles and clicked at coordinates relative to them. Tests that also start a
 * StandIn controller on port 2002 confirm the connect request sent at startup. The version test
 * instead works on the in-process main menu through Ui.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MK9_System_Manager.Common;
using Xunit;

namespace MK9_System_Manager.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheLogAndShowsTheMainMenuThenFileExitEndsIt()
        {
            // an old month's log folder, and a folder of the user's beside the program
            using (var program = new ProgramRun(prepare: dir =>
                {
                    // A folder named like an old yyyyMM log month must be removed at startup,
                    // while "1backup", which also starts with a digit, must survive.
                    Directory.CreateDirectory(Path.Combine(dir, "201001"));
                    Directory.CreateDirectory(Path.Combine(dir, "1backup"));
                }))
            {
                string menu = program.WaitForWindow("メインメニュー");
                Assert.NotNull(menu);
                // The log sits in this month's folder under a file named with today's date and is
                // read as Shift_JIS.
                string log = Path.Combine(program.Dir, DateTime.Now.ToString("yyyyMM"),
                    "MK9_System_Manager" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                Assert.Contains("アプリケーション起動", File.ReadAllText(log, System.Text.Encoding.GetEncoding("Shift_JIS")));
                // only old month folders are deleted
                Assert.False(Directory.Exists(Path.Combine(program.Dir, "201001")));
                Assert.True(Directory.Exists(Path.Combine(program.Dir, "1backup")));

                // File > Exit
                program.Click(menu, 30, 12);
                program.Click(menu, 40, 36);
                Assert.True(program.Process.WaitForExit(10000));
            }
        }

        [Fact]
        public void StartWithNoIPAddressSettingOrNoLogFileConnectsToTheDefaultAndSavesIt()
        {
            string config = null;
            using (StandIn controller = StandIn.Controller("--port 2002"))
            using (var program = new ProgramRun(port: 2002, prepare: dir =>
                {
                    // no IPAddress key; a delete cycle of 0 deletes this month's log folder, so the log cannot open
                    config = Path.Combine(dir, "MK9_System_Manager.exe.config");
                    File.WriteAllText(config, File.ReadAllText(config).Replace("<add key=\"IPAddress\" value=\"127.0.0.1\" />", "")
                        .Replace("key=\"OutputLogDeleteCycle\" value=\"3\"", "key=\"OutputLogDeleteCycle\" value=\"0\""));
                }))
            {
                Assert.NotNull(program.WaitForWindow("メインメニュー"));
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ"));
                Assert.Contains("<add key=\"IPAddress\" value=\"127.0.0.1\" />", File.ReadAllText(config));
            }
        }

        [Fact]
        public void LanguageSettingShowsTheScreensAndTheResourceMessagesInThatLanguage()
        {
            using (StandIn controller = StandIn.Controller("--port 2002"))
            using (var program = new ProgramRun(port: 2002, language: "zh-Tw"))
            {
                Assert.NotNull(program.WaitForWindow("主選單"));
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ"));
                // System Monitor is enabled by the connect reply: click it until the monitor shows.
                string startLog = null;
                // Up to ten tries, each clicking the monitor button and waiting up to 2 seconds
                // for the start log button to appear.
                for (int i = 0; i < 10 && startLog == null; i++)
                {
                    program.Click(program.WaitForWindow("系統監視器"), 10, 10);
                    startLog = program.WaitForWindow("開始日誌", 2000);
                }
                // Start log (once the monitor has its data); the controller's reply sets the button to
                // Properties.Resources.LogStop.
                for (int i = 0; i < 10 && controller.WaitForLine("recv LOG_START_REQ", 0, 2000) == null; i++)
                {
                    // Clicked again until LOG_START_REQ is seen, waiting up to 2 seconds each time
                    // and giving up after ten tries.
                    program.Click(startLog, 10, 10);
                }
                Assert.NotNull(program.WaitForWindow("停止日誌"));
            }
        }

        [Fact]
        public void VersionMenuShowsTheProgramVersion()
        {
            // Runs against the main menu inside the test process, not a launched program.
            FormMainMenu menu = Ui.MainMenu;
            // Posted because the version dialog is modal and would block Ui.Run until closed.
            Ui.Post(() => Ui.Field<ToolStripMenuItem>(menu, "ToolStripMenuItemVersion").PerformClick());
            Assert.True(Ui.WaitFor(() => Ui.OpenForm("FormVersionDisplay") != null));
            Ui.Run(() =>
            {
                Form dialog = Ui.OpenForm("FormVersionDisplay");
                Assert.Equal(Properties.Resources.VersionDisplay, dialog.Text);
                Assert.Contains(AppCommon.version, Ui.Field<Label>(dialog, "labelVersion").Text);
                Ui.Field<Button>(dialog, "buttonOK").PerformClick();
            });
            // Pressing OK must close the dialog.
            Assert.True(Ui.WaitFor(() => Ui.OpenForm("FormVersionDisplay") == null));
        }
    }
}
