using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using MK9_System_Manager.Properties;
using Xunit;

namespace MK9_System_Manager.Tests
{
    public class BPSettingTests
    {
        /// <summary>The port scan that the main menu starts at its load and on a device arrival (WndProc).</summary>
        internal static void FindBeltPack()
        {
            // after the scan that the main menu starts at its load, which uses the same serial port
            Assert.True(Ui.WaitFor(() => !Ui.Field<bool>(Ui.MainMenu, "is_testing_port")));
            // CheckComPort is non-public, so it is looked up by reflection and invoked with no
            // arguments on the main menu instance.
            typeof(FormMainMenu).GetMethod("CheckComPort", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.MainMenu, null);
        }

        /// <summary>Opens BP Setting from the main menu and waits until its opening read has ended.</summary>
        internal static Form Open(StandIn bp)
        {
            FindBeltPack();
            Ui.Post(() => Ui.Field<Button>(Ui.MainMenu, "buttonBPSetting").PerformClick());
            Form form = null;
            // The wait ends once the form exists and either its initialize field is true or a
            // message box is open. A read that ends in a message box therefore still returns the
            // form instead of running to the 30000 ms limit, and the caller then deals with that
            // box.
            Assert.True(Ui.WaitFor(() => (form = Ui.OpenForm("FormBPSetting")) != null
                && (Ui.Field<bool>(form, "initialize") || Ui.OpenForm("MessageBoxForm") != null), 30000));
            return form;
        }

        /// <summary>
        /// Click goes through Ui.Post, unlike Back, which uses Ui.Run; in these tests every Click
        /// is followed by closing a message box or choosing a file that the click raises.
        /// </summary>
        private static void Click(Form form, string button)
        {
            Ui.Post(() => Ui.Field<Button>(form, button).PerformClick());
        }

        /// <summary>
        /// Returns the combo's SelectedValue as an object, so callers compare it with boxed ints
        /// such as 4, not with the displayed text.
        /// </summary>
        private static object Value(Form form, string combo)
        {
            return Ui.Run(() => Ui.Field<ComboBox>(form, combo).SelectedValue);
        }

        /// <summary>
        /// The screen shows the number zero-padded to three digits after "No.", so a belt pack
        /// holding 42 shows No.042.
        /// </summary>
        private static string BPNo(Form form)
        {
            return Ui.Run(() => Ui.Field<TextBox>(form, "textBoxBPNo").Text);
        }

        private static void Back(Form form)
        {
            Ui.Run(() => Ui.Field<Button>(form, "buttonBack").PerformClick());
            // Back is done only when the main menu is visible again and no BP Setting form remains
            // open.
            Assert.True(Ui.WaitFor(() => Ui.MainMenu.Visible && Ui.OpenForm("FormBPSetting") == null));
        }

        [Fact]
        public void TheMainMenuFindsTheBeltPackAndEnablesBPSettingAndEasySetting()
        {
            FormMainMenu menu = Ui.MainMenu;
            using (StandIn controller = StandIn.Controller())
            using (StandIn bp = StandIn.BeltPack())
            {
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ"));
                FindBeltPack();
                Assert.NotNull(bp.WaitForLine("RX 'bptype' -> 0001"));
                Assert.Equal("COM3", menu.m_strPortName);
                Assert.True(Ui.WaitFor(() => Ui.Enabled(menu, "buttonBPSetting") && Ui.Enabled(menu, "buttonEasySetting")));
            }
        }

