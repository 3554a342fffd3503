using System;
using System.IO;
using System.Windows.Forms;
using MK9_System_Manager.Properties;
using Xunit;

namespace MK9_System_Manager.Tests
{
    public class EasySettingTests
    {
        /// <summary>Opens Easy Setting from the main menu (controller and belt pack found) and closes the
        /// read-complete box that its opening read ends with.</summary>
        private static Form Open(StandIn controller)
        {
            FormMainMenu menu = Ui.MainMenu;
            Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ", 0, 60000));
            BPSettingTests.FindBeltPack();
            // The Easy Setting button is only waited on after the belt pack has been found, and it
            // is given up to 20000 ms to become enabled.
            Assert.True(Ui.WaitFor(() => Ui.Field<Button>(menu, "buttonEasySetting").Enabled, 20000));
            Ui.Post(() => Ui.Field<Button>(menu, "buttonEasySetting").PerformClick());
            // The read that opening starts ends in a CompleteRead box, which must be answered
            // before the form is fetched; 30000 ms allows for the whole read.
            Assert.Equal(Resources.CompleteRead, Ui.CloseMessageBox(30000, DialogResult.OK));
            return Ui.Run(() => Ui.OpenForm("FormEasySetting"));
        }

        private static string Text(Form form, string box)
        {
            return Ui.Run(() => Ui.Field<TextBox>(form, box).Text);
        }

        private static void Set(Form form, string box, string text)
        {
            Ui.Run(() => Ui.Field<TextBox>(form, box).Text = text);
        }

        /// <summary>Waits until the controller's MC ID is in the ID box and Start is enabled.</summary>
        private static void WaitReady(Form form)
        {
            Assert.True(Ui.WaitFor(() => Ui.Field<TextBox>(form, "textBoxMCID").Text == "10000001"
                && Ui.Field<Button>(form, "buttonStart").Enabled, 20000));
        }

        private static void Back(Form form)
        {
            Ui.Run(() => Ui.Field<Button>(form, "buttonBack").PerformClick());
            // Back only counts as done once the menu is visible again and no FormEasySetting is
            // left, so the next test's Open starts from the menu.
            Assert.True(Ui.WaitFor(() => Ui.MainMenu.Visible && Ui.OpenForm("FormEasySetting") == null));
        }

        [Fact]
        public void OpeningShowsTheBeltPacksMemoriesAndBackReturnsToTheMenu()
        {
            using (StandIn controller = StandIn.Controller())
            using (StandIn bp = StandIn.BeltPack("--set bpno=42 --set mcid.4=CD34 --set mcname.4=FOYER"))
            {
                Form form = Open(controller);
                // bpno=42 is shown padded to three digits, as No.042.
                Assert.Equal("No.042", Text(form, "textBoxBPNo"));
                Ui.Run(() =>
                {
                    Assert.Equal("ID:0123456789", Ui.Field<Label>(form, "labelBPID").Text);
                    DataGridView grid = Ui.Field<DataGridView>(form, "dataGridViewMCIDDisplay");
                    // Memory 4 is row index 3 because rows count from 0; column 0 holds the memory
                    // label, 1 the ID and 2 the name, which match the mcid.4 and mcname.4 values
                    // given to the belt pack.
                    Assert.Equal(new object[] { "Memory04", "CD34", "FOYER" }, new[] { grid[0, 3].Value, grid[1, 3].Value, grid[2, 3].Value });
                    // Row 9 holding Memory10 shows the grid lists ten memories, not only the ones
                    // the belt pack has filled.
                    Assert.Equal("Memory10", grid[0, 9].Value);
                });
                Back(form);
            }
        }

