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
            using (var program = new ProgramRun())
            {
                string menu = program.WaitForWindow("メインメニュー");
                Assert.NotNull(menu);
                string log = Path.Combine(program.Dir, DateTime.Now.ToString("yyyyMM"),
                    "MK9_System_Manager" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                Assert.Contains("アプリケーション起動", File.ReadAllText(log, System.Text.Encoding.GetEncoding("Shift_JIS")));

                // File > Exit
                program.Click(menu, 30, 12);
                program.Click(menu, 40, 36);
                Assert.True(program.Process.WaitForExit(10000));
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
                for (int i = 0; i < 10 && startLog == null; i++)
                {
                    program.Click(program.WaitForWindow("系統監視器"), 10, 10);
                    startLog = program.WaitForWindow("開始日誌", 2000);
                }
                // Start log (once the monitor has its data); the controller's reply sets the button to
                // Properties.Resources.LogStop.
                for (int i = 0; i < 10 && controller.WaitForLine("recv LOG_START_REQ", 0, 2000) == null; i++)
                {
                    program.Click(startLog, 10, 10);
                }
                Assert.NotNull(program.WaitForWindow("停止日誌"));
            }
        }

        [Fact]
        public void VersionMenuShowsTheProgramVersion()
        {
            FormMainMenu menu = Ui.MainMenu;
            Ui.Post(() => Ui.Field<ToolStripMenuItem>(menu, "ToolStripMenuItemVersion").PerformClick());
            Assert.True(Ui.WaitFor(() => Ui.OpenForm("FormVersionDisplay") != null));
            Ui.Run(() =>
            {
                Form dialog = Ui.OpenForm("FormVersionDisplay");
                Assert.Equal(Properties.Resources.VersionDisplay, dialog.Text);
                Assert.Contains(AppCommon.version, Ui.Field<Label>(dialog, "labelVersion").Text);
                Ui.Field<Button>(dialog, "buttonOK").PerformClick();
            });
            Assert.True(Ui.WaitFor(() => Ui.OpenForm("FormVersionDisplay") == null));
        }
    }
}
