/*
 * Builds the right-click menu items for the order search form, repaints its colours and rearranges
 * its panels, and brackets a manual refresh with button and flag state. InitContentMenuItem
 * creates each ToolStripMenuItem field, gives it a name, a 120 by 22 size and localized text, and
 * hooks its Click event to handlers defined elsewhere in the class. Several items share one
 * handler, so a "_Sub" item and its main twin do the same thing. RstFormColor and RstFormLayout
 * read shared settings from GlobalValues and apply them to the grids, splitters and panels.
 * FreshBtnSet must run before a refresh and FreshBtnReset after it, because together they switch
 * btnFresh and the static GlobalValues.SearchFormIsFreshing flag off and back on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BaseLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.Menu;
using BaseLib.DraraVio;

namespace VelnoVik.search
{
    /// <summary>
    /// 当日委托回报
    /// </summary>
    public partial class FormSearchOrderAll : DummyDoc,FormInterface
    {

        /// <summary>
        /// 初始加载菜单内容
        /// </summary>
        private void InitContentMenuItem()
        {

            // Each call makes new item objects and overwrites the fields, so the fields stay null
            // until this method has run. Nothing here puts the items into a menu strip, so this
            // must run before any code that adds or shows them.
            this.toolStripMenuItem_Refresh = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_Refresh.Name = "toolStripMenuItem_Refresh";
            // Every item in this method uses the same 120 by 22 size; keep new items at this size
            // so the menu rows line up.
            this.toolStripMenuItem_Refresh.Size = new System.Drawing.Size(120, 22);
            // The label comes from a key lookup, and the trailing comment shows the
            // default-language text. To change the wording, change the text stored under the key
            // rather than this line.
            this.toolStripMenuItem_Refresh.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1");//"刷新";
            // The handler is added with +=, but because the item was just created it holds only
            // this one subscription.
            this.toolStripMenuItem_Refresh.Click += new System.EventHandler(this.toolStripMenuItem_Refresh_Click);
            //
            // toolStripMenuItem_SetColumnHead
            //
            this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
            this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");//"设置列头";
            // Opens the column-header settings. The "_Sub" twin below uses the same handler.
            this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
            // 
            // toolStripMenuItem_LiquidationAll 
            //
            this.toolStripMenuItem_LiquidationAll = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_LiquidationAll.Name = "toolStripMenuItem_LiquidationAll";
            this.toolStripMenuItem_LiquidationAll.Size = new System.Drawing.Size(120, 22);
            // This label reuses a text key from the position form's button set, so editing that
            // key's text changes both places.
            this.toolStripMenuItem_LiquidationAll.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_LiquidationAll");//"全部平仓";
            this.toolStripMenuItem_LiquidationAll.Click += new System.EventHandler(this.toolStripMenuItem_LiquidationAll_Click);
            // 
            // toolStripMenuItem_MarketClose 
            //
            this.toolStripMenuItem_MarketClose = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_MarketClose.Name = "toolStripMenuItem_MarketClose";
            this.toolStripMenuItem_MarketClose.Size = new System.Drawing.Size(120, 22);
            // Label key is also shared with the position form.
            this.toolStripMenuItem_MarketClose.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_MarketPingCang");//"市价平仓";
            this.toolStripMenuItem_MarketClose.Click += new System.EventHandler(this.toolStripMenuItem_MarketClose_Click);
            // 
            // toolStripMenuItem_CounterClose 
            //
            this.toolStripMenuItem_CounterClose = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_CounterClose.Name = "toolStripMenuItem_CounterClose";
            this.toolStripMenuItem_CounterClose.Size = new System.Drawing.Size(120, 22);
            // Same shared-key pattern as the market close item above.
            this.toolStripMenuItem_CounterClose.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_CounterPingCang");//"对价平仓";
            this.toolStripMenuItem_CounterClose.Click += new System.EventHandler(this.toolStripMenuItem_CounterClose_Click);

            //
            // toolStripMenuItem_ConvertOpenMarket
            //
            this.toolStripMenuItem_ConvertOpenMarket = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_ConvertOpenMarket.Name = "toolStripMenuItem_ConvertOpenMarket";
            this.toolStripMenuItem_ConvertOpenMarket.Size = new System.Drawing.Size(120, 22);
            // Text key shared with the position form's convert button.
            this.toolStripMenuItem_ConvertOpenMarket.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_convertkaicang_market");//"转为市价成交";
            this.toolStripMenuItem_ConvertOpenMarket.Click += new System.EventHandler(this.toolStripMenuItem_ConvertOpenMarket_Click);

            // 
            // toolStripMenuItem_CancelSelected
            //
            this.toolStripMenuItem_CancelSelected = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_CancelSelected.Name = "toolStripMenuItem_CancelSelected";
            this.toolStripMenuItem_CancelSelected.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_CancelSelected.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelSelected_1");//"撤销选中";
            // Cancel actions come in two scopes: this one acts on the selected rows and the next
            // one on all rows.
            this.toolStripMenuItem_CancelSelected.Click += new System.EventHandler(this.toolStripMenuItem_CancelSelected_Click);
            // 
            // toolStripMenuItem_CancelAll
            //
            this.toolStripMenuItem_CancelAll = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_CancelAll.Name = "toolStripMenuItem_CancelAll";
            this.toolStripMenuItem_CancelAll.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_CancelAll.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelAll_1");//"撤销全部";
            // Bound to its own handler, separate from the selected-rows cancel.
            this.toolStripMenuItem_CancelAll.Click += new System.EventHandler(this.toolStripMenuItem_CancelAll_Click);
            // 
            // toolStripMenuItem_ModifyOrder
            //
            this.toolStripMenuItem_ModifyOrder = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_ModifyOrder.Name = "toolStripMenuItem_ModifyOrder";
            this.toolStripMenuItem_ModifyOrder.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ModifyOrder.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyOrder_1");//"撤单改单";
            // The label reads as cancel-and-modify, but the handler is the ModifyOrder one.
            this.toolStripMenuItem_ModifyOrder.Click += new System.EventHandler(this.toolStripMenuItem_ModifyOrder_Click);

            //
            // toolStripMenuItem_SetCondition
            // 
            this.toolStripMenuItem_SetCondition = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_SetCondition.Name = "toolStripMenuItem_SetCondition";
            this.toolStripMenuItem_SetCondition.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetCondition_1");//"设置条件单";
            // Conditional-order items come as a set, add, modify and cancel, each with its own
            // handler.
            this.toolStripMenuItem_SetCondition.Click += new System.EventHandler(this.toolStripMenuItem_SetCondition_Click);
            //
            // toolStripMenuItem_ModifyCondition
            //
            this.toolStripMenuItem_ModifyCondition = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_ModifyCondition.Name = "toolStripMenuItem_ModifyCondition";
            this.toolStripMenuItem_ModifyCondition.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ModifyCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyCondition_1");//"修改条件单";
            // Second of the three conditional-order items.
            this.toolStripMenuItem_ModifyCondition.Click += new System.EventHandler(this.toolStripMenuItem_ModifyCondition_Click);
            //
            // toolStripMenuItem_DelCondition
            //
            this.toolStripMenuItem_DelCondition = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_DelCondition.Name = "toolStripMenuItem_DelCondition";
            this.toolStripMenuItem_DelCondition.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_DelCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DelCondition_1");//"取消条件单";
            // Third of the conditional-order items; its label means cancel, but it calls the Del
            // handler.
            this.toolStripMenuItem_DelCondition.Click += new System.EventHandler(this.toolStripMenuItem_DelCondition_Click);

            //
            // toolStripMenuItem_SetYingSun
            // 
            this.toolStripMenuItem_SetYingSun = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_SetYingSun.Name = "toolStripMenuItem_SetYingSun";
            this.toolStripMenuItem_SetYingSun.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetYingSun_1");//"设置止盈止损";
            // Stop-profit and stop-loss items follow the same add, modify and cancel pattern as
            // the conditional-order items.
            this.toolStripMenuItem_SetYingSun.Click += new System.EventHandler(this.toolStripMenuItem_SetYingSun_Click);
            //
            // toolStripMenuItem_ModifyYingSun
            //
            this.toolStripMenuItem_ModifyYingSun = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_ModifyYingSun.Name = "toolStripMenuItem_ModifyYingSun";
            this.toolStripMenuItem_ModifyYingSun.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ModifyYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyYingSun_1");//"修改止盈止损";
            // Modify entry of the stop-profit and stop-loss set.
            this.toolStripMenuItem_ModifyYingSun.Click += new System.EventHandler(this.toolStripMenuItem_ModifyYingSun_Click);
            //
            // toolStripMenuItem_DelYingSun
            //
            this.toolStripMenuItem_DelYingSun = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_DelYingSun.Name = "toolStripMenuItem_DelYingSun";
            this.toolStripMenuItem_DelYingSun.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_DelYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DelYingSun_1");//"取消止盈止损";
            // Cancel entry of the stop-profit and stop-loss set.
            this.toolStripMenuItem_DelYingSun.Click += new System.EventHandler(this.toolStripMenuItem_DelYingSun_Click);

            //
            // toolStripMenuItem_StyleSelf
            //
            this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
            this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");//"布局设置";
            // Opens the layout settings through its own Click handler.
            this.toolStripMenuItem_StyleSelf.Click += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);

            //
            // toolStripMenuItem_SetSkin
            //
            this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(this.InfoHandler, this);

            // This item is a SetSkinMenu built with this form and its InfoHandler rather than a
            // plain ToolStripMenuItem. No Click handler is attached here, so what it does on click
            // is up to SetSkinMenu.
            this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
            this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
            // Only the label is set here; the skin choices come from the SetSkinMenu object
            // itself.
            this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");//"更换皮肤";

            // 
            // toolStripMenuItem_AutoSizeColumnsWidth
            //
            this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
            this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1"); //"自适应列宽";
            // Auto-fits column widths. The "_Sub" twin shares this handler.
            this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new System.EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);
            //
            // toolStripMenuItem_SearchHistory
            //
            this.toolStripMenuItem_SearchHistory = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_SearchHistory.Name = "toolStripMenuItem_SearchHistory";
            this.toolStripMenuItem_SearchHistory.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SearchHistory.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SearchFillHistory_1");//"查询成交历史";
            // The text key names fill history, while the field and handler say SearchHistory.
            this.toolStripMenuItem_SearchHistory.Click += new System.EventHandler(this.toolStripMenuItem_SearchHistory_Click);
            // 
            // toolStripMenuItem_DataExport
            // 
            this.toolStripMenuItem_DataExport = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_DataExport.Name = "toolStripMenuItem_DataExport";
            this.toolStripMenuItem_DataExport.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_DataExport.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DataExport_1");// "数据导出";
            // Data export has no "_Sub" twin in this method.
            this.toolStripMenuItem_DataExport.Click += new System.EventHandler(this.toolStripMenuItem_DataExport_Click);

            //
            // toolStripMenuItem_Refresh_Sub
            //
            this.toolStripMenuItem_Refresh_Sub = new System.Windows.Forms.ToolStripMenuItem();

            // Second Refresh item, meant for the sub grid's menu. It is bound to the same
            // toolStripMenuItem_Refresh_Click as the main item, so the handler can tell them apart
            // only through its sender argument.
            this.toolStripMenuItem_Refresh_Sub.Name = "toolStripMenuItem_Refresh_Sub";
            this.toolStripMenuItem_Refresh_Sub.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_Refresh_Sub.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1");//"刷新";
            // Shares the main item's handler, so both Refresh entries behave the same.
            this.toolStripMenuItem_Refresh_Sub.Click += new System.EventHandler(this.toolStripMenuItem_Refresh_Click);
            //
            // toolStripMenuItem_SetColumnHead_Sub
            //
            this.toolStripMenuItem_SetColumnHead_Sub = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_SetColumnHead_Sub.Name = "toolStripMenuItem_SetColumnHead_Sub";
            this.toolStripMenuItem_SetColumnHead_Sub.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetColumnHead_Sub.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");//"设置列头";
            // Same handler as the main column-head item, so both menus open the same column
            // settings.
            this.toolStripMenuItem_SetColumnHead_Sub.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

            //
            // toolStripMenuItem_SetSkin_Sub
            //
            this.toolStripMenuItem_SetSkin_Sub = new BaseLib.Menu.SetSkinMenu(this.InfoHandler, this);

            // A second SetSkinMenu with the same form and InfoHandler arguments. It is a separate
            // object because one ToolStripItem can belong to only one owner menu at a time.
            this.toolStripMenuItem_SetSkin_Sub.Name = "toolStripMenuItem_SetSkin_Sub";
            this.toolStripMenuItem_SetSkin_Sub.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_SetSkin_Sub.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");//"更换皮肤";
            // 
            // toolStripMenuItem_AutoSizeColumnsWidth_Sub
            //
            this.toolStripMenuItem_AutoSizeColumnsWidth_Sub = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_AutoSizeColumnsWidth_Sub.Name = "toolStripMenuItem_AutoSizeColumnsWidth_Sub";
            this.toolStripMenuItem_AutoSizeColumnsWidth_Sub.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_AutoSizeColumnsWidth_Sub.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");//"自适应列宽";
            // Shares the main auto-size handler, as the other "_Sub" items do.
            this.toolStripMenuItem_AutoSizeColumnsWidth_Sub.Click += new System.EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);

            //
            // toolStripMenuItem_UpToTop
            //
            this.toolStripMenuItem_UpToTop = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_UpToTop.Name = "toolStripMenuItem_UpToTop";
            this.toolStripMenuItem_UpToTop.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_UpToTop.Text = GlobalFunctions.getTxtByKey("pnlSortBtn_btnTop");//"置顶";
            // The four ordering items reuse the sort buttons' Click handlers. When a menu item
            // fires them, the sender is the menu item, not the button.
            this.toolStripMenuItem_UpToTop.Click += new System.EventHandler(this.btnTop_Click);
            //
            // toolStripMenuItem_DownToBottom
            //
            this.toolStripMenuItem_DownToBottom = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_DownToBottom.Name = "toolStripMenuItem_DownToBottom";
            this.toolStripMenuItem_DownToBottom.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_DownToBottom.Text = GlobalFunctions.getTxtByKey("pnlSortBtn_btnBottom");//"置底";
            // Reuses btnBottom_Click.
            this.toolStripMenuItem_DownToBottom.Click += new System.EventHandler(this.btnBottom_Click);
            //
            // toolStripMenuItem_Up
            //
            this.toolStripMenuItem_Up = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_Up.Name = "toolStripMenuItem_Up";
            this.toolStripMenuItem_Up.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_Up.Text = GlobalFunctions.getTxtByKey("pnlSortBtn_btnUp");//"上移";
            // Reuses btnUp_Click.
            this.toolStripMenuItem_Up.Click += new System.EventHandler(this.btnUp_Click);
            //
            // toolStripMenuItem_Down
            //
            this.toolStripMenuItem_Down = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_Down.Name = "toolStripMenuItem_Down";
            this.toolStripMenuItem_Down.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_Down.Text = GlobalFunctions.getTxtByKey("pnlSortBtn_btnDown");//"下移";
            // Reuses btnDown_Click.
            this.toolStripMenuItem_Down.Click += new System.EventHandler(this.btnDown_Click);

            //
            // toolStripMenuItem_ShowOrder
            //

            this.toolStripMenuItem_ShowOrder = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_ShowOrder.Name = "toolStripMenuItem_ShowOrder";
            this.toolStripMenuItem_ShowOrder.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ShowOrder.Text = GlobalFunctions.getTxtByKey("pnlBtnShowRestingOrder_btnShowRestingOrder");//"委托";
            // The five view items below reuse the view-switch buttons' Click handlers in the same
            // way as the ordering items.
            this.toolStripMenuItem_ShowOrder.Click += new System.EventHandler(this.btnShowRestingOrder_Click);


            //
            // toolStripMenuItem_ShowOrderFill
            //
            this.toolStripMenuItem_ShowOrderFill = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_ShowOrderFill.Name = "toolStripMenuItem_ShowOrderFill";
            this.toolStripMenuItem_ShowOrderFill.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ShowOrderFill.Text = GlobalFunctions.getTxtByKey("pnlBtnShowRestingFill_btnShowRestingFill");//"成交";
            // Reuses btnShowRestingFill_Click; its label means fills.
            this.toolStripMenuItem_ShowOrderFill.Click += new System.EventHandler(this.btnShowRestingFill_Click);



            //
            // toolStripMenuItem_ShowOrderHold
            //
            this.toolStripMenuItem_ShowOrderHold = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_ShowOrderHold.Name = "toolStripMenuItem_ShowOrderHold";
            this.toolStripMenuItem_ShowOrderHold.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ShowOrderHold.Text = GlobalFunctions.getTxtByKey("pnlBtnShowRestingHold_btnShowRestingHold");//"持仓";
            // Reuses btnShowRestingHold_Click; its label means positions.
            this.toolStripMenuItem_ShowOrderHold.Click += new System.EventHandler(this.btnShowRestingHold_Click);
            //
            // toolStripMenuItem_ShowAccount
            //
            this.toolStripMenuItem_ShowAccount = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_ShowAccount.Name = "toolStripMenuItem_ShowAccount";
            this.toolStripMenuItem_ShowAccount.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ShowAccount.Text = GlobalFunctions.getTxtByKey("pnlBtnAccountOnly_btnAccountOnly");//"账户";
            // Reuses btnAccountOnly_Click.
            this.toolStripMenuItem_ShowAccount.Click += new System.EventHandler(this.btnAccountOnly_Click);
            //
            // toolStripMenuItem_ShowAccountHold
            //
            this.toolStripMenuItem_ShowAccountHold = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_ShowAccountHold.Name = "toolStripMenuItem_ShowAccountHold";
            this.toolStripMenuItem_ShowAccountHold.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ShowAccountHold.Text = GlobalFunctions.getTxtByKey("pnlBtnAccountAndHold_btnAccountAndHold");//"账户持仓";
            // Reuses btnAccountAndHold_Click.
            this.toolStripMenuItem_ShowAccountHold.Click += new System.EventHandler(this.btnAccountAndHold_Click);
            //
            // toolStripMenuItem_HoldInfoAll
            //
            this.toolStripMenuItem_HoldInfoAll = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem_HoldInfoAll.Name = "toolStripMenuItem_HoldInfoAll";
            this.toolStripMenuItem_HoldInfoAll.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_HoldInfoAll.Text = GlobalFunctions.getTxtByKey("pnlBtnHoldInfoAll_btnHoldInfoAll");//"持仓情况";
            // Last item in this method; it reuses btnHoldInfoAll_Click.
            this.toolStripMenuItem_HoldInfoAll.Click += new System.EventHandler(this.btnHoldInfoAll_Click);
        }

        /// <summary>
        /// 刷新颜色
        /// </summary>
        private void RstFormColor()
        {
            // All recolouring runs in one try block. If an early step throws, for example the grid
            // restyle, the later steps are skipped for this call and the error is only logged.
            try
            {
                // Both grids are restyled with the same GlobalValues.DrabetorGe value and true, so
                // the main grid and the sub grid always look the same.
                dgvOrder.RefreshStyle(GlobalValues.DrabetorGe, true);
                dgvSubOrder.RefreshStyle(GlobalValues.DrabetorGe, true);
                zdSearchMenu1.RstMenuColor();

                // MarketPopMenu can be null here, so it gets the default renderer only when it
                // exists.
                if (MarketPopMenu != null)
                {
                    MarketPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                }
                // The operation panel and its children get the same tab background colour so the
                // buttons blend into the panel.
                this.pnlOperationBtn.BackColor = GlobalValues.SystemColorConfig.TradeTabBackColor;
                // Only the direct children of pnlOperationBtn are recoloured; controls nested
                // inside those children keep their own colours.
                foreach (Control p in this.pnlOperationBtn.Controls)
                {
                    // Applies the tab background colour to each direct child.
                    p.BackColor = GlobalValues.SystemColorConfig.TradeTabBackColor;
                }
                // The splitter and both split containers use the border colour, so the gaps
                // between areas show as borders.
                splitter_viewType.BackColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                splitContainerControl_main.BackColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                splitContainerControl_bottom.BackColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
            }
            catch (Exception err)
            {
                // Errors are logged, not rethrown, so a failed recolour leaves the form partly
                // restyled but still running.
                GlobalFunctions.logException(err);
            }
        }


        /// <summary>
        /// 刷新布局
        /// </summary>
        private void RstFormLayout()
        {
            // As in RstFormColor, any exception stops the rest of the layout and is only logged.
            try
            {
                // 左侧列表宽度
                int tabheadwidth = this.zdSearchMenu1.TabHeadWidth - 2;
                bool resizeByDPI = GlobalValues.isResizeByDPI;

                // 布局
                this.pnlOperationBtn.Location = new Point(this.pnlRight.Width - this.pnlOperationBtn.Width, 0);
                // The line above puts the panel flush right in pnlRight, for example at x = 800 -
                // 200 = 600 for widths 800 and 200. BringToFront keeps it drawn over any controls
                // in pnlRight that overlap it.
                this.pnlOperationBtn.BringToFront();

                // The panel is 2 pixels shorter than tabControl_futures, for example 28 for a 30
                // pixel tab. So tabControl_futures must already have its final height when this
                // runs.
                this.pnlOperationBtn.Height = this.tabControl_futures.Height - 2;
                // Bottom-aligns the stock tab control, for example Top = 400 - 30 = 370.
                this.tabControl_OrderStockSearch.Top = this.pnlRight.Height - this.tabControl_OrderStockSearch.Height;
                // Bottom-aligns tabControl_futures the same way, so both tab strips share the same
                // bottom edge.
                this.tabControl_futures.Top = this.pnlRight.Height - this.tabControl_futures.Height;
                // The order-search tab is given the futures tab's height so the tab strips match
                // in size.
                this.tabControl_OrderSearch.Height = this.tabControl_futures.Height;

                // Last step: the stock tab and sort buttons are set from the form's current
                // SearchType and StockType, after the positions above are in place.
                SetStockTabAndPnlSortBtnBySearchTypeAndStockType(this.SearchType, this.StockType);
            }
            catch (Exception err)
            {
                // Failures are logged and the layout stays as it was left.
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 设置刷新按钮
        /// </summary>
        private void FreshBtnSet()
        {
            // Disabling the button blocks a second click until FreshBtnReset enables it again. If
            // Reset is never called, the button stays disabled.
            this.btnFresh.Enabled = false;
            // Records when the refresh was clicked in shared static state, not in a field of this
            // form.
            GlobalValues.SearchFormClickFreshDt = DateTime.Now;
            // Stores this form's key next to the click time, so the shared values tell which form
            // started the refresh.
            GlobalValues.ClickFreshFormKey = GetFromKey();
            // Sets the shared in-progress flag. FreshBtnReset is the code here that clears it.
            GlobalValues.SearchFormIsFreshing = true;
        }

        /// <summary>
        /// 设置刷新按钮
        /// </summary>
        private void FreshBtnReset()
        {
            // Undoes FreshBtnSet: the button is enabled and the shared flag cleared. The click
            // time and form key are left as they were.
            this.btnFresh.Enabled = true;
            // Clears the shared flag set by FreshBtnSet.
            GlobalValues.SearchFormIsFreshing = false;
            // Rebinds the data after the refresh so the grids show the new results.
            RstBinding();
            // Reapplies the show-selected-only filter from the checkbox's current state, since
            // rebinding comes first and the filter is applied to the new data.
            DoOnlyShowSelectStock(this.chkShowSelOnly.Checked);
        }

    }
}
