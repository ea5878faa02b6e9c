using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BaseLib;

namespace VelnoVik.search
{
    public partial class FormSearchGuaDan : BaseLib.DummyDoc, BaseLib.FormInterface
    {

        public void bindData()
        {
            try
            {
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    dataGrid_GuaDanFutures.DataSource = GlobalValues.GuaDanDataList;
                    dataGrid_FillFutures.DataSource = GlobalValues.ChengJiaoDetailDataList;
                    dataGrid_HoldFutures.DataSource = GlobalValues.ChiCangDataList;
                }
                if (GlobalValues.CanUseINEFlag)
                {
                    dataGrid_GuaDanINE.DataSource = GlobalValues.GuaDanDataListIne;
                    dataGrid_FillINE.DataSource = GlobalValues.ChengJiaoDataListDetailIne;
                    dataGrid_HoldINE.DataSource = GlobalValues.ChiCangDataListIne;
                }
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    dataGrid_GuaDanStockHK.DataSource = TradeDataManager.StockHKEX.GuaDanDataList;
                    dataGrid_FillStockHK.DataSource = TradeDataManager.StockHKEX.ChengJiaoDetailDataList;
                    dataGrid_HoldStockHK.DataSource = TradeDataManager.StockHKEX.ChiCangDataList;

                    dataGrid_GuaDanStockAM.DataSource = TradeDataManager.StockNASD.GuaDanDataList;
                    dataGrid_FillStockAM.DataSource = TradeDataManager.StockNASD.ChengJiaoDetailDataList;
                    dataGrid_HoldStockAM.DataSource = TradeDataManager.StockNASD.ChiCangDataList;
                }
                if (GlobalValues.CanUseStockKRXFlag)
                {
                    dataGrid_GuaDanStockKRX.DataSource = TradeDataManager.StockKRX.GuaDanDataList;
                    dataGrid_FillStockKRX.DataSource = TradeDataManager.StockKRX.ChengJiaoDetailDataList;
                    dataGrid_HoldStockKRX.DataSource = TradeDataManager.StockKRX.ChiCangDataList;
                }
                if (GlobalValues.CanUseStockCNFlag)
                {
                    dataGrid_GuaDanStockCN.DataSource = GlobalValues.GuaDanDataListStockCN;
                    dataGrid_FillStockCN.DataSource = GlobalValues.ChengJiaoDetailDataListStockCN;
                    dataGrid_HoldStockCN.DataSource = GlobalValues.ChiCangDetailDataListStockCN;
                }
                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    dataGrid_GuaDanFuturesCN.DataSource = GlobalValues.GuaDanDataListFuturesCN;
                    dataGrid_FillFuturesCN_Total.DataSource = GlobalValues.ChengJiaoDataListFuturesCN;
                    dataGrid_HoldFuturesCN.DataSource = GlobalValues.ChiCangDataCNList;
                }
                if (GlobalValues.CanUseSpotFlag)
                {
                    dataGrid_GuaDanSpotGold.DataSource = GlobalValues.GuaDanDataListSpot;
                    dataGrid_FillSpotGold.DataSource = GlobalValues.ChengJiaoDetailDataListSpot;
                    dataGrid_HoldSpotGold.DataSource = GlobalValues.ChiCangDetailDataListSpot;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initDataGridFutures()
        {
            try
            {
                this.dataGrid_GuaDanFutures.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_GuaDanFutures.ReadOnly = true;
                
                this.dataGrid_GuaDanFutures.AllowDrop = false;
                this.dataGrid_GuaDanFutures.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_GuaDanFutures.InitColumns(GlobalValues.ColumnDisplayFile_GuaDan_Futures, false);
                this.dataGrid_GuaDanFutures.AutoGenerateColumns = false;
                this.dataGrid_GuaDanFutures.setSearchListStyle(GlobalValues.DrabetorGe);//重新拼gridview，带表头

                this.dataGrid_GuaDanFutures.VirtualMode = true;
                this.dataGrid_GuaDanFutures.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(DataGridView_GuaDanFutures_CellDoubleClick);
                this.dataGrid_GuaDanFutures.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(DataGridView_GuaDanFutures_CellFormatting);
                this.dataGrid_GuaDanFutures.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGrid_GuaDanFutures_RowsAdded);
                this.dataGrid_GuaDanFutures.SelectionChanged += new System.EventHandler(DataGridView_GuaDanFutures_SelectionChanged);

                initContentMenuModify();
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initDataGridStockHK()
        {
            try
            {
                this.dataGrid_GuaDanStockHK.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_GuaDanStockHK.ReadOnly = true;

                this.dataGrid_GuaDanStockHK.AllowDrop = false;
                this.dataGrid_GuaDanStockHK.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_GuaDanStockHK.InitColumns(GlobalValues.ColumnDisplayFile_GuaDan_StockHK, false);
                this.dataGrid_GuaDanStockHK.AutoGenerateColumns = false;
                this.dataGrid_GuaDanStockHK.setSearchListStyle(GlobalValues.DrabetorGe);//重新拼gridview，带表头

                this.dataGrid_GuaDanStockHK.VirtualMode = true;
                this.dataGrid_GuaDanStockHK.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_GuaDanStockHK_CellClick);
                this.dataGrid_GuaDanStockHK.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(DataGridView_GuaDanStockHK_CellDoubleClick);
                this.dataGrid_GuaDanStockHK.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(DataGridView_GuaDanStockHK_CellFormatting);
                this.dataGrid_GuaDanStockHK.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGrid_GuaDanStockHK_RowsAdded);
                this.dataGrid_GuaDanStockHK.SelectionChanged += new System.EventHandler(DataGridView_GuaDanStockHK_SelectionChanged);
                initContentMenu();
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initDataGridStockKRX()
        {
            try
            {
                this.dataGrid_GuaDanStockKRX.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_GuaDanStockKRX.ReadOnly = true;

                this.dataGrid_GuaDanStockKRX.AllowDrop = false;
                this.dataGrid_GuaDanStockKRX.Margin = new Padding(0, 0, 0, 0);
                
                this.dataGrid_GuaDanStockKRX.InitColumns(GlobalValues.ColumnDisplayFile_GuaDan_StockHK, false);
                this.dataGrid_GuaDanStockKRX.AutoGenerateColumns = false;
                this.dataGrid_GuaDanStockKRX.setSearchListStyle(GlobalValues.DrabetorGe);//重新拼gridview，带表头
                this.dataGrid_GuaDanStockKRX.VirtualMode = true;
                this.dataGrid_GuaDanStockKRX.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_GuaDanStockKRX_CellClick);
                this.dataGrid_GuaDanStockKRX.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(DataGridView_GuaDanStockKRX_CellDoubleClick);
                this.dataGrid_GuaDanStockKRX.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(DataGridView_GuaDanStockKRX_CellFormatting);
                this.dataGrid_GuaDanStockKRX.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGrid_GuaDanStockKRX_RowsAdded);
                initContentMenu();
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initDataGridStockCN()
        {
            try
            {

                this.dataGrid_GuaDanStockCN.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_GuaDanStockCN.ReadOnly = true;

                this.dataGrid_GuaDanStockCN.AllowDrop = false;
                this.dataGrid_GuaDanStockCN.Margin = new Padding(0, 0, 0, 0);
                
                this.dataGrid_GuaDanStockCN.InitColumns(GlobalValues.ColumnDisplayFile_GuaDan_StockCN, false);
                this.dataGrid_GuaDanStockCN.AutoGenerateColumns = false;
                this.dataGrid_GuaDanStockCN.setSearchListStyle(GlobalValues.DrabetorGe);//重新拼gridview，带表头

                this.dataGrid_GuaDanStockCN.VirtualMode = true;
                this.dataGrid_GuaDanStockCN.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(DataGridView_GuaDanStockCN_CellDoubleClick);
                this.dataGrid_GuaDanStockCN.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(DataGridView_GuaDanStockCN_CellFormatting);
                this.dataGrid_GuaDanStockCN.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGrid_GuaDanStockCN_RowsAdded);
                this.dataGrid_GuaDanStockCN.SelectionChanged += new System.EventHandler(DataGridView_GuaDanStockCN_SelectionChanged);
                initContentMenuNoModify();
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initDataGridFuturesCN()
        {
            try
            {
                
                this.dataGrid_GuaDanFuturesCN.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_GuaDanFuturesCN.ReadOnly = true;

                this.dataGrid_GuaDanFuturesCN.AllowDrop = false;
                this.dataGrid_GuaDanFuturesCN.Margin = new Padding(0, 0, 0, 0);

                this.dataGrid_GuaDanFuturesCN.InitColumns(GlobalValues.ColumnDisplayFile_GuaDan_FuturesCN, false);
                this.dataGrid_GuaDanFuturesCN.AutoGenerateColumns = false;
                this.dataGrid_GuaDanFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);//重新拼gridview，带表头

                this.dataGrid_GuaDanFuturesCN.VirtualMode = true;
                this.dataGrid_GuaDanFuturesCN.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(DataGridView_GuaDanFuturesCN_CellDoubleClick);
                this.dataGrid_GuaDanFuturesCN.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(DataGridView_GuaDanFuturesCN_CellFormatting);
                this.dataGrid_GuaDanFuturesCN.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGrid_GuaDanFuturesCN_RowsAdded);
                this.dataGrid_GuaDanFuturesCN.SelectionChanged += new System.EventHandler(DataGridView_GuaDanFuturesCN_SelectionChanged);
                initContentMenuNoModify();
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initDataGridStockAM()
        {
            try
            {
                this.dataGrid_GuaDanStockAM.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_GuaDanStockAM.ReadOnly = true;

                this.dataGrid_GuaDanStockAM.AllowDrop = false;
                this.dataGrid_GuaDanStockAM.Margin = new Padding(0, 0, 0, 0);

                this.dataGrid_GuaDanStockAM.InitColumns(GlobalValues.ColumnDisplayFile_GuaDan_StockAM, false);
                this.dataGrid_GuaDanStockAM.AutoGenerateColumns = false;
                this.dataGrid_GuaDanStockAM.setSearchListStyle(GlobalValues.DrabetorGe);//重新拼gridview，带表头

                this.dataGrid_GuaDanStockAM.VirtualMode = true;
                this.dataGrid_GuaDanStockAM.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_GuaDanStockAM_CellClick);
                this.dataGrid_GuaDanStockAM.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(DataGridView_GuaDanStockAM_CellDoubleClick);
                this.dataGrid_GuaDanStockAM.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(DataGridView_GuaDanStockAM_CellFormatting);
                this.dataGrid_GuaDanStockAM.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGrid_GuaDanStockAM_RowsAdded);
                this.dataGrid_GuaDanStockAM.SelectionChanged += new System.EventHandler(DataGridView_GuaDanStockAM_SelectionChanged);
                initContentMenu();
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }



        private void initContentMenu()
        {
            try
            {
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();	//添加设置右键菜单项目
                this.toolStripMenuItem_CancelSelected = new System.Windows.Forms.ToolStripMenuItem();	//添加市场数据右键菜单项目 点击撤单【不含互联互通】
                this.toolStripMenuItem_CancelAll = new System.Windows.Forms.ToolStripMenuItem();	//添加市场数据右键菜单项目点击全撤【不含互联互通】
                this.toolStripMenuItem_ModifyOrder = new System.Windows.Forms.ToolStripMenuItem();	//添加市场数据右键菜单项目 点击改单【不含互联互通】
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();		//"自选添加"右键项目 20140224
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(this.InfoHandler, this);
                this.MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                this.dataGrid_GuaDanStockHK.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_GuaDanStockCN.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_GuaDanStockAM.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_GuaDanStockKRX.ContextMenuStrip = this.MarketPopMenu;

                // 
                // MarketPopMenu
                // 
                this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.toolStripMenuItem_SetColumnHead,
                    this.toolStripMenuItem_CancelSelected,
                    this.toolStripMenuItem_CancelAll,
                    this.toolStripMenuItem_ModifyOrder,
                    this.toolStripMenuItem_SetSkin});
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 88);
                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);
                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");//添加设置右键菜单项目 添加c#代码内写死 2014-04-30
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
                // 
                // toolStripMenuItem_CancelSelected
                // 
                this.toolStripMenuItem_CancelSelected.Name = "toolStripMenuItem_CancelSelected";
                this.toolStripMenuItem_CancelSelected.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelSelected.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_CancelSelected_1");//添加市场数据右键菜单项目 添加c#代码内写死 2014-04-26
                this.toolStripMenuItem_CancelSelected.Click += new System.EventHandler(this.toolStripMenuItem_CancelSelected_Click);
                // 
                // toolStripMenuItem_CancelAll
                // 
                this.toolStripMenuItem_CancelAll.Name = "toolStripMenuItem_CancelAll";
                this.toolStripMenuItem_CancelAll.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelAll.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_CancelAll_1");//添加市场数据右键菜单项目 添加c#代码内写死 2014-04-28
                this.toolStripMenuItem_CancelAll.Click += new System.EventHandler(this.toolStripMenuItem_CancelAll_Click);
                // 
                // toolStripMenuItem_ModifyOrder
                // 
                this.toolStripMenuItem_ModifyOrder.Name = "toolStripMenuItem_ModifyOrder";
                this.toolStripMenuItem_ModifyOrder.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyOrder.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyOrder_1");//添加市场数据右键菜单项目 添加c#代码内写死 2014-04-28
                this.toolStripMenuItem_ModifyOrder.Click += new System.EventHandler(this.toolStripMenuItem_ModifyOrder_Click);

