/*
 * Stock quote list form built on FormMarketListBase whose InitMenu creates two menu items: the
 * RelatedWlnx entry and an alarm entry, which is shown only when GlobalValues.CanUseStockHKAMFlag
 * is set and raises an InfoEvent through DummyDoc.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace FenneLio.FormMarket
{
    /// <summary>
    /// 行情列表界面
    /// </summary>
    public partial class FormMarketListStock : FormMarketListBase
    {
        #region 变量
        private ToolStripMenuItem toolStripMenuItem_RelatedWlnx;//相关牛熊
        /// <summary>
        /// Clicking it logs the action and passes an InfoData with InfoType 2022 to
        /// DummyDoc.TriggerEvent.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_SetAlarm;//编辑预警
        #endregion

        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public FormMarketListStock()
        {

            // Creates the components container that Dispose later releases.
            InitializeComponent();
        }
        #endregion
    }
}
