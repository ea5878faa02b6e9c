/*
 * Adds a nested delegate type to the FormTradeStockNew partial class, for methods that take one
 * message string and return nothing.
 */
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

using ZalveVia.Trading.CTP;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using GroupTradeLib;
using TelnoRio.Common;
using FenneLio;
using WeifenLuo.WinFormsUI.Docking;
namespace VelnoVik
{
    public partial class FormTradeStockNew : DummyDoc,FormInterface
    {
        /// <summary>
        /// Because it is nested and public, code outside refers to it as
        /// FormTradeStockNew.ShowFailMsg; it can wrap any method taking a single string.
        /// </summary>
        public delegate void ShowFailMsg(string msg);
    }
}
