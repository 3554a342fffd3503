using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MK9_System_Manager.Common;
using Xunit;

namespace MK9_System_Manager.Tests
{
    /// <summary>
    /// The adjustment screens of adjuster mode (-m adjuster), from the MC/AA and portable setting screens'
    /// Options > Adjustment, against the controller stand-in, and from BP setting's against the belt-pack stand-in.
    /// </summary>
    public class AdjustmentTests
    {
        /// <summary>
        /// Controls are reached by their field name as a string, so renaming a field on a form is
        /// not caught at compile time, only when a test runs.
        /// </summary>
        private static T F<T>(object owner, string name)
        {
            return Ui.Field<T>(owner, name);
        }

        /// <summary>Main menu > setting button > OK, then Options > Adjustment, as in adjuster mode.</summary>
        private static Form Open(StandIn controller, string menuButton, string setting, string adjustment)
        {
            // Adjust mode is global state; the finally block turns it off again for later tests
            // even when an assertion in between fails.
            AppCommon.IsEnableAdjustMode = true;
            try
            {
                MCAASettingTests.EnterSetting(controller, menuButton);
                Form form = null;
                Assert.True(Ui.WaitFor(() => (form = Ui.OpenForm(setting)) != null));
                Assert.NotNull(controller.WaitForLine("recv MODE_START_REQ mode=1"));
                // The count is taken after mode=1 was seen, so the mode=2 wait matches only a line
                // logged after the menu click.
                int from = controller.LineCount;
                Ui.Run(() => F<ToolStripMenuItem>(form, "ToolStripMenuItemAdjustment").PerformClick());
                Assert.NotNull(controller.WaitForLine("recv MODE_START_REQ mode=2", from));
            }
            finally
            {
                AppCommon.IsEnableAdjustMode = false;
            }
            // AA_INFO_REQ shows the adjustment form has begun talking to the controller before the
            // form is handed to the test.
            Form adjust = null;
            Assert.True(Ui.WaitFor(() => (adjust = Ui.OpenForm(adjustment)) != null));
            Assert.NotNull(controller.WaitForLine("recv AA_INFO_REQ"));
            return adjust;
        }

        /// <summary>Clicks a button (or sets a check box) and waits for the stand-in to log the request.</summary>
        private static void Sent(StandIn controller, Action click, string line)
        {
            // The count comes before the click, so an identical request logged earlier by another
            // step cannot satisfy the wait.
            int from = controller.LineCount;
            Ui.Run(click);
            Assert.NotNull(controller.WaitForLine(line, from));
        }

        private static Action Click(Form form, string button)
        {
            return () => F<Button>(form, button).PerformClick();
        }

        /// <summary>A button whose click asks first: OK, then the stand-in logs the request.</summary>
        private static void Confirmed(StandIn controller, Form form, string button, string question, string line)
        {
            // The question text returned by CloseMessageBox must equal the expected resource, and
            // OK is what lets the request go out.
            int from = controller.LineCount;
            Ui.Post(Click(form, button));
            Assert.Equal(question, Ui.CloseMessageBox(answer: DialogResult.OK));
            Assert.NotNull(controller.WaitForLine(line, from));
        }

