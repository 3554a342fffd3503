/*
 * Declares a class with only an empty constructor.
 */
namespace MK9_System_Manager.Common
{
    using MK9_System_Manager.Common;

    public class FormMenu
    {
        /// <summary>
        /// 共通コンストラクタ処理
        /// </summary>
        public FormMenu()
        {
        }
    }
}
