/*
 * Adds to a partial form class one nested delegate type for methods that take a single string and
 * return nothing.
 */
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using DevExpress.Utils;
using DevExpress.XtraBars;
using GroupTradeLib;
using TelnoRio.Common;
using DevExpress.XtraEditors.Controls;
using FenneLio;
using ZalveVia.Trading.CTP;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;


namespace VelnoVik
{
    public partial class FormTradeStockHKOld : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// Being public and nested, outside code names it FormTradeStockHKOld.ShowFailMsg.
        /// </summary>
        public delegate void ShowFailMsg(string msg);
    }
}
