namespace VelnoVik.search
{
    partial class FormSearchAccount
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGrid_AccountStockHK = new BaseLib.DoubleBufferDataGridView();
            this.dataGrid_AccountFutures = new BaseLib.DoubleBufferDataGridView();
            this.dataGrid_AccountStockCN = new BaseLib.DoubleBufferDataGridView();
            this.dataGrid_AccountFuturesCN = new BaseLib.DoubleBufferDataGridView();
            this.dataGrid_AccountStockAM = new BaseLib.DoubleBufferDataGridView();
            this.tabControl_AccountSearch = new BaseLib.TabControlEx();
            this.tabPageStockHKAccount = new System.Windows.Forms.TabPage();
            this.tabControlEx_type = new BaseLib.TabControlEx();
            this.tabPage_stockHK = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldStockHK = new BaseLib.DoubleBufferDataGridView();
            this.doubleBufferDataGridView1 = new BaseLib.DoubleBufferDataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tabPage_stockAM = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldStockAM = new BaseLib.DoubleBufferDataGridView();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.tabPage_stockKRX = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldStockKR = new BaseLib.DoubleBufferDataGridView();
            this.splitterKRX = new System.Windows.Forms.Splitter();
            this.splitter_StockHK = new System.Windows.Forms.Splitter();
            this.tabPageStockAM = new System.Windows.Forms.TabPage();
            this.splitter_StockAM = new System.Windows.Forms.Splitter();
            this.tabPageStockCN = new System.Windows.Forms.TabPage();
            this.splitter_StockCN = new System.Windows.Forms.Splitter();
            this.dataGrid_HoldStockCN = new BaseLib.DoubleBufferDataGridView();
            this.tabPageSpotGold = new System.Windows.Forms.TabPage();
            this.splitter_SpotGold = new System.Windows.Forms.Splitter();
            this.dataGrid_HoldSpotGold = new BaseLib.DoubleBufferDataGridView();
            this.dataGrid_AccountSpotGold = new BaseLib.DoubleBufferDataGridView();
            this.tabPageFutures = new System.Windows.Forms.TabPage();
            this.tabFutures = new BaseLib.TabControlEx();
            this.tabPage_Futures = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldFutures = new BaseLib.DoubleBufferDataGridView();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.tabPage_INE = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldINE = new BaseLib.DoubleBufferDataGridView();
            this.splitter_Futures = new System.Windows.Forms.Splitter();
            this.tabPageFuturesCN = new System.Windows.Forms.TabPage();
            this.splitter_FuturesCN = new System.Windows.Forms.Splitter();
            this.dataGrid_HoldFuturesCN = new BaseLib.DoubleBufferDataGridView();
            this.btnFresh = new BaseLib.ZDButton();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.btnAccountOnly = new BaseLib.ZDButton();
            this.btnAccountAndHold = new BaseLib.ZDButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountStockHK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountFutures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountStockCN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountFuturesCN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountStockAM)).BeginInit();
            this.tabControl_AccountSearch.SuspendLayout();
            this.tabPageStockHKAccount.SuspendLayout();
            this.tabControlEx_type.SuspendLayout();
            this.tabPage_stockHK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockHK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView1)).BeginInit();
            this.tabPage_stockAM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockAM)).BeginInit();
            this.tabPage_stockKRX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockKR)).BeginInit();
            this.tabPageStockAM.SuspendLayout();
            this.tabPageStockCN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockCN)).BeginInit();
            this.tabPageSpotGold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldSpotGold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountSpotGold)).BeginInit();
            this.tabPageFutures.SuspendLayout();
            this.tabFutures.SuspendLayout();
            this.tabPage_Futures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFutures)).BeginInit();
            this.tabPage_INE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldINE)).BeginInit();
            this.tabPageFuturesCN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFuturesCN)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid_AccountStockHK
            // 
            this.dataGrid_AccountStockHK.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_AccountStockHK.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountStockHK.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_AccountStockHK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_AccountStockHK.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_AccountStockHK.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGrid_AccountStockHK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_AccountStockHK.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_AccountStockHK.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_AccountStockHK.Name = "dataGrid_AccountStockHK";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountStockHK.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_AccountStockHK.RowTemplate.Height = 23;
            this.dataGrid_AccountStockHK.Size = new System.Drawing.Size(431, 421);
            this.dataGrid_AccountStockHK.TabIndex = 4;
            // 
            // dataGrid_AccountFutures
            // 
            this.dataGrid_AccountFutures.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_AccountFutures.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountFutures.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGrid_AccountFutures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_AccountFutures.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGrid_AccountFutures.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGrid_AccountFutures.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_AccountFutures.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_AccountFutures.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_AccountFutures.Name = "dataGrid_AccountFutures";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountFutures.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGrid_AccountFutures.RowTemplate.Height = 23;
            this.dataGrid_AccountFutures.Size = new System.Drawing.Size(431, 421);
            this.dataGrid_AccountFutures.TabIndex = 4;
            // 
            // dataGrid_AccountStockCN
            // 
            this.dataGrid_AccountStockCN.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_AccountStockCN.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountStockCN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGrid_AccountStockCN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_AccountStockCN.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGrid_AccountStockCN.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGrid_AccountStockCN.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_AccountStockCN.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_AccountStockCN.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_AccountStockCN.Name = "dataGrid_AccountStockCN";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountStockCN.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGrid_AccountStockCN.RowTemplate.Height = 23;
            this.dataGrid_AccountStockCN.Size = new System.Drawing.Size(431, 421);
            this.dataGrid_AccountStockCN.TabIndex = 5;
            // 
            // dataGrid_AccountFuturesCN
            // 
            this.dataGrid_AccountFuturesCN.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_AccountFuturesCN.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountFuturesCN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGrid_AccountFuturesCN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_AccountFuturesCN.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGrid_AccountFuturesCN.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGrid_AccountFuturesCN.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_AccountFuturesCN.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_AccountFuturesCN.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_AccountFuturesCN.Name = "dataGrid_AccountFuturesCN";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountFuturesCN.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGrid_AccountFuturesCN.RowTemplate.Height = 23;
            this.dataGrid_AccountFuturesCN.Size = new System.Drawing.Size(431, 421);
            this.dataGrid_AccountFuturesCN.TabIndex = 5;
            // 
            // dataGrid_AccountStockAM
            // 
            this.dataGrid_AccountStockAM.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_AccountStockAM.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountStockAM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGrid_AccountStockAM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_AccountStockAM.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGrid_AccountStockAM.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGrid_AccountStockAM.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_AccountStockAM.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_AccountStockAM.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_AccountStockAM.Name = "dataGrid_AccountStockAM";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountStockAM.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGrid_AccountStockAM.RowTemplate.Height = 23;
            this.dataGrid_AccountStockAM.Size = new System.Drawing.Size(431, 421);
            this.dataGrid_AccountStockAM.TabIndex = 6;
            // 
            // tabControl_AccountSearch
            // 
            this.tabControl_AccountSearch.ArrowColor = System.Drawing.Color.DimGray;
            this.tabControl_AccountSearch.BackColor = System.Drawing.Color.Transparent;
            this.tabControl_AccountSearch.BaseColor = System.Drawing.Color.DimGray;
            this.tabControl_AccountSearch.Border = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl_AccountSearch.BorderColor = System.Drawing.Color.DarkGray;
            this.tabControl_AccountSearch.Controls.Add(this.tabPageStockHKAccount);
            this.tabControl_AccountSearch.Controls.Add(this.tabPageStockAM);
            this.tabControl_AccountSearch.Controls.Add(this.tabPageStockCN);
            this.tabControl_AccountSearch.Controls.Add(this.tabPageSpotGold);
            this.tabControl_AccountSearch.Controls.Add(this.tabPageFutures);
            this.tabControl_AccountSearch.Controls.Add(this.tabPageFuturesCN);
            this.tabControl_AccountSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_AccountSearch.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_AccountSearch.IsDelayRefresh = false;
            this.tabControl_AccountSearch.Location = new System.Drawing.Point(90, 0);
            this.tabControl_AccountSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_AccountSearch.MouseWheelSwitch = false;
            this.tabControl_AccountSearch.Name = "tabControl_AccountSearch";
            this.tabControl_AccountSearch.SelectedIndex = 0;
            this.tabControl_AccountSearch.Size = new System.Drawing.Size(760, 447);
            this.tabControl_AccountSearch.TabIndex = 35;
            // 
            // tabPageStockHKAccount
            // 
            this.tabPageStockHKAccount.Controls.Add(this.tabControlEx_type);
            this.tabPageStockHKAccount.Controls.Add(this.splitter_StockHK);
            this.tabPageStockHKAccount.Controls.Add(this.dataGrid_AccountStockHK);
            this.tabPageStockHKAccount.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageStockHKAccount.Location = new System.Drawing.Point(1, 25);
            this.tabPageStockHKAccount.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageStockHKAccount.Name = "tabPageStockHKAccount";
            this.tabPageStockHKAccount.Size = new System.Drawing.Size(758, 421);
            this.tabPageStockHKAccount.TabIndex = 0;
            this.tabPageStockHKAccount.Text = "股票";
            this.tabPageStockHKAccount.UseVisualStyleBackColor = true;
            // 
            // tabControlEx_type
            // 
            this.tabControlEx_type.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControlEx_type.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControlEx_type.BackColor = System.Drawing.Color.Transparent;
            this.tabControlEx_type.Border = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControlEx_type.Controls.Add(this.tabPage_stockHK);
            this.tabControlEx_type.Controls.Add(this.tabPage_stockAM);
            this.tabControlEx_type.Controls.Add(this.tabPage_stockKRX);
            this.tabControlEx_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx_type.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlEx_type.IsDelayRefresh = false;
            this.tabControlEx_type.Location = new System.Drawing.Point(434, 0);
            this.tabControlEx_type.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlEx_type.MouseWheelSwitch = false;
            this.tabControlEx_type.Name = "tabControlEx_type";
            this.tabControlEx_type.SelectedIndex = 0;
            this.tabControlEx_type.Size = new System.Drawing.Size(324, 421);
            this.tabControlEx_type.TabIndex = 7;
            this.tabControlEx_type.SelectedIndexChanged += new System.EventHandler(this.tabControlEx_type_SelectedIndexChanged);
            // 
            // tabPage_stockHK
            // 
            this.tabPage_stockHK.Controls.Add(this.dataGrid_HoldStockHK);
            this.tabPage_stockHK.Controls.Add(this.doubleBufferDataGridView1);
            this.tabPage_stockHK.Controls.Add(this.splitter1);
            this.tabPage_stockHK.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_stockHK.Location = new System.Drawing.Point(0, 0);
            this.tabPage_stockHK.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_stockHK.Name = "tabPage_stockHK";
            this.tabPage_stockHK.Size = new System.Drawing.Size(324, 397);
            this.tabPage_stockHK.TabIndex = 2;
            this.tabPage_stockHK.Text = "港股";
            this.tabPage_stockHK.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldStockHK
            // 
            this.dataGrid_HoldStockHK.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldStockHK.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockHK.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGrid_HoldStockHK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldStockHK.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGrid_HoldStockHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldStockHK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldStockHK.Location = new System.Drawing.Point(3, 0);
            this.dataGrid_HoldStockHK.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldStockHK.Name = "dataGrid_HoldStockHK";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockHK.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGrid_HoldStockHK.RowTemplate.Height = 23;
            this.dataGrid_HoldStockHK.Size = new System.Drawing.Size(321, 397);
            this.dataGrid_HoldStockHK.TabIndex = 41;
            this.dataGrid_HoldStockHK.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldStockHK_CellClick);
            // 
            // doubleBufferDataGridView1
            // 
            this.doubleBufferDataGridView1.brush_back_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView1.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.doubleBufferDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.doubleBufferDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.doubleBufferDataGridView1.DefaultCellStyle = dataGridViewCellStyle20;
            this.doubleBufferDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferDataGridView1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.doubleBufferDataGridView1.Location = new System.Drawing.Point(3, 0);
            this.doubleBufferDataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.doubleBufferDataGridView1.Name = "doubleBufferDataGridView1";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.doubleBufferDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.doubleBufferDataGridView1.RowTemplate.Height = 23;
            this.doubleBufferDataGridView1.Size = new System.Drawing.Size(321, 397);
            this.doubleBufferDataGridView1.TabIndex = 5;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Red;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 397);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // tabPage_stockAM
            // 
            this.tabPage_stockAM.Controls.Add(this.dataGrid_HoldStockAM);
            this.tabPage_stockAM.Controls.Add(this.splitter2);
            this.tabPage_stockAM.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_stockAM.Location = new System.Drawing.Point(0, 0);
            this.tabPage_stockAM.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_stockAM.Name = "tabPage_stockAM";
            this.tabPage_stockAM.Size = new System.Drawing.Size(324, 397);
            this.tabPage_stockAM.TabIndex = 3;
            this.tabPage_stockAM.Text = "美股";
            this.tabPage_stockAM.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldStockAM
            // 
            this.dataGrid_HoldStockAM.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldStockAM.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockAM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dataGrid_HoldStockAM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldStockAM.DefaultCellStyle = dataGridViewCellStyle23;
            this.dataGrid_HoldStockAM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldStockAM.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldStockAM.Location = new System.Drawing.Point(3, 0);
            this.dataGrid_HoldStockAM.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldStockAM.Name = "dataGrid_HoldStockAM";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockAM.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dataGrid_HoldStockAM.RowTemplate.Height = 23;
            this.dataGrid_HoldStockAM.Size = new System.Drawing.Size(321, 397);
            this.dataGrid_HoldStockAM.TabIndex = 8;
            this.dataGrid_HoldStockAM.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldStockAM_CellClick);
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(0, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 397);
            this.splitter2.TabIndex = 4;
            this.splitter2.TabStop = false;
            // 
            // tabPage_stockKRX
            // 
            this.tabPage_stockKRX.Controls.Add(this.dataGrid_HoldStockKR);
            this.tabPage_stockKRX.Controls.Add(this.splitterKRX);
            this.tabPage_stockKRX.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_stockKRX.Location = new System.Drawing.Point(0, 0);
            this.tabPage_stockKRX.Name = "tabPage_stockKRX";
            this.tabPage_stockKRX.Size = new System.Drawing.Size(324, 397);
            this.tabPage_stockKRX.TabIndex = 4;
            this.tabPage_stockKRX.Text = "韩股";
            this.tabPage_stockKRX.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldStockKR
            // 
            this.dataGrid_HoldStockKR.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldStockKR.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockKR.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dataGrid_HoldStockKR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldStockKR.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGrid_HoldStockKR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldStockKR.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldStockKR.Location = new System.Drawing.Point(3, 0);
            this.dataGrid_HoldStockKR.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldStockKR.Name = "dataGrid_HoldStockKR";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockKR.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dataGrid_HoldStockKR.RowTemplate.Height = 23;
            this.dataGrid_HoldStockKR.Size = new System.Drawing.Size(321, 397);
            this.dataGrid_HoldStockKR.TabIndex = 9;
            this.dataGrid_HoldStockKR.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldStockKR_CellClick);
            // 
            // splitterKRX
            // 
            this.splitterKRX.Location = new System.Drawing.Point(0, 0);
            this.splitterKRX.Name = "splitterKRX";
            this.splitterKRX.Size = new System.Drawing.Size(3, 397);
            this.splitterKRX.TabIndex = 7;
            this.splitterKRX.TabStop = false;
            // 
            // splitter_StockHK
            // 
            this.splitter_StockHK.BackColor = System.Drawing.Color.Red;
            this.splitter_StockHK.Location = new System.Drawing.Point(431, 0);
            this.splitter_StockHK.Name = "splitter_StockHK";
            this.splitter_StockHK.Size = new System.Drawing.Size(3, 421);
            this.splitter_StockHK.TabIndex = 6;
            this.splitter_StockHK.TabStop = false;
            // 
            // tabPageStockAM
            // 
            this.tabPageStockAM.Controls.Add(this.splitter_StockAM);
            this.tabPageStockAM.Controls.Add(this.dataGrid_AccountStockAM);
            this.tabPageStockAM.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageStockAM.Location = new System.Drawing.Point(1, 25);
            this.tabPageStockAM.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageStockAM.Name = "tabPageStockAM";
            this.tabPageStockAM.Size = new System.Drawing.Size(758, 421);
            this.tabPageStockAM.TabIndex = 1;
            this.tabPageStockAM.Text = "美股";
            this.tabPageStockAM.UseVisualStyleBackColor = true;
            // 
            // splitter_StockAM
            // 
            this.splitter_StockAM.BackColor = System.Drawing.Color.Red;
            this.splitter_StockAM.Location = new System.Drawing.Point(431, 0);
            this.splitter_StockAM.Name = "splitter_StockAM";
            this.splitter_StockAM.Size = new System.Drawing.Size(3, 421);
            this.splitter_StockAM.TabIndex = 8;
            this.splitter_StockAM.TabStop = false;
            // 
            // tabPageStockCN
            // 
            this.tabPageStockCN.Controls.Add(this.splitter_StockCN);
            this.tabPageStockCN.Controls.Add(this.dataGrid_HoldStockCN);
            this.tabPageStockCN.Controls.Add(this.dataGrid_AccountStockCN);
            this.tabPageStockCN.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageStockCN.Location = new System.Drawing.Point(1, 25);
            this.tabPageStockCN.Name = "tabPageStockCN";
            this.tabPageStockCN.Size = new System.Drawing.Size(758, 421);
            this.tabPageStockCN.TabIndex = 2;
            this.tabPageStockCN.Text = "沪深股票";
            this.tabPageStockCN.UseVisualStyleBackColor = true;
            // 
            // splitter_StockCN
            // 
            this.splitter_StockCN.BackColor = System.Drawing.Color.Red;
            this.splitter_StockCN.Location = new System.Drawing.Point(431, 0);
            this.splitter_StockCN.Name = "splitter_StockCN";
            this.splitter_StockCN.Size = new System.Drawing.Size(3, 421);
            this.splitter_StockCN.TabIndex = 9;
            this.splitter_StockCN.TabStop = false;
            // 
            // dataGrid_HoldStockCN
            // 
            this.dataGrid_HoldStockCN.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldStockCN.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockCN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dataGrid_HoldStockCN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldStockCN.DefaultCellStyle = dataGridViewCellStyle29;
            this.dataGrid_HoldStockCN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldStockCN.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldStockCN.Location = new System.Drawing.Point(431, 0);
            this.dataGrid_HoldStockCN.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldStockCN.Name = "dataGrid_HoldStockCN";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockCN.RowHeadersDefaultCellStyle = dataGridViewCellStyle30;
            this.dataGrid_HoldStockCN.RowTemplate.Height = 23;
            this.dataGrid_HoldStockCN.Size = new System.Drawing.Size(327, 421);
            this.dataGrid_HoldStockCN.TabIndex = 6;
            this.dataGrid_HoldStockCN.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldStockCN_CellClick);
            // 
            // tabPageSpotGold
            // 
            this.tabPageSpotGold.Controls.Add(this.splitter_SpotGold);
            this.tabPageSpotGold.Controls.Add(this.dataGrid_HoldSpotGold);
            this.tabPageSpotGold.Controls.Add(this.dataGrid_AccountSpotGold);
            this.tabPageSpotGold.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageSpotGold.Location = new System.Drawing.Point(1, 25);
            this.tabPageSpotGold.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageSpotGold.Name = "tabPageSpotGold";
            this.tabPageSpotGold.Size = new System.Drawing.Size(758, 421);
            this.tabPageSpotGold.TabIndex = 5;
            this.tabPageSpotGold.Text = "现货";
            this.tabPageSpotGold.UseVisualStyleBackColor = true;
            // 
            // splitter_SpotGold
            // 
            this.splitter_SpotGold.BackColor = System.Drawing.Color.Red;
            this.splitter_SpotGold.Location = new System.Drawing.Point(431, 0);
            this.splitter_SpotGold.Name = "splitter_SpotGold";
            this.splitter_SpotGold.Size = new System.Drawing.Size(3, 421);
            this.splitter_SpotGold.TabIndex = 10;
            this.splitter_SpotGold.TabStop = false;
            // 
            // dataGrid_HoldSpotGold
            // 
            this.dataGrid_HoldSpotGold.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldSpotGold.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle31.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldSpotGold.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle31;
            this.dataGrid_HoldSpotGold.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldSpotGold.DefaultCellStyle = dataGridViewCellStyle32;
            this.dataGrid_HoldSpotGold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldSpotGold.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldSpotGold.Location = new System.Drawing.Point(431, 0);
            this.dataGrid_HoldSpotGold.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldSpotGold.Name = "dataGrid_HoldSpotGold";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle33.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldSpotGold.RowHeadersDefaultCellStyle = dataGridViewCellStyle33;
            this.dataGrid_HoldSpotGold.RowTemplate.Height = 23;
            this.dataGrid_HoldSpotGold.Size = new System.Drawing.Size(327, 421);
            this.dataGrid_HoldSpotGold.TabIndex = 7;
            this.dataGrid_HoldSpotGold.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldSpotGold_CellClick);
            this.dataGrid_HoldSpotGold.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGrid_HoldSpotGold_CellFormatting);
            // 
            // dataGrid_AccountSpotGold
            // 
            this.dataGrid_AccountSpotGold.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_AccountSpotGold.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountSpotGold.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle34;
            this.dataGrid_AccountSpotGold.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_AccountSpotGold.DefaultCellStyle = dataGridViewCellStyle35;
            this.dataGrid_AccountSpotGold.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGrid_AccountSpotGold.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_AccountSpotGold.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_AccountSpotGold.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_AccountSpotGold.Name = "dataGrid_AccountSpotGold";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle36.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_AccountSpotGold.RowHeadersDefaultCellStyle = dataGridViewCellStyle36;
            this.dataGrid_AccountSpotGold.RowTemplate.Height = 23;
            this.dataGrid_AccountSpotGold.Size = new System.Drawing.Size(431, 421);
            this.dataGrid_AccountSpotGold.TabIndex = 6;
            // 
            // tabPageFutures
            // 
            this.tabPageFutures.Controls.Add(this.tabFutures);
            this.tabPageFutures.Controls.Add(this.splitter_Futures);
            this.tabPageFutures.Controls.Add(this.dataGrid_AccountFutures);
            this.tabPageFutures.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageFutures.Location = new System.Drawing.Point(1, 25);
            this.tabPageFutures.Name = "tabPageFutures";
            this.tabPageFutures.Size = new System.Drawing.Size(758, 421);
            this.tabPageFutures.TabIndex = 3;
            this.tabPageFutures.Text = "国际期货";
            this.tabPageFutures.UseVisualStyleBackColor = true;
            // 
            // tabFutures
            // 
            this.tabFutures.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabFutures.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabFutures.Border = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabFutures.Controls.Add(this.tabPage_Futures);
            this.tabFutures.Controls.Add(this.tabPage_INE);
            this.tabFutures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFutures.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabFutures.IsDelayRefresh = false;
            this.tabFutures.Location = new System.Drawing.Point(434, 0);
            this.tabFutures.Margin = new System.Windows.Forms.Padding(0);
            this.tabFutures.MouseWheelSwitch = false;
            this.tabFutures.Name = "tabFutures";
            this.tabFutures.SelectedIndex = 0;
            this.tabFutures.Size = new System.Drawing.Size(324, 421);
            this.tabFutures.TabIndex = 12;
            this.tabFutures.SelectedIndexChanged += new System.EventHandler(this.tabFutures_SelectedIndexChanged);
            // 
            // tabPage_Futures
            // 
            this.tabPage_Futures.Controls.Add(this.dataGrid_HoldFutures);
            this.tabPage_Futures.Controls.Add(this.splitter4);
            this.tabPage_Futures.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_Futures.Location = new System.Drawing.Point(0, 0);
            this.tabPage_Futures.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Futures.Name = "tabPage_Futures";
            this.tabPage_Futures.Size = new System.Drawing.Size(324, 397);
            this.tabPage_Futures.TabIndex = 0;
            this.tabPage_Futures.Text = "国际期货";
            this.tabPage_Futures.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldFutures
            // 
            this.dataGrid_HoldFutures.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldFutures.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldFutures.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle37;
            this.dataGrid_HoldFutures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldFutures.DefaultCellStyle = dataGridViewCellStyle38;
            this.dataGrid_HoldFutures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldFutures.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldFutures.Location = new System.Drawing.Point(3, 0);
            this.dataGrid_HoldFutures.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldFutures.Name = "dataGrid_HoldFutures";
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldFutures.RowHeadersDefaultCellStyle = dataGridViewCellStyle39;
            this.dataGrid_HoldFutures.RowTemplate.Height = 23;
            this.dataGrid_HoldFutures.Size = new System.Drawing.Size(321, 397);
            this.dataGrid_HoldFutures.TabIndex = 41;
            this.dataGrid_HoldFutures.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldFutures_CellClick);
            // 
            // splitter4
            // 
            this.splitter4.Location = new System.Drawing.Point(0, 0);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(3, 397);
            this.splitter4.TabIndex = 8;
            this.splitter4.TabStop = false;
            // 
            // tabPage_INE
            // 
            this.tabPage_INE.Controls.Add(this.dataGrid_HoldINE);
            this.tabPage_INE.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_INE.Location = new System.Drawing.Point(0, 0);
            this.tabPage_INE.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_INE.Name = "tabPage_INE";
            this.tabPage_INE.Size = new System.Drawing.Size(324, 397);
            this.tabPage_INE.TabIndex = 1;
            this.tabPage_INE.Text = "上海能源";
            this.tabPage_INE.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldINE
            // 
            this.dataGrid_HoldINE.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldINE.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle40.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle40.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldINE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle40;
            this.dataGrid_HoldINE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle41.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle41.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldINE.DefaultCellStyle = dataGridViewCellStyle41;
            this.dataGrid_HoldINE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldINE.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldINE.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_HoldINE.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldINE.Name = "dataGrid_HoldINE";
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle42.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle42.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldINE.RowHeadersDefaultCellStyle = dataGridViewCellStyle42;
            this.dataGrid_HoldINE.RowTemplate.Height = 23;
            this.dataGrid_HoldINE.Size = new System.Drawing.Size(324, 397);
            this.dataGrid_HoldINE.TabIndex = 42;
            this.dataGrid_HoldINE.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldINE_CellClick);
            // 
            // splitter_Futures
            // 
            this.splitter_Futures.BackColor = System.Drawing.Color.Red;
            this.splitter_Futures.Location = new System.Drawing.Point(431, 0);
            this.splitter_Futures.Name = "splitter_Futures";
            this.splitter_Futures.Size = new System.Drawing.Size(3, 421);
            this.splitter_Futures.TabIndex = 11;
            this.splitter_Futures.TabStop = false;
            // 
            // tabPageFuturesCN
            // 
            this.tabPageFuturesCN.Controls.Add(this.splitter_FuturesCN);
            this.tabPageFuturesCN.Controls.Add(this.dataGrid_HoldFuturesCN);
            this.tabPageFuturesCN.Controls.Add(this.dataGrid_AccountFuturesCN);
            this.tabPageFuturesCN.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageFuturesCN.Location = new System.Drawing.Point(1, 25);
            this.tabPageFuturesCN.Name = "tabPageFuturesCN";
            this.tabPageFuturesCN.Size = new System.Drawing.Size(758, 421);
            this.tabPageFuturesCN.TabIndex = 4;
            this.tabPageFuturesCN.Text = "国内期货";
            this.tabPageFuturesCN.UseVisualStyleBackColor = true;
            // 
            // splitter_FuturesCN
            // 
            this.splitter_FuturesCN.BackColor = System.Drawing.Color.Red;
            this.splitter_FuturesCN.Location = new System.Drawing.Point(431, 0);
            this.splitter_FuturesCN.Name = "splitter_FuturesCN";
            this.splitter_FuturesCN.Size = new System.Drawing.Size(3, 421);
            this.splitter_FuturesCN.TabIndex = 12;
            this.splitter_FuturesCN.TabStop = false;
            // 
            // dataGrid_HoldFuturesCN
            // 
            this.dataGrid_HoldFuturesCN.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldFuturesCN.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldFuturesCN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle43;
            this.dataGrid_HoldFuturesCN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldFuturesCN.DefaultCellStyle = dataGridViewCellStyle44;
            this.dataGrid_HoldFuturesCN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldFuturesCN.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldFuturesCN.Location = new System.Drawing.Point(431, 0);
            this.dataGrid_HoldFuturesCN.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldFuturesCN.Name = "dataGrid_HoldFuturesCN";
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle45.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle45.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle45.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle45.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle45.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldFuturesCN.RowHeadersDefaultCellStyle = dataGridViewCellStyle45;
            this.dataGrid_HoldFuturesCN.RowTemplate.Height = 23;
            this.dataGrid_HoldFuturesCN.Size = new System.Drawing.Size(327, 421);
            this.dataGrid_HoldFuturesCN.TabIndex = 6;
            this.dataGrid_HoldFuturesCN.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldFuturesCN_CellClick);
            // 
            // btnFresh
            // 
            this.btnFresh.alpha = ((byte)(255));
            this.btnFresh.arc = 2;
            this.btnFresh.AutoSize = true;
            this.btnFresh.BorderColor = System.Drawing.Color.Silver;
            this.btnFresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFresh.Location = new System.Drawing.Point(504, 1);
            this.btnFresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnFresh.Name = "btnFresh";
            this.btnFresh.needDrawXuXian = false;
            this.btnFresh.Size = new System.Drawing.Size(50, 22);
            this.btnFresh.TabIndex = 37;
            this.btnFresh.Text = "刷 新";
            this.btnFresh.UseVisualStyleBackColor = false;
            this.btnFresh.Click += new System.EventHandler(this.button_Frush_Click);
            // 
            // switchMenu1
            // 
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.Search;
            this.switchMenu1.SelectedName = "SearchAccount";
            this.switchMenu1.Size = new System.Drawing.Size(90, 447);
            this.switchMenu1.TabIndex = 5;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // btnAccountOnly
            // 
            this.btnAccountOnly.alpha = ((byte)(255));
            this.btnAccountOnly.arc = 2;
            this.btnAccountOnly.AutoSize = true;
            this.btnAccountOnly.BorderColor = System.Drawing.Color.Silver;
            this.btnAccountOnly.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAccountOnly.Location = new System.Drawing.Point(561, 1);
            this.btnAccountOnly.Margin = new System.Windows.Forms.Padding(0);
            this.btnAccountOnly.Name = "btnAccountOnly";
            this.btnAccountOnly.needDrawXuXian = false;
            this.btnAccountOnly.Size = new System.Drawing.Size(63, 22);
            this.btnAccountOnly.TabIndex = 38;
            this.btnAccountOnly.Text = "显示资金";
            this.btnAccountOnly.UseVisualStyleBackColor = false;
            this.btnAccountOnly.Click += new System.EventHandler(this.btnAccountOnly_Click);
            // 
            // btnAccountAndHold
            // 
            this.btnAccountAndHold.alpha = ((byte)(255));
            this.btnAccountAndHold.arc = 2;
            this.btnAccountAndHold.AutoSize = true;
            this.btnAccountAndHold.BorderColor = System.Drawing.Color.Silver;
            this.btnAccountAndHold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAccountAndHold.Location = new System.Drawing.Point(631, 1);
            this.btnAccountAndHold.Margin = new System.Windows.Forms.Padding(0);
            this.btnAccountAndHold.Name = "btnAccountAndHold";
            this.btnAccountAndHold.needDrawXuXian = false;
            this.btnAccountAndHold.Size = new System.Drawing.Size(99, 22);
            this.btnAccountAndHold.TabIndex = 39;
            this.btnAccountAndHold.Text = "显示资金及持仓";
            this.btnAccountAndHold.UseVisualStyleBackColor = false;
            this.btnAccountAndHold.Click += new System.EventHandler(this.btnAccountAndHold_Click);
            // 
            // FormSearchAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(850, 447);
            this.Controls.Add(this.btnAccountAndHold);
            this.Controls.Add(this.btnAccountOnly);
            this.Controls.Add(this.btnFresh);
            this.Controls.Add(this.tabControl_AccountSearch);
            this.Controls.Add(this.switchMenu1);
            this.Name = "FormSearchAccount";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "资金查询";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormSearchAccount_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSearchAccount_FormClosing);
            this.Load += new System.EventHandler(this.FormSearchAccount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountStockHK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountFutures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountStockCN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountFuturesCN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountStockAM)).EndInit();
            this.tabControl_AccountSearch.ResumeLayout(false);
            this.tabPageStockHKAccount.ResumeLayout(false);
            this.tabControlEx_type.ResumeLayout(false);
            this.tabPage_stockHK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockHK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView1)).EndInit();
            this.tabPage_stockAM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockAM)).EndInit();
            this.tabPage_stockKRX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockKR)).EndInit();
            this.tabPageStockAM.ResumeLayout(false);
            this.tabPageStockCN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockCN)).EndInit();
            this.tabPageSpotGold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldSpotGold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_AccountSpotGold)).EndInit();
            this.tabPageFutures.ResumeLayout(false);
            this.tabFutures.ResumeLayout(false);
            this.tabPage_Futures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFutures)).EndInit();
            this.tabPage_INE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldINE)).EndInit();
            this.tabPageFuturesCN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFuturesCN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Refresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_StyleSelf;
        private System.Windows.Forms.ContextMenuStrip MarketPopMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetSkin;
        private BaseLib.DoubleBufferDataGridView dataGrid_AccountFutures;
        private BaseLib.DoubleBufferDataGridView dataGrid_AccountStockHK;
        private BaseLib.DoubleBufferDataGridView dataGrid_AccountStockCN;
        private BaseLib.DoubleBufferDataGridView dataGrid_AccountFuturesCN;
        private BaseLib.DoubleBufferDataGridView dataGrid_AccountStockAM;
        private BaseLib.TabControlEx tabControl_AccountSearch;
        private System.Windows.Forms.TabPage tabPageStockHKAccount;
        private System.Windows.Forms.TabPage tabPageStockAM;
        private System.Windows.Forms.TabPage tabPageStockCN;
        private System.Windows.Forms.TabPage tabPageFutures;
        private System.Windows.Forms.TabPage tabPageFuturesCN;
        private BaseLib.ZDButton btnFresh;
        private BaseLib.SwitchMenu switchMenu1;
        private System.Windows.Forms.TabPage tabPageSpotGold;
        private BaseLib.DoubleBufferDataGridView dataGrid_AccountSpotGold;
        private BaseLib.DoubleBufferDataGridView dataGrid_HoldFuturesCN;
        private BaseLib.DoubleBufferDataGridView dataGrid_HoldSpotGold;
        private BaseLib.DoubleBufferDataGridView dataGrid_HoldStockCN;
        private BaseLib.ZDButton btnAccountOnly;
        private BaseLib.ZDButton btnAccountAndHold;
        private System.Windows.Forms.Splitter splitter_StockHK;
        private System.Windows.Forms.Splitter splitter_StockAM;
        private System.Windows.Forms.Splitter splitter_StockCN;
        private System.Windows.Forms.Splitter splitter_SpotGold;
        private System.Windows.Forms.Splitter splitter_Futures;
        private System.Windows.Forms.Splitter splitter_FuturesCN;
        private BaseLib.TabControlEx tabControlEx_type;
        private System.Windows.Forms.TabPage tabPage_stockHK;
        private BaseLib.DoubleBufferDataGridView doubleBufferDataGridView1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TabPage tabPage_stockAM;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.TabPage tabPage_stockKRX;
        private System.Windows.Forms.Splitter splitterKRX;
        private BaseLib.DoubleBufferDataGridView dataGrid_HoldStockHK;
        private BaseLib.DoubleBufferDataGridView dataGrid_HoldStockAM;
        private BaseLib.DoubleBufferDataGridView dataGrid_HoldStockKR;
        private BaseLib.TabControlEx tabFutures;
        private System.Windows.Forms.TabPage tabPage_Futures;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.TabPage tabPage_INE;
        private BaseLib.DoubleBufferDataGridView dataGrid_HoldFutures;
        private BaseLib.DoubleBufferDataGridView dataGrid_HoldINE;
    }
}
