using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MK9_System_Manager.Tests
{
    /// <summary>
    /// The MC/AA setting jobs, from the main menu's MC/AA Setting button, against the controller stand-in.
    /// </summary>
    public class MCAASettingTests
    {
        private static T F<T>(object owner, string name)
        {
            // Shortens the many field lookups in this class; the lookup is by field name, so a
            // renamed control breaks the test at run time, not at build time.
            return Ui.Field<T>(owner, name);
        }

        private static object Combo(Form form, string name)
        {
            return F<ComboBox>(form, name).SelectedValue;
        }

        /// <summary>Wire grid: column 1 wire (0 4W, 1 2W), 2 type, 3 termination; row = line.</summary>
        private static DataGridViewCell Wire(Form form, int column, int line)
        {
            // The indexer takes the column first, so Wire(form, 1, 0) is the wire cell of LINE1
            // and Wire(form, 3, 3) the termination of LINE4.
            return F<DataGridView>(form, "dataGridViewWType")[column, line];
        }

        private static DataGridViewCell Matrix(Form form, int row, int column)
        {
            // Unlike Wire, this takes the row first; Matrix(form, 3, 4) is the cell that the bank
            // test routes as input 2 to output 1.
            return F<DataGridView>(form, "dataGridViewSoundMatrix").Rows[row].Cells[column];
        }

        /// <summary>MC/AA Setting, OK in the popup; returns the setting screen once it shows the Temp bank.</summary>
        private static Form Open(StandIn controller)
        {
            EnterSetting(controller, "buttonMC_AA_Setting");
            return Shown(controller);
        }

        /// <summary>Main menu > a setting button, once the controller's connect reply enables it, then OK in the popup
        /// that stops the intercom (MC/AA and portable setting).</summary>
        internal static void EnterSetting(StandIn controller, string menuButton)
        {
            FormMainMenu menu = Ui.MainMenu;
            Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ", 0, 60000));
            Assert.True(Ui.WaitFor(() => F<Button>(menu, menuButton).Enabled, 20000));
            Ui.Run(() => F<Button>(menu, menuButton).PerformClick());
            // The menu click brings up PopUpInCamStop, and only its OK leads on to the setting
            // screen; the first test answers Cancel instead and stays on the menu.
            Ui.Run(() => F<Button>(Ui.OpenForm("PopUpInCamStop"), "buttonOK").PerformClick());
        }

        /// <summary>Waits for the setting screen to show what it read: machine info and the Temp bank.</summary>
        private static Form Shown(StandIn controller)
        {
            Form form = null;
            // form is set on every poll, so the caller gets the instance that passed. The version
            // label leaving "-" and the wait popup having closed are together taken as the read
            // being complete.
            Assert.True(Ui.WaitFor(() => (form = Ui.OpenForm("FormMCAASetting")) != null
                && F<Label>(form, "labelVersion").Text != "-" && !F<PopUpMessage>(form, "popUpWaitDataDialog").IsShow));
            return form;
        }

        /// <summary>Reads a bank with its button and waits until the screen shows what shows() looks for.</summary>
        private static void Read(Form form, string button, Func<bool> shows)
        {
            Ui.Post(() => F<Button>(form, button).PerformClick());
            // The bank button turns disabled once its bank is the one shown, and shows() tells the
            // new bank's values from the old. For example, bank 2 is read with contact output 0
            // expected after Temp was set to 1.
            Assert.True(Ui.WaitFor(() => !F<Button>(form, button).Enabled && shows()));
        }

        /// <summary>Clicks Write (or Load) and waits for the controller to receive the bank.</summary>
        private static void Write(StandIn controller, Form form, string button, int bank)
        {
            // The count is taken before the click so that an earlier write to the same bank cannot
            // satisfy the wait.
            int from = controller.LineCount;
            Ui.Run(() => F<Button>(form, button).PerformClick());
            Assert.NotNull(controller.WaitForLine("recv MEMORY_WRITE_REQ bank=" + bank, from));
        }

        /// <summary>What the controller holds in a bank, as hex: 0 communication system, 1 RF power,
        /// 2 contact output, 3 AA LED, 5 + 3 * line wire/type/termination, 17 + 9 * in + out the matrix.</summary>
        private static string Bank(StandIn controller, int bank)
        {
            int from = controller.LineCount;
            controller.Command("state");
            string line = controller.WaitForLine("memory MC bank " + bank + ":", from);
            return line.Substring(line.IndexOf(':') + 2);
        }

        private static string Byte(string bank, int index)
        {
            // Byte i starts at character 2 * i; Byte(bank, 26), the matrix byte for in 1 and out
            // 0, reads characters 52 and 53.
            return bank.Substring(2 * index, 2);
        }

        /// <summary>Back on a setting screen: the controller returns to running and the main menu shows.</summary>
        internal static void Back(StandIn controller, Form form)
        {
            int from = controller.LineCount;
            Ui.Run(() => F<Button>(form, "buttonBack").PerformClick());
            // mode=0 is the running mode that Back requests. The form's own type name is used in
            // the next wait, so the helper serves any setting screen.
            Assert.NotNull(controller.WaitForLine("recv MODE_START_REQ mode=0", from));
            Assert.True(Ui.WaitFor(() => Ui.MainMenu.Visible && Ui.OpenForm(form.GetType().Name) == null));
        }

        [Fact]
        public void SettingModeShowsTheControllersTempBankAndBackReturnsToRunning()
        {
            FormMainMenu menu = Ui.MainMenu;
            using (StandIn controller = StandIn.Controller())
            {
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ", 0, 60000));
                Assert.True(Ui.WaitFor(() => F<Button>(menu, "buttonMC_AA_Setting").Enabled, 20000));
                Ui.Run(() => F<Button>(menu, "buttonMC_AA_Setting").PerformClick());
                // Cancel in the popup must leave the menu showing and the controller untouched.
                Ui.Run(() => F<Button>(Ui.OpenForm("PopUpInCamStop"), "buttonCancel").PerformClick());
                Assert.True(Ui.WaitFor(() => menu.Visible && Ui.OpenForm("PopUpInCamStop") == null));
                // Within 500 ms not a single mode request may arrive, since Cancel keeps the
                // controller running.
                Assert.Null(controller.WaitForLine("MODE_START_REQ", 0, 500));

                Form form = Open(controller);
                // Entering the screen puts the controller into mode 1, and the state dump that
                // follows confirms it on the controller's side.
                Assert.NotNull(controller.WaitForLine("recv MODE_START_REQ mode=1"));
                int from = controller.LineCount;
                controller.Command("state");
                Assert.NotNull(controller.WaitForLine("mode=1", from));
                // All values are read in one call, so they describe the screen at a single moment.
                object[] shown = Ui.Run(() => new object[] {
                    F<Label>(form, "labelVersion").Text, F<Label>(form, "labelIPAddress").Text, F<Label>(form, "labelSubnetMask").Text,
                    Combo(form, "comboBoxCommunicateSystem"), Combo(form, "comboBoxRFPower"),
                    Combo(form, "comboBoxContactOutput"), Combo(form, "comboBoxSetAALED"),
                    Wire(form, 1, 0).Value, Matrix(form, 3, 4).Value, Matrix(form, 3, 3).Value,
                    F<Button>(form, "buttonBankTemp").Enabled });
                // The screen starts with contact output ENABLE; the controller's Temp bank holds DISABLE.
                Assert.Equal(new object[] { "1.23", "127.0.0.1", "255.255.255.0", 0, 1, 0, 1, 0, "-", "x", false }, shown);

                Back(controller, form);
                from = controller.LineCount;
                controller.Command("state");
                // After Back the controller's own state reads mode=0, not just the screen.
                Assert.NotNull(controller.WaitForLine("mode=0", from));
            }
        }

        [Fact]
        public void BanksReadApplyToTempAndWriteBank2ReadsBack()
        {
            using (StandIn controller = StandIn.Controller())
            {
                Form form = Open(controller);

                // Apply to Temp: contact output ENABLE, input 2 to output 1, LINE1 from 4W (which
                // empties its type and termination) to 2W with neither chosen yet.
                Ui.Run(() =>
                {
                    F<ComboBox>(form, "comboBoxContactOutput").SelectedValue = 1;
                    Matrix(form, 3, 4).Value = "○";
                    // Setting 4W first and then 2W is what empties the type and termination, which
                    // the next line checks as null.
                    Wire(form, 1, 0).Value = 0;
                    Wire(form, 1, 0).Value = 1;
                });
                Assert.Null(Ui.Run(() => Wire(form, 2, 0).Value));
                // Load sends to bank 0, the Temp bank.
                Write(controller, form, "buttonLoad", 0);
                string temp = Bank(controller, 0);
                // Index 2 is the contact output, 5 = 5 + 3 * 0 is LINE1's wire, 6 and 7 its type
                // and termination, and 26 = 17 + 9 * 1 + 0 is the route from in 1 to out 0. The
                // expected bytes are contact output 01, wire 2W as 01, the unchosen type and
                // termination written as 00, and the route as 01.
                Assert.Equal(new[] { "01", "01", "00", "00", "01" }, new[] { 2, 5, 6, 7, 17 + 9 * 1 + 0 }.Select(i => Byte(temp, i)));

                // Bank 2: LED OFF, LINE2 2W 3-1 ON, written and read back.
                Read(form, "buttonBank2", () => (int)Combo(form, "comboBoxContactOutput") == 0);
                Ui.Run(() =>
                {
                    F<ComboBox>(form, "comboBoxSetAALED").SelectedValue = 0;
                    Wire(form, 1, 1).Value = 1;
                    Wire(form, 2, 1).Value = 1;
                    Wire(form, 3, 1).Value = 1;
                });
                Write(controller, form, "buttonWrite", 2);
                string bank2 = Bank(controller, 2);
                // Index 3 is the AA LED and 8, 9, 10 are LINE2's wire, type and termination, since
                // 5 + 3 * 1 = 8.
                Assert.Equal(new[] { "00", "01", "01", "01" }, new[] { 3, 8, 9, 10 }.Select(i => Byte(bank2, i)));

                // Reading Temp again must bring back the values sent by Load, which shows that the
                // bank 2 write left bank 0 alone.
                Read(form, "buttonBankTemp", () => (int)Combo(form, "comboBoxSetAALED") == 1);
                Assert.Equal(new object[] { 1, "○", 1 },
                    Ui.Run(() => new object[] { Combo(form, "comboBoxContactOutput"), Matrix(form, 3, 4).Value, Wire(form, 1, 0).Value }));
                Read(form, "buttonBank2", () => (int)Combo(form, "comboBoxSetAALED") == 0);
                Assert.Equal(new object[] { 0, 1, 1, 1 }, Ui.Run(() => new object[] {
                    Combo(form, "comboBoxContactOutput"), Wire(form, 1, 1).Value, Wire(form, 2, 1).Value, Wire(form, 3, 1).Value }));
                Read(form, "buttonBank1", () => (int)Combo(form, "comboBoxSetAALED") == 1);
                // Bank 1 was never written here, so LINE2's wire there reads 0, which is 4W.
                Assert.Equal(0, Ui.Run(() => Wire(form, 1, 1).Value));

                Back(controller, form);
            }
        }

        [Fact]
        public void ChangingRFPowerAsksThenWritesAndDisconnects()
        {
            const string reset = "書き込みを行うとメインコントローラがリセットします。よろしいですか？";
            using (StandIn controller = StandIn.Controller())
            {
                Form form = Open(controller);
                // Changing only the RF power is enough to bring up the reset question on Load.
                Ui.Run(() => F<ComboBox>(form, "comboBoxRFPower").SelectedValue = 0);
                int from = controller.LineCount;
                Ui.Post(() => F<Button>(form, "buttonLoad").PerformClick());
                Assert.Equal(reset, Ui.CloseMessageBox(answer: DialogResult.Cancel));
                // After Cancel, no write may reach the controller within 1000 ms.
                Assert.Null(controller.WaitForLine("MEMORY_WRITE_REQ", from, 1000));

                // from is kept from before the first click, so this write, the closed connection
                // and the later reconnect must all come after it.
                Ui.Post(() => F<Button>(form, "buttonLoad").PerformClick());
                Assert.Equal(reset, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.NotNull(controller.WaitForLine("recv MEMORY_WRITE_REQ bank=0", from));
                Assert.NotNull(controller.WaitForLine("tcp connection closed", from));
                // Byte 1 is the RF power, now 00 as chosen on the screen.
                Assert.Equal("00", Byte(Bank(controller, 0), 1));
                // The dropped connection is reported in a box that must be closed before the main
                // menu can show again.
                Assert.Contains("切断されました", Ui.CloseMessageBox());
                Assert.True(Ui.WaitFor(() => Ui.MainMenu.Visible && Ui.OpenForm("FormMCAASetting") == null));
                // A new connect request after from shows the program connects again, which the
                // next test relies on.
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ", from, 60000));
            }
        }

        [Fact]
        public void ExportThenImportRestoresTheScreenAndAnOutOfRangeFileShowsItsMessage()
        {
            string file = Path.Combine(Path.GetTempPath(), "mcaa-" + Guid.NewGuid().ToString("N") + ".xml");
            using (StandIn controller = StandIn.Controller())
            {
                Form form = Open(controller);
                Ui.Run(() =>
                {
                    F<ComboBox>(form, "comboBoxContactOutput").SelectedValue = 1;
                    Matrix(form, 3, 4).Value = "○";
                    // LINE n (0 to 3) gets 2W, type n % 2 and termination n / 2, so LINE4 ends
                    // with type 1 and termination 1, the values checked after import.
                    for (int line = 0; line < 4; line++)
                    {
                        Wire(form, 1, line).Value = 1;
                        Wire(form, 2, line).Value = line % 2;
                        Wire(form, 3, line).Value = line / 2;
                    }
                });
                Ui.Post(() => F<Button>(form, "buttonExport").PerformClick());
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Properties.Resources.FileSaved, Ui.CloseMessageBox());

                // These changes are undone by a good import, which the next check proves.
                Ui.Run(() =>
                {
                    F<ComboBox>(form, "comboBoxContactOutput").SelectedValue = 0;
                    Matrix(form, 3, 4).Value = "-";
                    Wire(form, 1, 3).Value = 0;
                });
                Ui.Post(() => F<Button>(form, "buttonImport").PerformClick());
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Properties.Resources.FileRead, Ui.CloseMessageBox());
                Assert.Equal(new object[] { 1, "○", 1, 1, 1 }, Ui.Run(() => new object[] {
                    Combo(form, "comboBoxContactOutput"), Matrix(form, 3, 4).Value, Wire(form, 1, 3).Value, Wire(form, 2, 3).Value, Wire(form, 3, 3).Value }));

                // Temp's RF power is 1, so the exported file holds RFpowIndex 1; changing it to 3
                // puts it out of range, and the import stops with OverRangeRFPower.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<RFpowIndex>1</RFpowIndex>", "<RFpowIndex>3</RFpowIndex>"));
                Ui.Post(() => F<Button>(form, "buttonImport").PerformClick());
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Properties.Resources.OverRangeRFPower, Ui.CloseMessageBox());

                // A file that leaves LINE4's wire unset: Write sends the bank with that line at 0.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<RFpowIndex>3</RFpowIndex>", "<RFpowIndex>1</RFpowIndex>")
                    .Replace("<WireLineValIV>1</WireLineValIV>", "<WireLineValIV>-1</WireLineValIV>"));
                Ui.Post(() => F<Button>(form, "buttonImport").PerformClick());
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Properties.Resources.FileRead, Ui.CloseMessageBox());
                Write(controller, form, "buttonWrite", 0);
                string temp = Bank(controller, 0);
                // Index 11 = 5 + 3 * 2 is LINE3's wire, still 2W as 01, and 14 = 5 + 3 * 3 is
                // LINE4's, sent as 00 for the -1 in the file.
                Assert.Equal(new[] { "01", "00" }, new[] { 11, 14 }.Select(i => Byte(temp, i)));

                Back(controller, form);
            }
            // The file is deleted only after the using block, because the import steps reread it
            // up to the end.
            File.Delete(file);
        }

        [Fact]
        public void CopyBank1PasteIntoBank3AndWriteIt()
        {
            using (StandIn controller = StandIn.Controller())
            {
                Form form = Open(controller);
                // Bank 1 gets settings of its own first.
                Ui.Run(() => F<ComboBox>(form, "comboBoxSetAALED").SelectedValue = 0);
                Read(form, "buttonBank1", () => (int)Combo(form, "comboBoxSetAALED") == 1);
                Ui.Run(() =>
                {
                    F<ComboBox>(form, "comboBoxSetAALED").SelectedValue = 0;
                    Matrix(form, 4, 3).Value = "○";
                    for (int line = 0; line < 4; line++)
                    {
                        Wire(form, 1, line).Value = 1;
                        Wire(form, 2, line).Value = line % 2;
                        Wire(form, 3, line).Value = 1;
                    }
                });
                // The changes are written to bank 1 before Copy, so that the copy carries them and
                // bank 3 can later be compared with bank 1 on the controller.
                Write(controller, form, "buttonWrite", 1);

                Ui.Post(() => F<Button>(form, "buttonCopy").PerformClick());
                Assert.Equal(Properties.Resources.CompleteCopy, Ui.CloseMessageBox());
                // A fresh bank 3 shows LED 1, which tells it apart from the copied bank with LED
                // 0.
                Read(form, "buttonBank3", () => (int)Combo(form, "comboBoxSetAALED") == 1);
                Ui.Run(() => F<Button>(form, "buttonPaste").PerformClick());
                Assert.Equal(new object[] { 0, "○", 1, 1 }, Ui.Run(() => new object[] {
                    Combo(form, "comboBoxSetAALED"), Matrix(form, 4, 3).Value, Wire(form, 1, 3).Value, Wire(form, 2, 3).Value }));
                Write(controller, form, "buttonWrite", 3);
                // Bank 3's bytes matching bank 1's shows that Paste carried every setting, not
                // only the cells checked on screen.
                Assert.Equal(Bank(controller, 1), Bank(controller, 3));

                Back(controller, form);
            }
        }

        [Fact]
        public void LogGetDownloadsTheControllersLogOverScpAndDeleteClearsIt()
        {
            string file = Path.Combine(Path.GetTempPath(), "mc_log-" + Guid.NewGuid().ToString("N") + ".log");
            FormMainMenu menu = Ui.MainMenu;
            using (StandIn controller = StandIn.Controller(ssh: true))
            {
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ", 0, 60000));
                // Logging on, as the system monitor starts it: the screen's requests go into the log.
                FormBase.tcpClient.Send_StartLoggingRequest(true);
                Assert.NotNull(controller.WaitForLine("logging on"));
                Form form = Open(controller);

                Ui.Post(() => F<Button>(form, "buttonGetLog").PerformClick());
                // Get Log first asks StartGetToLog, then takes a file name, and ends with LogGet;
                // 30000 ms allows for the download.
                Assert.Equal(Properties.Resources.StartGetToLog, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Properties.Resources.LogGet, Ui.CloseMessageBox(30000));
                Assert.NotNull(controller.WaitForLine("scp sent /etc/maincontroller/mc_log.log"));
                // The downloaded file must hold the bank 0 read request that opening the screen
                // sent while logging was on, so it is the controller's log and not an empty file.
                Assert.Contains("recv MEMORY_READ_REQ bank=0", File.ReadAllText(file));

                int from = controller.LineCount;
                Ui.Post(() => F<Button>(form, "buttonDeleteLog").PerformClick());
                // Deleting asks DeleteLog first and confirms with LogClear, and the controller
                // logs the clear as a LOG_GET_REQ with request=1.
                Assert.Equal(Properties.Resources.DeleteLog, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.Equal(Properties.Resources.LogClear, Ui.CloseMessageBox());
                Assert.NotNull(controller.WaitForLine("recv LOG_GET_REQ request=1 -> log cleared", from));

                Back(controller, form);
            }
            File.Delete(file);
        }

        [Fact]
        public void LogGetWithoutTheControllersScpShowsThatItFailed()
        {
            string file = Path.Combine(Path.GetTempPath(), "mc_log-" + Guid.NewGuid().ToString("N") + ".log");
            using (StandIn controller = StandIn.Controller())
            {
                Form form = Open(controller);
                Ui.Post(() => F<Button>(form, "buttonGetLog").PerformClick());
                Assert.Equal(Properties.Resources.StartGetToLog, Ui.CloseMessageBox(answer: DialogResult.OK));
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Properties.Resources.LogGetFailed, Ui.CloseMessageBox(30000));
                Back(controller, form);
            }
        }

        [Fact]
        public void NamingTwoAntennasWritesTheirNamesAndBackReturnsToTheSettingScreen()
        {
            using (StandIn controller = StandIn.Controller())
            {
                Form form = Open(controller);
                Ui.Run(() => F<Button>(form, "buttonAANamed").PerformClick());
                Form named = null;
                Assert.True(Ui.WaitFor(() => (named = Ui.OpenForm("FormAANamed")) != null));
                DataGridView grid = F<DataGridView>(named, "dataGridViewAANamed");
                // Column 2 holds the names, and the three antennas start as AA-1, AA-2 and AA-3.
                Assert.Equal(new object[] { "AA-1", "AA-2", "AA-3" }, Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray()));

                Ui.Run(() =>
                {
                    // Each name goes in through the editing control between BeginEdit and EndEdit,
                    // so the grid commits the edit as it would for a user typing it.
                    foreach (var name in new[] { Tuple.Create(0, "Stage Left"), Tuple.Create(1, "Stage Right") })
                    {
                        grid.CurrentCell = grid[2, name.Item1];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = name.Item2;
                        grid.EndEdit();
                    }
                });
                Ui.Post(() => F<Button>(named, "buttonWrite").PerformClick());
                Assert.Equal("名称設定が完了しました。", Ui.CloseMessageBox());
                int from = controller.LineCount;
                controller.Command("state");
                // Grid rows 0 and 1 are antennas 1 and 2 in the controller's state dump.
                Assert.NotNull(controller.WaitForLine("aa 1: name=\"Stage Left\"", from));
                Assert.NotNull(controller.WaitForLine("aa 2: name=\"Stage Right\"", from));

                Ui.Post(() => F<Button>(named, "buttonBack").PerformClick());
                // Back on the naming screen returns to the setting screen, which reads again, so
                // Shown is waited on before Back leaves setting mode.
                form = Shown(controller);
                Assert.Null(Ui.OpenForm("FormAANamed"));
                Back(controller, form);
            }
        }
    }
}
