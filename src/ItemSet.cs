/*
 * Pairs an integer value with display text for use as a combo box item; the constructor takes the
 * value first, then the text.
 */
namespace MK9_System_Manager.Common
{
    using System.Windows.Forms;

    using MK9_System_Manager.Common;

    /// <summary>
    /// コンボボックス用のアイテム
    /// </summary>
    public class ItemSet
    {
        public string ItemDisp { get; set; }
        public int ItemValue { get; set; }

        public ItemSet(int itemValue, string itemDisp)
        {
            ItemDisp = itemDisp;
            ItemValue = itemValue;
        }
    }
}
