/*
 * Configures the holdings form's stock grids and builds the right-click menus for its holding
 * grids, then handles those menus' clicks. Each grid setup method styles a grid, binds its columns
 * to a column-display key, hooks its events and finally calls initContentMenu. The
 * initContentMenu* methods share the same menu-item fields, so each call replaces the items those
 * fields point to with new ones. The action-menu handlers pass nothing to the form's button
 * handlers, while the column-head handler works out which grid to act on from the selected tabs
 * and announces changes through InfoHandler.
 */
using BaseLib;
using BaseLib.Menu;
using BaseLib.ZDMenuTrip;
using FenneLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik.search
{
    public partial class FormSearchHold : DummyDoc, FormInterface
    {
        /// <summary>
        /// Prepares the KRX stock grid for read-only virtual display: no border, no drag-drop, zero
        /// margin, columns from the KRX column-display key and the shared search-list style. It is
        /// the only grid here that hooks CellClick. It hooks no SelectionChanged and, unlike the CN
        /// and AM setups, does not call SetViewColumnInitFileConfig.
        /// </summary>
        private void initDataGridStockKRX()
        {
            try
            {
                dataGrid_HoldStockKRX.BorderStyle = BorderStyle.None;
                dataGrid_HoldStockKRX.ReadOnly = true;
                dataGrid_HoldStockKRX.AllowDrop = false;
                dataGrid_HoldStockKRX.Margin = new Padding(0, 0, 0, 0);
                // The column key used here is the same one the set-column-head handler passes to
                // FormSetColumnHead for this grid, so both read and write the same column layout.
                dataGrid_HoldStockKRX.InitColumns(GlobalValues.ColumnDisplayFile_Hold_StockKRX, false);
                // Turned off after InitColumns so that only the columns built from the display key
                // are shown and none are generated from a bound data source.
                dataGrid_HoldStockKRX.AutoGenerateColumns = false;
                dataGrid_HoldStockKRX.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_HoldStockKRX.VirtualMode = true;
                dataGrid_HoldStockKRX.CellClick += new DataGridViewCellEventHandler(dataGrid_HoldStockKRX_CellClick);
                dataGrid_HoldStockKRX.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_HoldStockKRX_CellDoubleClick);
                dataGrid_HoldStockKRX.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_HoldStockKRX_CellFormatting);
                dataGrid_HoldStockKRX.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_HoldStockKRX_RowsAdded);
                // Each call builds a new shared context menu and reassigns it to all seven holding
                // grids, so the menu from the latest grid setup is the one every grid uses.
                initContentMenu();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failure at any step leaves the grid
                // partly configured and skips the remaining steps, including the menu rebuild.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same setup as the KRX grid for the CN stock grid, except that it hooks SelectionChanged
        /// in place of CellClick and applies the saved column configuration for the CN key after
        /// the events are wired.
        /// </summary>
        private void initDataGridStockCN()
        {
            try
            {
                dataGrid_HoldStockCN.BorderStyle = BorderStyle.None;
                dataGrid_HoldStockCN.ReadOnly = true;
                dataGrid_HoldStockCN.AllowDrop = false;
                dataGrid_HoldStockCN.Margin = new Padding(0, 0, 0, 0);
                dataGrid_HoldStockCN.InitColumns(GlobalValues.ColumnDisplayFile_Hold_StockCN, false);
                dataGrid_HoldStockCN.AutoGenerateColumns = false;
                dataGrid_HoldStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_HoldStockCN.VirtualMode = true;
                dataGrid_HoldStockCN.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_HoldStockCN_CellDoubleClick);
                dataGrid_HoldStockCN.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_HoldStockCN_CellFormatting);
                dataGrid_HoldStockCN.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_HoldStockCN_RowsAdded);
                dataGrid_HoldStockCN.SelectionChanged += new EventHandler(DataGridView_HoldStockCN_SelectionChanged);
                // Passes the same key that InitColumns used, so the column configuration applied
                // here matches the columns just created.
                SetViewColumnInitFileConfig(dataGrid_HoldStockCN, GlobalValues.ColumnDisplayFile_Hold_StockCN);
                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Mirrors the CN setup for the AM stock grid: the same steps and order, SelectionChanged
        /// wiring, and the saved column configuration for the AM key.
        /// </summary>
        private void initDataGridStockAM()
        {
            try
            {
                dataGrid_HoldStockAM.BorderStyle = BorderStyle.None;
                dataGrid_HoldStockAM.ReadOnly = true;
                dataGrid_HoldStockAM.AllowDrop = false;
                dataGrid_HoldStockAM.Margin = new Padding(0, 0, 0, 0);
                dataGrid_HoldStockAM.InitColumns(GlobalValues.ColumnDisplayFile_Hold_StockAM, false);
                dataGrid_HoldStockAM.AutoGenerateColumns = false;
                dataGrid_HoldStockAM.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_HoldStockAM.VirtualMode = true;
                dataGrid_HoldStockAM.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_HoldStockAM_CellDoubleClick);
                dataGrid_HoldStockAM.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_HoldStockAM_CellFormatting);
                dataGrid_HoldStockAM.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_HoldStockAM_RowsAdded);
                dataGrid_HoldStockAM.SelectionChanged += new EventHandler(DataGridView_HoldStockAM_SelectionChanged);
                SetViewColumnInitFileConfig(dataGrid_HoldStockAM, GlobalValues.ColumnDisplayFile_Hold_StockAM);
                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Creates the refresh, close-position, convert and auto-size menu items, gives each a
        /// localized caption and a click handler, and stores them in fields. It does not add them
        /// to any menu. initContentMenuYingSunSet later picks up the auto-size item from its field,
        /// so this method has to run first. There is no try/catch here, so an exception goes to the
        /// caller.
        /// </summary>
        private void InitContentMenuItem()
        {
            this.toolStripMenuItem_Refresh = new ToolStripMenuItem();
            //刷新
            toolStripMenuItem_Refresh.Name = "toolStripMenuItem_Refresh";
            toolStripMenuItem_Refresh.Size = new System.Drawing.Size(120, 22);
            // Captions come from the localization table by key, so changing the language changes
            // only the text, not the item names that code uses.
            toolStripMenuItem_Refresh.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1");
            toolStripMenuItem_Refresh.Click += new EventHandler(toolStripMenuItem_Refresh_Click);

            // 全部一键平仓
            this.toolStripMenuItem_LiquidationAll = new ToolStripMenuItem();
            this.toolStripMenuItem_LiquidationAll.Name = "toolStripMenuItem_LiquidationAll";
            this.toolStripMenuItem_LiquidationAll.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_LiquidationAll.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_LiquidationAll");
            this.toolStripMenuItem_LiquidationAll.Click += new EventHandler(toolStripMenuItem_LiquidationAll_Click);

            // 市价平仓 
            this.toolStripMenuItem_MarketClose = new ToolStripMenuItem();
            this.toolStripMenuItem_MarketClose.Name = "toolStripMenuItem_MarketClose";
            this.toolStripMenuItem_MarketClose.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_MarketClose.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_MarketPingCang");
            this.toolStripMenuItem_MarketClose.Click += new EventHandler(toolStripMenuItem_MarketClose_Click);

             // 对价平仓 
            this.toolStripMenuItem_CounterClose = new ToolStripMenuItem();
            this.toolStripMenuItem_CounterClose.Name = "toolStripMenuItem_CounterClose";
            this.toolStripMenuItem_CounterClose.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_CounterClose.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_CounterPingCang");
            this.toolStripMenuItem_CounterClose.Click += new EventHandler(toolStripMenuItem_CounterClose_Click);


            // 市转现  
            this.toolStripMenuItem_ConvertOpenMarket = new ToolStripMenuItem();
            this.toolStripMenuItem_ConvertOpenMarket.Name = "toolStripMenuItem_ConvertOpenMarket";
            this.toolStripMenuItem_ConvertOpenMarket.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ConvertOpenMarket.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_convertkaicang_market");
            this.toolStripMenuItem_ConvertOpenMarket.Click += new EventHandler(toolStripMenuItem_ConvertOpenMarket_Click);

             //调整列宽
            this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
            this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
            toolStripMenuItem_AutoSizeColumnsWidth.Click += new EventHandler(toolStripMenuItem_AutoSizeColumnsWidth_Click);

        }


        //刷新
        private void toolStripMenuItem_Refresh_Click(object sender, EventArgs e)
        {
            // Forwards to the refresh button's handler with null sender and args, so that handler
            // must not read either argument. Any exception is logged here, and the menu click
            // itself never fails.
            try
            {              
                this.button_Frush_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        // 全部一键平仓  
        private void toolStripMenuItem_LiquidationAll_Click(object sender, EventArgs e)
        {
            // Runs the same path as the liquidate-all button. The null arguments mean the button
            // handler cannot tell whether it was started from the button or from the menu.
            try
            {
                this.button_LiquidationAll_Click(null, null);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        // 市价平仓 
        private void toolStripMenuItem_MarketClose_Click(object sender, EventArgs e)
        {
            // Reuses the market-close button logic with null sender and args, and logs any
            // exception it throws.
            try
            {
                this.button_MarketPingCang_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        } 
        // 对价平仓 
        private void toolStripMenuItem_CounterClose_Click(object sender, EventArgs e)
        {
            // Reuses the counter-price close button logic with null sender and args, and logs any
            // exception it throws.
            try
            {
                this.button_CounterPingCang_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        // 市转现
        private void toolStripMenuItem_ConvertOpenMarket_Click(object sender, EventArgs e)
        {
            // Reuses the convert-at-market button logic with null sender and args, and logs any
            // exception it throws.
            try
            {
                this.button_convertkaicang_market_Click(null, null);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        //菜单：调整列宽
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                // The operation is logged before any checks, so it is recorded even when one of
                // the guards below returns without doing anything.
                GlobalFunctions.logOperation("委托查询窗体右键菜单调整列宽操作");

                // Works out which grid opened the menu by walking from the clicked item to its
                // parent strip and then to that strip's SourceControl. Each step is type-checked,
                // and the handler returns without resizing if the item was not opened from a
                // ContextMenuStrip over a DataGridView.
                if (!(sender is ToolStripMenuItem))
                {
                    return;
                }
                if (!(((ToolStripMenuItem)sender).GetCurrentParent() is ContextMenuStrip))
                {
                    return;
                }
                if (!(((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl is DataGridView))
                {
                    return;
                }

                // Resizes only the grid the user right-clicked, which matters because one menu
                // instance can be shared by several grids.
                GlobalFunctions.ChangeGridViewColumnWidth((DataGridView)((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl,false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //菜单：期货 外盘详情右键菜单
        private void initContentMenuFuturesDetail()
        {
            // Builds the menu for the futures detail grid with two visible items: set-column-head
            // and skin. The style item is created and given a click handler but is not added to
            // this menu. The menu and item fields are overwritten, so calling another
            // initContentMenu* method afterwards redirects those fields to that method's items.
            try
            {
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                // The skin menu is built from the form's InfoHandler and the form itself, so it is
                // created here and not in a designer file.
                this.toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
                this.MarketPopMenuFuturesDetail = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();

                // Assigning the menu to the grid makes right-clicking the grid open it, and it
                // also makes the grid the menu's SourceControl when it opens.
                this.dataGrid_HoldFuturesDetail.ContextMenuStrip = this.MarketPopMenuFuturesDetail;

                this.MarketPopMenuFuturesDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_SetSkin});
                this.MarketPopMenuFuturesDetail.Name = "MarketPopMenuFuturesDetail";
                this.MarketPopMenuFuturesDetail.Size = new System.Drawing.Size(181, 66);

                // All menus built in this class share the same Opening handler, so any change
                // there affects every holding grid's menu.
                this.MarketPopMenuFuturesDetail.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new EventHandler(toolStripMenuItem_StyleSelf_Click);
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //菜单：期货 持仓汇总右键菜单
        private void initContentMenuFutures()
        {
            // Builds the menu for the futures holdings summary grid. The stop-loss/take-profit
            // item is added only when that feature flag is on and a futures user is set. Otherwise
            // the item is still created and wired but is not shown.
            try
            {
                this.toolStripMenuItem_SetColumnHead = new ToolStripMenuItem();
                this.toolStripMenuItem_SetYingSun = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new ToolStripMenuItem();
                this.toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
                this.MarketPopMenuFutures = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();

                this.dataGrid_HoldFutures.ContextMenuStrip = this.MarketPopMenuFutures;

                // Both conditions must hold. For example, if the flag is true but
                // CurrentUserFutures is null or empty, the menu gets only the column-head and skin
                // items.
                if (GlobalValues.canUseYingSunFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    this.MarketPopMenuFutures.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_SetYingSun,this.toolStripMenuItem_SetSkin});
                }
                else
                {
                    this.MarketPopMenuFutures.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_SetSkin});
                }

                this.MarketPopMenuFutures.Name = "MarketPopMenuFutures";
                this.MarketPopMenuFutures.Size = new System.Drawing.Size(181, 66);

                this.MarketPopMenuFutures.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                this.toolStripMenuItem_SetYingSun.Name = "toolStripMenuItem_SetYingSun";
                this.toolStripMenuItem_SetYingSun.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetYingSun_1");
                this.toolStripMenuItem_SetYingSun.Click += new System.EventHandler(this.toolStripMenuItem_SetYingSun_Click);

                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new EventHandler(toolStripMenuItem_StyleSelf_Click);

                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        //菜单：期货 止损止盈设置右键菜单
        private void initContentMenuYingSunSet()
        {
            // Builds the menu for the stop-loss/take-profit settings grid with the set, modify and
            // delete entries as well as the column-head, skin and auto-size items. It creates its
            // own column-head, set and skin items, replacing whatever those fields held before.
            try
            {
                this.toolStripMenuItem_SetColumnHead = new ToolStripMenuItem();
                this.toolStripMenuItem_SetYingSun = new ToolStripMenuItem();
                this.toolStripMenuItem_ModifyYingSun = new ToolStripMenuItem();
                this.toolStripMenuItem_DelYingSun = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new ToolStripMenuItem();
                this.toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
                this.MarketPopMenuYingSunSet = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();

                this.DataGridView_YingSunSet.ContextMenuStrip = this.MarketPopMenuYingSunSet;

 
                    // The auto-size item is not created here. It comes from the field that
                    // InitContentMenuItem fills. Because an item can belong to only one tool strip
                    // at a time, adding it here takes it out of any menu it was in before.
                    this.MarketPopMenuYingSunSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SetColumnHead,this.toolStripMenuItem_SetYingSun,this.toolStripMenuItem_ModifyYingSun,
                    this.toolStripMenuItem_DelYingSun,this.toolStripMenuItem_SetSkin,this.toolStripMenuItem_AutoSizeColumnsWidth});
               

                this.MarketPopMenuYingSunSet.Name = "MarketPopMenuYingSunSet";
                this.MarketPopMenuYingSunSet.Size = new System.Drawing.Size(181, 110);

                this.MarketPopMenuYingSunSet.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                this.toolStripMenuItem_SetYingSun.Name = "toolStripMenuItem_SetYingSun";
                this.toolStripMenuItem_SetYingSun.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetYingSun_1");
                this.toolStripMenuItem_SetYingSun.Click += new System.EventHandler(this.toolStripMenuItem_SetYingSun_Click);

                this.toolStripMenuItem_ModifyYingSun.Name = "toolStripMenuItem_ModifyYingSun";
                this.toolStripMenuItem_ModifyYingSun.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyYingSun_1");
                this.toolStripMenuItem_ModifyYingSun.Click += new System.EventHandler(this.toolStripMenuItem_ModifyYingSun_Click);

                this.toolStripMenuItem_DelYingSun.Name = "toolStripMenuItem_DelYingSun";
                this.toolStripMenuItem_DelYingSun.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DelYingSun.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DelYingSun_1");
                this.toolStripMenuItem_DelYingSun.Click += new System.EventHandler(this.toolStripMenuItem_DelYingSun_Click);

                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new EventHandler(toolStripMenuItem_StyleSelf_Click);

                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        //菜单：股票 持仓汇总右键菜单
        private void initContentMenu()
        {
            // Builds the single menu shared by the HK, CN, AM and KRX stock grids, the CN futures
            // grid, the spot gold grid and the INE grid, with column-head and skin items. Each
            // grid setup method calls it, so it runs once per stock grid initialized and replaces
            // the previous shared menu each time.
            try
            {
                this.toolStripMenuItem_SetColumnHead = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new ToolStripMenuItem();
                this.toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
                this.MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();

                // All seven grids get the same menu instance, so its handlers must work out the
                // target grid themselves, either from the selected tabs or from the menu's
                // SourceControl.
                dataGrid_HoldStockHK.ContextMenuStrip = this.MarketPopMenu;
                dataGrid_HoldStockCN.ContextMenuStrip = this.MarketPopMenu;
                dataGrid_HoldFuturesCN.ContextMenuStrip = this.MarketPopMenu;
                dataGrid_HoldStockAM.ContextMenuStrip = this.MarketPopMenu;
                dataGrid_HoldSpotGold.ContextMenuStrip = this.MarketPopMenu;
                dataGrid_HoldStockKRX.ContextMenuStrip = this.MarketPopMenu;
                dataGrid_HoldINE.ContextMenuStrip = this.MarketPopMenu;

                // The style item built below is not part of this list, so only two items appear
                // even though three are configured.
                this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripMenuItem_SetColumnHead
                    ,this.toolStripMenuItem_SetSkin});

                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 44);

                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new EventHandler(toolStripMenuItem_StyleSelf_Click);
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 菜单：设置列头
        /// </summary>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            // Works out the grid the user is looking at from the selected tabs, opens the
            // column-head dialog for that grid and its column-display key, and announces a
            // confirmed change through InfoHandler. The grid is chosen from the tabs and not from
            // the menu's SourceControl, so the result depends only on which tabs are selected.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体右键菜单设置列头显示操作");

                DoubleBufferDataGridView _gridview = null;//当前listview
                string _columnMark = "";
                // Every tab control must have a selected tab. If one has none, reading Text
                // throws, the catch logs it, and no dialog opens.
                string tabpageFirst = tabControl_HoldSearch.SelectedTab.Text;
                string tabpageStockSecond = tabControl_HoldStockSearch.SelectedTab.Text;
                string tabpageFuturesSecond = tabControl_hold.SelectedTab.Text;
                string tabpageStockHK = tabPageStockHK.Text;
                string tabpageFutures = tabPageFutures.Text;
                string tabpageStockCN = tabPageStockCN.Text;
                string tabpageFuturesCN = tabPageFuturesCN.Text;
                string tabpageStockAM = tabPageStockAM.Text;
                string tabpageSpotGold = tabPageSpotGold.Text;
                string tabpageStockKRX = tabPageStockKRX.Text;

                // Outer tabs are matched by caption text, not by reference, so two pages with the
                // same caption would be indistinguishable. The branches are checked in order and
                // the first match wins. For example, with the stock page selected and the AM inner
                // tab showing, the HK test fails and the AM branch is the one that runs.
                if ((tabpageFirst == tabPageStock.Text) && (tabpageStockSecond == tabpageStockHK))//香港股票
                {
                    // The HK grid uses one of two column keys depending on this package setting.
                    // Only the exact string "1" selects the second key, and every other value
                    // falls back to the first.
                    if (GlobalValues.PackageTypeStockHK == "1")//港股详情
                    {
                        _columnMark = GlobalValues.ColumnDisplayFile_Hold_StockHK2;
                    }
                    else
                    {
                        _columnMark = GlobalValues.ColumnDisplayFile_Hold_StockHK;
                    }

                    _gridview = dataGrid_HoldStockHK;
                }
                else if (tabpageFirst == tabpageFutures)//期货
                {
                    // Inner futures tabs are compared by reference, not by caption. If none of the
                    // four pages matches, both values stay empty and the guard below skips the
                    // dialog.
                    if (tabControl_hold.SelectedTab == tabPage_hold)
                    {
                        _columnMark = GlobalValues.ColumnDisplayFile_Hold_Futures;
                        _gridview = dataGrid_HoldFutures;
                    }
                    else if (tabControl_hold.SelectedTab == tabPage_holddetail)
                    {

                        _columnMark = GlobalValues.ColumnDisplayFile_HoldDetail_Futures;
                        _gridview = dataGrid_HoldFuturesDetail;
                    }
                    else if (tabControl_hold.SelectedTab == this.tabPage_yingsun)
                    {
                        _columnMark = GlobalValues.ColumnDisplayFile_YingSunSet_Futures;
                        _gridview = DataGridView_YingSunSet;
                    }
                    else if (tabControl_hold.SelectedTab == this.tabPage_INE)
                    {
                        _columnMark = GlobalValues.ColumnDisplayFile_Hold_INE;
                        _gridview = this.dataGrid_HoldINE;
                    }



                }
                else if (tabpageFirst == tabpageStockCN)//A股
                {
                    _columnMark = GlobalValues.ColumnDisplayFile_Hold_StockCN;
                    _gridview = dataGrid_HoldStockCN;
                }
                else if (tabpageFirst == tabpageFuturesCN)//商品期货
                {
                    _columnMark = GlobalValues.ColumnDisplayFile_Hold_FuturesCN;
                    _gridview = dataGrid_HoldFuturesCN;
                }
                else if ((tabpageFirst == tabPageStock.Text) && tabpageStockSecond == tabpageStockAM)//美股
                {
                    _columnMark = GlobalValues.ColumnDisplayFile_Hold_StockAM;
                    _gridview = dataGrid_HoldStockAM;
                }
                else if (tabpageFirst == tabpageSpotGold)//现货黄金
                {
                    _columnMark = GlobalValues.ColumnDisplayFile_Hold_SpotGold;
                    _gridview = dataGrid_HoldSpotGold;
                }
                //韩股
                else if ((tabpageFirst == tabPageStock.Text) && (tabpageStockSecond == tabpageStockKRX))
                {
                    _columnMark = GlobalValues.ColumnDisplayFile_Hold_StockKRX;
                    _gridview = dataGrid_HoldStockKRX;
                }

                // Either value stays unset when no branch matched, and in that case the click does
                // nothing beyond the log entry at the start.
                if (_gridview != null && _columnMark != "")
                {
                    FormSetColumnHead m_formSetColumnHead;
                    m_formSetColumnHead = new FormSetColumnHead(GetFromKey(), _columnMark, _gridview);

                    // Listeners are notified only when the dialog returns OK. A cancelled dialog
                    // raises no notification.
                    if (m_formSetColumnHead.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (InfoHandler != null)
                        {
                            InfoData _infoData = new InfoData();
                            _infoData.InfoType = InfoType.Column_Head_Changed;
                            // The notification carries the column key, not the grid, so listeners
                            // can tell which column layout changed.
                            _infoData.Info = _columnMark;
                            InfoHandler(this, new InfoEvent(_infoData));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 期货设置止损止盈
        private void toolStripMenuItem_SetYingSun_Click(object sender, EventArgs e)
        {
            // Behaves differently depending on the futures inner tab. On the first tab it asks for
            // stop-loss/take-profit setup for the selected holding row. On any other tab it asks
            // for the whole-account setup with no row data.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体右键菜单设置止损止盈操作");
                // Index 0 is the first page of the futures inner tab control, which holds the
                // holdings summary grid used below.
                if (this.tabControl_hold.SelectedIndex == 0)
                {
                    DoubleBufferDataGridView m_DataGridView_ChiCang = this.dataGrid_HoldFutures;
                    if (m_DataGridView_ChiCang != null && m_DataGridView_ChiCang.SelectedRows != null && m_DataGridView_ChiCang.SelectedRows.Count > 0)
                    {
                        // Only the first selected row is used. The row must be bound to a
                        // ChiCangInfo, because the exchange code is read from it right away.
                        ChiCangInfo chichangInfo = (m_DataGridView_ChiCang.SelectedRows[0].DataBoundItem as ChiCangInfo);

                        // Holdings on the LME exchange code are rejected with a message and no
                        // notification is sent.
                        if (chichangInfo.jiaoyisuo_code == "LME")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100074"));
                            return;
                        }


                        InfoData _infoData = new InfoData();
                        _infoData.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSet;
                        _infoData.Info = chichangInfo;
                        // The selected holding is sent as the message payload, so the listener
                        // receives the row's object and not a copy of its fields.
                        InfoHandler(this, new InfoEvent(_infoData));

                    }
                    else
                    {
                        // Shown when no row is selected. Nothing is sent in that case.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100461"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                }
                else
                {
                    // The whole-account request carries a null payload, so its listener must not
                    // expect a holding.
                    InfoData _infoData = new InfoData();
                    _infoData.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSetWhole;
                    _infoData.Info = null;
                    InfoHandler(this, new InfoEvent(_infoData));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


    }
}
