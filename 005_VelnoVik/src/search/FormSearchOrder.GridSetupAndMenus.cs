/*
 * Configures the order-search grids, builds the right-click menus those grids show, and handles
 * several of the menu clicks. Each grid setup makes the grid read-only and virtual, loads its
 * columns from a per-market column display key, wires its cell and selection handlers, and finally
 * calls one menu builder. Every menu builder recreates the same shared item fields and attaches a
 * new strip to fixed grids. Those fields therefore refer to the items of whichever builder ran
 * last. The click handlers find their target grid either from the selected tab captions or from
 * the source control of the strip that was opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BaseLib;

using FenneLio;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraLayout.Customization;	
using DevExpress.XtraLayout;

namespace VelnoVik.search
{
    public partial class FormSearchOrder : DummyDoc, FormInterface
    {
        /// <summary>
        /// Prepares the domestic futures order grid and gives it the strip without the modify-order
        /// entry.
        /// </summary>
        private void initDataGridFuturesCN()
        {
            try
            {
              
                dataGrid_WeituoFuturesCN.BorderStyle = BorderStyle.None;
                // With ReadOnly on and AllowDrop off, the grid only displays orders: the user
                // cannot edit cells or drop data onto it.
                dataGrid_WeituoFuturesCN.ReadOnly = true;
                dataGrid_WeituoFuturesCN.AllowDrop = false;
                dataGrid_WeituoFuturesCN.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                // Columns come from the layout stored under the FuturesCN column display key. The
                // set-column-head handler passes this same key to the dialog for this grid, so the
                // two must stay in step.
                dataGrid_WeituoFuturesCN.InitColumns(GlobalValues.ColumnDisplayFile_Order_FuturesCN, false);
                // This is turned off after the columns are loaded, so binding a DataSource later
                // does not add generated columns beside the configured ones.
                dataGrid_WeituoFuturesCN.AutoGenerateColumns = false;
                dataGrid_WeituoFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);

                // With virtual mode on, the grid raises CellValueNeeded for unbound cells instead
                // of storing their values itself.
                dataGrid_WeituoFuturesCN.VirtualMode = true;
               
                // Handlers are added with +=, so running this setup a second time would attach
                // each one again and make it fire twice per event.
                dataGrid_WeituoFuturesCN.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_WeituoFuturesCN_CellDoubleClick);
                 
                dataGrid_WeituoFuturesCN.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_WeituoFuturesCN_CellFormatting);
                // Each grid setup wires its own handler methods, so changing this grid's row or
                // selection behaviour does not touch the AM stock grid.
                dataGrid_WeituoFuturesCN.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_WeituoFuturesCN_RowsAdded);
 
                dataGrid_WeituoFuturesCN.SelectionChanged += new EventHandler(dataGrid_WeituoFuturesCN_SelectionChanged);
                // The menu is built last. This builder also points the CN stock, spot gold and INE
                // grids at the same strip, so it affects grids other than this one.
                initContentMenuNoModify();
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the caller cannot tell that setup
                // failed. A failure partway leaves the grid partly configured and possibly without
                // a menu.
                GlobalFunctions.logException(e);
            }

        }

        /// <summary>
        /// Follows the same steps as the futures setup, but for the AM stock grid. It adds a
        /// CellClick handler and uses the full menu that includes modify-order.
        /// </summary>
        private void initDataGridStockAM()
        {
            try
            {
                dataGrid_WeituoStockAM.BorderStyle = BorderStyle.None;
                dataGrid_WeituoStockAM.ReadOnly = true;
                dataGrid_WeituoStockAM.AllowDrop = false;
                dataGrid_WeituoStockAM.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                // Uses the StockAM key, which is the key the column-head handler picks when the
                // stock tab and the AM sub-tab are selected.
                dataGrid_WeituoStockAM.InitColumns(GlobalValues.ColumnDisplayFile_Order_StockAM, false);
                dataGrid_WeituoStockAM.AutoGenerateColumns = false;
                dataGrid_WeituoStockAM.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_WeituoStockAM.VirtualMode = true;
                // Of the two grid setups here, only this one wires CellClick. That event fires on
                // a single click, before any double-click.
                dataGrid_WeituoStockAM.CellClick += new DataGridViewCellEventHandler(dataGrid_WeituoStockAM_CellClick);
                dataGrid_WeituoStockAM.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_WeituoStockAM_CellDoubleClick);
                dataGrid_WeituoStockAM.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_WeituoStockAM_CellFormatting);
                dataGrid_WeituoStockAM.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_WeituoStockAM_RowsAdded);
                dataGrid_WeituoStockAM.SelectionChanged += new EventHandler(DataGridView_WeituoStockAM_SelectionChanged);
                // initContentMenu assigns the CN stock grid, and so does initContentMenuNoModify.
                // That grid keeps whichever strip was assigned last, so the call order of the two
                // grid setups decides whether it offers modify-order.
                initContentMenu();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

        }

        private void initDataGridStrategyDetail()
        {

        }

        private void initDataGridStrategy()
        {
        }

        /// <summary>
        /// Builds a separate strip for the strategy detail view, with its own column-head and
        /// cancel items plus a skin item. This method assigns the strip to no grid, so it only
        /// appears once some control takes it as its ContextMenuStrip.
        /// </summary>
        private void initContentMenuStrategyDetail()
        {
            try
            {
                this.toolStripMenuItem_SetColumnHeadStrategyDetail = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelSelectedStrategyDetail = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelAllStrategyDetail = new System.Windows.Forms.ToolStripMenuItem();

                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                // The skin item is built with InfoHandler and the form itself. It is stored in a
                // field that every builder in this file reassigns.
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(InfoHandler, this);
                this.MarketPopMenuStrategyDetail = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                // The array order is the order in the menu: column head, cancel selected, cancel
                // all, then skin.
                this.MarketPopMenuStrategyDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_SetColumnHeadStrategyDetail, this.toolStripMenuItem_CancelSelectedStrategyDetail, this.toolStripMenuItem_CancelAllStrategyDetail, toolStripMenuItem_SetSkin }); ;
                this.MarketPopMenuStrategyDetail.Name = "MarketPopMenuStrategyDetail";
                this.MarketPopMenuStrategyDetail.Size = new System.Drawing.Size(181, 88);
                // All strips with an Opening handler share MarketPopMenu_Opening, so that handler
                // receives any of them as sender.
                this.MarketPopMenuStrategyDetail.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                this.toolStripMenuItem_SetColumnHeadStrategyDetail.Name = "toolStripMenuItem_SetColumnHeadStrategyDetail";
                this.toolStripMenuItem_SetColumnHeadStrategyDetail.Size = new System.Drawing.Size(120, 22);
                // Item captions are looked up by key once, at build time. A later language change
                // does not relabel the items unless the menu is rebuilt.
                this.toolStripMenuItem_SetColumnHeadStrategyDetail.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHeadStrategyDetail.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHeadStrategyDetail_Click);

                this.toolStripMenuItem_CancelSelectedStrategyDetail.Name = "toolStripMenuItem_CancelSelectedStrategyDetail";
                this.toolStripMenuItem_CancelSelectedStrategyDetail.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelSelectedStrategyDetail.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelSelected_1");
                this.toolStripMenuItem_CancelSelectedStrategyDetail.Click += new System.EventHandler(this.toolStripMenuItem_CancelSelectedStrategyDetail_Click);

                this.toolStripMenuItem_CancelAllStrategyDetail.Name = "toolStripMenuItem_CancelAllStrategyDetail";
                this.toolStripMenuItem_CancelAllStrategyDetail.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelAllStrategyDetail.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelAll_1");
                this.toolStripMenuItem_CancelAllStrategyDetail.Click += new System.EventHandler(this.toolStripMenuItem_CancelAllStrategyDetail_Click);

                // No Click handler is attached to the skin item here; it is given only a name,
                // size and caption.
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (Exception e)
            {
                // As in the other builders, failure is logged and swallowed. The strip may then
                // exist with only some items configured.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Creates the refresh and auto-size items with their handlers but adds them to no strip.
        /// There is no try/catch here, so any exception reaches the caller.
        /// </summary>
        private void InitContentMenuItem()
        {
            this.toolStripMenuItem_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Refresh.Name = "toolStripMenuItem_Refresh";
            this.toolStripMenuItem_Refresh.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_Refresh.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1");
            this.toolStripMenuItem_Refresh.Click += new System.EventHandler(this.toolStripMenuItem_Refresh_Click);

            this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
            this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
            this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new System.EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);
        }

        /// <summary>
        /// Builds the full order menu, including modify-order, and hands one strip to the HK, CN,
        /// AM and KRX stock grids. The item fields it sets replace those from any earlier builder.
        /// </summary>
        private void initContentMenu()
        {
            try
            {
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelSelected = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelAll = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyOrder = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(InfoHandler, this);
                this.MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                // A single strip instance is shared, so a handler can tell which of the four grids
                // was right-clicked from the strip's SourceControl.
                this.dataGrid_WeituoStockHK.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_WeituoStockCN.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_WeituoStockAM.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_WeituoStockKRX.ContextMenuStrip = this.MarketPopMenu;
                this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_SetColumnHead, this.toolStripMenuItem_CancelSelected, this.toolStripMenuItem_CancelAll, this.toolStripMenuItem_ModifyOrder, toolStripMenuItem_SetSkin });
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 88);
                // Opening is the shared MarketPopMenu_Opening handler, the same one used by the
                // futures, no-modify and strategy detail strips.
                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                this.toolStripMenuItem_CancelSelected.Name = "toolStripMenuItem_CancelSelected";
                this.toolStripMenuItem_CancelSelected.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelSelected.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelSelected_1");
                this.toolStripMenuItem_CancelSelected.Click += new System.EventHandler(this.toolStripMenuItem_CancelSelected_Click);

                this.toolStripMenuItem_CancelAll.Name = "toolStripMenuItem_CancelAll";
                this.toolStripMenuItem_CancelAll.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelAll.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelAll_1");
                this.toolStripMenuItem_CancelAll.Click += new System.EventHandler(this.toolStripMenuItem_CancelAll_Click);

                this.toolStripMenuItem_ModifyOrder.Name = "toolStripMenuItem_ModifyOrder";
                this.toolStripMenuItem_ModifyOrder.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyOrder.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyOrder_1");
                this.toolStripMenuItem_ModifyOrder.Click += new System.EventHandler(this.toolStripMenuItem_ModifyOrder_Click);

                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);

                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Uses the same item set as initContentMenu, but its strip goes only to the overseas
        /// futures order grid. It rebuilds the shared item fields again, so afterwards they refer
        /// to this strip's items.
        /// </summary>
        private void initContentMenuModify()
        {
            try
            {
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelSelected = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelAll = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyOrder = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(InfoHandler, this);
                this.MarketPopMenuModifyOrder = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                // This is the only grid given this strip here. The column-head handler reaches it
                // when the futures tab and its order sub-tab are selected.
                this.dataGrid_WeituoFutures.ContextMenuStrip = this.MarketPopMenuModifyOrder;
                this.MarketPopMenuModifyOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_SetColumnHead, this.toolStripMenuItem_CancelSelected, this.toolStripMenuItem_CancelAll, this.toolStripMenuItem_ModifyOrder, toolStripMenuItem_SetSkin});
                this.MarketPopMenuModifyOrder.Name = "MarketPopMenuModifyOrder";
                this.MarketPopMenuModifyOrder.Size = new System.Drawing.Size(181, 110);
                this.MarketPopMenuModifyOrder.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                this.toolStripMenuItem_CancelSelected.Name = "toolStripMenuItem_CancelSelected";
                this.toolStripMenuItem_CancelSelected.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelSelected.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelSelected_1");
                this.toolStripMenuItem_CancelSelected.Click += new System.EventHandler(this.toolStripMenuItem_CancelSelected_Click);

                this.toolStripMenuItem_CancelAll.Name = "toolStripMenuItem_CancelAll";
                this.toolStripMenuItem_CancelAll.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelAll.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelAll_1");
                this.toolStripMenuItem_CancelAll.Click += new System.EventHandler(this.toolStripMenuItem_CancelAll_Click);

                this.toolStripMenuItem_ModifyOrder.Name = "toolStripMenuItem_ModifyOrder";
                this.toolStripMenuItem_ModifyOrder.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyOrder.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyOrder_1");
                this.toolStripMenuItem_ModifyOrder.Click += new System.EventHandler(this.toolStripMenuItem_ModifyOrder_Click);

                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);

                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Variant for grids where modify-order is not offered. The strip holds column head, cancel
        /// selected, cancel all and skin, and goes to the CN stock, CN futures, spot gold and INE
        /// grids.
        /// </summary>
        private void initContentMenuNoModify()
        {
            try
            {
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelSelected = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelAll = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyOrder = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(InfoHandler, this);
                this.MarketPopMenuNOModifyOrder = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                // Setting ContextMenuStrip replaces any strip the grid already had. The CN stock
                // grid, which initContentMenu also assigns, keeps only the last one set.
                this.dataGrid_WeituoStockCN.ContextMenuStrip = this.MarketPopMenuNOModifyOrder;
                this.dataGrid_WeituoFuturesCN.ContextMenuStrip = this.MarketPopMenuNOModifyOrder;
                this.dataGrid_WeituoSpotGold.ContextMenuStrip = this.MarketPopMenuNOModifyOrder;
                this.dataGrid_WeituoINE.ContextMenuStrip = this.MarketPopMenuNOModifyOrder;
                // The menu offers column head, cancel selected, cancel all and skin. Cancel clicks
                // go to the same handlers used by the full menu, which receive this strip's items
                // as sender.
                this.MarketPopMenuNOModifyOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_SetColumnHead, this.toolStripMenuItem_CancelSelected, this.toolStripMenuItem_CancelAll, toolStripMenuItem_SetSkin });
                this.MarketPopMenuNOModifyOrder.Name = "MarketPopMenuNOModifyOrder";
                this.MarketPopMenuNOModifyOrder.Size = new System.Drawing.Size(181, 110);
                this.MarketPopMenuNOModifyOrder.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                this.toolStripMenuItem_CancelSelected.Name = "toolStripMenuItem_CancelSelected";
                this.toolStripMenuItem_CancelSelected.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelSelected.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelSelected_1");
                this.toolStripMenuItem_CancelSelected.Click += new System.EventHandler(this.toolStripMenuItem_CancelSelected_Click);

                this.toolStripMenuItem_CancelAll.Name = "toolStripMenuItem_CancelAll";
                this.toolStripMenuItem_CancelAll.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelAll.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelAll_1");
                this.toolStripMenuItem_CancelAll.Click += new System.EventHandler(this.toolStripMenuItem_CancelAll_Click);

                this.toolStripMenuItem_ModifyOrder.Name = "toolStripMenuItem_ModifyOrder";
                this.toolStripMenuItem_ModifyOrder.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyOrder.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyOrder_1");
                this.toolStripMenuItem_ModifyOrder.Click += new System.EventHandler(this.toolStripMenuItem_ModifyOrder_Click);

                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);

                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Builds the conditional-order strip for the futures condition grid, with set, modify and
        /// delete condition items. Unlike the other strips, it gets no Opening handler, so
        /// MarketPopMenu_Opening does not run when it opens.
        /// </summary>
        private void initContentMenuCondition()
        {
            try
            {
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetCondition = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyCondition = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_DelCondition = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(InfoHandler,this);
                this.MarketPopMenuCondition = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                // Only the futures condition grid receives this strip. Its column-head item still
                // routes to the shared handler, which identifies the grid from the tab captions.
                this.dataGrid_ConditionFutures.ContextMenuStrip = this.MarketPopMenuCondition;

                this.MarketPopMenuCondition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripMenuItem_SetColumnHead, this.toolStripMenuItem_SetCondition, this.toolStripMenuItem_ModifyCondition, this.toolStripMenuItem_DelCondition, toolStripMenuItem_SetSkin});
                this.MarketPopMenuCondition.Name = "MarketPopMenuCondition";
                this.MarketPopMenuCondition.Size = new System.Drawing.Size(181, 110);

                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                this.toolStripMenuItem_SetCondition.Name = "toolStripMenuItem_SetCondition";
                this.toolStripMenuItem_SetCondition.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetCondition_1");
                this.toolStripMenuItem_SetCondition.Click += new System.EventHandler(this.toolStripMenuItem_SetCondition_Click);

                this.toolStripMenuItem_ModifyCondition.Name = "toolStripMenuItem_ModifyCondition";
                this.toolStripMenuItem_ModifyCondition.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyCondition_1");
                this.toolStripMenuItem_ModifyCondition.Click += new System.EventHandler(this.toolStripMenuItem_ModifyCondition_Click);

                this.toolStripMenuItem_DelCondition.Name = "toolStripMenuItem_DelCondition";
                this.toolStripMenuItem_DelCondition.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DelCondition.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DelCondition_1");
                this.toolStripMenuItem_DelCondition.Click += new System.EventHandler(this.toolStripMenuItem_DelCondition_Click);


                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);

                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Finds the grid the user is looking at from the selected tab captions, then opens the
        /// column-head dialog for that grid with its matching column display key.
        /// </summary>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {

                GlobalFunctions.logOperation("委托查询窗体右键菜单打开设置列头显示操作");
                DoubleBufferDataGridView dgv = null;
                 
                string indexkey = "";
                string typetrade = this.tabControl_OrderSearch.SelectedTab.Text; //股票，期权，港股,沪金
                // All three selected-tab captions are read up front, even when the stock or
                // futures page is not active. If any of the three controls has no selected tab,
                // reading Text throws and control ends in the catch.
                string stocksearch = this.tabControl_OrderStockSearch.SelectedTab.Text;
                string ftypetrade = this.tabControl_futures.SelectedTab.Text;//期货页面的委托与资金状况
                string HK = this.tabPageStockHK.Text;

                string futures = this.tabPageFutures.Text;
                string STAM= this.tabPage_INE.Text;
                string CN = this.tabPageStockCN.Text;
                string CNFutures = this.tabPageFuturesCN.Text;
                string AMSTOCK = this.tabPageStockAM.Text;
                string SpotGold = this.tabPageSpotGold.Text;
                string KRXStock = this.tabPageStockKRX.Text;
                // Matching is by caption text, checked in order, and the first branch whose
                // captions match wins. For example, the stock page with the HK sub-tab gives the
                // StockHK key and grid, and the later branches are not tried.
                if (typetrade == this.tabPageStock.Text && stocksearch ==HK)
                {
                    indexkey = GlobalValues.ColumnDisplayFile_Order_StockHK;
                    dgv = dataGrid_WeituoStockHK;                   
                }
                else if (typetrade == futures)
                {
                    // Inside the futures page, the futures sub-tab decides between the order,
                    // condition and INE grids. Any other sub-tab leaves dgv null, and no dialog
                    // opens.
                    if (ftypetrade == tabPage_order.Text)
                    {
                       indexkey = GlobalValues.ColumnDisplayFile_Order_Futures;
                        dgv = dataGrid_WeituoFutures;
                    }
                    else if (ftypetrade == tabPage_condition.Text)
                    {
                        indexkey = GlobalValues.ColumnDisplayFile_Condition_Futures;
                        dgv = dataGrid_ConditionFutures;
                    }
                    else if (ftypetrade == tabPage_INE.Text)
                    {
                        indexkey = GlobalValues.ColumnDisplayFile_Order_INE;
                        dgv = dataGrid_WeituoINE;
                    }
                }
                else if (typetrade == CN)
                {
                    indexkey = GlobalValues.ColumnDisplayFile_Order_StockCN;
                    dgv = dataGrid_WeituoStockCN;
                }
                else if (typetrade == CNFutures)
                {

                    indexkey = GlobalValues.ColumnDisplayFile_Order_FuturesCN;
                    dgv = dataGrid_WeituoFuturesCN;
                }
                else if (typetrade == tabPageStock.Text && stocksearch == AMSTOCK)
                {

                    indexkey = GlobalValues.ColumnDisplayFile_Order_StockAM;
                    dgv = dataGrid_WeituoStockAM;
                }
                else if (typetrade == SpotGold)
                {
                    indexkey = GlobalValues.ColumnDisplayFile_Order_SpotGold;
                    dgv = dataGrid_WeituoSpotGold;
                }
                else if (typetrade == tabPageStock.Text && stocksearch == KRXStock)
                {
                    indexkey = GlobalValues.ColumnDisplayFile_Order_StockKRX;
                    dgv = dataGrid_WeituoStockKRX;
                }
                // A grid and a key are both required. When no branch matched, the click only logs
                // the operation and does nothing else.
                if (dgv != null && indexkey != "")
                {
                    // The dialog is modal, so this handler waits until it closes. The key passed
                    // is the same one the grid setups give to InitColumns, such as the FuturesCN
                    // key for the domestic futures grid.
                    FormSetColumnHead fm = new FormSetColumnHead(GetFromKey(), indexkey, dgv);
                    fm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while the dialog is shown, is logged, and
                // the menu click ends quietly.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 点击菜单项刷新按钮事件
        /// </summary>    
        private void toolStripMenuItem_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses the refresh button handler with a null sender and null arguments, so that
                // handler must not depend on either.
                this.button_Frush_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击菜单项调整列宽事件
        /// </summary>    
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体右键菜单调整列宽操作");
                // These three checks walk from the clicked item to its owning strip and then to
                // the control that opened it, returning quietly if any link is missing. This lets
                // one handler serve every grid that shares a strip.
                if (!(sender is ToolStripMenuItem))
                {
                    return;
                }
                if (!((sender as ToolStripMenuItem).GetCurrentParent() is ContextMenuStrip))
                {
                    return;
                }
                if (!((((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl) is DataGridView))
                {
                    return;
                }
                // SourceControl is the grid that was right-clicked, so only that grid's column
                // widths change, even when several grids share the strip.
                DataGridView dgv = (((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl) as DataGridView;

                GlobalFunctions.ChangeGridViewColumnWidth(dgv, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_SetColumnHeadStrategyDetail_Click(object sender, EventArgs e)
        {
           
        }
    }
}
