/*
 * Drives the portable setting screen end to end against a StandIn controller started with
 * "--portable", checking both the screen's controls and the request lines the controller logs.
 * Each test opens the screen from the main menu with Open and moves between banks with Bank. It
 * then edits the comm-system combo box, the RF power combo box or one matrix cell, presses a
 * button, and waits for the matching request line or for the controls to refresh. Clicks that
 * bring up a dialog or a wait popup are posted with Ui.Post so the test thread stays free to
 * answer them, while other clicks run with Ui.Run. Every test leaves the screen with
 * MCAASettingTests.Back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MK9_System_Manager.Tests
{
    public class PortableSettingTests
    {
        /// <summary>
        /// Shorthand for Ui.Field, fetching the form's control of that name as type T.
        /// </summary>
        private static T F<T>(Form form, string name)
        {
            return Ui.Field<T>(form, name);
        }

        /// <summary>
        /// In these tests 0 is the comm system an untouched bank shows and 1 is the edited value.
        /// </summary>
        private static int CommSys(Form form) { return F<ComboBox>(form, "cbPortableCommSys").SelectedIndex; }

        /// <summary>The matrix cell of output GPL1, input GPL2.</summary>
        private static DataGridViewCell Cell(Form form) { return F<DataGridView>(form, "dgvMtxPortable").Rows[3].Cells[4]; }

        /// <summary>
        /// Used after opening and after every bank switch, so a check never reads controls that
        /// still hold the previous bank while the wait popup is up.
        /// </summary>
        private static bool Loaded(Form form)
        {
            return F<Label>(form, "labelVersion").Text == "CV.201" && !F<PopUpMessage>(form, "popUpWaitDataDialog").IsShow;
        }

        /// <summary>Main menu > Portable Setting > OK: the screen opens on the Temp bank.</summary>
        private static Form Open(StandIn controller)
        {
            MCAASettingTests.EnterSetting(controller, "buttonPortableSetting");
            Form form = null;
            // The form is assigned inside the lambda, so one poll both finds the screen and waits
            // for its first read to finish; the assert fails if either never happens within
            // WaitFor's time.
            Assert.True(Ui.WaitFor(() => (form = Ui.OpenForm("FormPortableSetting")) != null && Loaded(form)));
            return form;
        }

        private static void Bank(Form form, string button)
        {
            // Posted rather than run because the switch starts a read behind the wait popup; the
            // clicked button turning disabled marks it as the current bank, and Loaded confirms
            // the reply has been shown.
            Ui.Post(() => F<Button>(form, button).PerformClick());
            Assert.True(Ui.WaitFor(() => !F<Button>(form, button).Enabled && Loaded(form)));
        }

        private static void Click(Form form, string button)
        {
            // Runs the handler on the UI thread and returns when it does, so it is only used for
            // buttons that open no modal dialog.
            Ui.Run(() => F<Button>(form, button).PerformClick());
        }

        private static void AssertMemory(StandIn controller, int bank, string hex)
        {
            // The line count is taken before "state" is sent so WaitForLine only matches the dump
            // printed for this request, not an older dump of the same bank.
            int from = controller.LineCount;
            controller.Command("state");
            Assert.NotNull(controller.WaitForLine("memory portable bank " + bank + ": " + hex, from));
        }

        [Fact]
        public void SettingModeOpensTheScreenOnTempAndBackReturnsToRunning()
        {
            using (StandIn controller = StandIn.Controller("--portable"))
            {
                Form form = Open(controller);
                // Opening in setting mode must send a mode start with mode=1, then read bank 0,
                // the Temp bank.
                Assert.NotNull(controller.WaitForLine("recv MODE_START_REQ mode=1"));
                Assert.NotNull(controller.WaitForLine("recv PORTABLE_MEMORY_READ_REQ bank=0"));
                Ui.Run(() =>
                {
                    Assert.Equal("127.0.0.1", F<Label>(form, "lbIpAddrPortable").Text);
                    // A disabled bank button means that bank is the one shown.
                    Assert.False(F<Button>(form, "buttonBankTemp").Enabled);
                    Assert.Equal("MID", F<ComboBox>(form, "cbPortableRFPower").Text);
                });
                MCAASettingTests.Back(controller, form);
            }
        }

        [Fact]
        public void BanksAreReadAndWrittenAndTheScreenIsAppliedToTemp()
        {
            using (StandIn controller = StandIn.Controller("--portable"))
            {
                Form form = Open(controller);
                Bank(form, "buttonBank1");
                // Bank 1 gets comm system 1 and "○" in the GPL1/GPL2 cell, which Write then sends
                // as bank=1.
                Ui.Run(() => { F<ComboBox>(form, "cbPortableCommSys").SelectedIndex = 1; Cell(form).Value = "○"; });
                Click(form, "buttonWrite");
                Assert.NotNull(controller.WaitForLine("recv PORTABLE_MEMORY_WRITE_REQ bank=1"));
                Bank(form, "buttonBankTemp");
                // Temp must show its own values and bank 1 must show the written ones again, so
                // each switch really rereads the controller instead of keeping the screen.
                Assert.True(Ui.WaitFor(() => CommSys(form) == 0 && (string)Cell(form).Value == "-"));
                Bank(form, "buttonBank1");
                Assert.True(Ui.WaitFor(() => CommSys(form) == 1 && (string)Cell(form).Value == "○"));

                // Apply on Temp
                Bank(form, "buttonBankTemp");
                Ui.Run(() => Cell(form).Value = "○");
                // Load writes the screen to bank 0, and the controller's dump of bank 0 must match
                // the expected string exactly.
                Click(form, "buttonLoad");
                Assert.NotNull(controller.WaitForLine("recv PORTABLE_MEMORY_WRITE_REQ bank=0"));
                AssertMemory(controller, 0, "00010100000100000000010100");

                // A change of RF power asks first; Cancel sends nothing.
                Ui.Run(() => F<ComboBox>(form, "cbPortableRFPower").SelectedIndex = 2);
                // Taken before the click so the check below only sees later lines; with a 1000 ms
                // limit it returns null when no write request comes.
                int from = controller.LineCount;
                // Posted because the confirmation message box blocks the handler; closing it must
                // act as Cancel, since no write request may follow.
                Ui.Post(() => F<Button>(form, "buttonLoad").PerformClick());
                Assert.Equal("書き込みを行うとポータブルコントローラがリセットします。よろしいですか？", Ui.CloseMessageBox());
                Assert.Null(controller.WaitForLine("PORTABLE_MEMORY_WRITE_REQ", from, 1000));
                MCAASettingTests.Back(controller, form);
            }
        }

        [Fact]
        public void InitialiseCompletesAndTheScreenShowsTheBankBackAtItsDefaults()
        {
            using (StandIn controller = StandIn.Controller("--portable"))
            {
                Form form = Open(controller);
                Bank(form, "buttonBank2");
                // Bank 2 is first written with comm system 1 so the return to 0 after Initialise
                // can be seen.
                Ui.Run(() => F<ComboBox>(form, "cbPortableCommSys").SelectedIndex = 1);
                Click(form, "buttonWrite");
                Assert.NotNull(controller.WaitForLine("recv PORTABLE_MEMORY_WRITE_REQ bank=2"));

                // Both the init request and the reread of bank 2 that follows it are matched from
                // this point; that reread is what brings the screen back to comm system 0.
                int from = controller.LineCount;
                Click(form, "buttonInitialize");
                Assert.NotNull(controller.WaitForLine("recv PORTABLE_MEMORY_INIT_REQ", from));
                Assert.NotNull(controller.WaitForLine("recv PORTABLE_MEMORY_READ_REQ bank=2", from));
                Assert.True(Ui.WaitFor(() => CommSys(form) == 0));
                // The initialise request is answered, so nothing is left waiting to be sent again.
                Assert.True(Ui.WaitFor(() => FormBase.tcpClient.currentSendList.Count == 0));
                MCAASettingTests.Back(controller, form);
            }
        }

        [Fact]
        public void ExportedSettingsImportBackAndAFileWithRFPower5IsRefusedUntouched()
        {
            // A fresh name per run keeps runs from sharing a file; it is deleted after the
            // controller is disposed.
            string file = Path.Combine(Path.GetTempPath(), "portable-" + Guid.NewGuid().ToString("N") + ".xml");
            using (StandIn controller = StandIn.Controller("--portable"))
            {
                Form form = Open(controller);
                Ui.Run(() => { F<ComboBox>(form, "cbPortableCommSys").SelectedIndex = 1; F<ComboBox>(form, "cbPortableRFPower").SelectedIndex = 2; Cell(form).Value = "○"; });
                // Export opens a save dialog, so it is posted and ChooseFile fills it in, after
                // which the saved message must appear.
                Ui.Post(() => F<Button>(form, "buttonExport").PerformClick());
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Properties.Resources.FileSaved, Ui.CloseMessageBox());

                Bank(form, "buttonBank1");
                // Bank 1 shows the defaults, so importing the file has something to change.
                Assert.True(Ui.WaitFor(() => CommSys(form) == 0 && (string)Cell(form).Value == "-"));
                Ui.Post(() => F<Button>(form, "buttonImport").PerformClick());
                Assert.True(Ui.ChooseFile(file));
                Assert.True(Ui.WaitFor(() => CommSys(form) == 1 && F<ComboBox>(form, "cbPortableRFPower").SelectedIndex == 2
                    && (string)Cell(form).Value == "○"));

                // The exported XML is edited so RFpowIndex becomes 5 and the cell becomes "-"; the
                // import must be refused with OverRangeRFPower, and the cell still showing "○"
                // proves nothing from the file was applied.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<RFpowIndex>2<", "<RFpowIndex>5<").Replace("○", "-"));
                Ui.Post(() => F<Button>(form, "buttonImport").PerformClick());
                Assert.True(Ui.ChooseFile(file));
                Assert.Equal(Properties.Resources.OverRangeRFPower, Ui.CloseMessageBox());
                Assert.Equal("○", Ui.Run(() => Cell(form).Value));
                MCAASettingTests.Back(controller, form);
            }
            File.Delete(file);
        }

        [Fact]
        public void CopyAndPasteCarryTheSettingsToAnotherBank()
        {
            using (StandIn controller = StandIn.Controller("--portable"))
            {
                Form form = Open(controller);
                Ui.Run(() => { F<ComboBox>(form, "cbPortableCommSys").SelectedIndex = 1; Cell(form).Value = "○"; });
                // Copy takes the edited Temp values before bank 3, showing its defaults, replaces
                // them on screen.
                Click(form, "buttonCopy");
                Bank(form, "buttonBank3");
                Assert.True(Ui.WaitFor(() => CommSys(form) == 0 && (string)Cell(form).Value == "-"));
                Click(form, "buttonPaste");
                // Paste finishes inside the click, so the screen is checked directly without
                // waiting.
                Assert.True(Ui.Run(() => CommSys(form) == 1 && (string)Cell(form).Value == "○"));
                Click(form, "buttonWrite");
                Assert.NotNull(controller.WaitForLine("recv PORTABLE_MEMORY_WRITE_REQ bank=3"));
                // The pasted values must reach the controller as bank 3's memory.
                AssertMemory(controller, 3, "01010100000100000000010100");
                MCAASettingTests.Back(controller, form);
            }
        }
    }
}
