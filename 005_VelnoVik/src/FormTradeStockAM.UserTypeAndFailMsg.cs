/*
 * Adds a class-wide user-type setting and a delegate type for failure-message handlers to the
 * partial trade form.
 */
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using CommonClassLib.Log;
using ZalveVia.Trading.CTP;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using GroupTradeLib;
using Timer = System.Timers.Timer;

namespace VelnoVik
{
    public partial class FormTradeStockAM : DummyDoc, FormInterface
    {
        /// <summary>
        /// Static, so all instances of the form share one value, which starts as "1".
        /// </summary>
        public static string userType = "1";
        public delegate void ShowFailMsg(string msg);

    }
}
