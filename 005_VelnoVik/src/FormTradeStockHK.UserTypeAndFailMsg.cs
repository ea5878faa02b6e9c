/*
 * Adds to the partial form class a user-type setting shared by all instances and a delegate type
 * for methods that take a failure message.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using GroupTradeLib;
using TelnoRio.Common;
using FenneLio;
using Timer = System.Windows.Forms.Timer;

namespace VelnoVik
{
    public partial class FormTradeStockHK : DummyDoc, FormInterface
    {
        /// <summary>
        /// Static and public, so one value serves every form instance and any code may change it;
        /// it starts as "1".
        /// </summary>
        public static string userType = "1";

        /// <summary>
        /// Any method taking one string and returning nothing fits this delegate.
        /// </summary>
        public delegate void ShowFailMsg(string msg);
    }
}
