/*
 * Futures quote list form built on FormMarketListBase; the constructor runs only the designer
 * layout, while a separate InitMenu step creates the related-options menu item with localized text
 * and logs any exception it hits.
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
    public partial class FormMarketListFutures : FormMarketListBase
    {
        #region 变量

        /// <summary>
        /// Null until InitMenu assigns it, with its text looked up by a localization key.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_RelatedOptions;

        #endregion


        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public FormMarketListFutures()
        {
            InitializeComponent();
        }

        #endregion
    }
}
