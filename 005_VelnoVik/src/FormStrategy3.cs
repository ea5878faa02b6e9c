/*
 * Builds the one right-click menu that this strategy form shares across its strategy, order,
 * order-detail, holding and fill grids, and declares the controls and state fields the form uses.
 * InitContentMenuItem creates a single context menu strip, assigns it to each grid, then builds
 * the menu items, takes each caption from GlobalFunctions.getTxtByKey and wires each Click to a
 * handler method. The grids must already exist when it runs, because it dereferences every one of
 * them. The three strategy-editing items share one Click handler and differ only by their Tag
 * values 1, 2 and 3. The remaining handlers here open the strategy import and export dialogs
 * modally or delegate to a data check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using DevExpress.XtraGrid.Columns;
using BaseLib;
using BaseLib.Account;

namespace VelnoVik
{
    public partial class FormStrategy3 : DummyDoc, FormInterface
    {
        /// <summary>
        /// Declared as the base ContextMenuStrip type but assigned a BaseLib ZDContextMenuStrip
        /// instance, so that type derives from ContextMenuStrip. The same instance is attached to
        /// many grids, so its items and their checked or visible states are shared by all of them.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip MarketPopMenu;
        private System.Windows.Forms.ToolStripDropDown dropDown;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Refresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetSkin;
        /// <summary>
        /// Together with the modify-strategy and change-month items, this item is routed to
        /// toolStripMenuItem_AddStrategy_Click, which can only tell the three apart through the
        /// sender's Tag.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AddStrategy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ModifyStrategy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Addin;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DifOut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CheckInfo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DeleteStrategy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ChangeMonth;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CancelOrderSelected;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CancelOrderAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ModifyOrder;
        /// <summary>
        /// Built with CheckOnClick, so its Checked state flips on each click before its Click
        /// handler runs.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Qtzz;
        /// <summary>
        /// Also a CheckOnClick item, so the handler sees the new Checked value rather than the old
        /// one.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ShowOrderOnly;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SelectHeYue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CancelBeiDongOrderSelected;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ModifyBeiDongOrder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ManualComplementOrder;

        /// <summary>
        /// As a const, its value is compiled into every caller that reads FormStrategy3.FORM_KEY,
        /// so changing it needs those callers rebuilt as well.
        /// </summary>
        public const int FORM_KEY = 1049;
        /// <summary>
        /// Static and typed as FormStrategy rather than FormStrategy3, so one reference is shared
        /// by every instance of this class; it starts null.
        /// </summary>
        public static FormStrategy StrategyForm = null;
        StockInfo currentStockInfo;
        /// <summary>
        /// A System.Threading.Timer raises its callback on a thread-pool thread, not the UI thread,
        /// so any control touched from that callback has to be marshalled back with Invoke or
        /// BeginInvoke.
        /// </summary>
        System.Threading.Timer m_timerGetStatick;
        private bool isNeedTip;
        /// <summary>
        /// Starts null, so code reading it has to allow for no label being selected yet.
        /// </summary>
        Label currentSelectedItem = null;
        private int runLogWidth;

        /// <summary>
        /// Standard designer container; components added to it are disposed along with it when the
        /// form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Splitter splitter1;
        private BaseLib.PanelWithCustomBorder panel_topLeft;
        private System.Windows.Forms.Splitter splitter2;
        private BaseLib.PanelWithCustomBorder panel_bottom_holdFill;
        private System.Windows.Forms.Splitter splitter_hold_fill;
        private System.Windows.Forms.TabControl tab_OrderList;
        private System.Windows.Forms.TabPage tabPage_OrderList;
        private System.Windows.Forms.TabControl tab_FillList;
        private System.Windows.Forms.TabPage tabPage_FillList;
        private System.Windows.Forms.TabControl tab_HoldList;
        private System.Windows.Forms.TabPage tabPage_HoldList;
        /// <summary>
        /// The order, fill and holding data are shown in these double-buffered grids; holdings and
        /// fills also get separate in, spot and out grids further down, each of which receives the
        /// shared context menu.
        /// </summary>
        private BaseLib.DoubleBufferDataGridView dgv_OrderList;
        private BaseLib.DoubleBufferDataGridView dgv_FillList;
        private BaseLib.DoubleBufferDataGridView dgv_HoldList;
        private BaseLib.DoubleBufferDataGridView dgv_OrderListDetail;
        private System.Windows.Forms.Splitter splitter3;
        private BaseLib.PanelWithCustomBorder panel_OrderListContainer;
        private System.Windows.Forms.TabControl tab_OrderListDetail;
        private System.Windows.Forms.TabPage tabPage_OrderListDetail;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox1;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_needConfirm;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox2;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_showOrderDeatilOnly;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox4;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_showOrderOnly;
        private BaseLib.PanelWithCustomBorder panel_orderList;
        private BaseLib.PanelWithCustomBorder panel_orderListDetail;
        private System.Windows.Forms.TabPage tabPage_holdIn;
        private System.Windows.Forms.TabPage tabPage_holdSpot;
        private System.Windows.Forms.TabPage tabPage_holdOut;
        private System.Windows.Forms.TabPage tabPage_fillIn;
        private System.Windows.Forms.TabPage tabPage_fillSpot;
        private System.Windows.Forms.TabPage tabPage_fillOut;
        private System.Windows.Forms.Panel panel_top;
        private BaseLib.DoubleBufferDataGridView dgv_holdList_in;
        private BaseLib.DoubleBufferDataGridView dgv_holdList_spot;
        private BaseLib.DoubleBufferDataGridView dgv_holdList_out;
        private BaseLib.DoubleBufferDataGridView dgv_fill_in_total;
        private BaseLib.DoubleBufferDataGridView dgv_fill_out_total;
        private BaseLib.DoubleBufferDataGridView dgv_FillList_spot;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chk_Qtzz;
        private BaseLib.TelnoRio.Controls.ZDButton btn_CancelAll;
        private BaseLib.TelnoRio.Controls.ZDButton btn_CancelSelected;
        private System.Windows.Forms.TabControl tab_fill_in;
        private System.Windows.Forms.TabPage tabPage_fill_in_total;
        private System.Windows.Forms.TabPage tabPage_fill_in_detail;
        private BaseLib.DoubleBufferDataGridView dgv_fill_in_detail;
        private System.Windows.Forms.TabControl tab_fill_out;
        private System.Windows.Forms.TabPage tabPage_fill_out_total;
        private System.Windows.Forms.TabPage tabPage_fill_out_detail;
        private BaseLib.DoubleBufferDataGridView dgv_fill_out_detail;
        private System.Windows.Forms.Splitter splitter_RunLog;
        private BaseLib.PanelWithCustomBorder panel_RunLog;
        private BaseLib.PanelWithCustomBorder panel_runlog_showhideContainer;
        private System.Windows.Forms.TabControl tab_StrategyRunLog;
        private System.Windows.Forms.TabPage tabPage_StrategyRunLog;
        private BaseLib.DoubleBufferDataGridView dgv_RunLog;
        private System.Windows.Forms.PictureBox pic_HideLog;
        private System.Windows.Forms.PictureBox pic_ShowLog;
        private System.Windows.Forms.Panel panel_runLogShowHide;
        private BaseLib.TelnoRio.Controls.ZDButton button_Modify;
        private BaseLib.TelnoRio.Controls.ZDButton button_ModifyBeiDong;
        private BaseLib.TelnoRio.Controls.ZDButton btn_CancelBeiDong;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chk_ShowFirstRow;
        private BaseLib.TelnoRio.Controls.ZDButton button_ManualComplementOrder;
        private System.Windows.Forms.PictureBox pictureBox_tip;
        private BaseLib.TelnoRio.Controls.ZDButton button_SwitchServer;
        /// <summary>
        /// Panel holding the strategy order entry fields (direction, price, quantity) and the buy
        /// and sell buttons declared below.
        /// </summary>
        private System.Windows.Forms.Panel panel_strategyOrder;
        private System.Windows.Forms.Label label_OrderPrice;
        private BaseLib.ZDTextBoxBack textBox_direct;
        private System.Windows.Forms.Label label_direct;
        private System.Windows.Forms.Label label_OrderNumber;
        private BaseLib.ZDTextBoxBack textBox_OrderPrice;
        private BaseLib.ZDTextBoxBack textBox_orderQuantity;
        private BaseLib.ZDNumericUpDown zdNumericUpDown2;
        private BaseLib.ZDNumericUpDown zdNumericUpDown1;
        private System.Windows.Forms.Label label_strategyName;
        private System.Windows.Forms.Panel panel_trade_btn;
        private System.Windows.Forms.Panel panel_strategyOrderSettings;
        private System.Windows.Forms.Label label27;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit zdTextBoxBack1;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit zdTextBoxBack2;
        private BaseLib.TelnoRio.Controls.ZDTextEdit zdTextBoxBack3;
        private System.Windows.Forms.Panel panel_Strategy;
        /// <summary>
        /// Grid of strategies; it receives the same context menu as the order, holding and fill
        /// grids.
        /// </summary>
        private BaseLib.DoubleBufferDataGridView dgv_StrategyList;
        private BaseLib.TelnoRio.Controls.ZDButton zdButton_ModifyStrategy;
        private BaseLib.TelnoRio.Controls.ZDButton zdButton_Add;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chk_3;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit zdCheckBoxEX_Sound;
        private BaseLib.TelnoRio.Controls.ZDButton zdButton_StrategySettings;
        private BaseLib.TelnoRio.Controls.ZDButton zdButton_buy;
        private BaseLib.TelnoRio.Controls.ZDButton zdButton_sale;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label_loginOut;
        private System.Windows.Forms.Label label_futures;
        private System.Windows.Forms.Label label_loginIn;
        private System.Windows.Forms.Label label_futuresCN;
        private System.Windows.Forms.Panel panel_passive2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label_AdditionalStrategy2;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label labelP3;
        private System.Windows.Forms.Label label_msg3;
        private System.Windows.Forms.Panel panel_passive;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_AdditionalStrategy;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labelP2;
        private System.Windows.Forms.Label label_msg2;
        /// <summary>
        /// The active, passive and passive2 panels each hold their own set of labels with the same
        /// layout: a heading, a condition or strategy label, two value labels, a P label and a
        /// message label.
        /// </summary>
        private System.Windows.Forms.Panel panel_active;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_TriggerCondition;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelP1;
        private System.Windows.Forms.Label label_msg1;
        private System.Windows.Forms.Panel panel_FormStrategy1;
        private System.Windows.Forms.Label label_difference;
        private BaseLib.TelnoRio.Controls.ZDLabelControl zdLabelControl_StrategyStatick;
        private System.Windows.Forms.Label labelBS_Num;
        private System.Windows.Forms.Label label_BS;
        private System.Windows.Forms.Label labelBS_price;
        private System.Windows.Forms.Panel panel_inner;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_QualityInner;
        private System.Windows.Forms.Label label_InnerQua;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label_InnerCurrency;
        private System.Windows.Forms.Panel panel_outer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_QualityOuter;
        private System.Windows.Forms.Label label_OutQua;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_OuterCurrency;
        private System.Windows.Forms.Label label_QualityAvalibleInner;
        private System.Windows.Forms.Label label_InnerAvaliable;
        private System.Windows.Forms.Label label_QualityAvalibleOuter;
        private System.Windows.Forms.Label label_OutAvaliable;
        private System.Windows.Forms.Label label_OpenClose;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_KaiPing_type1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Creates the shared context menu, attaches it to each grid field, and constructs every
        /// menu item with a localized caption and a Click handler. The grid fields must be non-null
        /// before this call; otherwise the first null grid throws, the catch logs it, and every
        /// item after that point stays null for the rest of the form's life.
        /// </summary>
        private void InitContentMenuItem()
        {
            // The whole build is inside one try, so a failure anywhere stops the remaining steps
            // instead of skipping just one item; the exception is logged and not rethrown.
            try
            {
                // A new strip is created on each call and replaces the field, so calling this
                // twice leaves the grids pointing at whichever strip was assigned last.
                this.MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 88);
                // Opening fires before the strip is shown each time and carries a CancelEventArgs,
                // so the handler can change the items for the grid that was clicked or cancel the
                // display entirely.
                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                // Assigning the same strip to every grid means a right-click on any of them opens
                // this one menu; ContextMenuStrip.SourceControl reports which grid opened it.
                this.dgv_StrategyList.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_OrderList.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_OrderListDetail.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_HoldList.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_holdList_in.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_holdList_spot.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_holdList_out.ContextMenuStrip = this.MarketPopMenu;

                // The combined fill grid gets the menu too, alongside the split in, spot and out
                // fill grids below.
                this.dgv_FillList.ContextMenuStrip = this.MarketPopMenu;


                // Both the total and the detail tab of the in-side fill view share the menu.
                this.dgv_fill_in_total.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_fill_in_detail.ContextMenuStrip = this.MarketPopMenu;

        
                // Spot fill grid.
                this.dgv_FillList_spot.ContextMenuStrip = this.MarketPopMenu;



                // Both the total and the detail tab of the out-side fill view share the menu.
                this.dgv_fill_out_total.ContextMenuStrip = this.MarketPopMenu;
                this.dgv_fill_out_detail.ContextMenuStrip = this.MarketPopMenu;


                // Menu items are created only after the strip is attached, so the strip starts
                // empty except for what AddRange places into it below.
                this.toolStripMenuItem_Refresh = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_Refresh.Name = "toolStripMenuItem_Refresh";
                this.toolStripMenuItem_Refresh.Size = new System.Drawing.Size(120, 22);
                // Text is set once here from the key lookup, so each caption reflects the text
                // available when this method runs and is not looked up again later.
                this.toolStripMenuItem_Refresh.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1");
                this.toolStripMenuItem_Refresh.Click += new System.EventHandler(this.toolStripMenuItem_Refresh_Click);

                // The column-heading item is the one item this method itself places in the strip,
                // through the AddRange call after the auto-size item.
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                // Built and wired here, but AddRange does not place it in the strip.
                this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
                this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_AutoSizeColumnsWidth.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
                this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new System.EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);

                // Of all the items constructed in this method, only
                // toolStripMenuItem_SetColumnHead is put into the strip's Items here; the others
                // exist as fields with their handlers attached.
                this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_SetColumnHead });

                // SetSkinMenu is built from this form's InfoHandler and the form itself, so it is
                // tied to this form instance; the field's declared type is ToolStripMenuItem, so
                // SetSkinMenu derives from it.
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(this.InfoHandler, this);
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
                // Hidden, so even if it is added to the strip it does not show.
                this.toolStripMenuItem_SetSkin.Visible = false;


                this.toolStripMenuItem_AddStrategy = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AddStrategy.Name = "toolStripMenuItem_AddStrategy";
                this.toolStripMenuItem_AddStrategy.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_AddStrategy.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_AddStrategy_1");
                // Tag 1 marks this sender for the shared handler
                // toolStripMenuItem_AddStrategy_Click.
                this.toolStripMenuItem_AddStrategy.Tag = 1;
                this.toolStripMenuItem_AddStrategy.Click += new System.EventHandler(this.toolStripMenuItem_AddStrategy_Click);

                this.toolStripMenuItem_ModifyStrategy = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyStrategy.Name = "toolStripMenuItem_ModifyStrategy";
                this.toolStripMenuItem_ModifyStrategy.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyStrategy.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyStrategy_1");
                // Tag 2 is what separates this item from add-strategy in that shared handler.
                this.toolStripMenuItem_ModifyStrategy.Tag = 2;
                // Same handler as add-strategy; reordering or reusing Tag values would make the
                // handler take the wrong branch.
                this.toolStripMenuItem_ModifyStrategy.Click += new System.EventHandler(this.toolStripMenuItem_AddStrategy_Click);


                // Delete has its own handler and no Tag.
                this.toolStripMenuItem_DeleteStrategy = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_DeleteStrategy.Name = "toolStripMenuItem_DeleteStrategy";
                this.toolStripMenuItem_DeleteStrategy.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DeleteStrategy.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_DeleteStrategy_1");
                this.toolStripMenuItem_DeleteStrategy.Click += new System.EventHandler(this.toolStripMenuItem_DeleteStrategy_Click);

                // Captioned with the import-strategy text; its handler opens FormStrategyImport.
                this.toolStripMenuItem_Addin = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_Addin.Name = "toolStripMenuItem_Addin";
                this.toolStripMenuItem_Addin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_Addin.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ImportStrategy_1");
                this.toolStripMenuItem_Addin.Click += new System.EventHandler(this.toolStripMenuItem_Addin_Click);

                // Captioned with the export-strategy text; its handler opens FormStrategyExport.
                this.toolStripMenuItem_DifOut = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_DifOut.Name = "toolStripMenuItem_DifOut";
                this.toolStripMenuItem_DifOut.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DifOut.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ExportStrategy_1");
                this.toolStripMenuItem_DifOut.Click += new System.EventHandler(this.toolStripMenuItem_DifOut_Click);

                // Captioned with the compare-strategy text; its handler runs
                // doStrategyOrderDataCheck.
                this.toolStripMenuItem_CheckInfo = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CheckInfo.Name = "toolStripMenuItem_CheckInfo";
                this.toolStripMenuItem_CheckInfo.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CheckInfo.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_CompareStrategy_1");
                this.toolStripMenuItem_CheckInfo.Click += new System.EventHandler(this.toolStripMenuItem_CheckInfo_Click);



                this.toolStripMenuItem_ChangeMonth = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ChangeMonth.Name = "toolStripMenuItem_ChangeMonth";
                this.toolStripMenuItem_ChangeMonth.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ChangeMonth.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ChangeMonth_1");
                // Tag 3 is the third value read by the shared handler; the Tags 1, 2 and 3 are its
                // only way to tell these three senders apart.
                this.toolStripMenuItem_ChangeMonth.Tag = 3;
                this.toolStripMenuItem_ChangeMonth.Click += new System.EventHandler(this.toolStripMenuItem_AddStrategy_Click);

                // The order cancel and modify items each get their own handler.
                this.toolStripMenuItem_CancelOrderSelected = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelOrderSelected.Name = "toolStripMenuItem_CancelOrderSelected";
                this.toolStripMenuItem_CancelOrderSelected.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelOrderSelected.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_CancelSelected_1");
                this.toolStripMenuItem_CancelOrderSelected.Click += new System.EventHandler(this.toolStripMenuItem_CancelOrderSelected_Click);

                // Cancel-all item for the order grids.
                this.toolStripMenuItem_CancelOrderAll = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelOrderAll.Name = "toolStripMenuItem_CancelOrderAll";
                this.toolStripMenuItem_CancelOrderAll.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelOrderAll.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_CancelAll_1");
                this.toolStripMenuItem_CancelOrderAll.Click += new System.EventHandler(this.toolStripMenuItem_CancelOrderAll_Click);

                // Modify-order item.
                this.toolStripMenuItem_ModifyOrder = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyOrder.Name = "toolStripMenuItem_ModifyOrder";
                this.toolStripMenuItem_ModifyOrder.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyOrder.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyOrder_1");
                this.toolStripMenuItem_ModifyOrder.Click += new System.EventHandler(this.toolStripMenuItem_ModifyOrder_Click);


                // The handler is attached before CheckOnClick is set; the order does not matter,
                // since CheckOnClick is read when the click happens.
                this.toolStripMenuItem_Qtzz = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_Qtzz.Name = "toolStripMenuItem_Qtzz";
                this.toolStripMenuItem_Qtzz.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_Qtzz.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_Qtzz_1");
                this.toolStripMenuItem_Qtzz.Click += new System.EventHandler(this.toolStripMenuItem_Qtzz_Click);
                // With CheckOnClick, a click toggles Checked and then raises Click, so the handler
                // reads the state after the toggle.
                this.toolStripMenuItem_Qtzz.CheckOnClick = true;
                
                
                // Second toggle item, built the same way as the Qtzz item.
                this.toolStripMenuItem_ShowOrderOnly = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ShowOrderOnly.Name = "toolStripMenuItem_ShowOrderOnly";
                this.toolStripMenuItem_ShowOrderOnly.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ShowOrderOnly.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ShowOrderOnly_1");
                this.toolStripMenuItem_ShowOrderOnly.Click += new System.EventHandler(this.toolStripMenuItem_ShowOrderOnly_Click);
                // Same CheckOnClick behaviour: Checked is already flipped when
                // toolStripMenuItem_ShowOrderOnly_Click runs.
                this.toolStripMenuItem_ShowOrderOnly.CheckOnClick = true;


                // SelectHeYue item with its own handler.
                this.toolStripMenuItem_SelectHeYue = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SelectHeYue.Name = "toolStripMenuItem_SelectHeYue";
                this.toolStripMenuItem_SelectHeYue.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SelectHeYue.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_SelectHeYue_1");
                this.toolStripMenuItem_SelectHeYue.Click += new System.EventHandler(this.toolStripMenuItem_SelectHeYue_Click);


                // The BeiDong cancel and modify items are separate from the ordinary order cancel
                // and modify items and have their own handlers.
                this.toolStripMenuItem_CancelBeiDongOrderSelected = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelBeiDongOrderSelected.Name = "toolStripMenuItem_CancelBeiDongOrderSelected";
                this.toolStripMenuItem_CancelBeiDongOrderSelected.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelBeiDongOrderSelected.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_CancelBeiDongOrderSelected_1");
                this.toolStripMenuItem_CancelBeiDongOrderSelected.Click += new System.EventHandler(this.toolStripMenuItem_CancelBeiDongOrderSelected_Click);
                // Built right after the BeiDong cancel item, with no blank line between them.
                this.toolStripMenuItem_ModifyBeiDongOrder = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyBeiDongOrder.Name = "toolStripMenuItem_ModifyBeiDongOrder";
                this.toolStripMenuItem_ModifyBeiDongOrder.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ModifyBeiDongOrder.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyBeiDongOrder_1");
                this.toolStripMenuItem_ModifyBeiDongOrder.Click += new System.EventHandler(this.toolStripMenuItem_ModifyBeiDongOrder_Click);

                // Last item built; if any earlier step throws, this field remains null.
                this.toolStripMenuItem_ManualComplementOrder = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ManualComplementOrder.Name = "toolStripMenuItem_ManualComplementOrder";
                this.toolStripMenuItem_ManualComplementOrder.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ManualComplementOrder.Text = BaseLib.GlobalFunctions.getTxtByKey("Common_MenuItem_ManualComplementOrder_1");
                this.toolStripMenuItem_ManualComplementOrder.Click += new System.EventHandler(this.toolStripMenuItem_ManualComplementOrder_Click);


            }
            catch (Exception ex)
            {
                // Failures are only logged, so the form keeps running with whatever part of the
                // menu was built before the exception.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Compare-strategy menu action; all the work is done by doStrategyOrderDataCheck.
        /// </summary>
        private void toolStripMenuItem_CheckInfo_Click(object sender, EventArgs e)
        {
            doStrategyOrderDataCheck();
        }

        /// <summary>
        /// Opens the strategy export dialog.
        /// </summary>
        private void toolStripMenuItem_DifOut_Click(object sender, EventArgs e)
        {
            // A fresh dialog is created on every click, so nothing carries over between exports
            // through this handler.
            FormStrategyExport f = new FormStrategyExport();
            // ShowDialog is modal: the handler returns only after the dialog closes, and its
            // DialogResult is not read here.
            f.ShowDialog();
        }

        /// <summary>
        /// Opens the strategy import dialog and passes its messages to this form's InfoHandler.
        /// </summary>
        private void toolStripMenuItem_Addin_Click(object sender, EventArgs e)
        {
            FormStrategyImport f = new FormStrategyImport();
            // Subscribing has to happen before ShowDialog, because ShowDialog blocks until the
            // dialog closes and anything the dialog raises while open would otherwise not reach
            // this form.
            f.InfoHandler += this.InfoHandler;
            // Modal, like the export dialog; the result is not examined, so any effect of the
            // import comes through InfoHandler.
            f.ShowDialog();
        }

        /// <summary>
        /// The body is empty, so a call returns at once and changes no grid colours.
        /// </summary>
        public void resetDataCheckColor()
        {
           
        }   
    }
}
