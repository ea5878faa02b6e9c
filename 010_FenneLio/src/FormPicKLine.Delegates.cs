/*
 * Declares two nested delegate types for this partial form class; this part of the class holds
 * nothing else.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Concurrent;
using CommonClassLib;
using BaseLib;
using WpfPicture;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraEditors;

namespace FenneLio
{
    public partial class FormPicKLine : FormMarket.FormMarketBaseForm
      , BaseLib.FormInterface
    {
        /// <summary>
        /// Private by default, like the delegate below; fits methods that take a list of message
        /// strings.
        /// </summary>
        delegate void CreateKV(List<string> MessageData);
        /// <summary>
        /// Fits methods that take a single MarketInfo value.
        /// </summary>
        delegate void UpdateKV(CommonClassLib.MarketInfo marketlInfo);
    }
}
