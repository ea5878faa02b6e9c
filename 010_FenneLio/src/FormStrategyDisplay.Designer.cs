namespace FenneLio
{
    partial class FormStrategyDisplay
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_all = new System.Windows.Forms.Panel();
            this.panel_right = new System.Windows.Forms.Panel();
            this.panel_selectedList = new System.Windows.Forms.Panel();
            this.panel_selectedButtons = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_confirm = new System.Windows.Forms.Button();
            this.button_down = new System.Windows.Forms.Button();
            this.button_up = new System.Windows.Forms.Button();
            this.panel_selected = new System.Windows.Forms.Panel();
            this.DataGridView_SelectedStrategy = new BaseLib.DoubleBufferDataGridView();
            this.label_selectedStrategys = new System.Windows.Forms.Label();
            this.Table_Detail = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_price = new System.Windows.Forms.TextBox();
            this.label_autoCancelZhuDong = new System.Windows.Forms.Label();
            this.label_manualPingZhuDongBeyondDot = new System.Windows.Forms.Label();
            this.label_minPriceChange = new System.Windows.Forms.Label();
            this.label_Price = new System.Windows.Forms.Label();
            this.label_autoCancelStrategy = new System.Windows.Forms.Label();
            this.label_maxVol = new System.Windows.Forms.Label();
            this.label_manualZhuiDanBeyondDot = new System.Windows.Forms.Label();
            this.label_beiDongPriceCalMethod = new System.Windows.Forms.Label();
            this.textBox_minPriceChange = new System.Windows.Forms.TextBox();
            this.label_danTuiNotice = new System.Windows.Forms.Label();
            this.textBox_autoCancelZhuDong = new System.Windows.Forms.TextBox();
            this.textBox_maxVol = new System.Windows.Forms.TextBox();
            this.textBox_manualZhuiDanBeyondDot = new System.Windows.Forms.TextBox();
            this.textBox_manualPingZhuDongBeyondDot = new System.Windows.Forms.TextBox();
            this.textBox_beiDongPrice = new System.Windows.Forms.TextBox();
            this.textBox_autoCancelStrategy = new System.Windows.Forms.TextBox();
            this.textBox_danTuiNotice = new System.Windows.Forms.TextBox();
            this.dataGrid_detail = new BaseLib.DoubleBufferDataGridView();
            this.label_detail = new System.Windows.Forms.Label();
            this.panel_middle = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_delAll = new System.Windows.Forms.Button();
            this.button_delOne = new System.Windows.Forms.Button();
            this.button_addOne = new System.Windows.Forms.Button();
            this.panel_left = new System.Windows.Forms.Panel();
            this.panel_leftButtons = new System.Windows.Forms.Panel();
            this.button_delStrategy = new System.Windows.Forms.Button();
            this.button_modifyStrategy = new System.Windows.Forms.Button();
            this.button_copyStrategy = new System.Windows.Forms.Button();
            this.button_addStrategy = new System.Windows.Forms.Button();
            this.treeView_StrategyList = new System.Windows.Forms.TreeView();
            this.label_StrategyList = new System.Windows.Forms.Label();
            this.panel_all.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.panel_selectedList.SuspendLayout();
            this.panel_selectedButtons.SuspendLayout();
            this.panel_selected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_SelectedStrategy)).BeginInit();
            this.Table_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_detail)).BeginInit();
            this.panel_middle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_left.SuspendLayout();
            this.panel_leftButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_all
            // 
            this.panel_all.BackColor = System.Drawing.Color.Transparent;
            this.panel_all.Controls.Add(this.panel_right);
            this.panel_all.Controls.Add(this.panel_middle);
            this.panel_all.Controls.Add(this.panel_left);
            this.panel_all.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_all.Location = new System.Drawing.Point(0, 4);
            this.panel_all.Margin = new System.Windows.Forms.Padding(0);
            this.panel_all.Name = "panel_all";
            this.panel_all.Size = new System.Drawing.Size(804, 481);
            this.panel_all.TabIndex = 0;
            // 
            // panel_right
            // 
            this.panel_right.BackColor = System.Drawing.Color.Transparent;
            this.panel_right.Controls.Add(this.panel_selectedList);
            this.panel_right.Controls.Add(this.Table_Detail);
            this.panel_right.Controls.Add(this.dataGrid_detail);
            this.panel_right.Controls.Add(this.label_detail);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_right.Location = new System.Drawing.Point(409, 0);
            this.panel_right.Margin = new System.Windows.Forms.Padding(0);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(389, 481);
            this.panel_right.TabIndex = 2;
            // 
            // panel_selectedList
            // 
            this.panel_selectedList.Controls.Add(this.panel_selectedButtons);
            this.panel_selectedList.Controls.Add(this.panel_selected);
            this.panel_selectedList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_selectedList.Location = new System.Drawing.Point(0, 314);
            this.panel_selectedList.Name = "panel_selectedList";
            this.panel_selectedList.Size = new System.Drawing.Size(389, 167);
            this.panel_selectedList.TabIndex = 10;
            // 
            // panel_selectedButtons
            // 
            this.panel_selectedButtons.Controls.Add(this.button_cancel);
            this.panel_selectedButtons.Controls.Add(this.button_confirm);
            this.panel_selectedButtons.Controls.Add(this.button_down);
            this.panel_selectedButtons.Controls.Add(this.button_up);
            this.panel_selectedButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_selectedButtons.Location = new System.Drawing.Point(300, 0);
            this.panel_selectedButtons.Name = "panel_selectedButtons";
            this.panel_selectedButtons.Size = new System.Drawing.Size(89, 167);
            this.panel_selectedButtons.TabIndex = 1;
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.Yellow;
            this.button_cancel.Location = new System.Drawing.Point(11, 130);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(70, 30);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "取 消";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_confirm
            // 
            this.button_confirm.BackColor = System.Drawing.Color.Yellow;
            this.button_confirm.Location = new System.Drawing.Point(11, 95);
            this.button_confirm.Name = "button_confirm";
            this.button_confirm.Size = new System.Drawing.Size(70, 30);
            this.button_confirm.TabIndex = 3;
            this.button_confirm.Text = "确 定";
            this.button_confirm.UseVisualStyleBackColor = false;
            this.button_confirm.Click += new System.EventHandler(this.button_confirm_Click);
            // 
            // button_down
            // 
            this.button_down.BackColor = System.Drawing.Color.Yellow;
            this.button_down.Location = new System.Drawing.Point(11, 60);
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(70, 30);
            this.button_down.TabIndex = 2;
            this.button_down.Text = "下移(↓)";
            this.button_down.UseVisualStyleBackColor = false;
            this.button_down.Click += new System.EventHandler(this.button_down_Click);
            // 
            // button_up
            // 
            this.button_up.BackColor = System.Drawing.Color.Yellow;
            this.button_up.Location = new System.Drawing.Point(11, 25);
            this.button_up.Name = "button_up";
            this.button_up.Size = new System.Drawing.Size(70, 30);
            this.button_up.TabIndex = 1;
            this.button_up.Text = "上移(↑)";
            this.button_up.UseVisualStyleBackColor = false;
            this.button_up.Click += new System.EventHandler(this.button_up_Click);
            // 
            // panel_selected
            // 
            this.panel_selected.Controls.Add(this.DataGridView_SelectedStrategy);
            this.panel_selected.Controls.Add(this.label_selectedStrategys);
            this.panel_selected.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_selected.Location = new System.Drawing.Point(0, 0);
            this.panel_selected.Name = "panel_selected";
            this.panel_selected.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.panel_selected.Size = new System.Drawing.Size(300, 167);
            this.panel_selected.TabIndex = 0;
            // 
            // DataGridView_SelectedStrategy
            // 
            this.DataGridView_SelectedStrategy.brush_back_data = System.Drawing.Color.Empty;
            this.DataGridView_SelectedStrategy.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView_SelectedStrategy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.DataGridView_SelectedStrategy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridView_SelectedStrategy.DefaultCellStyle = dataGridViewCellStyle22;
            this.DataGridView_SelectedStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView_SelectedStrategy.Font = new System.Drawing.Font("新宋体", 9F);
            this.DataGridView_SelectedStrategy.Location = new System.Drawing.Point(0, 22);
            this.DataGridView_SelectedStrategy.Name = "DataGridView_SelectedStrategy";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView_SelectedStrategy.RowHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.DataGridView_SelectedStrategy.RowTemplate.Height = 23;
            this.DataGridView_SelectedStrategy.Size = new System.Drawing.Size(300, 141);
            this.DataGridView_SelectedStrategy.TabIndex = 4;
            this.DataGridView_SelectedStrategy.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DataGridView_SelectedStrategy_MouseDoubleClick);
            // 
            // label_selectedStrategys
            // 
            this.label_selectedStrategys.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_selectedStrategys.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_selectedStrategys.Location = new System.Drawing.Point(0, 0);
            this.label_selectedStrategys.Margin = new System.Windows.Forms.Padding(3);
            this.label_selectedStrategys.Name = "label_selectedStrategys";
            this.label_selectedStrategys.Size = new System.Drawing.Size(300, 22);
            this.label_selectedStrategys.TabIndex = 3;
            this.label_selectedStrategys.Text = "已选策略：";
            this.label_selectedStrategys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Table_Detail
            // 
            this.Table_Detail.BackColor = System.Drawing.Color.Transparent;
            this.Table_Detail.ColumnCount = 4;
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Table_Detail.Controls.Add(this.textBox_price, 1, 0);
            this.Table_Detail.Controls.Add(this.label_autoCancelZhuDong, 0, 6);
            this.Table_Detail.Controls.Add(this.label_manualPingZhuDongBeyondDot, 0, 4);
            this.Table_Detail.Controls.Add(this.label_minPriceChange, 0, 1);
            this.Table_Detail.Controls.Add(this.label_Price, 0, 0);
            this.Table_Detail.Controls.Add(this.label_autoCancelStrategy, 0, 7);
            this.Table_Detail.Controls.Add(this.label_maxVol, 0, 2);
            this.Table_Detail.Controls.Add(this.label_manualZhuiDanBeyondDot, 0, 3);
            this.Table_Detail.Controls.Add(this.label_beiDongPriceCalMethod, 0, 5);
            this.Table_Detail.Controls.Add(this.textBox_minPriceChange, 1, 1);
            this.Table_Detail.Controls.Add(this.label_danTuiNotice, 0, 8);
            this.Table_Detail.Controls.Add(this.textBox_autoCancelZhuDong, 2, 6);
            this.Table_Detail.Controls.Add(this.textBox_maxVol, 1, 2);
            this.Table_Detail.Controls.Add(this.textBox_manualZhuiDanBeyondDot, 1, 3);
            this.Table_Detail.Controls.Add(this.textBox_manualPingZhuDongBeyondDot, 1, 4);
            this.Table_Detail.Controls.Add(this.textBox_beiDongPrice, 1, 5);
            this.Table_Detail.Controls.Add(this.textBox_autoCancelStrategy, 2, 7);
            this.Table_Detail.Controls.Add(this.textBox_danTuiNotice, 2, 8);
            this.Table_Detail.Dock = System.Windows.Forms.DockStyle.Top;
            this.Table_Detail.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.Table_Detail.Location = new System.Drawing.Point(0, 110);
            this.Table_Detail.Margin = new System.Windows.Forms.Padding(0);
            this.Table_Detail.Name = "Table_Detail";
            this.Table_Detail.RowCount = 10;
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Table_Detail.Size = new System.Drawing.Size(389, 204);
            this.Table_Detail.TabIndex = 9;
            // 
            // textBox_price
            // 
            this.textBox_price.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.textBox_price, 3);
            this.textBox_price.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_price.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_price.Enabled = false;
            this.textBox_price.Location = new System.Drawing.Point(150, 0);
            this.textBox_price.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_price.Name = "textBox_price";
            this.textBox_price.ReadOnly = true;
            this.textBox_price.Size = new System.Drawing.Size(241, 21);
            this.textBox_price.TabIndex = 46;
            // 
            // label_autoCancelZhuDong
            // 
            this.label_autoCancelZhuDong.AutoSize = true;
            this.Table_Detail.SetColumnSpan(this.label_autoCancelZhuDong, 2);
            this.label_autoCancelZhuDong.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_autoCancelZhuDong.Location = new System.Drawing.Point(19, 132);
            this.label_autoCancelZhuDong.Margin = new System.Windows.Forms.Padding(0);
            this.label_autoCancelZhuDong.Name = "label_autoCancelZhuDong";
            this.label_autoCancelZhuDong.Size = new System.Drawing.Size(281, 22);
            this.label_autoCancelZhuDong.TabIndex = 40;
            this.label_autoCancelZhuDong.Text = "包含内盘合约时，收盘前10秒自动撤销主动腿挂单：";
            this.label_autoCancelZhuDong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_manualPingZhuDongBeyondDot
            // 
            this.label_manualPingZhuDongBeyondDot.AutoSize = true;
            this.label_manualPingZhuDongBeyondDot.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_manualPingZhuDongBeyondDot.Location = new System.Drawing.Point(13, 88);
            this.label_manualPingZhuDongBeyondDot.Margin = new System.Windows.Forms.Padding(0);
            this.label_manualPingZhuDongBeyondDot.Name = "label_manualPingZhuDongBeyondDot";
            this.label_manualPingZhuDongBeyondDot.Size = new System.Drawing.Size(137, 22);
            this.label_manualPingZhuDongBeyondDot.TabIndex = 39;
            this.label_manualPingZhuDongBeyondDot.Text = "单腿手动平主动滑点数：";
            this.label_manualPingZhuDongBeyondDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_minPriceChange
            // 
            this.label_minPriceChange.AutoSize = true;
            this.label_minPriceChange.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_minPriceChange.Location = new System.Drawing.Point(37, 22);
            this.label_minPriceChange.Margin = new System.Windows.Forms.Padding(0);
            this.label_minPriceChange.Name = "label_minPriceChange";
            this.label_minPriceChange.Size = new System.Drawing.Size(113, 22);
            this.label_minPriceChange.TabIndex = 34;
            this.label_minPriceChange.Text = "价格最小变动单位：";
            this.label_minPriceChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Price
            // 
            this.label_Price.AutoSize = true;
            this.label_Price.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Price.Location = new System.Drawing.Point(109, 0);
            this.label_Price.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Price.Name = "label_Price";
            this.label_Price.Size = new System.Drawing.Size(41, 22);
            this.label_Price.TabIndex = 14;
            this.label_Price.Text = "价格：";
            this.label_Price.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_autoCancelStrategy
            // 
            this.label_autoCancelStrategy.AutoSize = true;
            this.Table_Detail.SetColumnSpan(this.label_autoCancelStrategy, 2);
            this.label_autoCancelStrategy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_autoCancelStrategy.Location = new System.Drawing.Point(55, 154);
            this.label_autoCancelStrategy.Margin = new System.Windows.Forms.Padding(0);
            this.label_autoCancelStrategy.Name = "label_autoCancelStrategy";
            this.label_autoCancelStrategy.Size = new System.Drawing.Size(245, 22);
            this.label_autoCancelStrategy.TabIndex = 8;
            this.label_autoCancelStrategy.Text = "包含内盘合约时，收盘前10秒自动撤销策略：";
            this.label_autoCancelStrategy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_maxVol
            // 
            this.label_maxVol.AutoSize = true;
            this.label_maxVol.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_maxVol.Location = new System.Drawing.Point(37, 44);
            this.label_maxVol.Margin = new System.Windows.Forms.Padding(0);
            this.label_maxVol.Name = "label_maxVol";
            this.label_maxVol.Size = new System.Drawing.Size(113, 22);
            this.label_maxVol.TabIndex = 0;
            this.label_maxVol.Text = "主动合约最大批量：";
            this.label_maxVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_manualZhuiDanBeyondDot
            // 
            this.label_manualZhuiDanBeyondDot.AutoSize = true;
            this.label_manualZhuiDanBeyondDot.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_manualZhuiDanBeyondDot.Location = new System.Drawing.Point(25, 66);
            this.label_manualZhuiDanBeyondDot.Margin = new System.Windows.Forms.Padding(0);
            this.label_manualZhuiDanBeyondDot.Name = "label_manualZhuiDanBeyondDot";
            this.label_manualZhuiDanBeyondDot.Size = new System.Drawing.Size(125, 22);
            this.label_manualZhuiDanBeyondDot.TabIndex = 2;
            this.label_manualZhuiDanBeyondDot.Text = "单腿手动追单滑点数：";
            this.label_manualZhuiDanBeyondDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_beiDongPriceCalMethod
            // 
            this.label_beiDongPriceCalMethod.AutoSize = true;
            this.label_beiDongPriceCalMethod.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_beiDongPriceCalMethod.Location = new System.Drawing.Point(13, 110);
            this.label_beiDongPriceCalMethod.Margin = new System.Windows.Forms.Padding(0);
            this.label_beiDongPriceCalMethod.Name = "label_beiDongPriceCalMethod";
            this.label_beiDongPriceCalMethod.Size = new System.Drawing.Size(137, 22);
            this.label_beiDongPriceCalMethod.TabIndex = 4;
            this.label_beiDongPriceCalMethod.Text = "被动腿触发时下单价格：";
            this.label_beiDongPriceCalMethod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_minPriceChange
            // 
            this.textBox_minPriceChange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_minPriceChange.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_minPriceChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_minPriceChange.Enabled = false;
            this.textBox_minPriceChange.Location = new System.Drawing.Point(150, 22);
            this.textBox_minPriceChange.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_minPriceChange.Name = "textBox_minPriceChange";
            this.textBox_minPriceChange.ReadOnly = true;
            this.textBox_minPriceChange.Size = new System.Drawing.Size(150, 21);
            this.textBox_minPriceChange.TabIndex = 43;
            // 
            // label_danTuiNotice
            // 
            this.label_danTuiNotice.AutoSize = true;
            this.Table_Detail.SetColumnSpan(this.label_danTuiNotice, 2);
            this.label_danTuiNotice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_danTuiNotice.Location = new System.Drawing.Point(175, 176);
            this.label_danTuiNotice.Margin = new System.Windows.Forms.Padding(0);
            this.label_danTuiNotice.Name = "label_danTuiNotice";
            this.label_danTuiNotice.Size = new System.Drawing.Size(125, 22);
            this.label_danTuiNotice.TabIndex = 44;
            this.label_danTuiNotice.Text = "策略单腿时声音提示：";
            this.label_danTuiNotice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_autoCancelZhuDong
            // 
            this.textBox_autoCancelZhuDong.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_autoCancelZhuDong.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_autoCancelZhuDong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_autoCancelZhuDong.Enabled = false;
            this.textBox_autoCancelZhuDong.Location = new System.Drawing.Point(300, 132);
            this.textBox_autoCancelZhuDong.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_autoCancelZhuDong.Name = "textBox_autoCancelZhuDong";
            this.textBox_autoCancelZhuDong.ReadOnly = true;
            this.textBox_autoCancelZhuDong.Size = new System.Drawing.Size(50, 21);
            this.textBox_autoCancelZhuDong.TabIndex = 45;
            // 
            // textBox_maxVol
            // 
            this.textBox_maxVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_maxVol.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_maxVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_maxVol.Enabled = false;
            this.textBox_maxVol.Location = new System.Drawing.Point(150, 44);
            this.textBox_maxVol.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_maxVol.Name = "textBox_maxVol";
            this.textBox_maxVol.ReadOnly = true;
            this.textBox_maxVol.Size = new System.Drawing.Size(150, 21);
            this.textBox_maxVol.TabIndex = 47;
            // 
            // textBox_manualZhuiDanBeyondDot
            // 
            this.textBox_manualZhuiDanBeyondDot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_manualZhuiDanBeyondDot.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_manualZhuiDanBeyondDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_manualZhuiDanBeyondDot.Enabled = false;
            this.textBox_manualZhuiDanBeyondDot.Location = new System.Drawing.Point(150, 66);
            this.textBox_manualZhuiDanBeyondDot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_manualZhuiDanBeyondDot.Name = "textBox_manualZhuiDanBeyondDot";
            this.textBox_manualZhuiDanBeyondDot.ReadOnly = true;
            this.textBox_manualZhuiDanBeyondDot.Size = new System.Drawing.Size(150, 21);
            this.textBox_manualZhuiDanBeyondDot.TabIndex = 48;
            // 
            // textBox_manualPingZhuDongBeyondDot
            // 
            this.textBox_manualPingZhuDongBeyondDot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_manualPingZhuDongBeyondDot.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_manualPingZhuDongBeyondDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_manualPingZhuDongBeyondDot.Enabled = false;
            this.textBox_manualPingZhuDongBeyondDot.Location = new System.Drawing.Point(150, 88);
            this.textBox_manualPingZhuDongBeyondDot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_manualPingZhuDongBeyondDot.Name = "textBox_manualPingZhuDongBeyondDot";
            this.textBox_manualPingZhuDongBeyondDot.ReadOnly = true;
            this.textBox_manualPingZhuDongBeyondDot.Size = new System.Drawing.Size(150, 21);
            this.textBox_manualPingZhuDongBeyondDot.TabIndex = 49;
            // 
            // textBox_beiDongPrice
            // 
            this.textBox_beiDongPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_beiDongPrice.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_beiDongPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_beiDongPrice.Enabled = false;
            this.textBox_beiDongPrice.Location = new System.Drawing.Point(150, 110);
            this.textBox_beiDongPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_beiDongPrice.Name = "textBox_beiDongPrice";
            this.textBox_beiDongPrice.ReadOnly = true;
            this.textBox_beiDongPrice.Size = new System.Drawing.Size(150, 21);
            this.textBox_beiDongPrice.TabIndex = 50;
            // 
            // textBox_autoCancelStrategy
            // 
            this.textBox_autoCancelStrategy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_autoCancelStrategy.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_autoCancelStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_autoCancelStrategy.Enabled = false;
            this.textBox_autoCancelStrategy.Location = new System.Drawing.Point(300, 154);
            this.textBox_autoCancelStrategy.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_autoCancelStrategy.Name = "textBox_autoCancelStrategy";
            this.textBox_autoCancelStrategy.ReadOnly = true;
            this.textBox_autoCancelStrategy.Size = new System.Drawing.Size(50, 21);
            this.textBox_autoCancelStrategy.TabIndex = 51;
            // 
            // textBox_danTuiNotice
            // 
            this.textBox_danTuiNotice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_danTuiNotice.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_danTuiNotice.Enabled = false;
            this.textBox_danTuiNotice.Location = new System.Drawing.Point(300, 176);
            this.textBox_danTuiNotice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_danTuiNotice.Name = "textBox_danTuiNotice";
            this.textBox_danTuiNotice.ReadOnly = true;
            this.textBox_danTuiNotice.Size = new System.Drawing.Size(50, 21);
            this.textBox_danTuiNotice.TabIndex = 5;
            // 
            // dataGrid_detail
            // 
            this.dataGrid_detail.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_detail.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_detail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dataGrid_detail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_detail.DefaultCellStyle = dataGridViewCellStyle25;
            this.dataGrid_detail.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGrid_detail.Font = new System.Drawing.Font("新宋体", 9F);
            this.dataGrid_detail.Location = new System.Drawing.Point(0, 22);
            this.dataGrid_detail.Name = "dataGrid_detail";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_detail.RowHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dataGrid_detail.RowTemplate.Height = 23;
            this.dataGrid_detail.Size = new System.Drawing.Size(389, 88);
            this.dataGrid_detail.TabIndex = 3;
            // 
            // label_detail
            // 
            this.label_detail.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_detail.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_detail.Location = new System.Drawing.Point(0, 0);
            this.label_detail.Margin = new System.Windows.Forms.Padding(3);
            this.label_detail.Name = "label_detail";
            this.label_detail.Size = new System.Drawing.Size(389, 22);
            this.label_detail.TabIndex = 2;
            this.label_detail.Text = "选中策略的明细信息：";
            this.label_detail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_middle
            // 
            this.panel_middle.Controls.Add(this.panel1);
            this.panel_middle.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_middle.Location = new System.Drawing.Point(319, 0);
            this.panel_middle.Margin = new System.Windows.Forms.Padding(0);
            this.panel_middle.Name = "panel_middle";
            this.panel_middle.Size = new System.Drawing.Size(90, 481);
            this.panel_middle.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_delAll);
            this.panel1.Controls.Add(this.button_delOne);
            this.panel1.Controls.Add(this.button_addOne);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 283);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(90, 198);
            this.panel1.TabIndex = 0;
            // 
            // button_delAll
            // 
            this.button_delAll.BackColor = System.Drawing.Color.Yellow;
            this.button_delAll.Location = new System.Drawing.Point(11, 100);
            this.button_delAll.Name = "button_delAll";
            this.button_delAll.Size = new System.Drawing.Size(70, 30);
            this.button_delAll.TabIndex = 3;
            this.button_delAll.Text = "删除全部";
            this.button_delAll.UseVisualStyleBackColor = false;
            this.button_delAll.Click += new System.EventHandler(this.button_delAll_Click);
            // 
            // button_delOne
            // 
            this.button_delOne.BackColor = System.Drawing.Color.Yellow;
            this.button_delOne.Location = new System.Drawing.Point(11, 65);
            this.button_delOne.Name = "button_delOne";
            this.button_delOne.Size = new System.Drawing.Size(70, 30);
            this.button_delOne.TabIndex = 2;
            this.button_delOne.Text = "<<删除";
            this.button_delOne.UseVisualStyleBackColor = false;
            this.button_delOne.Click += new System.EventHandler(this.button_delOne_Click);
            // 
            // button_addOne
            // 
            this.button_addOne.BackColor = System.Drawing.Color.Yellow;
            this.button_addOne.Location = new System.Drawing.Point(11, 30);
            this.button_addOne.Name = "button_addOne";
            this.button_addOne.Size = new System.Drawing.Size(70, 30);
            this.button_addOne.TabIndex = 1;
            this.button_addOne.Text = "添加>>";
            this.button_addOne.UseVisualStyleBackColor = false;
            this.button_addOne.Click += new System.EventHandler(this.button_addOne_Click);
            // 
            // panel_left
            // 
            this.panel_left.Controls.Add(this.panel_leftButtons);
            this.panel_left.Controls.Add(this.treeView_StrategyList);
            this.panel_left.Controls.Add(this.label_StrategyList);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Location = new System.Drawing.Point(0, 0);
            this.panel_left.Margin = new System.Windows.Forms.Padding(0);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(319, 481);
            this.panel_left.TabIndex = 0;
            // 
            // panel_leftButtons
            // 
            this.panel_leftButtons.Controls.Add(this.button_delStrategy);
            this.panel_leftButtons.Controls.Add(this.button_modifyStrategy);
            this.panel_leftButtons.Controls.Add(this.button_copyStrategy);
            this.panel_leftButtons.Controls.Add(this.button_addStrategy);
            this.panel_leftButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_leftButtons.Location = new System.Drawing.Point(0, 404);
            this.panel_leftButtons.Name = "panel_leftButtons";
            this.panel_leftButtons.Size = new System.Drawing.Size(319, 77);
            this.panel_leftButtons.TabIndex = 3;
            // 
            // button_delStrategy
            // 
            this.button_delStrategy.BackColor = System.Drawing.Color.Yellow;
            this.button_delStrategy.Location = new System.Drawing.Point(177, 45);
            this.button_delStrategy.Name = "button_delStrategy";
            this.button_delStrategy.Size = new System.Drawing.Size(90, 30);
            this.button_delStrategy.TabIndex = 3;
            this.button_delStrategy.Text = "删除策略";
            this.button_delStrategy.UseVisualStyleBackColor = false;
            this.button_delStrategy.Click += new System.EventHandler(this.button_delStrategy_Click);
            // 
            // button_modifyStrategy
            // 
            this.button_modifyStrategy.BackColor = System.Drawing.Color.Yellow;
            this.button_modifyStrategy.Location = new System.Drawing.Point(56, 45);
            this.button_modifyStrategy.Name = "button_modifyStrategy";
            this.button_modifyStrategy.Size = new System.Drawing.Size(90, 30);
            this.button_modifyStrategy.TabIndex = 2;
            this.button_modifyStrategy.Text = "修改策略";
            this.button_modifyStrategy.UseVisualStyleBackColor = false;
            this.button_modifyStrategy.Click += new System.EventHandler(this.button_modifyStrategy_Click);
            // 
            // button_copyStrategy
            // 
            this.button_copyStrategy.BackColor = System.Drawing.Color.Yellow;
            this.button_copyStrategy.Location = new System.Drawing.Point(177, 6);
            this.button_copyStrategy.Name = "button_copyStrategy";
            this.button_copyStrategy.Size = new System.Drawing.Size(90, 30);
            this.button_copyStrategy.TabIndex = 1;
            this.button_copyStrategy.Text = "复制并新建";
            this.button_copyStrategy.UseVisualStyleBackColor = false;
            this.button_copyStrategy.Click += new System.EventHandler(this.button_copyStrategy_Click);
            // 
            // button_addStrategy
            // 
            this.button_addStrategy.BackColor = System.Drawing.Color.Yellow;
            this.button_addStrategy.Location = new System.Drawing.Point(56, 6);
            this.button_addStrategy.Name = "button_addStrategy";
            this.button_addStrategy.Size = new System.Drawing.Size(90, 30);
            this.button_addStrategy.TabIndex = 0;
            this.button_addStrategy.Text = "自定义策略";
            this.button_addStrategy.UseVisualStyleBackColor = false;
            this.button_addStrategy.Click += new System.EventHandler(this.button_addStrategy_Click);
            // 
            // treeView_StrategyList
            // 
            this.treeView_StrategyList.Dock = System.Windows.Forms.DockStyle.Top;
            this.treeView_StrategyList.Location = new System.Drawing.Point(0, 22);
            this.treeView_StrategyList.Name = "treeView_StrategyList";
            this.treeView_StrategyList.Size = new System.Drawing.Size(319, 382);
            this.treeView_StrategyList.TabIndex = 2;
            this.treeView_StrategyList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_StrategyList_NodeMouseClick);
            this.treeView_StrategyList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView_StrategyList_MouseDoubleClick);
            // 
            // label_StrategyList
            // 
            this.label_StrategyList.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_StrategyList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_StrategyList.Location = new System.Drawing.Point(0, 0);
            this.label_StrategyList.Margin = new System.Windows.Forms.Padding(3);
            this.label_StrategyList.Name = "label_StrategyList";
            this.label_StrategyList.Size = new System.Drawing.Size(319, 22);
            this.label_StrategyList.TabIndex = 1;
            this.label_StrategyList.Text = "待选自定义策略：";
            this.label_StrategyList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormStrategyDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 485);
            this.Controls.Add(this.panel_all);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStrategyDisplay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置显示策略组合";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddStrategy_FormClosing);
            this.Load += new System.EventHandler(this.FormAddStrategy_Load);
            this.panel_all.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.panel_selectedList.ResumeLayout(false);
            this.panel_selectedButtons.ResumeLayout(false);
            this.panel_selected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_SelectedStrategy)).EndInit();
            this.Table_Detail.ResumeLayout(false);
            this.Table_Detail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_detail)).EndInit();
            this.panel_middle.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_left.ResumeLayout(false);
            this.panel_leftButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_all;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Panel panel_middle;
        private System.Windows.Forms.Panel panel_left;
        private System.Windows.Forms.Label label_StrategyList;
        private System.Windows.Forms.TreeView treeView_StrategyList;
        private System.Windows.Forms.Panel panel_leftButtons;
        private System.Windows.Forms.Button button_delStrategy;
        private System.Windows.Forms.Button button_modifyStrategy;
        private System.Windows.Forms.Button button_copyStrategy;
        private System.Windows.Forms.Button button_addStrategy;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_addOne;
        private System.Windows.Forms.Button button_delAll;
        private System.Windows.Forms.Button button_delOne;
        private System.Windows.Forms.Label label_detail;
        private BaseLib.DoubleBufferDataGridView dataGrid_detail;
        private System.Windows.Forms.TableLayoutPanel Table_Detail;
        private System.Windows.Forms.Label label_autoCancelZhuDong;
        private System.Windows.Forms.Label label_manualPingZhuDongBeyondDot;
        private System.Windows.Forms.Label label_minPriceChange;
        private System.Windows.Forms.Label label_Price;
        private System.Windows.Forms.Label label_autoCancelStrategy;
        private System.Windows.Forms.Label label_maxVol;
        private System.Windows.Forms.Label label_manualZhuiDanBeyondDot;
        private System.Windows.Forms.Label label_beiDongPriceCalMethod;
        private System.Windows.Forms.TextBox textBox_danTuiNotice;
        private System.Windows.Forms.TextBox textBox_minPriceChange;
        private System.Windows.Forms.TextBox textBox_price;
        private System.Windows.Forms.Label label_danTuiNotice;
        private System.Windows.Forms.TextBox textBox_autoCancelZhuDong;
        private System.Windows.Forms.TextBox textBox_maxVol;
        private System.Windows.Forms.TextBox textBox_manualZhuiDanBeyondDot;
        private System.Windows.Forms.TextBox textBox_manualPingZhuDongBeyondDot;
        private System.Windows.Forms.TextBox textBox_beiDongPrice;
        private System.Windows.Forms.TextBox textBox_autoCancelStrategy;
        private System.Windows.Forms.Panel panel_selectedList;
        private System.Windows.Forms.Panel panel_selectedButtons;
        private System.Windows.Forms.Button button_confirm;
        private System.Windows.Forms.Button button_down;
        private System.Windows.Forms.Button button_up;
        private System.Windows.Forms.Panel panel_selected;
        private System.Windows.Forms.Label label_selectedStrategys;
        private BaseLib.DoubleBufferDataGridView DataGridView_SelectedStrategy;
        private System.Windows.Forms.Button button_cancel;
    }
}
