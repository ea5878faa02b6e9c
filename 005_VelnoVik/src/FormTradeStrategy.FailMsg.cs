/*
 * Declares, within FormTradeStrategy, a delegate type for methods that take a single failure
 * message string.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using BaseLib;
using DevExpress.XtraEditors;
using FenneLio;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace VelnoVik
{
    public partial class FormTradeStrategy : DummyDoc, FormInterface
    {
        /// <summary>
        /// Any method with one string parameter and no return value fits this signature.
        /// </summary>
        public delegate void ShowFailMsg(string msg);
    }
}
