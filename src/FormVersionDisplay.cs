/*
 * Fixed-size dialog, centered on its parent, that shows the product name and "Ver " followed by
 * AppCommon.version. OK is also the accept button, so Enter closes it too.
 */
using System;
using System.Windows.Forms;

using MK9_System_Manager.Common;

namespace MK9_System_Manager
{
    /// <summary>
    /// バージョン情報ダイアログ
    /// </summary>
    public class FormVersionDisplay : Form
    {
        public FormVersionDisplay()
        {
            InitializeComponent();
            this.Text = Properties.Resources.VersionDisplay;
            labelProduct.Text = Application.ProductName;
            labelVersion.Text = "Ver " + AppCommon.version;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVersionDisplay));
            this.labelProduct = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            resources.ApplyResources(this.labelProduct, "labelProduct");
            this.labelProduct.Name = "labelProduct";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormVersionDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.buttonOK;
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVersionDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private Label labelProduct;
        private Label labelVersion;
        private Button buttonOK;
    }
}
