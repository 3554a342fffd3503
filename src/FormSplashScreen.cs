/*
 * Borderless, topmost splash window that is centered on screen, sized to its background image and
 * kept off the taskbar, and that paints itself through Refresh even without a running message
 * loop.
 */
using System.Windows.Forms;

namespace MK9_System_Manager
{
    /// <summary>
    /// スプラッシュ画面
    /// </summary>
    public class FormSplashScreen : Form
    {
        public FormSplashScreen()
        {
            // 背景画像はRefresh()で描画されるため、メッセージループが無くても表示される
            this.BackgroundImage = Properties.Resources.暫定スプラッシュ画面;
            // The client area matches the image size so the image fills it exactly.
            this.ClientSize = this.BackgroundImage.Size;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
        }

        /// <summary>
        /// 表示直後のRefresh()で描画する(この後のSleep中はメッセージループが無いため、表示のイベントをここで処理する)
        /// </summary>
        public override void Refresh()
        {
            Application.DoEvents();
            base.Refresh();
        }
    }
}