        [Fact]
        public void OpeningReadsEverySettingReadReadsThemAgainAndBackReturnsToTheMenu()
        {
            using (StandIn bp = StandIn.BeltPack("--set bpno=42 --set stone=4 --set tvol.5=0 --set mcid.2=AB12 --set mcname.2=STAGE --set mcsel.2=1"))
            {
                Form form = Open(bp);
                Assert.Equal("No.042", BPNo(form));
                Assert.Equal(4, Value(form, "comboBoxSideTone"));
                Ui.Run(() =>
                {
                    Assert.Equal(0, Ui.Field<DataGridView>(form, "dataGridViewNotifySound")[1, 5].Value);
                    DataGridView ids = Ui.Field<DataGridView>(form, "dataGridViewIDDisplay");
                    // Memory 2 appears in row 1 of the ID grid, one row lower than its number;
                    // columns 1 to 3 hold the ID, the name and the selected flag.
                    Assert.Equal(new object[] { "AB12", "STAGE", true }, new[] { ids[1, 1].Value, ids[2, 1].Value, ids[3, 1].Value });
                    Assert.Equal("ID:0123456789", Ui.Field<Label>(form, "labelID").Text);
                    // The changed number lets the later Read show that it replaces the screen's
                    // values with the belt pack's: No.7 must turn back into No.042.
                    Ui.Field<TextBox>(form, "textBoxBPNo").Text = "No.7";
                });

                Click(form, "buttonRead");
                // Reading asks first; OK starts it, and the completion box may take up to 30000
                // ms.
                Assert.Equal(Resources.StartReading, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.Equal(Resources.CompleteRead, Ui.CloseMessageBox(30000, DialogResult.OK));
                Assert.Equal("No.042", BPNo(form));
                Back(form);
            }
        }

        [Fact]
        public void WriteSendsTheScreenToTheBeltPack()
        {
            using (StandIn bp = StandIn.BeltPack())
            {
                Form form = Open(bp);
                Ui.Run(() =>
                {
                    Ui.Field<TextBox>(form, "textBoxBPNo").Text = "No.077";
                    Ui.Field<ComboBox>(form, "comboBoxTxVox").SelectedValue = 1;
                    Ui.Field<ComboBox>(form, "comboBoxCommunicateGroup").SelectedValue = 1;
                    Ui.Field<ComboBox>(form, "comboBoxSelectGroupB").SelectedValue = 4;
                    Ui.Field<DataGridView>(form, "dataGridViewNotifySound")[1, 2].Value = 3;
                });
                // Lines logged before this count are skipped, so only commands sent by this write
                // are matched.
                int from = bp.LineCount;
                Click(form, "buttonWrite");
                Assert.Equal(Resources.StartWrite, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.Equal(Resources.CompleteWrite, Ui.CloseMessageBox(30000, DialogResult.OK));
                foreach (string sent in new[] { "bpno 077", "txvox 1", "cgroup 1", "group 0 1", "group 1 4", "tvol 2 3" })
                {
                    Assert.NotNull(bp.WaitForLine("RX '" + sent + "' -> 0", from, 1000));
                }
                Back(form);
            }
        }

        [Fact]
        public void WriteOfAnOutOfRangeBPNumberShowsOverRangeBPNoAndSendsNothing()
        {
            using (StandIn bp = StandIn.BeltPack())
            {
                Form form = Open(bp);
                Ui.Run(() => Ui.Field<TextBox>(form, "textBoxBPNo").Text = "No.256");
                int from = bp.LineCount;
                Click(form, "buttonWrite");
                Assert.Equal(Resources.StartWrite, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.Equal(Resources.OverRangeBPNo, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.True(Ui.WaitFor(() => Ui.MainMenu.Visible && Ui.OpenForm("FormBPSetting") == null));
                Assert.Null(bp.WaitForLine("RX", from, 1000));
            }
        }

        /// <summary>
        /// Rewrites one Value element in a saved settings file, found by its Setting ID under
        /// XML-List/BPSetting; for an ID with no match SelectSingleNode returns null and setting
        /// InnerText throws.
        /// </summary>
        private static void SetInFile(string file, int id, string value)
        {
            var xml = new XmlDocument();
            xml.Load(file);
            xml.SelectSingleNode("XML-List/BPSetting/Setting[@ID='" + id + "']/Value").InnerText = value;
            xml.Save(file);
        }

        [Fact]
        public void SaveWritesTheSettingsToAFileAndLoadShowsTheFile()
        {
            // A GUID-based name in the temp folder gives each run its own file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            using (StandIn bp = StandIn.BeltPack("--set bpno=12 --set cgroup=1 --set group.0=1 --set group.1=3"))
            {
                Form form = Open(bp);
                Click(form, "buttonSave");
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Resources.FileSaved, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.Contains("<Value>No.012</Value>", File.ReadAllText(file));

                // The file's A (3) is the B on the screen, its B (2) is another group.
                SetInFile(file, 0, "No.345");
                // IDs used here: 0 holds the BP number, 8 and 9 the groups the comment above calls
                // A and B, and 3, below, the side tone.
                SetInFile(file, 8, "3");
                SetInFile(file, 9, "2");
                Click(form, "buttonLoad");
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Resources.FileRead, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.Equal("No.345", BPNo(form));
                // After Load, the combos show the file's values exactly: communicate group 1, A=3,
                // B=2.
                Assert.Equal(new object[] { 1, 3, 2 }, new[] { Value(form, "comboBoxCommunicateGroup"),
                    Value(form, "comboBoxSelectGroupA"), Value(form, "comboBoxSelectGroupB") });

                // A side tone of 6 in setting 3 makes Load fail with OverRangeSideTone, and the
                // screen closes back to the main menu instead of showing the file.
                SetInFile(file, 3, "6");
                Click(form, "buttonLoad");
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Resources.OverRangeSideTone, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.True(Ui.WaitFor(() => Ui.MainMenu.Visible && Ui.OpenForm("FormBPSetting") == null));
            }
        }

        [Fact]
        public void AnIDRegisteredByHandIsWrittenToItsMemory()
        {
            using (StandIn bp = StandIn.BeltPack())
            {
                Form form = Open(bp);
                Ui.Run(() =>
                {
                    DataGridView register = Ui.Field<DataGridView>(form, "dataGridViewIDRegister");
                    // The first cell is put into edit mode so that its combo editing control
                    // exists; choosing index 2 there makes this row memory 3, as the later mcid 3
                    // line shows.
                    register.CurrentCell = register[0, 0];
                    register.BeginEdit(false);
                    ((ComboBox)register.EditingControl).SelectedIndex = 2;
                    register.EndEdit();
                    register[1, 0].Value = "AB12CD34";
                    register[2, 0].Value = "STAGE1";
                });
                Click(form, "buttonWriteID");
                // WriteID only copies the row into the ID display, where memory 3 lands in row 2;
                // the belt pack gets it from the later Write.
                Assert.True(Ui.WaitFor(() => "AB12CD34".Equals(Ui.Field<DataGridView>(form, "dataGridViewIDDisplay")[1, 2].Value)));

                int from = bp.LineCount;
                Click(form, "buttonWrite");
                Assert.Equal(Resources.StartWrite, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.Equal(Resources.CompleteWrite, Ui.CloseMessageBox(30000, DialogResult.OK));
                // The registered row goes out as mcid 3 and mcname 3, each with the reply 0.
                Assert.NotNull(bp.WaitForLine("RX 'mcid 3 AB12CD34' -> 0", from, 1000));
                Assert.NotNull(bp.WaitForLine("RX 'mcname 3 STAGE1' -> 0", from, 1000));
                Back(form);
            }
        }

        private static string GetLog(Form form)
        {
            // GetLog saves the belt pack log to a new temp file through the save dialog and
            // returns its text.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
            Click(form, "buttonGetLog");
            Assert.True(Ui.ChooseFile(file));
            Assert.Equal(Resources.LogGet, Ui.CloseMessageBox(answer: DialogResult.OK));
            return File.ReadAllText(file);
        }

        [Fact]
        public void TheBPLogStartsStopsGoesToAFileAndClears()
        {
            using (StandIn bp = StandIn.BeltPack())
            {
                Form form = Open(bp);
                Click(form, "buttonStartLog");
                Assert.Equal(Resources.LogStart, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.True(Ui.WaitFor(() => Ui.Field<Button>(form, "buttonStartLog").Text == Resources.LogStop));
                Click(form, "buttonStartLog");
                Assert.Equal(Resources.LogStop, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.NotNull(bp.WaitForLine("RX 'logst 0' -> 0"));

                string log = GetLog(form);
                // After one start and stop, the log counts one entry, and entry 1 is a system
                // operation start with loglv 1 followed by the elapsed-time label.
                Assert.Contains(Resources.LogNumber + ":1", log);
                Assert.Contains("1: " + Resources.SystemOperationStart + ", loglv, 1, " + Resources.ElapsedTime, log);

                Click(form, "buttonClearLog");
                Assert.Equal(Resources.LogClear, Ui.CloseMessageBox(answer: DialogResult.OK));
                // After ClearLog, the saved file holds nothing but the count line with 0.
                Assert.Equal(Resources.LogNumber + ":0", GetLog(form).Trim());
                Back(form);
            }
        }

        [Fact]
        public void InitialiseReturnsTheBeltPackToItsDefaultsAndShowsThem()
        {
            using (StandIn bp = StandIn.BeltPack("--set bpno=42 --set txvox=1"))
            {
                Form form = Open(bp);
                Assert.Equal("No.042", BPNo(form));
                Click(form, "buttonInitialize");
                Assert.Equal(Resources.StartInitialize, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.Equal(Resources.InitializeComp, Ui.CloseMessageBox(30000, DialogResult.OK));
                // Initialise sends factory and then shows the defaults: bpno 42 becomes No.001 and
                // TX VOX 1 becomes 0.
                Assert.NotNull(bp.WaitForLine("RX 'factory' -> 0"));
                Assert.Equal("No.001", BPNo(form));
                Assert.Equal(0, Value(form, "comboBoxTxVox"));
                Back(form);
            }
        }

        [Fact]
        public void ReadingShowsGroupsAAndBAsTheBeltPackHoldsThem()
        {
            // Under 2G+PGM the screen first offers A=1, B=3: A=3 is that B, B=1 that A.
            using (StandIn bp = StandIn.BeltPack("--set cgroup=1 --set group.0=3 --set group.1=1"))
            {
                Form form = Open(bp);
                // No message box appears: A=3 and B=1 under communicate group 1 are shown as held,
                // even though they swap the pair the screen offers first.
                Assert.Null(Ui.Run(() => Ui.OpenForm("MessageBoxForm")));
                Assert.Equal(3, Value(form, "comboBoxSelectGroupA"));
                Assert.Equal(1, Value(form, "comboBoxSelectGroupB"));
                Back(form);
            }
        }

        [Fact]
        public void AfterReadingTheDefaultGroupsAnAEqualToBIsRefused()
        {
            // 2G+PGM with A=1, B=3, the groups the screen already shows.
            using (StandIn bp = StandIn.BeltPack("--set cgroup=1 --set group.0=1 --set group.1=3"))
            {
                Form form = Open(bp);
                // Setting A to B's value 3 raises SelChangeError within 5000 ms, and once that box
                // is closed, A is back at 1.
                Ui.Post(() => Ui.Field<ComboBox>(form, "comboBoxSelectGroupA").SelectedValue = 3);
                Assert.Equal(Resources.SelChangeError, Ui.CloseMessageBox(5000, DialogResult.OK));
                Assert.Equal(1, Value(form, "comboBoxSelectGroupA"));
                Back(form);
            }
        }
    }
}
