/*
 * Modal wait message without a control box. IsShow is true only while ShowDialog runs, and
 * CloseSafty ends the dialog without disposing it so the same instance can be shown again.
 */
using System.Windows.Forms;

namespace MK9_System_Manager
{
    /// <summary>
    /// 要求の応答待ちの間に表示するメッセージダイアログ
    /// </summary>
    public class PopUpMessage : Form
    {
        /// <summary>
        /// 表示中か
        /// </summary>
        public bool IsShow { get; private set; }

        public PopUpMessage(string message)
        {
            InitializeComponent();
            labelMessage.Text = message;
        }

        /// <summary>
        /// モーダル表示(ダイアログのループが応答のInvokeを処理する前に表示中とする)
        /// </summary>
        public new DialogResult ShowDialog()
        {
            IsShow = true;
            try
            {
                return base.ShowDialog();
            }
            finally
            {
                // Cleared in finally so IsShow cannot stay true if the dialog throws.
                IsShow = false;
            }
        }

        /// <summary>
        /// 破棄せずに閉じる(同じインスタンスを再表示するため)
        /// </summary>
        public void CloseSafty()
        {
            IsShow = false;
            // On a form shown with ShowDialog, setting DialogResult ends the modal loop and only
            // hides the form.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopUpMessage));
            this.labelMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // PopUpMessage
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PopUpMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private Label labelMessage;
    }
}
