/*
 * Takes an IP address from the text box and checks it. While tcpClient is non-null and reports
 * IsCommunicated, the address is sent to the unit and applied only after a successful reply;
 * otherwise it is applied at once. Applying saves the IPAddress app setting to the exe's config
 * file and refreshes appSettings. It then points tcpClient at the new address on its existing port
 * and returns to the previous screen. newIPAddress carries the value from the click to the reply
 * handler.
 */
using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;

using MK9_System_Manager.Common;

namespace MK9_System_Manager
{
    /// <summary>
    /// IPアドレス設定画面
    /// </summary>
    public class FormIPAddressSetting : FormBase
    {
        /// <summary>
        /// 設定中のIPアドレス(応答受信後に反映)
        /// </summary>
        private IPAddress newIPAddress;

        public FormIPAddressSetting()
        {
            // InitializeComponent only lays out panelPageTitle and does not create it, so that
            // inherited panel must already exist when this runs.
            InitializeComponent();
            FormShowing += (sender, e) => AddTcpEventHandler();
            FormClosed += (sender, e) => RemoveTcpEventHandler();
            labelPageTitle.Text = Properties.Resources.IPAddressSetting;
            ToolStripMenuItemSettingIPAddress.Enabled = false;
            ToolStripMenuItemAdjustment.Enabled = false;
            // 保存先のコンフィグファイルから読む(AppSettingsは保存後も起動時の値のままのことがある)
            textBoxIPAddress.Text = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["IPAddress"].Value;
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            byte[] ip;
            if (!Utility.GetIPAddress(textBoxIPAddress.Text, out ip))
            {
                MessageBox.Show(Properties.Resources.IneligibleValue,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Stored before the branch so both the immediate path and the later reply handler
            // apply the same address.
            newIPAddress = Utility.GetIPAddress(ip);

            // 接続中は装置へ送信し、応答を待ってから反映する
            if (tcpClient != null && tcpClient.IsCommunicated)
            {
                // Disabled so no second request goes out while one is pending; the reply handler
                // re-enables it whether the write succeeded or failed.
                buttonSet.Enabled = false;
                tcpClient.Send_SetIPAddressRequest(newIPAddress);
            }
            else
            {
                ApplyIPAddress();
            }
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            GoBack();
        }

        public override void OnTcpRecvSetIpAddressResp(object sender, TcpClient.RecvAckEventArgs e)
        {
            if (InvokeRequired)
            {
                // 受信スレッドを待たせない(戻り先の画面は表示中に装置の応答を待つ)
                BeginInvoke(new MethodInvoker(() => OnTcpRecvSetIpAddressResp(sender, e)));
                return;
            }

            buttonSet.Enabled = true;
            if (!e.Success)
            {
                MessageBox.Show(Properties.Resources.FailedWrite,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ApplyIPAddress();
        }

        /// <summary>
        /// コンフィグに保存し、接続先を変更して元の画面に戻る
        /// </summary>
        private void ApplyIPAddress()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings["IPAddress"].Value = newIPAddress.ToString();
            config.Save();
            // Without this refresh, later reads of ConfigurationManager.AppSettings in this
            // process can still return the value cached at startup.
            ConfigurationManager.RefreshSection("appSettings");

            if (tcpClient != null)
            {
                // Only the address changes; the port is kept from the current endpoint.
                tcpClient.SetIPEndPoint(newIPAddress, tcpClient.serverIPEndPoint.Port);
            }
            GoBack();
        }

        private void GoBack()
        {
            // Modal is read before Close. A modal caller resumes on its own when the dialog ends,
            // so only a form shown modelessly opens the previous page.
            bool modal = Modal;
            // 先に閉じる(戻り先の画面が応答を待つ間、この画面が通信イベントを受けないように)
            Close();
            if (!modal)
            {
                ShowPreviousPage();
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIPAddressSetting));
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.panelPageTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPageTitle
            // 
            resources.ApplyResources(this.panelPageTitle, "panelPageTitle");
            // 
            // labelIPAddress
            // 
            resources.ApplyResources(this.labelIPAddress, "labelIPAddress");
            this.labelIPAddress.Name = "labelIPAddress";
            // 
            // textBoxIPAddress
            // 
            resources.ApplyResources(this.textBoxIPAddress, "textBoxIPAddress");
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            // 
            // buttonSet
            // 
            resources.ApplyResources(this.buttonSet, "buttonSet");
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // FormIPAddressSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.labelIPAddress);
            this.Controls.Add(this.textBoxIPAddress);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.buttonBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormIPAddressSetting";
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelIPAddress;
        private TextBox textBoxIPAddress;
        private Button buttonSet;
        private Button buttonBack;
    }
}
