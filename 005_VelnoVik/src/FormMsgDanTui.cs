/*
 * Shows a top-most popup for a strategy order left on a single leg: a message, a one-row grid
 * showing that order, and three buttons. The message constructors store the order and wrap it in a
 * one-item binding list. Load sets up the grid, hides buttons that do not fit the order's status
 * or strategy, binds the list and applies colors. The chase and close-active buttons raise their
 * request through InfoHandler, set two flags and close the form. FormClosing then reads those
 * flags to decide whether to mark the order handled and report it, and finishes by raising a
 * message that carries the form itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;
using ZalveVia.Trading.CTP;
using GroupTradeLib;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik
{
    /// <summary>
    /// Docked popup that talks to the rest of the program through InfoHandler and, for type 1, by
    /// sending straight to another form looked up by key.
    /// </summary>
    public class FormMsgDanTui : DummyDoc, FormInterface
    {
        /// <summary>
        /// 是否主动操作
        /// </summary>
        private bool isPingZhuDongOrZhuijia = false;

        /// <summary>
        /// The order this popup is about. Its BeiDongDealedFlag is shared state: the buttons check
        /// it and FormClosing sets it.
        /// </summary>
        public WeiTuoInfo weituoInfo;

        //委托的数据集合
        private BindingList<WeiTuoInfo> weiTuoDataList_dantui;
        /// <summary>
        /// Grid data source. The two message constructors fill it with only the shown order; the
        /// parameterless constructor leaves it null. The setter assigns only when the reference
        /// differs.
        /// </summary>
        public BindingList<WeiTuoInfo> WeiTuoDataList_dantui
        {
            get { return weiTuoDataList_dantui; }
            set
            {
                if (weiTuoDataList_dantui != value)
                {
                    weiTuoDataList_dantui = value;
                }
            }
        }

        /// <summary>
        /// Carries every request this form makes (chase, close active, status update, window
        /// removal). It is invoked directly, so it needs a subscriber before a button is clicked or
        /// the form closes.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        private Image WinBackImage;
        /// <summary>
        /// Assigning a different image instance reapplies the background through
        /// changeFormBackGround; assigning the same instance does nothing.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// Applies the current language to the controls. From another thread the work is posted
        /// with BeginInvoke, so the caller does not wait. Failures are only logged.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Unlike changeFormDisplay, this marshals with Invoke, so a background caller blocks until
        /// the UI thread has applied the background.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(()
                    =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        /// <summary>
        /// 是否窗体手动关闭，默认是手动关闭的，代码结束窗口需要设置为false
        /// </summary>
        public bool isManualClose = true;

        public void SendInfoToFrom(InfoData obj)
        {
        }

        public int GetFromKey()
        {
            return 1033;
        }

        /// <summary>
        /// Stays -1 until setAddKey stores a caller-supplied key.
        /// </summary>
        public int AddKey = -1;

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// 检查单腿提示在策略中的单子类型
        /// </summary>
        public int type = 0;

        /// <summary>
        /// Leaves weituoInfo and the grid list null, so Load skips the order checks and binds a
        /// null data source. Setup exceptions are logged, not thrown.
        /// </summary>
        public FormMsgDanTui()
        {
            try
            {
                InitializeComponent();

                this.winlanguage = GlobalValues.currentLanguage;

                // Going through the property triggers changeFormBackGround unless
                // GlobalValues.background is null, because the backing field starts out null.
                this.winBackImage = GlobalValues.background;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        public FormMsgDanTui(string msg, WeiTuoInfo weituo)
        {
            try
            {
                InitializeComponent();

                this.winlanguage = GlobalValues.currentLanguage;

                this.winBackImage = GlobalValues.background;

                textBox_msg.Text = msg;
                weituoInfo = weituo;
                // The grid shows exactly this one order, so the list holds a single item.
                WeiTuoDataList_dantui = new BindingList<WeiTuoInfo>();
                WeiTuoDataList_dantui.Add(weituo);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 带标题的构造函数
        /// </summary>
        /// <param name="msg">提示消息</param>
        /// <param name="weituo">出现单腿的委托信息</param>
        /// <param name="title">弹出窗口的标题</param>
        /// <param name="type">用于区分检查单、非检查单</param>
        public FormMsgDanTui(string msg, WeiTuoInfo weituo, string title, int type)
        {
            try
            {
                InitializeComponent();

                this.winlanguage = GlobalValues.currentLanguage;

                this.winBackImage = GlobalValues.background;

                // A type of 1 later makes Load relabel the no-action button and makes that button
                // send a locate request.
                this.type = type;
                this.Text = title;
                textBox_msg.Text = msg;
                weituoInfo = weituo;
                WeiTuoDataList_dantui = new BindingList<WeiTuoInfo>();
                WeiTuoDataList_dantui.Add(weituo);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 初始化策略明细表格
        /// </summary>
        private void initDataGridStrategyDetail()
        {
            try
            {
                dataGrid_WeituoStrategyDetail.BorderStyle = BorderStyle.None;
                dataGrid_WeituoStrategyDetail.ReadOnly = true;
                dataGrid_WeituoStrategyDetail.AllowDrop = false;
                dataGrid_WeituoStrategyDetail.Margin = new Padding(0, 0, 0, 0);
                // Columns come from the shared display file. AutoGenerateColumns is then turned
                // off, so binding the list in Load adds no columns of its own.
                dataGrid_WeituoStrategyDetail.InitColumns(GlobalValues.ColumnDisplayFile_Order_StrategyDetail, false);
                dataGrid_WeituoStrategyDetail.AutoGenerateColumns = false;
                dataGrid_WeituoStrategyDetail.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_WeituoStrategyDetail.VirtualMode = true;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }

        }

        public void setMsg(string msg)
        {
            try
            {
                textBox_msg.Text = msg;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void FormMsgDanTui_Load(object sender, EventArgs e)
        {
            try
            {
                initDataGridStrategyDetail();

                if (weituoInfo != null)
                {
                    // The checks below run only when the order carries its parent strategy order,
                    // whose code is used to look up the strategy.
                    WeiTuoInfo tmpweituo = weituoInfo.strategyWeituoInfo;
                    if (tmpweituo != null)
                    {
                        StockInfo info = GlobalFunctions.GetStockInfoStrategy(tmpweituo.code);
                        // A strategy whose selfList has exactly three entries gets no close-active
                        // button, and the no-action button's left margin is set to 113 instead.
                        if (info != null && info.strategyInfo.selfList.Count == 3)
                        {
                            button_pingzhudong.Visible = false;
                            button_nodeal.Margin = new Padding(113, button_nodeal.Margin.Top, button_nodeal.Margin.Right, button_nodeal.Margin.Bottom);
                        }

                        // Orders in ZHILING_FAIL or ZIJIN_LESS status lose the chase button; the
                        // other buttons stay.
                        if (weituoInfo.status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                            || weituoInfo.status == GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                        {
                            button_zhuidan.Visible = false;
                        }

                        // The alarm sound plays only when the strategy's danTuiVoiceNotice setting
                        // is the string "1".
                        if (info != null && info.strategyInfo.danTuiVoiceNotice == "1")
                            GlobalFunctions.playVoice(GlobalValues.alarmSoundPlayer, GlobalValues.alarmSoundFile);
                    }
                }
                dataGrid_WeituoStrategyDetail.DataSource = WeiTuoDataList_dantui;

                // setFormColor resets textBox_msg.ForeColor, so the type 1 color below must come
                // after it or it would be overwritten.
                this.setFormColor();

                if (type == 1)
                {
                    // For type 1 the no-action button is relabelled to locate the order, matching
                    // the branch in button_nodeal_Click.
                    button_nodeal.Text = "定位到订单";
                    textBox_msg.ForeColor = GlobalValues.buyForeColor;
                }


            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void FormMsgDanTui_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略单腿提示窗体关闭操作");

                // Closed from the title bar or by the no-action button: an order in YIPAIDUI or
                // BUFEN status is left unhandled and nothing is reported. Any other status is
                // marked handled and reported.
                if (!isPingZhuDongOrZhuijia)
                {
                    if (weituoInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                        || weituoInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        weituoInfo.BeiDongDealedFlag = false;
                    }
                    else
                    {
                        weituoInfo.BeiDongDealedFlag = true;

                        InfoData data = new InfoData();
                        data.Info = weituoInfo;
                        data.InfoType = InfoType.StrategyDanTui_Send_UpdateStatus;
                        this.InfoHandler(this, new BaseLib.InfoEvent(data));
                    }
                }
                else
                {
                    // After a chase or close-active click, the order is always marked handled and
                    // its status reported, even when the click only showed a message.
                    weituoInfo.BeiDongDealedFlag = true;

                    InfoData infodata = new InfoData();
                    infodata.Info = weituoInfo;
                    infodata.InfoType = InfoType.StrategyDanTui_Send_UpdateStatus;
                    this.InfoHandler(this, new BaseLib.InfoEvent(infodata));
                }


                // Lets the subscriber remove this window, with the form itself as the payload.
                // Closing is never cancelled here.
                InfoData closeData = new InfoData();
                closeData.Info = this;
                closeData.InfoType = InfoType.StrategyDanTui_Send_DelDanTuiWin;
                this.InfoHandler(this, new BaseLib.InfoEvent(closeData));
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void button_zhuidan_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略单腿提示窗体追单按钮操作");

                // The chase is raised only for an order not in WANQUAN, YICHEDAN or YICHEYUDAN
                // status and not yet marked handled. Otherwise an order with BeiDongDealedFlag
                // true shows message 100323, and a finished or cancelled one shows 100324.
                if (weituoInfo != null
                    && weituoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && !weituoInfo.BeiDongDealedFlag)
                {
                    InfoData infodata = new InfoData();
                    infodata.InfoType = InfoType.StrategyDanTui_Send_ZhuiDan;
                    infodata.Info = weituoInfo;
                    this.InfoHandler(this, new BaseLib.InfoEvent(infodata));
                }
                else if (weituoInfo.BeiDongDealedFlag)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100323"));
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100324"));

                }


                // Both flags must be set before Close, because FormClosing reads
                // isPingZhuDongOrZhuijia to choose the always-report path. The form closes
                // whichever branch ran above.
                isManualClose = false;
                isPingZhuDongOrZhuijia = true;
                this.Close();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void button_pingzhudong_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略单腿提示窗体平主动按钮操作");

                if (weituoInfo != null
                    && weituoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && !weituoInfo.BeiDongDealedFlag)
                {
                    // A YIPAIDUI or BUFEN order also gets isPingZhuDong set. It is marked handled
                    // before PingZhuDong is raised, so the report sent on closing carries the
                    // flag.
                    if (weituoInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                        || weituoInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        weituoInfo.isPingZhuDong = true;
                        weituoInfo.BeiDongDealedFlag = true;

                        InfoData infodata = new InfoData();
                        infodata.InfoType = InfoType.StrategyDanTui_Send_PingZhuDong;
                        infodata.Info = weituoInfo;
                        this.InfoHandler(this, new BaseLib.InfoEvent(infodata));
                    }
                    else
                    {
                        // Every other status that passed the outer check reaches this branch: the
                        // order is marked handled and PingZhuDong is raised, without setting
                        // isPingZhuDong.
                        if (weituoInfo.status != GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            weituoInfo.BeiDongDealedFlag = true;
                            InfoData infodata = new InfoData();
                            infodata.InfoType = InfoType.StrategyDanTui_Send_PingZhuDong;
                            infodata.Info = weituoInfo;
                            this.InfoHandler(this, new BaseLib.InfoEvent(infodata));
                        }
                        else if (weituoInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100325"));
                            return;
                        }

                    }
                }
                else if (weituoInfo.BeiDongDealedFlag)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100323"));
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100324"));

                }

                // As with the chase button, closing sends the order's status again through
                // FormClosing.
                isManualClose = false;
                isPingZhuDongOrZhuijia = true;
                this.Close();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void button_nodeal_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略单腿提示窗体不处理按钮操作");

                //定位到订单
                if (type == 1 && GlobalFunctions.FormIsExist(1049))
                {
                    // Only for type 1, and only while the form with key 1049 is open, the order is
                    // sent to that form with info type 1226 before this popup closes.
                    InfoData infodata = new InfoData();
                    infodata.InfoType = 1226;
                    infodata.Info = this.weituoInfo;
                    GlobalFunctions.getFormByFormKey(1049).SendInfoToFrom(infodata);
                }

                // isPingZhuDongOrZhuijia stays false, so FormClosing applies the status rule
                // instead of always reporting.
                this.Close();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Called from Load before the type 1 color override. Calling it again later resets
        /// textBox_msg to MainFontColor, even for type 1.
        /// </summary>
        public void setFormColor()
        {
            try
            {
                this.BackColor = GlobalValues.MainBackColor;
                textBox_msg.BackColor = GlobalValues.MainBackColor;
                textBox_msg.ForeColor = GlobalValues.MainFontColor;
                dataGrid_WeituoStrategyDetail.setStyle(GlobalValues.DrabetorGe, false);
                button_nodeal.RefreshColor();
                button_pingzhudong.RefreshColor();
                button_zhuidan.RefreshColor();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private BaseLib.DoubleBufferDataGridView dataGrid_WeituoStrategyDetail;
        private System.Windows.Forms.Label textBox_msg;
        private BaseLib.ZDButton button_zhuidan;
        private BaseLib.ZDButton button_pingzhudong;
        private BaseLib.ZDButton button_nodeal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed layout: the message label covers the top 59 pixels, the one-row grid sits at y 59
        /// with height 71, and the button panel starts at y 133. The form has a fixed size, stays
        /// on top and is kept out of the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGrid_WeituoStrategyDetail = new BaseLib.DoubleBufferDataGridView();
            this.textBox_msg = new System.Windows.Forms.Label();
            this.button_zhuidan = new BaseLib.ZDButton();
            this.button_pingzhudong = new BaseLib.ZDButton();
            this.button_nodeal = new BaseLib.ZDButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_WeituoStrategyDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox_msg);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.dataGrid_WeituoStrategyDetail);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(318, 177);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_nodeal);
            this.panel2.Controls.Add(this.button_pingzhudong);
            this.panel2.Controls.Add(this.button_zhuidan);
            this.panel2.Location = new System.Drawing.Point(5, 133);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(307, 41);
            this.panel2.TabIndex = 7;
            // 
            // dataGrid_WeituoStrategyDetail
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_WeituoStrategyDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_WeituoStrategyDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_WeituoStrategyDetail.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_WeituoStrategyDetail.Location = new System.Drawing.Point(0, 59);
            this.dataGrid_WeituoStrategyDetail.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_WeituoStrategyDetail.Name = "dataGrid_WeituoStrategyDetail";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_WeituoStrategyDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_WeituoStrategyDetail.RowTemplate.Height = 23;
            this.dataGrid_WeituoStrategyDetail.Size = new System.Drawing.Size(318, 71);
            this.dataGrid_WeituoStrategyDetail.TabIndex = 6;
            // 
            // textBox_msg
            // 
            this.textBox_msg.Location = new System.Drawing.Point(3, 0);
            this.textBox_msg.Name = "textBox_msg";
            this.textBox_msg.Size = new System.Drawing.Size(315, 59);
            this.textBox_msg.TabIndex = 8;
            // 
            // button_zhuidan
            // 
            this.button_zhuidan.alpha = 255;
            this.button_zhuidan.arc = 2;
            this.button_zhuidan.BorderColor = System.Drawing.Color.Silver;
            this.button_zhuidan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_zhuidan.Location = new System.Drawing.Point(4, 9);
            this.button_zhuidan.Name = "button_zhuidan";
            this.button_zhuidan.needDrawXuXian = false;
            this.button_zhuidan.Size = new System.Drawing.Size(75, 23);
            this.button_zhuidan.TabIndex = 3;
            this.button_zhuidan.Text = "追 单";
            this.button_zhuidan.UseVisualStyleBackColor = true;
            this.button_zhuidan.Click += new System.EventHandler(this.button_zhuidan_Click);
            // 
            // button_pingzhudong
            // 
            this.button_pingzhudong.alpha = 255;
            this.button_pingzhudong.arc = 2;
            this.button_pingzhudong.BorderColor = System.Drawing.Color.Silver;
            this.button_pingzhudong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_pingzhudong.Location = new System.Drawing.Point(115, 9);
            this.button_pingzhudong.Name = "button_pingzhudong";
            this.button_pingzhudong.needDrawXuXian = false;
            this.button_pingzhudong.Size = new System.Drawing.Size(75, 23);
            this.button_pingzhudong.TabIndex = 4;
            this.button_pingzhudong.Text = "平主动";
            this.button_pingzhudong.UseVisualStyleBackColor = true;
            this.button_pingzhudong.Click += new System.EventHandler(this.button_pingzhudong_Click);
            // 
            // button_nodeal
            // 
            this.button_nodeal.alpha = 255;
            this.button_nodeal.arc = 2;
            this.button_nodeal.BorderColor = System.Drawing.Color.Silver;
            this.button_nodeal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_nodeal.Location = new System.Drawing.Point(226, 9);
            this.button_nodeal.Name = "button_nodeal";
            this.button_nodeal.needDrawXuXian = false;
            this.button_nodeal.Size = new System.Drawing.Size(75, 23);
            this.button_nodeal.TabIndex = 5;
            this.button_nodeal.Text = "不处理";
            this.button_nodeal.UseVisualStyleBackColor = true;
            this.button_nodeal.Click += new System.EventHandler(this.button_nodeal_Click);
            // 
            // FormMsgDanTui
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 181);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMsgDanTui";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "策略单腿提示";
            this.ToolTipText = "";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMsgDanTui_FormClosing);
            this.Load += new System.EventHandler(this.FormMsgDanTui_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_WeituoStrategyDetail)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
