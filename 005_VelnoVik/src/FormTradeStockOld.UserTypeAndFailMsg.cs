/*
 * Adds a shared user-type string and a failure-message delegate type to the trade form.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib;
using CommonClassLib;

namespace VelnoVik
{
    public partial class FormTradeStockOld : DummyDoc, FormInterface
    {
        /// <summary>
        /// Static, so every instance of the form shares this single value.
        /// </summary>
        public static string userType = "1";
        public delegate void ShowFailMsg( string msg );
    }
}
