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
