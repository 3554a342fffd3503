/*
 * Bare form titled with the MainMenu resource that shows AppCommon.MainMenu again however it is
 * closed.
 */
using System.Windows.Forms;

using MK9_System_Manager.Common;

namespace MK9_System_Manager
{
    /// <summary>
    /// デバッグ用:閉じるとメインメニューに戻る
    /// </summary>
    public class PopUpIsCancel : Form
    {
        public PopUpIsCancel()
        {
            this.Text = Properties.Resources.MainMenu;
            this.FormClosed += (sender, e) => AppCommon.MainMenu.Show();
        }
    }
}