                // 
                // toolStripMenuItem_StyleSelf
                // 
                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");//添加市场数据右键菜单项目 添加c#代码内写死 20140224
                this.toolStripMenuItem_StyleSelf.Click += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);
                // 
                // toolStripMenuItem_SetSkin
                // 
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void InitContentMenuItem()
        {
            this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // toolStripMenuItem_AutoSizeColumnsWidth
            // 
            this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
            this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_AutoSizeColumnsWidth.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");//自动调整列宽 添加c#代码内写死 20131108
            this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new System.EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);
        }

        /// <summary>
        /// 自动调整列宽操作 20131108
        /// </summary>
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体右键菜单调整列宽操作");
                if (!(sender is ToolStripMenuItem))
                {
                    return;
                }
                if (!((sender as ToolStripMenuItem).GetCurrentParent() is ContextMenuStrip))
                {
                    return;
                }
                if (!((((sender as ToolStripMenuItem).GetCurrentParent()) as ContextMenuStrip).SourceControl is DataGridView))
                {
                    return;
                }
                GlobalFunctions.ChangeGridViewColumnWidth((((sender as ToolStripMenuItem).GetCurrentParent()) as ContextMenuStrip).SourceControl as DataGridView, false);
            }
            catch (System.Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        private void initContentMenuModify()
        {
            try
            {
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();	//添加设置右键菜单项目
                this.toolStripMenuItem_CancelSelected = new System.Windows.Forms.ToolStripMenuItem();	//添加市场数据右键菜单项目 点击撤单【不含互联互通】
                this.toolStripMenuItem_CancelAll = new System.Windows.Forms.ToolStripMenuItem();	//添加市场数据右键菜单项目点击全撤【不含互联互通】
                this.toolStripMenuItem_ModifyOrder = new System.Windows.Forms.ToolStripMenuItem(); //添加市场数据右键菜单项目 点击改单【不含互联互通】
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();		//"自选添加"右键项目 20140224
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(this.InfoHandler, this);
                this.MarketPopMenuModifyOrder = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                this.dataGrid_GuaDanFutures.ContextMenuStrip = this.MarketPopMenuModifyOrder;

                this.MarketPopMenuModifyOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.toolStripMenuItem_SetColumnHead,
                    this.toolStripMenuItem_CancelSelected,
                    this.toolStripMenuItem_CancelAll,
                    this.toolStripMenuItem_ModifyOrder,
                    this.toolStripMenuItem_SetSkin});
                this.MarketPopMenuModifyOrder.Name = "MarketPopMenuModifyOrder";
                this.MarketPopMenuModifyOrder.Size = new System.Drawing.Size(181, 110);
                this.MarketPopMenuModifyOrder.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);
                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");//添加设置右键菜单项目 添加c#代码内写死 2014-04-30
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
                // 
                // toolStripMenuItem_CancelSelected
                // 
                this.toolStripMenuItem_CancelSelected.Name = "toolStripMenuItem_CancelSelected";
                this.toolStripMenuItem_CancelSelected.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelSelected.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_CancelSelected_1");//添加市场数据右键菜单项目 添加c#代码内写死 2014-04-26
                this.toolStripMenuItem_CancelSelected.Click += new System.EventHandler(this.toolStripMenuItem_CancelSelected_Click);
                // 
                // toolStripMenuItem_CancelAll
                // 
                this.toolStripMenuItem_CancelAll.Name = "toolStripMenuItem_CancelAll";
                this.toolStripMenuItem_CancelAll.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelAll.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_CancelAll_1");//添加市场数据右键菜单项目 添加c#代码内写死 2014-04-28
                this.toolStripMenuItem_CancelAll.Click += new System.EventHandler(this.toolStripMenuItem_CancelAll_Click);
                // 
                // toolStripMenuItem_ModifyOrder
                // 
                this.toolStripMenuItem_ModifyOrder.Name = "toolStripMenuItem_ModifyOrder";
                this.toolStripMenuItem_ModifyOrder.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyOrder.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyOrder_1");//添加市场数据右键菜单项目 添加c#代码内写死 2014-04-28
                this.toolStripMenuItem_ModifyOrder.Click += new System.EventHandler(this.toolStripMenuItem_ModifyOrder_Click);

                // 
                // toolStripMenuItem_StyleSelf
                // 
                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");//添加市场数据右键菜单项目 添加c#代码内写死 20140224
                this.toolStripMenuItem_StyleSelf.Click += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);
                // 
                // toolStripMenuItem_SetSkin
                // 
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        //end 右键菜单
    }
}