        [Fact]
        public void GetIDTakesTheControllersMCID()
        {
            using (StandIn controller = StandIn.Controller())
            using (StandIn bp = StandIn.BeltPack())
            {
                Form form = Open(controller);
                // Once a monitor reply has come, no more are asked for: only Get ID fills the box.
                Assert.True(Ui.WaitFor(() => Text(form, "textBoxMCID") == "10000001", 20000));
                // The monitor timer is stopped and the send list is left to drain, so no late
                // monitor reply can refill the box that is emptied next; the ID seen afterwards
                // can then only come from Get ID.
                Ui.Run(() => Ui.Field<Timer>(form, "timerMonitor").Enabled = false);
                Assert.True(Ui.WaitFor(() => FormBase.tcpClient.currentSendList.Count == 0));
                Set(form, "textBoxMCID", "");
                Ui.Post(() => Ui.Field<Button>(form, "buttonGetID").PerformClick());
                Assert.Equal(Resources.GetID, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.Equal("10000001", Text(form, "textBoxMCID"));
                Back(form);
            }
        }

        [Fact]
        public void StartWritesTheIDAndNameIntoTheChosenMemory()
        {
            using (StandIn controller = StandIn.Controller())
            using (StandIn bp = StandIn.BeltPack())
            {
                Form form = Open(controller);
                // SelectedValue 3 picks memory 3, which the belt pack logs as mcid 3 and the grid
                // shows in row index 2.
                Ui.Run(() => Ui.Field<ComboBox>(form, "comboBoxMemory").SelectedValue = 3);
                Set(form, "textBoxMCName", "HALL");
                WaitReady(form);
                // Only belt-pack lines after this count are searched, so traffic from the opening
                // read cannot match.
                int from = bp.LineCount;
                Ui.Post(() => Ui.Field<Button>(form, "buttonStart").PerformClick());
                Assert.Equal(Resources.CompleteWrite, Ui.CloseMessageBox(30000, DialogResult.OK));
                Assert.NotNull(bp.WaitForLine("RX 'mcid 3 10000001' -> 0", from, 1000));
                Assert.NotNull(bp.WaitForLine("RX 'mcname 3 HALL' -> 0", from, 1000));
                Ui.Run(() =>
                {
                    // A completed write leaves the progress bar at 20.
                    Assert.Equal(20, Ui.Field<ProgressBar>(form, "progressBarWriting").Value);
                    // Column 2 of row index 2 is the name of memory 3, so the grid is updated by
                    // the write without another read.
                    Assert.Equal("HALL", Ui.Field<DataGridView>(form, "dataGridViewMCIDDisplay")[2, 2].Value);
                });
                Back(form);
            }
        }

        [Fact]
        public void StartWithAnEmptyIDOrATooLongNameShowsItsMessageAndWritesNothing()
        {
            using (StandIn controller = StandIn.Controller())
            using (StandIn bp = StandIn.BeltPack())
            {
                Form form = Open(controller);
                Set(form, "textBoxMCName", "HALL");
                WaitReady(form);
                int from = bp.LineCount;
                // Emptied and clicked in one step, before a monitor reply can refill the box.
                Ui.Post(() =>
                {
                    Ui.Field<TextBox>(form, "textBoxMCID").Text = "";
                    Ui.Field<Button>(form, "buttonStart").PerformClick();
                });
                Assert.Equal(Resources.BlankInputMCIDMCName, Ui.CloseMessageBox(answer: DialogResult.OK));
                // Waiting again lets the ID box fill back up before the name check, so the second
                // message can only be about the name.
                WaitReady(form);
                Ui.Post(() =>
                {
                    // HALL456789A has 11 characters, a length the screen rejects with
                    // MCIDNameTooLong.
                    Ui.Field<TextBox>(form, "textBoxMCName").Text = "HALL456789A";
                    Ui.Field<Button>(form, "buttonStart").PerformClick();
                });
                Assert.Equal(Resources.MCIDNameTooLong, Ui.CloseMessageBox(answer: DialogResult.OK));
                // Neither rejected click may send an mcid or mcname command: a search from the
                // saved count for the prefix RX 'mc must find nothing within 1000 ms.
                Assert.Null(bp.WaitForLine("RX 'mc", from, 1000));
                Back(form);
            }
        }

        [Fact]
        public void SaveWritesTheIDAndNameToAFileAndLoadShowsThem()
        {
            using (StandIn controller = StandIn.Controller())
            using (StandIn bp = StandIn.BeltPack())
            {
                Form form = Open(controller);
                Set(form, "textBoxMCName", "HALL");
                WaitReady(form);
                // A new GUID as the file name keeps runs from reading each other's files.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
                Ui.Post(() => Ui.Field<Button>(form, "buttonMemorySave").PerformClick());
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Resources.FileSaved, Ui.CloseMessageBox(answer: DialogResult.OK));
                string xml = File.ReadAllText(file);
                Assert.Contains("<MCID>10000001</MCID>", xml);
                Assert.Contains("<MCName>HALL</MCName>", xml);

                // The name is changed before Load, so HALL showing again afterwards can only have
                // come from the file.
                Set(form, "textBoxMCName", "OTHER");
                Ui.Post(() => Ui.Field<Button>(form, "buttonMemoryLoad").PerformClick());
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Resources.FileRead, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.Equal("HALL", Text(form, "textBoxMCName"));
                Back(form);
            }
        }
    }
}
