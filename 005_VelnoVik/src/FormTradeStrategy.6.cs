using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using BaseLib;
using LibGroupTrade;
using LibCTPInvoke;
using LibTelnoRioBusines;
using LibTelnoRioCommClient;
using DevExpress.XtraEditors;
using TelnoRioStockHq;
using FenneLio;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace VelnoVik
{
    public partial class FormTradeStrategy : DummyDoc, FormInterface
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this form; changing it affects all
        /// open windows. Starts as "0".
        /// </summary>
        public static string userType = "0";
        /// <summary>
        /// Callback signature for passing a failure message to whatever shows it to the user.
        /// </summary>
        public delegate void ShowFailMsg(string msg);
    }
}