        /// <summary>The screens have no visible way back; their back handler returns to the main menu.</summary>
        private static void Back(Form form)
        {
            // The back handler is private, so it is found by reflection and called with a null
            // sender; success means the main menu is showing and this form is hidden.
            Ui.Run(() => form.GetType().GetMethod("buttonBack_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }));
            Assert.True(Ui.WaitFor(() => Ui.MainMenu.Visible && !form.Visible));
            // nothing is left waiting for the controller's reply when the test ends
            Assert.True(Ui.WaitFor(() => FormBase.tcpClient.currentSendList.Count == 0));
        }

        /// <summary>Version up: the chosen file arrives in the stand-in's /home/root, which gets the request naming it
        /// and completes; the folder is remembered in FileDirectry (unless the key is gone).</summary>
        private static void VersionUp(StandIn controller, Form form, string button, string request, bool remembered = true)
        {
            // A fresh Guid folder per call keeps repeated version-ups in one test apart. The file
            // is named after the button, so the request line identifies the button:
            // buttonVersionUpMC gives path=/home/root/buttonVersionUpMC.dupdate.
            string dir = Path.Combine(Path.GetTempPath(), "fw-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, button + ".dupdate");
            Directory.CreateDirectory(dir);
            File.WriteAllText(file, "firmware");
            int from = controller.LineCount;
            Ui.Post(Click(form, button));
            // The confirmation box comes first; only after OK is the file dialog answered with the
            // chosen file.
            Assert.Equal(Properties.Resources.StartVersionUp, Ui.CloseMessageBox(answer: DialogResult.OK));
            Assert.True(Ui.ChooseFile(file));
            Assert.NotNull(controller.WaitForLine("recv FIRM_UPDATE_REQ " + request + " path=/home/root/" + button + ".dupdate", from));
            Assert.NotNull(controller.WaitForLine("send FIRM_UPDATE_COMP_RESP status=0", from));
            // The configuration is reopened from disk, so this checks the saved FileDirectry value
            // and not a cached copy.
            if (remembered) Assert.Equal(dir, ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["FileDirectry"].Value);
            Directory.Delete(dir, true);
        }

        /// <summary>Clicks a BP adjustment button, answers its boxes in turn with OK, and waits for the belt pack
        /// to log the command it got.</summary>
        private static void Serial(StandIn bp, Form form, string button, string sent, params string[] boxes)
        {
            // The boxes are answered in the order given; with none, the click is expected to send
            // without asking. The wait matches the belt pack's "RX '<command>' -> " log form.
            int from = bp.LineCount;
            Ui.Post(Click(form, button));
            foreach (string box in boxes)
            {
                Assert.Equal(box, Ui.CloseMessageBox(answer: DialogResult.OK));
            }
            Assert.NotNull(bp.WaitForLine("RX '" + sent + "' -> ", from, 5000));
        }

        [Fact]
        public void BPAdjustmentJobsReachTheBeltPackAndItsValuesShow()
        {
            // The two --set values return later as readings: 0x7F shows as 127 and 0x1F0 as 496.
            using (StandIn bp = StandIn.BeltPack("--set vol.1=0x7F --set temp=0x1F0"))
            {
                AppCommon.IsEnableAdjustMode = true;
                Form setting;
                // The setting screen opens with adjust mode on; finally turns it off even if Open
                // fails.
                try { setting = BPSettingTests.Open(bp); } finally { AppCommon.IsEnableAdjustMode = false; }
                // The move to the adjustment screen raises a TransitionAdjustment box, given a
                // longer wait than other boxes here, and cmver is awaited as the first command the
                // belt pack gets after it.
                Ui.Post(() => F<ToolStripMenuItem>(setting, "ToolStripMenuItemAdjustment").PerformClick());
                Assert.Equal(Properties.Resources.TransitionAdjustment, Ui.CloseMessageBox(30000));
                Assert.NotNull(bp.WaitForLine("RX 'cmver' -> "));
                Form form = null;
                Assert.True(Ui.WaitFor(() => (form = Ui.OpenForm("FormAdjustmentBP")) != null));

                // A device arrives and a second port (COM4, which does not open) is listed after the
                // belt pack's: the scan keeps the port that answered.
                Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "COM4"));
                // CheckComPort is private and is called by reflection; the same
                // TransitionAdjustment box must appear again after the port scan.
                Ui.Post(() => form.GetType().GetMethod("CheckComPort", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null));
                Assert.Equal(Properties.Resources.TransitionAdjustment, Ui.CloseMessageBox(30000));

                // Each toggle button is pressed twice: the first press sends the command with 1
                // after its Start box, the second sends it with 0 after its Finish box.
                Serial(bp, form, "buttonEachOnLED", "ledtest 1", Properties.Resources.StartLEDTest);
                Serial(bp, form, "buttonEachOnLED", "ledtest 0", Properties.Resources.FinishLEDTest);
                Serial(bp, form, "buttonAllOnLCD", "lcdon 1", Properties.Resources.StartAllOnLCD);
                Serial(bp, form, "buttonAllOnLCD", "lcdon 0", Properties.Resources.FinishAllOnLCD);
                Serial(bp, form, "buttonAllOffLCD", "lcdoff 1", Properties.Resources.StartAllOffLCD);
                Serial(bp, form, "buttonAllOffLCD", "lcdoff 0", Properties.Resources.FinishAllOffLCD);

                // Measured values: the belt pack's hex readings shown in decimal.
                Serial(bp, form, "buttonVolumeA", "vol 0", Properties.Resources.GetVolA);
                Serial(bp, form, "buttonVolumeB", "vol 1", Properties.Resources.GetVolB);
                Serial(bp, form, "buttonThermistor", "temp", Properties.Resources.GetThermistor);
                Serial(bp, form, "buttonVoltage", "pwrvol", Properties.Resources.GetVoltage);
                Assert.Equal(new[] { "128", "127", "496", "2800" }, Ui.Run(() => new[] { "textBoxVolumeA", "textBoxVolumeB", "textBoxThermistor", "textBoxVoltage" }
                    .Select(box => F<TextBox>(form, box).Text).ToArray()));

                // RF tests on the chosen channel and antenna (3ch, ANT B), TX power read and write.
                Ui.Run(() => { F<ComboBox>(form, "comboBoxChannel").SelectedIndex = 2; F<ComboBox>(form, "comboBoxANT").SelectedIndex = 1; });
                // The combo box indexes go out as they are: channel index 2 and antenna index 1
                // become "2 1" in every RF command below.
                Serial(bp, form, "buttonSendContinuity1", "rftxcont 2 1", Properties.Resources.StartContinuousSend);
                Serial(bp, form, "buttonSendBurst1", "rftxcont 2 1", Properties.Resources.StartBurstSend);
                Serial(bp, form, "buttonRecieveBurst", "rfrxburst 2 1", Properties.Resources.StartBurstReceive);
                Serial(bp, form, "buttonON3", "rftx 2 1", Properties.Resources.CompleteOutput);
                TextBox power = F<TextBox>(form, "tbTxAdjust1");
                Serial(bp, form, "buttonRead", "rfpoweradj");
                Assert.True(Ui.WaitFor(() => power.Text == "32"));
                Ui.Run(() => power.Text = "40");
                Serial(bp, form, "buttonWrite", "rfpoweradj 40", Properties.Resources.StartWrite, Properties.Resources.CompleteWrite);
                Ui.Run(() => power.Text = "");
                Serial(bp, form, "buttonRead", "rfpoweradj");
                Assert.True(Ui.WaitFor(() => power.Text == "40"));

                // Both version-up buttons are expected to send the same bare verup command after
                // the same two boxes.
                Serial(bp, form, "buttonVersionUpCPU", "verup", Properties.Resources.StartVersionUp, Properties.Resources.VersionUp);
                Serial(bp, form, "buttonVersionUpDECT", "verup", Properties.Resources.StartVersionUp, Properties.Resources.VersionUp);
                // Returns as Back does, but without Back's wait on the TCP send list.
                Ui.Run(() => form.GetType().GetMethod("buttonBack_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }));
                Assert.True(Ui.WaitFor(() => Ui.MainMenu.Visible && !form.Visible));
            }
        }

        [Fact]
        public void MCAAAdjustmentJobsReachTheControllerAndItsRepliesShow()
        {
            using (StandIn controller = StandIn.Controller())
            {
                Form form = Open(controller, "buttonMC_AA_Setting", "FormMCAASetting", "FormAdjustmentMCAA");
                ComboBox aa = F<ComboBox>(form, "cbSelectAA");
                Assert.True(Ui.WaitFor(() => aa.Items.Count == 3, 15000));
                // Index 1 is the AA whose address 02:00:00:00:00:02 appears in every request
                // below; index 0, chosen in the version-up test, gives 02:00:00:00:00:01.
                Ui.Run(() => aa.SelectedIndex = 1);
                const string mac = "mac=02:00:00:00:00:02";

                // RF levels: read, write, read back what was written, transmit.
                TextBox high = F<TextBox>(form, "tbTxAdjustHigh"), mid = F<TextBox>(form, "tbTxAdjustMid"), low = F<TextBox>(form, "tbTxAdjustLow");
                Sent(controller, Click(form, "btRfRead"), "recv RF_LEVEL_GET_REQ " + mac);
                Assert.True(Ui.WaitFor(() => high.Text == "0384" && mid.Text == "0258" && low.Text == "012C", 15000));
                Sent(controller, () => { high.Text = "0100"; mid.Text = "0200"; low.Text = "0300"; F<Button>(form, "buttonAdjustWrite").PerformClick(); },
                    "recv RF_LEVEL_SET_REQ " + mac + " levels=256/512/768");
                Ui.Run(() => { high.Text = mid.Text = low.Text = ""; });
                Sent(controller, Click(form, "btRfRead"), "recv RF_LEVEL_GET_REQ " + mac);
                Assert.True(Ui.WaitFor(() => high.Text == "0100" && mid.Text == "0200" && low.Text == "0300", 15000));
                // Send buttons 1 and 3 give level=0 and level=2: the button number minus one.
                Sent(controller, Click(form, "btRfSend1"), "recv RF_LEVEL_OUTPUT_REQ level output " + mac + " level=0");
                Sent(controller, Click(form, "btRfSend3"), "recv RF_LEVEL_OUTPUT_REQ level output " + mac + " level=2");

                // Continuous and burst output, burst input (3ch, ANT B, slot 12).
                Ui.Run(() => { F<ComboBox>(form, "cbChannel").SelectedIndex = 2; F<ComboBox>(form, "cbAntenna").SelectedIndex = 1; F<ComboBox>(form, "cbSlot").SelectedIndex = 1; });
                // Channel index 2, antenna index 1 and slot index 1 appear as ch=2, ant=1 and
                // slot=12; continuous output is the one that asks StartNVSDefault first.
                Confirmed(controller, form, "btSendCont", Properties.Resources.StartNVSDefault, "recv RF_CONT_OUTPUT_REQ continuous output " + mac + " ch=2 ant=1");
                Sent(controller, () => F<CheckBox>(form, "cbBurstSend").Checked = true, "recv RF_BURST_OUTPUT_REQ burst output " + mac + " ch=2 ant=1 slot=12");
                Sent(controller, () => F<CheckBox>(form, "cbBurstRecieve").Checked = true, "recv RF_BURST_INPUT_REQ burst input " + mac + " ch=2 ant=1");
                // Checking burst input clears the burst output check box set just before.
                Assert.False(Ui.Run(() => F<CheckBox>(form, "cbBurstSend").Checked));

                // LCD, volume, relay, voice routing.
                Sent(controller, Click(form, "btLcdCalOn"), "recv LCD_CAL_ON_REQ -> calibration on");
                Sent(controller, Click(form, "btLcdCalOff"), "recv LCD_CAL_OFF_REQ -> calibration off");
                Sent(controller, Click(form, "buttonOnLCD"), "recv LCD_ALL_REQ sw=1");
                Sent(controller, Click(form, "buttonOffLCD"), "recv LCD_ALL_REQ sw=0");
                Sent(controller, Click(form, "buttonCheckVR"), "recv VOLUME_GET_REQ group=0 name=0 -> 512");
                Assert.True(Ui.WaitFor(() => F<TextBox>(form, "tbVR").Text == "0200", 15000));
                Sent(controller, () => F<CheckBox>(form, "cbRelaySet").Checked = true, "recv RELAY_SET_REQ system=0 sw=1");
                Sent(controller, () => F<CheckBox>(form, "cbRelaySet").Checked = false, "recv RELAY_SET_REQ system=0 sw=0");
                Sent(controller, Click(form, "buttonSoundMatrix"), "recv VOICE_INIT_REQ -> sound routing cleared");

                // MC ID: an empty one is refused before anything is sent.
                Ui.Post(Click(form, "buttonWrite"));
                // With the MC ID box empty only a message box appears; nothing is awaited from the
                // controller here.
                Assert.Equal("MCIDデータが未入力です。", Ui.CloseMessageBox());
                Ui.Run(() => F<TextBox>(form, "textBoxMainControllerID").Text = "12345678");
                Confirmed(controller, form, "buttonWrite", Properties.Resources.StartWrite, "recv MCID_WRITE_REQ mcid=12345678");
                Back(form);
            }
        }

        [Fact]
        public void VersionUpSendsTheChosenFileOverScpAndTheControllerUpdatesFromIt()
        {
            using (StandIn controller = StandIn.Controller(ssh: true))
            {
                Form form = Open(controller, "buttonMC_AA_Setting", "FormMCAASetting", "FormAdjustmentMCAA");
                Assert.True(Ui.WaitFor(() => F<ComboBox>(form, "cbSelectAA").Items.Count == 3, 15000));
                // With index 0 the MC update carries an all-zero mac, while CPU and DECT carry the
                // chosen AA's mac 02:00:00:00:00:01; the buttons give kind 0, 1 and 2.
                Ui.Run(() => F<ComboBox>(form, "cbSelectAA").SelectedIndex = 0);
                VersionUp(controller, form, "buttonVersionUpMC", "kind=0 timing=0 mac=00:00:00:00:00:00");
                VersionUp(controller, form, "buttonVersionUpCPU", "kind=1 timing=0 mac=02:00:00:00:00:01");
                VersionUp(controller, form, "buttonVersionUpDECT", "kind=2 timing=0 mac=02:00:00:00:00:01");
                Back(form);
            }
        }

        [Fact]
        public void PortableAdjustmentJobsReachThePortableController()
        {
            using (StandIn controller = StandIn.Controller("--portable", ssh: true))
            {
                Form form = Open(controller, "buttonPortableSetting", "FormPortableSetting", "FormAdjustmentPortable");
                // The RF buttons enable on the first antenna reply.
                Assert.True(Ui.WaitFor(() => F<Button>(form, "btRfSend1").Enabled, 3000));
                // On the portable screen every request carries the all-zero mac.
                const string mac = "mac=00:00:00:00:00:00";
                // Channel index 5 and slot index 1 appear below as ch=5 and slot=12; the antenna
                // stays at its default, logged as ant=1.
                Ui.Run(() => { F<ComboBox>(form, "cbChannel").SelectedIndex = 5; F<ComboBox>(form, "cbSlot").SelectedIndex = 1; });
                // Here burst output and input are buttons, not the check boxes of the MC/AA
                // screen.
                Sent(controller, Click(form, "buttonSendBurst"), "recv RF_BURST_OUTPUT_REQ burst output " + mac + " ch=5 ant=1 slot=12");
                Confirmed(controller, form, "btSendCont", Properties.Resources.StartNVSDefault, "recv RF_CONT_OUTPUT_REQ continuous output " + mac + " ch=5 ant=1");
                Sent(controller, Click(form, "buttonReceiveBurst"), "recv RF_BURST_INPUT_REQ burst input " + mac + " ch=5 ant=1");
                Sent(controller, Click(form, "btRfSend2"), "recv RF_LEVEL_OUTPUT_REQ level output " + mac + " level=1");
                Sent(controller, Click(form, "buttonOnLCD"), "recv LCD_ALL_REQ sw=1");
                Sent(controller, Click(form, "buttonOffLCD"), "recv LCD_ALL_REQ sw=0");
                Sent(controller, Click(form, "buttonOnBackLight"), "recv LCD_BACKLIGHT_REQ sw=1");
                Sent(controller, Click(form, "buttonOffBackLight"), "recv LCD_BACKLIGHT_REQ sw=0");
                Ui.Run(() => F<TextBox>(form, "textBoxMainControllerID").Text = "87654321");
                Confirmed(controller, form, "buttonWrite", Properties.Resources.StartWrite, "recv MCID_WRITE_REQ mcid=87654321");
                // The portable screen's CPU button sends kind=0 and its DECT button kind=2; it has
                // no kind=1 button.
                VersionUp(controller, form, "btVersionUpCPU", "kind=0 timing=0 mac=00:00:00:00:00:00");
                VersionUp(controller, form, "btVersionUpDECT", "kind=2 timing=0 mac=00:00:00:00:00:00");
                // Without the FileDirectry key the folder cannot be remembered, but the file still goes up.
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // The old folder is kept so the finally block can put the key back, and later
                // tests and runs find it again.
                string folder = config.AppSettings.Settings["FileDirectry"].Value;
                config.AppSettings.Settings.Remove("FileDirectry");
                config.Save();
                try
                {
                    // remembered is false because with the key removed there is no value to
                    // compare.
                    VersionUp(controller, form, "btVersionUpCPU", "kind=0 timing=0 mac=00:00:00:00:00:00", false);
                }
                finally
                {
                    config.AppSettings.Settings.Add("FileDirectry", folder);
                    config.Save();
                }
                Back(form);
            }
        }
    }
}
