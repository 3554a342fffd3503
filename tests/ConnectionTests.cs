using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace MK9_System_Manager.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void DeviceKindEnablesItsScreensAndTheProgramReconnects()
        {
            FormMainMenu menu = Ui.MainMenu;
            using (StandIn controller = StandIn.Controller())
            {
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ"));
                // A plain controller enables the System Monitor and buttonMC_AA_Setting but not
                // buttonPortableSetting; --portable below gives the opposite pair.
                Assert.True(Ui.WaitFor(() => Ui.Enabled(menu, "buttonSystemMonitor") && Ui.Enabled(menu, "buttonMC_AA_Setting")
                    && !Ui.Enabled(menu, "buttonPortableSetting"), 20000));
            }
            // The controller goes away and comes back as a portable controller.
            using (StandIn controller = StandIn.Controller("--portable"))
            {
                // The 60000 ms limit leaves time for the program to notice that the first
                // controller is gone and to connect again.
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ", 0, 60000));
                Assert.True(Ui.WaitFor(() => Ui.Enabled(menu, "buttonSystemMonitor") && Ui.Enabled(menu, "buttonPortableSetting")
                    && !Ui.Enabled(menu, "buttonMC_AA_Setting"), 20000));
            }
        }

        [Fact]
        public void AControllerThatDropsTheLinkBeforeItAnswersIsLeftAndTheProgramReconnects()
        {
            FormMainMenu menu = Ui.MainMenu;
            // A bare listener on loopback port 2001 takes the controller's place, so the test
            // controls the first connection itself.
            var listener = new TcpListener(IPAddress.Loopback, 2001);
            listener.Start();
            try
            {
                Task<System.Net.Sockets.TcpClient> accept = listener.AcceptTcpClientAsync();
                Assert.True(accept.Wait(60000));
                using (System.Net.Sockets.TcpClient peer = accept.Result)
                {
                    peer.GetStream().ReadTimeout = 10000;
                    // At least one byte must arrive within 10000 ms, showing that the program sent
                    // something on the link before it is dropped.
                    Assert.True(peer.GetStream().Read(new byte[64], 0, 64) > 0);
                    // reset, without answering the connect request
                    peer.Client.LingerState = new LingerOption(true, 0);
                }
            }
            finally
            {
                listener.Stop();
            }
            using (StandIn controller = StandIn.Controller())
            {
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ", 0, 60000));
                Assert.True(Ui.WaitFor(() => Ui.Enabled(menu, "buttonSystemMonitor")));
            }
        }

        /// <summary>
        /// The IP address screen is opened from a page's menu item; the main menu and the System
        /// Monitor both carry one.
        /// </summary>
        private static Form OpenIPAddressSetting(Form page)
        {
            Ui.Run(() => Ui.Field<ToolStripMenuItem>(page, "ToolStripMenuItemSettingIPAddress").PerformClick());
            Form form = Ui.Run(() => Ui.OpenForm("FormIPAddressSetting"));
            Assert.NotNull(form);
            return form;
        }

        private static void SetIPAddress(Form form, string address)
        {
            Ui.Run(() => Ui.Field<TextBox>(form, "textBoxIPAddress").Text = address);
            Ui.Post(() => Ui.Field<Button>(form, "buttonSet").PerformClick());
        }

        [Fact]
        public void IPAddressSettingMovesTheControllerKeepsTheAddressAndReconnects()
        {
            FormMainMenu menu = Ui.MainMenu;
            using (StandIn controller = StandIn.Controller())
            {
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ", 0, 60000));

                // 300 is outside 0 to 255 for an IPv4 part, so IneligibleValue is shown and no
                // SET_IP_ADDRESS_REQ reaches the controller within 1000 ms.
                SetIPAddress(OpenIPAddressSetting(menu), "127.0.0.300");
                Assert.Equal(Properties.Resources.IneligibleValue, Ui.CloseMessageBox());
                Assert.Null(controller.WaitForLine("SET_IP_ADDRESS_REQ", 0, 1000));
                Ui.Run(() => Ui.OpenForm("FormIPAddressSetting").Close());
                // After the refused address, the setting screen is closed by hand and the menu
                // shown again.
                Ui.Run(() => menu.Show());

                int from = controller.LineCount;
                SetIPAddress(OpenIPAddressSetting(menu), "127.0.0.2");
                Assert.NotNull(controller.WaitForLine("tcp listening on 127.0.0.2", from));
                Assert.True(Ui.WaitFor(() => menu.Visible && Ui.OpenForm("FormIPAddressSetting") == null));
                // The accepted address is saved in the exe's appSettings under IPAddress and read
                // back through ConfigurationManager.
                Assert.Equal("127.0.0.2", ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)
                    .AppSettings.Settings["IPAddress"].Value);
                // The search starts at the last line already logged, so only a new connect request
                // counts.
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ", controller.LineCount - 1, 60000));

                // and back, for the other tests, from the System Monitor: the screen shows the saved address; the
                // monitor loses the link to the old address, says so once and returns to the menu, which reconnects
                Form monitor = Monitor.Open();
                Form form = OpenIPAddressSetting(monitor);
                Assert.Equal("127.0.0.2", Ui.Run(() => Ui.Field<TextBox>(form, "textBoxIPAddress").Text));
                from = controller.LineCount;
                SetIPAddress(form, "127.0.0.1");
                Assert.NotNull(controller.WaitForLine("tcp listening on 127.0.0.1", from));
                Assert.StartsWith("メインコントローラとの接続が切断されました。", Ui.CloseMessageBox(60000));
                Assert.True(Ui.WaitFor(() => menu.Visible && Ui.OpenForm("FormSystemMonitor") == null && Ui.OpenForm("FormIPAddressSetting") == null));
                // No second message box appears within 5000 ms, so the disconnect is reported
                // once.
                Assert.Null(Ui.CloseMessageBox(5000));
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ", controller.LineCount - 1, 60000));
            }
        }

        [Fact]
        public void ExitButtonEndsTheProgramAndClosesTheConnection()
        {
            using (StandIn controller = StandIn.Controller("--port 2002"))
            using (var program = new ProgramRun(port: 2002))
            {
                Assert.NotNull(controller.WaitForLine("recv MC_CONNECT_REQ"));
                // The main menu window is found by its title and clicked at client point 470, 290,
                // the exit button's spot.
                program.Click(program.WaitForWindow("メインメニュー"), 470, 290);
                Assert.True(program.Process.WaitForExit(10000));
                // Exit must end the process within 10000 ms and close the TCP link, which the
                // controller logs.
                Assert.NotNull(controller.WaitForLine("tcp connection closed"));
            }
        }
    }
}
