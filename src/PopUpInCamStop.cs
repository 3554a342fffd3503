/*
 * Confirms a switch to Setting mode: OK sends a Setting mode-start request. Only a successful
 * reply closes this form and opens the portable or main-controller setting screen chosen by
 * deviceType, which is handed the main menu. A failed reply re-enables OK and shows an error.
 * Cancel shows the main menu again and closes.
 */
using System;
using System.Windows.Forms;

using MK9_System_Manager.Common;

namespace MK9_System_Manager
{
    /// <summary>
    /// インカム停止確認:設定モードを開始してから設定画面を開く
    /// </summary>
    public class PopUpInCamStop : FormBase
    {
        private FormMainMenu mainMenu;

        /// <summary>
        /// 接続中の装置種別(設定画面の選択に使用)
        /// </summary>
        public AppCommon.DeviceType deviceType;

        public PopUpInCamStop(FormMainMenu _mainMenu)
        {
            mainMenu = _mainMenu;
            InitializeComponent();
            FormShowing += (sender, e) => AddTcpEventHandler();
            FormClosed += (sender, e) => RemoveTcpEventHandler();
            // The title is picked at Load rather than here because the caller assigns deviceType
            // after construction; any value other than PoratbleController gives the
            // main-controller title.
            Load += (sender, e) => labelPageTitle.Text = (deviceType == AppCommon.DeviceType.PoratbleController) ?
                Properties.Resources.PortableSetting : Properties.Resources.MainControlerSetting;
            ToolStripMenuItemSettingIPAddress.Enabled = false;
            ToolStripMenuItemAdjustment.Enabled = false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Disabled until the reply so only one request is pending; it is re-enabled only on
            // failure, since success closes the form.
            buttonOK.Enabled = false;
            tcpClient.Send_ModeStartRequest(AppCommon.Mode.Setting);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            mainMenu.Show();
            Close();
        }

        public override void OnTcpRecvModeStartResp(object sender, TcpClient.RecvModeEventArgs e)
        {
            if (InvokeRequired)
            {
                // Not Invoke: under Mono the setting screen's Shown (its modal wait dialog) runs inside
                // Show(), which would hold the receive thread that must deliver the dialog's data.
                BeginInvoke(new MethodInvoker(() => OnTcpRecvModeStartResp(sender, e)));
                return;
            }

            if (!e.Success)
            {
                buttonOK.Enabled = true;
                MessageBox.Show(Properties.Resources.FailedCommandSendMC,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 先に閉じる(設定画面が表示中に応答を待つ間、この画面がモード開始応答を受けないように)
            Close();
            // Same test as the title: any device type other than PoratbleController opens the
            // main-controller setting screen.
            if (deviceType == AppCommon.DeviceType.PoratbleController)
            {
                new FormPortableSetting(mainMenu).Show();
            }
            else
            {
                new FormMCAASetting(mainMenu).Show();
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopUpInCamStop));
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelPageTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPageTitle
            // 
            resources.ApplyResources(this.panelPageTitle, "panelPageTitle");
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PopUpInCamStop
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "PopUpInCamStop";
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelMessage;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
