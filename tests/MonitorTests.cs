using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MK9_System_Manager.Tests
{
    /// <summary>A controller stand-in that the program is connected to, for the tests of one class.</summary>
    public class ControllerFixture : IDisposable
    {
        public readonly StandIn Controller;

        public ControllerFixture() : this("") { }

        protected ControllerFixture(string args)
        {
            Controller = StandIn.Controller(args);
            // The value is discarded; the main menu is fetched here only so that it exists before
            // the connect wait.
            var unused = Ui.MainMenu;
            if (Controller.WaitForLine("recv MC_CONNECT_REQ", 0, 60000) == null)
            {
                Controller.Dispose();
                throw new TimeoutException("not connected");
            }
            // The connect reply enables the screens of the device kind.
            Ui.WaitFor(() => Ui.Field<Button>(Ui.MainMenu, "buttonSystemMonitor").Enabled);
        }

        public void Dispose() { Controller.Dispose(); }
    }

    public class PortableControllerFixture : ControllerFixture
    {
        public PortableControllerFixture() : base("--portable") { }
    }

    public static class Monitor
    {
        /// <summary>Opens the system monitor from the main menu and waits for its first data.</summary>
        public static Form Open()
        {
            Ui.Post(() => Ui.Field<Button>(Ui.MainMenu, "buttonSystemMonitor").PerformClick());
            Form monitor = null;
            // Up to 60000 ms are allowed, and the monitor only counts as open once its wait popup
            // has closed after the first data.
            Assert.True(Ui.WaitFor(() => (monitor = Ui.OpenForm("FormSystemMonitor")) != null
                && !Ui.Field<PopUpMessage>(monitor, "popUpWaitDataDialog").IsShow, 60000));
            return monitor;
        }

        /// <summary>Clicks a button that opens the wait box (modal) until the reply comes.</summary>
        public static void Click(Form form, string button)
        {
            Ui.Post(() => Ui.Field<Button>(form, button).PerformClick());
        }

        public static void Back(Form monitor)
        {
            // as a user can: once the wait box (modal) is gone, so that Back does not run inside its loop
            Assert.True(Ui.WaitFor(() => !Ui.Field<PopUpMessage>(monitor, "popUpWaitDataDialog").Visible));
            // each panel has its own Back button
            Ui.Run(() => new[] { "buttonBackMC", "buttonBackAA", "buttonBackBP", "buttonBackPortable" }
                .Select(name => Ui.Field<Button>(monitor, name)).First(button => button.Visible).PerformClick());
            Assert.True(Ui.WaitFor(() => Ui.MainMenu.Visible && Ui.OpenForm("FormSystemMonitor") == null));
        }

        public static string Cell(DataGridView grid, int row, int column)
        {
            // Convert.ToString gives an empty string for a null value, so an empty cell compares
            // as "" rather than throwing.
            return Convert.ToString(grid.Rows[row].Cells[column].Value);
        }

        /// <summary>Picks an item in a sound-matrix cell's drop-down, as the user does.</summary>
        public static void Route(DataGridView grid, int row, int column, string item)
        {
            Ui.Run(() =>
            {
                grid.CurrentCell = grid.Rows[row].Cells[column];
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedItem = item;
                grid.EndEdit();
            });
        }
    }

    public class MonitorTests : IClassFixture<ControllerFixture>
    {
        private readonly StandIn controller;

        public MonitorTests(ControllerFixture fixture) { controller = fixture.Controller; }

        [Fact]
        public void TabsShowWhatTheControllerHoldsAndFollowItsChangesAndBackReturns()
        {
            Form monitor = Monitor.Open();
            Assert.Equal("ID: 10000001", Ui.Run(() => Ui.Field<Label>(monitor, "IDLabel").Text));

            Monitor.Click(monitor, "buttonActiveAntena");
            var aa = Ui.Field<DataGridView>(monitor, "dataGridViewAA");
            Assert.True(Ui.WaitFor(() => aa.Rows.Count == 3 && Monitor.Cell(aa, 1, 1) == "AA-2"));
            // After a rename the rows may change order, since name order decides the rows in the
            // LED test, so any row holding Stage is accepted.
            controller.Command("aa 2 name Stage");
            Assert.True(Ui.WaitFor(() => Enumerable.Range(0, aa.Rows.Count).Any(r => Monitor.Cell(aa, r, 1) == "Stage")));

            Monitor.Click(monitor, "buttonBP");
            var bp = Ui.Field<DataGridView>(monitor, "dataGridViewBP");
            Assert.True(Ui.WaitFor(() => bp.Rows.Count == 4 && Monitor.Cell(bp, 0, 3) == "G1/G2"));
            // Groups 2 and 3 on belt pack 1 show as G3/G4 in column 3, on the row whose column 2
            // reads 001.
            controller.Command("bp 1 group 2 3");
            Assert.True(Ui.WaitFor(() => Enumerable.Range(0, bp.Rows.Count).Any(r => Monitor.Cell(bp, r, 3) == "G3/G4"
                && Monitor.Cell(bp, r, 2) == "001")));
            Monitor.Back(monitor);
        }

        [Fact]
        public void SoundRouteChangeInTheMatrixChangesTheControllerWithTheReverseRoute()
        {
            Form monitor = Monitor.Open();
            int from = controller.LineCount;
            // row 3 = output GPL1, column 4 = input GPL2: a GPL-to-GPL route goes both ways
            var grid = Ui.Field<DataGridView>(monitor, "dataGridViewMC");
            Monitor.Route(grid, 3, 4, "○");
            // Row 3 and column 4 become out=0 and in=1, row minus 3 and column minus 3, and the
            // reverse route in=0 out=1 has to follow.
            Assert.NotNull(controller.WaitForLine("recv SOUND_ROOTING_REQ in=1 out=0 connect=1", from));
            Assert.NotNull(controller.WaitForLine("recv SOUND_ROOTING_REQ in=0 out=1 connect=1", from));
            // row 11 = output HS, column 3 = input GPL1: held by the controller, shown with its mirror (GPL1 row, HS column)
            from = controller.LineCount;
            Monitor.Route(grid, 11, 3, "○");
            // The same mapping gives row 11 as out=8 and column 3 as in=0; the mirror cell at row
            // 3, column 12 is in=9 out=0.
            Assert.NotNull(controller.WaitForLine("recv SOUND_ROOTING_REQ in=0 out=8 connect=1", from));
            Assert.NotNull(controller.WaitForLine("recv SOUND_ROOTING_REQ in=9 out=0 connect=1", from));
            // the reply to one poll is shown before the next poll goes out
            Assert.NotNull(controller.WaitForLine("recv MONITOR_MC_REQ", controller.LineCount));
            Assert.NotNull(controller.WaitForLine("recv MONITOR_MC_REQ", controller.LineCount));
            // Both the chosen cell and its mirror must show the route after the two polls.
            Assert.Equal("○", Monitor.Cell(grid, 11, 3));
            Assert.Equal("○", Monitor.Cell(grid, 3, 12));
            Monitor.Back(monitor);
        }

        [Fact]
        public void SetTimeSendsThePCsClockAndShowsTimeSet()
        {
            Form monitor = Monitor.Open();
            int from = controller.LineCount;
            Ui.Post(() => Ui.Field<Button>(monitor, "buttonSetTime").PerformClick());
            // The expected time is cut to the hour in yyyyMMddHH form, so minutes and seconds do
            // not have to match.
            Assert.NotNull(controller.WaitForLine("recv SET_TIME_INFO_REQ time=" + DateTime.Now.ToString("yyyyMMddHH"), from));
            // the monitor keeps polling while the box is open
            Assert.True(Ui.WaitFor(() => Ui.OpenForm("MessageBoxForm") != null));
            Assert.NotNull(controller.WaitForLine("recv MONITOR_MC_REQ", controller.LineCount));
            Assert.NotNull(controller.WaitForLine("recv MONITOR_MC_REQ", controller.LineCount));
            // The box only closes after the polls above, and it must hold TimeSet.
            Assert.Equal(Properties.Resources.TimeSet, Ui.CloseMessageBox());
            Monitor.Back(monitor);
        }

        [Fact]
        public void LogLevelAndLogStartStopChangeTheControllerAndTheButtonFollows()
        {
            Form monitor = Monitor.Open();
            int from = controller.LineCount;
            Ui.Post(() => Ui.Field<ComboBox>(monitor, "comboBoxLogLevel").Text = "Detailed");
            // Choosing Detailed sends log level 2.
            Assert.NotNull(controller.WaitForLine("recv SET_LOG_LEVEL_REQ level=2", from));

            var button = Ui.Field<Button>(monitor, "buttonStartLog");
            // The button reads LogStart while logging is off, and each click flips both the
            // controller's logging and the text.
            Assert.True(Ui.WaitFor(() => button.Text == Properties.Resources.LogStart));
            Monitor.Click(monitor, "buttonStartLog");
            Assert.NotNull(controller.WaitForLine("recv LOG_START_REQ", from));
            Assert.True(Ui.WaitFor(() => button.Text == Properties.Resources.LogStop));
            Monitor.Click(monitor, "buttonStartLog");
            Assert.NotNull(controller.WaitForLine("recv LOG_STOP_REQ", from));
            Assert.True(Ui.WaitFor(() => button.Text == Properties.Resources.LogStart));
            Monitor.Back(monitor);
        }

        [Fact]
        public void AntennaLedButtonTogglesTheCellAndTheControllersLedOfItsOwnRow()
        {
            // antenna 1, renamed, sorts last on the screen; its LED is on
            controller.Command("aa 1 name Zulu");
            controller.Command("aa 1 led 1");
            Form monitor = Monitor.Open();
            Monitor.Click(monitor, "buttonActiveAntena");
            var aa = Ui.Field<DataGridView>(monitor, "dataGridViewAA");
            // Zulu sorts last among AA-2, AA-3 and Zulu, so antenna 1 is row 2, and its LED column
            // 5 reads ON.
            Assert.True(Ui.WaitFor(() => aa.Rows.Count == 3 && Monitor.Cell(aa, 2, 1) == "Zulu" && Monitor.Cell(aa, 2, 5) == "ON"));
            string first = Monitor.Cell(aa, 0, 1);
            // OnCellContentClick is the grid's protected raiser; invoking it by reflection runs
            // the form's CellContentClick handler as a click on the cell would.
            MethodInfo click = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic);
            int from = controller.LineCount;
            Ui.Run(() => click.Invoke(aa, new object[] { new DataGridViewCellEventArgs(5, 0) }));
            string line = controller.WaitForLine("recv AA_LED_", from);
            // Row 0's LED is off, so the click sends a blink request, and the cell then reads ON.
            Assert.Contains("recv AA_LED_BLINK_REQ", line);
            // The logged line ends with the antenna's name in brackets, which ties the request to
            // the antenna in row 0.
            Assert.EndsWith("(" + first + ")", line);
            Assert.True(Ui.WaitFor(() => Monitor.Cell(aa, 0, 5) == "ON"));
            from = controller.LineCount;
            Ui.Run(() => click.Invoke(aa, new object[] { new DataGridViewCellEventArgs(5, 2) }));
            // Row 2's LED is on, so its click sends an off request for antenna 1's MAC and name.
            Assert.NotNull(controller.WaitForLine("recv AA_LED_OFF_REQ mac=02:00:00:00:00:01 (Zulu)", from));
            Assert.True(Ui.WaitFor(() => Monitor.Cell(aa, 2, 5) == "OFF"));
            from = controller.LineCount;
            Ui.Run(() => click.Invoke(aa, new object[] { new DataGridViewCellEventArgs(5, 0) }));
            Assert.NotNull(controller.WaitForLine("recv AA_LED_OFF_REQ", from));
            Assert.True(Ui.WaitFor(() => Monitor.Cell(aa, 0, 5) == "OFF"));
            // a click on the LED column's header text (row -1, as .NET raises it; Mono does not) sends nothing
            from = controller.LineCount;
            MethodInfo handler = monitor.GetType().GetMethod("dataGridViewAA_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic);
            // The form's handler is invoked directly with row -1, and no AA_LED_ line may follow
            // within 1000 ms.
            Ui.Run(() => handler.Invoke(monitor, new object[] { aa, new DataGridViewCellEventArgs(5, -1) }));
            Assert.Null(controller.WaitForLine("recv AA_LED_", from, 1000));
            Monitor.Back(monitor);
            // The name is restored so the other tests see AA-1 again; the LED of antenna 1 was
            // already turned off above.
            controller.Command("aa 1 name AA-1");
        }

        [Fact]
        public void ARejectedLedRequestLeavesTheAntennaTabUpdating()
        {
            Form monitor = Monitor.Open();
            Monitor.Click(monitor, "buttonActiveAntena");
            var aa = Ui.Field<DataGridView>(monitor, "dataGridViewAA");
            Assert.True(Ui.WaitFor(() => aa.Rows.Count == 3));
            MethodInfo click = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic);
            int from = controller.LineCount;
            // a MAC the controller does not know (the antenna was swapped since the last poll): it answers with failure
            Ui.Run(() =>
            {
                string mac = Monitor.Cell(aa, 0, 2);
                // The last two characters of row 0's MAC are replaced with 99, so the request
                // names a MAC the controller does not have.
                aa.Rows[0].Cells[2].Value = mac.Substring(0, mac.Length - 2) + "99";
                click.Invoke(aa, new object[] { new DataGridViewCellEventArgs(5, 0) });
            });
            Assert.NotNull(controller.WaitForLine("(unknown)", from));
            controller.Command("aa 3 name Renamed");
            // A rename after the failure must still reach the tab, so the rejected request does
            // not stop its updates.
            Assert.True(Ui.WaitFor(() => Enumerable.Range(0, aa.Rows.Count).Any(r => Monitor.Cell(aa, r, 1) == "Renamed")));
            Monitor.Back(monitor);
            controller.Command("aa 3 name AA-3");
        }

        [Fact]
        public void AlarmListIsNotRepeatedWhileTheAntennaTabIsShown()
        {
            controller.Command("mc alarm 5");
            Form monitor = Monitor.Open();
            Monitor.Click(monitor, "buttonActiveAntena");
            var label = Ui.Field<Label>(monitor, "labelAlarmNo");
            // Two AA polls are let through before the label is read and two more after it; an
            // unchanged text shows the alarm list is not added again on each poll.
            Assert.NotNull(controller.WaitForLine("recv MONITOR_AA_REQ", controller.LineCount));
            Assert.NotNull(controller.WaitForLine("recv MONITOR_AA_REQ", controller.LineCount));
            string shown = Ui.Run(() => label.Text);
            Assert.NotNull(controller.WaitForLine("recv MONITOR_AA_REQ", controller.LineCount));
            Assert.NotNull(controller.WaitForLine("recv MONITOR_AA_REQ", controller.LineCount));
            Assert.Equal(shown, Ui.Run(() => label.Text));
            Monitor.Back(monitor);
            // The alarm is cleared so the other tests start without one.
            controller.Command("mc alarm 0");
        }
    }

    public class PortableMonitorTests : IClassFixture<PortableControllerFixture>
    {
        private readonly StandIn controller;

        public PortableMonitorTests(PortableControllerFixture fixture) { controller = fixture.Controller; }

        [Fact]
        public void PortableTabShowsTheControllerAndARouteChangeReachesIt()
        {
            Form monitor = Monitor.Open();
            Assert.StartsWith("ID: ", Ui.Run(() => Ui.Field<Label>(monitor, "labelIDforPortable").Text));
            // On a portable controller the portable panel is the one shown.
            Assert.True(Ui.Run(() => Ui.Field<Panel>(monitor, "panelPortable").Visible));
            int from = controller.LineCount;
            // row 3 = output GPL1, column 4 = input GPL2
            Monitor.Route(Ui.Field<DataGridView>(monitor, "dataGridViewPortable"), 3, 4, "○");
            // The portable grid maps row 3 and column 4 to out=0 and in=1, as the main matrix
            // does.
            Assert.NotNull(controller.WaitForLine("recv SOUND_ROOTING_REQ in=1 out=0 connect=1", from));
            Monitor.Back(monitor);
        }
    }
}
