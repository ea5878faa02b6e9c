/*
 * Restyles a DevExpress grid from the application's global SystemColorConfig, with one look for
 * trade forms and another for market lists. It also keeps right-button presses from reaching the
 * control. RefreshStyle works on MainView cast to GridView and logs any exception instead of
 * throwing it.
 */
using BaseLib;
using BaseLib.TelnoRio;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDGridControl : DevExpress.XtraGrid.GridControl, IRefreshStyle
    {
        /// <summary>
        /// 使用自定义颜色，当行情差分后关闭
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;


        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                // If MainView is not a GridView, view is null and the first Appearance access
                // throws, which the catch logs.
                GridView view = this.MainView as GridView;
                // Trade branch: the default look and feel is turned off so the trade skin name
                // takes effect. HideSelectionRow copies FocusedRow so the focused row keeps its
                // colour when the grid loses focus.
                if (isTradeForm)
                {
                    LookAndFeel.UseDefaultLookAndFeel = false;
                    LookAndFeel.SkinName = GlobalValues.SystemColorConfig.TradeGridSkinName;
                    view.Appearance.Empty.BackColor = GlobalValues.SystemColorConfig.TradeGridBackColor;
                    view.Appearance.Row.BackColor = GlobalValues.SystemColorConfig.TradeGridBackColor;
                    view.Appearance.Row.ForeColor = GlobalValues.SystemColorConfig.TradeGridForeColor;
                    view.Appearance.FocusedRow.BackColor = GlobalValues.SystemColorConfig.TradeGridSelectBackColor;
                    view.Appearance.HideSelectionRow.BackColor = view.Appearance.FocusedRow.BackColor;
                    view.Appearance.Row.Font = GlobalValues.SystemColorConfig.TradeGridConfig.Font;
                }
                else
                {
                    // Market branch: default look and feel, market colours for rows, header, focus
                    // and grid lines, row and header height from MarketListRowHeight, and Tahoma
                    // 12 for rows.
                    LookAndFeel.UseDefaultLookAndFeel = true;
                    view.Appearance.Empty.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowBackColor;
                    view.Appearance.Row.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowBackColor;
                    view.Appearance.Row.ForeColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor;
                    view.Appearance.HeaderPanel.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.HeaderBackColor;
                    view.Appearance.HeaderPanel.ForeColor = GlobalValues.SystemColorConfig.MarketGridConfig.HeaderForeColor;
                    view.Appearance.FocusedRow.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.SelectionBackColor;
                    view.Appearance.HideSelectionRow.BackColor = view.Appearance.FocusedRow.BackColor;

                    view.Appearance.HorzLine.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.GridColor;
                    view.Appearance.VertLine.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.GridColor;

                    view.RowHeight = GlobalValues.MarketListRowHeight;
                    view.ColumnPanelRowHeight = GlobalValues.MarketListRowHeight;

                    view.Appearance.Row.Font = ZDFontConfig.FontTahoma.Font12;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // 0x204 is WM_RBUTTONDOWN; all other messages, the button release included, still
            // reach the base control.
            if (m.Msg == 0x204)       //用于屏蔽该控件的鼠标右击弹出菜单
                return;
            base.WndProc(ref m);
        }
    }
}
