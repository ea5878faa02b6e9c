using System;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Menu;



namespace VelnoVik
{
    partial class FormStrategy
    {
        #region Windows 窗体设计器生成的代码

        private void InitContentMenuItem()
        {
            try
            {
                #region InitializeComponent
                this.MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 88);
                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);
                this.dgv_StrategyList.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_OrderList.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_OrderListDetail.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_HoldList.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_holdList_in.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_holdList_spot.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_holdList_out.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_FillList.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_fill_in_total.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_fill_in_detail.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_FillList_spot.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_fill_out_total.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_fill_out_detail.ContextMenuStrip = this.MarketPopMenu;
                // 
                // toolStripMenuItem_Refresh
                // 
                this.toolStripMenuItem_Refresh = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_Refresh.Name = "toolStripMenuItem_Refresh";
                this.toolStripMenuItem_Refresh.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_Refresh.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1");//刷新
                this.toolStripMenuItem_Refresh.Click += new System.EventHandler(this.toolStripMenuItem_Refresh_Click);
                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");//设置表头
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
                // 
                // toolStripMenuItem_AutoSizeColumnsWidth
                // 
                this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
                this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
                this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new System.EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);
                this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripMenuItem_SetColumnHead});

                // 
                // toolStripMenuItem_SetSkin
                // 
                this.toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text  = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
                this.toolStripMenuItem_SetSkin.Visible = false;

                // 
                // toolStripMenuItem_AddStrategy
                // 
                this.toolStripMenuItem_AddStrategy = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AddStrategy.Name = "toolStripMenuItem_AddStrategy";
                this.toolStripMenuItem_AddStrategy.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_AddStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddStrategy_1");
                this.toolStripMenuItem_AddStrategy.Tag = 1;
                this.toolStripMenuItem_AddStrategy.Click += new System.EventHandler(this.toolStripMenuItem_AddStrategy_Click);
                // 
                // toolStripMenuItem_ModifyStrategy
                // 
                this.toolStripMenuItem_ModifyStrategy = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyStrategy.Name = "toolStripMenuItem_ModifyStrategy";
                this.toolStripMenuItem_ModifyStrategy.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyStrategy_1");
                this.toolStripMenuItem_ModifyStrategy.Tag = 2;
                this.toolStripMenuItem_ModifyStrategy.Click += new System.EventHandler(this.toolStripMenuItem_AddStrategy_Click);
                // 
                // toolStripMenuItem_DeleteStrategy
                // 
                this.toolStripMenuItem_DeleteStrategy = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_DeleteStrategy.Name = "toolStripMenuItem_DeleteStrategy";
                this.toolStripMenuItem_DeleteStrategy.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DeleteStrategy.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DeleteStrategy_1");
                this.toolStripMenuItem_DeleteStrategy.Click += new System.EventHandler(this.toolStripMenuItem_DeleteStrategy_Click);
                // 
                // toolStripMenuItem_ChangeMonth
                // 
                this.toolStripMenuItem_ChangeMonth = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ChangeMonth.Name = "toolStripMenuItem_ChangeMonth";
                this.toolStripMenuItem_ChangeMonth.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ChangeMonth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ChangeMonth_1");
                this.toolStripMenuItem_ChangeMonth.Tag = 3;
                this.toolStripMenuItem_ChangeMonth.Click += new System.EventHandler(this.toolStripMenuItem_AddStrategy_Click);
                // 
                // toolStripMenuItem_CancelOrderSelected
                // 
                this.toolStripMenuItem_CancelOrderSelected = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelOrderSelected.Name = "toolStripMenuItem_CancelOrderSelected";
                this.toolStripMenuItem_CancelOrderSelected.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelOrderSelected.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelSelected_1");//撤当前
                this.toolStripMenuItem_CancelOrderSelected.Click += new System.EventHandler(this.toolStripMenuItem_CancelOrderSelected_Click);
                // 
                // toolStripMenuItem_CancelOrderAll
                // 
                this.toolStripMenuItem_CancelOrderAll = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelOrderAll.Name = "toolStripMenuItem_CancelOrderAll";
                this.toolStripMenuItem_CancelOrderAll.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelOrderAll.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelAll_1");
                this.toolStripMenuItem_CancelOrderAll.Click += new System.EventHandler(this.toolStripMenuItem_CancelOrderAll_Click);
                // 
                // toolStripMenuItem_ModifyOrder
                // 
                this.toolStripMenuItem_ModifyOrder = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyOrder.Name = "toolStripMenuItem_ModifyOrder";
                this.toolStripMenuItem_ModifyOrder.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyOrder.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyOrder_1");
                this.toolStripMenuItem_ModifyOrder.Click += new System.EventHandler(this.toolStripMenuItem_ModifyOrder_Click);
                // 
                // toolStripMenuItem_Qtzz
                // 
                this.toolStripMenuItem_Qtzz = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_Qtzz.Name = "toolStripMenuItem_Qtzz";
                this.toolStripMenuItem_Qtzz.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_Qtzz.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Qtzz_1");
                this.toolStripMenuItem_Qtzz.Click += new System.EventHandler(this.toolStripMenuItem_Qtzz_Click);
                this.toolStripMenuItem_Qtzz.CheckOnClick = true;
                // 
                // toolStripMenuItem_ShowOrderOnly
                // 
                this.toolStripMenuItem_ShowOrderOnly = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ShowOrderOnly.Name = "toolStripMenuItem_ShowOrderOnly";
                this.toolStripMenuItem_ShowOrderOnly.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ShowOrderOnly.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ShowOrderOnly_1");
                this.toolStripMenuItem_ShowOrderOnly.Click += new System.EventHandler(this.toolStripMenuItem_ShowOrderOnly_Click);
                this.toolStripMenuItem_ShowOrderOnly.CheckOnClick = true;
                // 
                // toolStripMenuItem_SelectHeYue
                // 
                this.toolStripMenuItem_SelectHeYue = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SelectHeYue.Name = "toolStripMenuItem_SelectHeYue";
                this.toolStripMenuItem_SelectHeYue.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SelectHeYue.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SelectHeYue_1");
                this.toolStripMenuItem_SelectHeYue.Click += new System.EventHandler(this.toolStripMenuItem_SelectHeYue_Click);

                // 
                // toolStripMenuItem_CancelBeiDongOrderSelected
                // 
                this.toolStripMenuItem_CancelBeiDongOrderSelected = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelBeiDongOrderSelected.Name = "toolStripMenuItem_CancelBeiDongOrderSelected";
                this.toolStripMenuItem_CancelBeiDongOrderSelected.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelBeiDongOrderSelected.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelBeiDongOrderSelected_1");
                this.toolStripMenuItem_CancelBeiDongOrderSelected.Click += new System.EventHandler(this.toolStripMenuItem_CancelBeiDongOrderSelected_Click);
                // 
                // toolStripMenuItem_ModifyBeiDongOrder
                // 
                this.toolStripMenuItem_ModifyBeiDongOrder = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyBeiDongOrder.Name = "toolStripMenuItem_ModifyBeiDongOrder";
                this.toolStripMenuItem_ModifyBeiDongOrder.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyBeiDongOrder.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyBeiDongOrder_1");
                this.toolStripMenuItem_ModifyBeiDongOrder.Click += new System.EventHandler(this.toolStripMenuItem_ModifyBeiDongOrder_Click);
                // 
                // toolStripMenuItem_ManualComplementOrder
                // 
                this.toolStripMenuItem_ManualComplementOrder = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ManualComplementOrder.Name = "toolStripMenuItem_ManualComplementOrder";
                this.toolStripMenuItem_ManualComplementOrder.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ManualComplementOrder.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ManualComplementOrder_1");
                this.toolStripMenuItem_ManualComplementOrder.Click += new System.EventHandler(this.toolStripMenuItem_ManualComplementOrder_Click);
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        private ContextMenuStrip MarketPopMenu;

        private ToolStripDropDown dropDown;

        private ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;

        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;

        private ToolStripMenuItem toolStripMenuItem_Refresh;

        private ToolStripMenuItem toolStripMenuItem_SetSkin;
        private ToolStripMenuItem toolStripMenuItem_AddStrategy;

        private ToolStripMenuItem toolStripMenuItem_ModifyStrategy;

        private ToolStripMenuItem toolStripMenuItem_DeleteStrategy;
        private ToolStripMenuItem toolStripMenuItem_ChangeMonth;

        private ToolStripMenuItem toolStripMenuItem_CancelOrderSelected;

        private ToolStripMenuItem toolStripMenuItem_CancelOrderAll;

        private ToolStripMenuItem toolStripMenuItem_ModifyOrder;

        private ToolStripMenuItem toolStripMenuItem_Qtzz;

        private ToolStripMenuItem toolStripMenuItem_ShowOrderOnly;

        private ToolStripMenuItem toolStripMenuItem_SelectHeYue;

        public const int FORM_KEY = 1049;

        public static FormStrategy StrategyForm;

        private StockInfo currentStockInfo;

        private bool isNeedTip = false;

        private System.Windows.Forms.Label currentSelectedItem;

        /// <summary>
        /// 实际工作时，日志区域的宽度
        /// </summary>
        private int runLogWidth; 

        private System.ComponentModel.IContainer components;
        private BaseLib.DoubleBufferDataGridView dgv_StrategyList;
        private System.Windows.Forms.Splitter splitter1;
        private PanelWithCustomBorder panel_topLeft;
        private System.Windows.Forms.Splitter splitter2;
        private PanelWithCustomBorder panel_bottom_holdFill;
        private System.Windows.Forms.Splitter splitter_hold_fill;
        private System.Windows.Forms.TabPage tabPage_StrategyList;
        private BaseLib.TabControlEx tab_strategyList;
        private BaseLib.TabControlEx tab_OrderList;
        private System.Windows.Forms.TabPage tabPage_OrderList;
        private BaseLib.TabControlEx tab_trade;
        private System.Windows.Forms.TabPage tabPage_Trade;
        private BaseLib.TabControlEx tab_FillList;
        private System.Windows.Forms.TabPage tabPage_FillList;
        private BaseLib.TabControlEx tab_HoldList;
        private System.Windows.Forms.TabPage tabPage_HoldList;
        private BaseLib.DoubleBufferDataGridView dgv_OrderList;
        private BaseLib.DoubleBufferDataGridView dgv_FillList;
        private BaseLib.DoubleBufferDataGridView dgv_HoldList;
		private System.Windows.Forms.Label label_strategyName;
        private System.Windows.Forms.Label label_OrderNumber;
        private System.Windows.Forms.Label label_OrderPrice;
        private BaseLib.PanelWithCustomBorder panel_strategyTrade;
        private BaseLib.ZDButton zdButton_buy;
        private BaseLib.ZDButton zdButton_sale;
        private BaseLib.ZDNumericUpDown zdNumericUpDown2;
        private BaseLib.ZDNumericUpDown zdNumericUpDown1;
        private BaseLib.ZDTextBoxBack textBox_orderQuantity;
        private BaseLib.ZDTextBoxBack textBox_OrderPrice;
        private System.Windows.Forms.LinkLabel linkLabel_ModifyStrategy;
        private System.Windows.Forms.LinkLabel linkLabel_AddStrategy;
        private System.Windows.Forms.Label label_OpenClose;
        private BaseLib.ZDComboBox comboBox_KaiPing_type;
        private System.Windows.Forms.Panel panel_trade_btn;
        private System.Windows.Forms.Label label_direct;
        private BaseLib.ZDTextBoxBack zdTextBoxBack3;
        private PanelWithCustomBorder panel_loginInfo;
        private PanelWithCustomBorder panelWithCustomBorder3;
        private System.Windows.Forms.Label label_futuresCN;
        private System.Windows.Forms.Label label_loginOut;
        private System.Windows.Forms.Label label_futures;
        private System.Windows.Forms.Label label_loginIn;
        private DoubleBufferDataGridView dgv_OrderListDetail;
        private PanelWithCustomBorder panel_strategyMarket_loginInfo_in;
        private PanelWithCustomBorder panel_strategyMarket_loginInfo_out;        
        private LinkLabel linkLabel_loginIn;
        private LinkLabel linkLabel_loginOut;
        private PanelWithCustomBorder panel_OrderListContainer;
        private TabControlEx tab_OrderListDetail;
        private TabPage tabPage_OrderListDetail;
        private ZDCheckBoxEX checkBox1;
        private ZDCheckBoxEX checkBox_needConfirm;
        private ZDCheckBoxEX checkBox2;
        private ZDCheckBoxEX checkBox_showOrderDeatilOnly;
        private ZDCheckBoxEX checkBox4;
        private ZDCheckBoxEX checkBox_showOrderOnly;
        private PanelWithCustomBorder panel_orderList;
        private PanelWithCustomBorder panel_orderListDetail;
        private TabPage tabPage_holdIn;
        private TabPage tabPage_holdSpot;
        private TabPage tabPage_holdOut;
        private TabPage tabPage_fillIn;
        private TabPage tabPage_fillSpot;
        private TabPage tabPage_fillOut;
        private PanelWithCustomBorder panel_strategyMarket_loginInfo_spot;
        private LinkLabel linkLabel_loginSpot;
        private Label label_loginSpot;
        private Label label_spot;
        private PanelWithCustomBorder panelWithCustomBorder9;
        private PanelWithCustomBorder panelWithCustomBorder13;
        private PanelWithCustomBorder panel_tradeState_spot;
        private PanelWithCustomBorder panelWithCustomBorder10;
        private PanelWithCustomBorder panel_tradeState_in;
        private PanelWithCustomBorder panel_tradeState_out;
        private TabControlEx tab_account;
        private TabPage tabPage_total;
        private TabPage tabPage_available;
        private TabPage tabPage_bond;
        private TabControlEx tab_Order;
        private TabPage tabPage_manual;
        private Panel panel1;
        private Panel panel_active;
        private Label label_msg1;
        private Label label8;
        private Label label7;
        private Label label6;
        private Panel panel_passive;
        private Label label_AdditionalStrategy;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label_msg2;
        private Label label_TriggerCondition;
        private Label label_accoutnTotal_spot;
        private Label label_accoutnTotal_in;
        private Label label_accoutnTotal_out;
        private Panel panel_top;
        private PanelWithCustomBorder panel_tradeOrder;
        private Panel panel_strategyOrder;
        private Panel panel_strategy_operation;
        private Label label17;
        private Label label16;
        private Label label10;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label_accoutnAvailable_spot;
        private Label label_accoutnAvailable_in;
        private Label label_accoutnAvailable_out;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label_accoutnBond_spot;
        private Label label_accoutnBond_in;
        private Label label_accoutnBond_out;
        private PanelWithCustomBorder panel_left;
        private Panel panel2;
        private Panel panel_strategy_leftMenu_account;
        private Label label_account;
        private Panel panel6;
        private Panel panel_strategy_leftMenu_help;
        private Panel panel16;
        private Label label_help;
        private Panel panel_strategy_leftMenu_export;
        private Panel panel14;
        private Label label_strategyExport;
        private Panel panel_strategy_leftMenu_import;
        private Panel panel12;
        private Label label_strategyImport;
        private Panel panel_strategy_leftMenu_tradeTime;
        private Panel panel10;
        private Panel panel_strategy_leftMenu_set;
        private Panel panel8;
        private Label label_strategySet;
        private Panel panel17;
        private Panel panel_passive2;
        private Label label33;
        private Label label35;
        private Label label36;
        private Label label_msg3;
        private DoubleBufferDataGridView dgv_holdList_in;
        private DoubleBufferDataGridView dgv_holdList_spot;
        private DoubleBufferDataGridView dgv_holdList_out;
        private DoubleBufferDataGridView dgv_fill_in_total;
        private DoubleBufferDataGridView dgv_fill_out_total;
        private DoubleBufferDataGridView dgv_FillList_spot;
        private Label label3;
        private Label label2;
        private Label label_tradeTime;
        private Label label1;
        private Label label4;
        private Label label5;
        private Label label9;
        private Label label14;
        private Label label15;
        private Label label21;
        private Label label22;
        private Label label23;
        private Panel panel_FormStrategy1;
        private Label label_difference;
        private ZDCheckBoxEX chk_Qtzz;
        private ZDButton btn_CancelAll;
        private ZDButton btn_CancelSelected;
        private Panel panel_accoutnTotal_spot;
        private Panel panel_accoutnTotal_out;
        private Panel panel_accoutnTotal_in;
        private Panel panel_accoutnAvailable_spot;
        private Panel panel_accoutnAvailable_out;
        private Panel panel_accoutnAvailable_in;
        private Panel panel_accoutnBond_spot;
        private Panel panel_accoutnBond_out;
        private Panel panel_accoutnBond_in;
        private TabControlEx tab_fill_in;
        private TabPage tabPage_fill_in_total;
        private TabPage tabPage_fill_in_detail;
        private DoubleBufferDataGridView dgv_fill_in_detail;
        private TabControlEx tab_fill_out;
        private TabPage tabPage_fill_out_total;
        private TabPage tabPage_fill_out_detail;
        private DoubleBufferDataGridView dgv_fill_out_detail;
        private Label label31;
        private Label label_AdditionalStrategy2;
        private Splitter splitter_RunLog;
        private PanelWithCustomBorder panel_RunLog;
        private PanelWithCustomBorder panel_runlog_showhideContainer;
        private TabControlEx tab_StrategyRunLog;
        private TabPage tabPage_StrategyRunLog;
        private DoubleBufferDataGridView dgv_RunLog;
        private PictureBox pic_HideLog;
        private PictureBox pic_ShowLog;
        private Panel panel_runLogShowHide;
        private ZDButton button_Modify;
        private Panel panel_strategy_leftMenu_checkdata;
        private Panel panel4;
        private Label label_checkdata;
        private ZDButton button_ModifyBeiDong;
        private ZDButton btn_CancelBeiDong;
        private ZDCheckBoxEX chk_ShowFirstRow;
        private ToolStripMenuItem toolStripMenuItem_CancelBeiDongOrderSelected;
        private ToolStripMenuItem toolStripMenuItem_ModifyBeiDongOrder;
        private ZDButton button_ManualComplementOrder;
        private PictureBox pictureBox_tip;
        private ZDButton button_SwitchServer;
        private PanelWithCustomBorder panel_Server_tip;
        private Label label_Server_Msg;
        private Label label_Server;
        private Label label_Client_Msg;
        private Label label_Client;
        private Panel panel_strategy_leftMenu_tip;
        private Panel panel5;
        private Label label_tip;
        private Splitter splitter3;
        private ToolStripMenuItem toolStripMenuItem_ManualComplementOrder;

    }
}
