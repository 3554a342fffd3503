namespace MK9_System_Manager
{
    partial class FormBase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.オプションToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSettingIPAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAdjustment = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.panelPageTitle = new System.Windows.Forms.Panel();
            this.labelPageTitle = new System.Windows.Forms.Label();
            this.m_serialPort = new System.IO.Ports.SerialPort(this.components);
            this.menuStrip1.SuspendLayout();
            this.panelPageTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.オプションToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemExit});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            resources.ApplyResources(this.ファイルFToolStripMenuItem, "ファイルFToolStripMenuItem");
            // 
            // ToolStripMenuItemExit
            // 
            this.ToolStripMenuItemExit.Name = "ToolStripMenuItemExit";
            resources.ApplyResources(this.ToolStripMenuItemExit, "ToolStripMenuItemExit");
            this.ToolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItemExit_Click);
            // 
            // オプションToolStripMenuItem
            // 
            this.オプションToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSettingIPAddress,
            this.ToolStripMenuItemAdjustment});
            this.オプションToolStripMenuItem.Name = "オプションToolStripMenuItem";
            resources.ApplyResources(this.オプションToolStripMenuItem, "オプションToolStripMenuItem");
            // 
            // ToolStripMenuItemSettingIPAddress
            // 
            this.ToolStripMenuItemSettingIPAddress.Name = "ToolStripMenuItemSettingIPAddress";
            resources.ApplyResources(this.ToolStripMenuItemSettingIPAddress, "ToolStripMenuItemSettingIPAddress");
            this.ToolStripMenuItemSettingIPAddress.Click += new System.EventHandler(this.ToolStripMenuItemSettingIPAddress_Click);
            // 
            // ToolStripMenuItemAdjustment
            // 
            this.ToolStripMenuItemAdjustment.Name = "ToolStripMenuItemAdjustment";
            resources.ApplyResources(this.ToolStripMenuItemAdjustment, "ToolStripMenuItemAdjustment");
            this.ToolStripMenuItemAdjustment.Click += new System.EventHandler(this.ToolStripMenuItemAdjustment_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemVersion});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            resources.ApplyResources(this.ヘルプHToolStripMenuItem, "ヘルプHToolStripMenuItem");
            // 
            // ToolStripMenuItemVersion
            // 
            this.ToolStripMenuItemVersion.Name = "ToolStripMenuItemVersion";
            resources.ApplyResources(this.ToolStripMenuItemVersion, "ToolStripMenuItemVersion");
            this.ToolStripMenuItemVersion.Click += new System.EventHandler(this.ToolStripMenuItemVersion_Click);
            // 
            // panelPageTitle
            // 
            resources.ApplyResources(this.panelPageTitle, "panelPageTitle");
            this.panelPageTitle.BackColor = System.Drawing.SystemColors.Control;
            this.panelPageTitle.Controls.Add(this.labelPageTitle);
            this.panelPageTitle.Name = "panelPageTitle";
            // 
            // labelPageTitle
            // 
            resources.ApplyResources(this.labelPageTitle, "labelPageTitle");
            this.labelPageTitle.Name = "labelPageTitle";
            // 
            // m_serialPort
            // 
            this.m_serialPort.BaudRate = 115200;
            // 
            // FormBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelPageTitle);
            this.Controls.Add(this.menuStrip1);
            this.Name = "FormBase";
            this.Load += new System.EventHandler(this.FormBase_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem オプションToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        protected System.Windows.Forms.Panel panelPageTitle;
        protected System.Windows.Forms.Label labelPageTitle;
        protected System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAdjustment;
        protected System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSettingIPAddress;
        protected System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemVersion;
        protected System.Windows.Forms.MenuStrip menuStrip1;
        protected System.IO.Ports.SerialPort m_serialPort;
    }
}
