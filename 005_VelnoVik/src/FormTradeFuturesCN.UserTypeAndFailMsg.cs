/*
 * Adds a shared user type value and two failure message delegate types to the futures trade form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BaseLib;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using TelnoRio.Common;
using DevExpress.XtraBars;
using GroupTradeLib;

namespace VelnoVik
{
    public partial class FormTradeFuturesCN : DummyDoc, FormInterface
    {
        #region Private Fields

        /// <summary>
        /// Static, so every instance of the form shares one value that any code can replace.
        /// </summary>
        public static string userType = "4";

        #endregion

        #region Event Handlers

        /// <summary>
        /// Same signature as ShowFailMsgInner, but the two are distinct, non-interchangeable
        /// delegate types.
        /// </summary>
        public delegate void ShowFailMsg(String msg);
        public delegate void ShowFailMsgInner(string msg);
        #endregion
    }
}
