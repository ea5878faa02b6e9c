namespace FenneLio
{
    partial class FormNewsInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewsInfo));
            this.tabControlEx_NewsType = new BaseLib.TabControlEx();
            this.tabPage_News = new System.Windows.Forms.TabPage();
            this.tabControlEx_news = new BaseLib.TabControlEx();
            this.tabPage_NOW = new System.Windows.Forms.TabPage();
            this.dataGrid_NewsNOWInfo = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_RUM = new System.Windows.Forms.TabPage();
            this.dataGrid_NewsRUMInfo = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_TA = new System.Windows.Forms.TabPage();
            this.dataGrid_NewsTAInfo = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_HK = new System.Windows.Forms.TabPage();
            this.dataGrid_NewsHKInfo = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_REC = new System.Windows.Forms.TabPage();
            this.dataGrid_NewsRECInfo = new BaseLib.DoubleBufferDataGridView();
            this.panel_search = new System.Windows.Forms.Panel();
            this.txt_input = new BaseLib.ZDTextBoxBack();
            this.zdButton2 = new BaseLib.ZDButton();
            this.zdButton1 = new BaseLib.ZDButton();
            this.btn_search = new System.Windows.Forms.Button();
            this.lbl_input = new System.Windows.Forms.Label();
            this.tabPage_IPO = new System.Windows.Forms.TabPage();
            this.dataGrid_IPOInfoList = new BaseLib.DoubleBufferDataGridView();
            this.tabControlEx_NewsType.SuspendLayout();
            this.tabPage_News.SuspendLayout();
            this.tabControlEx_news.SuspendLayout();
            this.tabPage_NOW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsNOWInfo)).BeginInit();
            this.tabPage_RUM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsRUMInfo)).BeginInit();
            this.tabPage_TA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsTAInfo)).BeginInit();
            this.tabPage_HK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsHKInfo)).BeginInit();
            this.tabPage_REC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsRECInfo)).BeginInit();
            this.panel_search.SuspendLayout();
            this.tabPage_IPO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_IPOInfoList)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlEx_NewsType
            // 
            this.tabControlEx_NewsType.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControlEx_NewsType.ArrowColor = System.Drawing.Color.DimGray;
            this.tabControlEx_NewsType.BackColor = System.Drawing.Color.Transparent;
            this.tabControlEx_NewsType.BaseColor = System.Drawing.Color.DimGray;
            this.tabControlEx_NewsType.BorderColor = System.Drawing.Color.DimGray;
            this.tabControlEx_NewsType.Controls.Add(this.tabPage_News);
            this.tabControlEx_NewsType.Controls.Add(this.tabPage_IPO);
            this.tabControlEx_NewsType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx_NewsType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControlEx_NewsType.ItemSize = new System.Drawing.Size(70, 68);
            this.tabControlEx_NewsType.Location = new System.Drawing.Point(0, 4);
            this.tabControlEx_NewsType.Multiline = true;
            this.tabControlEx_NewsType.Name = "tabControlEx_NewsType";
            this.tabControlEx_NewsType.SelectedIndex = 0;
            this.tabControlEx_NewsType.Size = new System.Drawing.Size(799, 446);
            this.tabControlEx_NewsType.TabIndex = 6;
            // 
            // tabPage_News
            // 
            this.tabPage_News.Controls.Add(this.tabControlEx_news);
            this.tabPage_News.Controls.Add(this.panel_search);
            this.tabPage_News.Location = new System.Drawing.Point(72, 4);
            this.tabPage_News.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_News.Name = "tabPage_News";
            this.tabPage_News.Size = new System.Drawing.Size(723, 438);
            this.tabPage_News.TabIndex = 0;
            this.tabPage_News.Text = "新闻";
            this.tabPage_News.UseVisualStyleBackColor = true;
            // 
            // tabControlEx_news
            // 
            this.tabControlEx_news.ArrowColor = System.Drawing.Color.DimGray;
            this.tabControlEx_news.BackColor = System.Drawing.Color.Transparent;
            this.tabControlEx_news.BaseColor = System.Drawing.Color.DimGray;
            this.tabControlEx_news.BorderColor = System.Drawing.Color.DimGray;
            this.tabControlEx_news.Controls.Add(this.tabPage_NOW);
            this.tabControlEx_news.Controls.Add(this.tabPage_RUM);
            this.tabControlEx_news.Controls.Add(this.tabPage_TA);
            this.tabControlEx_news.Controls.Add(this.tabPage_HK);
            this.tabControlEx_news.Controls.Add(this.tabPage_REC);
            this.tabControlEx_news.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx_news.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx_news.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlEx_news.Name = "tabControlEx_news";
            this.tabControlEx_news.SelectedIndex = 0;
            this.tabControlEx_news.Size = new System.Drawing.Size(723, 396);
            this.tabControlEx_news.TabIndex = 6;
            // 
            // tabPage_NOW
            // 
            this.tabPage_NOW.Controls.Add(this.dataGrid_NewsNOWInfo);
            this.tabPage_NOW.Location = new System.Drawing.Point(1, 25);
            this.tabPage_NOW.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_NOW.Name = "tabPage_NOW";
            this.tabPage_NOW.Size = new System.Drawing.Size(721, 370);
            this.tabPage_NOW.TabIndex = 0;
            this.tabPage_NOW.Text = "即市头条";
            this.tabPage_NOW.UseVisualStyleBackColor = true;
            // 
            // dataGrid_NewsNOWInfo
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsNOWInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_NewsNOWInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsNOWInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_NewsNOWInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsNOWInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsNOWInfo.Name = "dataGrid_NewsNOWInfo";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsNOWInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_NewsNOWInfo.RowTemplate.Height = 23;
            this.dataGrid_NewsNOWInfo.ShowCellErrors = false;
            this.dataGrid_NewsNOWInfo.ShowCellToolTips = false;
            this.dataGrid_NewsNOWInfo.ShowEditingIcon = false;
            this.dataGrid_NewsNOWInfo.ShowRowErrors = false;
            this.dataGrid_NewsNOWInfo.Size = new System.Drawing.Size(721, 370);
            this.dataGrid_NewsNOWInfo.TabIndex = 5;
            // 
            // tabPage_RUM
            // 
            this.tabPage_RUM.Controls.Add(this.dataGrid_NewsRUMInfo);
            this.tabPage_RUM.Location = new System.Drawing.Point(1, 25);
            this.tabPage_RUM.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_RUM.Name = "tabPage_RUM";
            this.tabPage_RUM.Size = new System.Drawing.Size(754, 370);
            this.tabPage_RUM.TabIndex = 1;
            this.tabPage_RUM.Text = "缸边情报";
            this.tabPage_RUM.UseVisualStyleBackColor = true;
            // 
            // dataGrid_NewsRUMInfo
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRUMInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGrid_NewsRUMInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsRUMInfo.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGrid_NewsRUMInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsRUMInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsRUMInfo.Name = "dataGrid_NewsRUMInfo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRUMInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGrid_NewsRUMInfo.RowTemplate.Height = 23;
            this.dataGrid_NewsRUMInfo.ShowCellErrors = false;
            this.dataGrid_NewsRUMInfo.ShowCellToolTips = false;
            this.dataGrid_NewsRUMInfo.ShowEditingIcon = false;
            this.dataGrid_NewsRUMInfo.ShowRowErrors = false;
            this.dataGrid_NewsRUMInfo.Size = new System.Drawing.Size(754, 370);
            this.dataGrid_NewsRUMInfo.TabIndex = 4;
            // 
            // tabPage_TA
            // 
            this.tabPage_TA.Controls.Add(this.dataGrid_NewsTAInfo);
            this.tabPage_TA.Location = new System.Drawing.Point(1, 25);
            this.tabPage_TA.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_TA.Name = "tabPage_TA";
            this.tabPage_TA.Size = new System.Drawing.Size(754, 370);
            this.tabPage_TA.TabIndex = 2;
            this.tabPage_TA.Text = "技术攻略";
            this.tabPage_TA.UseVisualStyleBackColor = true;
            // 
            // dataGrid_NewsTAInfo
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsTAInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGrid_NewsTAInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsTAInfo.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGrid_NewsTAInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsTAInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsTAInfo.Name = "dataGrid_NewsTAInfo";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsTAInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGrid_NewsTAInfo.RowTemplate.Height = 23;
            this.dataGrid_NewsTAInfo.ShowCellErrors = false;
            this.dataGrid_NewsTAInfo.ShowCellToolTips = false;
            this.dataGrid_NewsTAInfo.ShowEditingIcon = false;
            this.dataGrid_NewsTAInfo.ShowRowErrors = false;
            this.dataGrid_NewsTAInfo.Size = new System.Drawing.Size(754, 370);
            this.dataGrid_NewsTAInfo.TabIndex = 4;
            // 
            // tabPage_HK
            // 
            this.tabPage_HK.Controls.Add(this.dataGrid_NewsHKInfo);
            this.tabPage_HK.Location = new System.Drawing.Point(1, 25);
            this.tabPage_HK.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_HK.Name = "tabPage_HK";
            this.tabPage_HK.Size = new System.Drawing.Size(754, 370);
            this.tabPage_HK.TabIndex = 3;
            this.tabPage_HK.Text = "财星评论";
            this.tabPage_HK.UseVisualStyleBackColor = true;
            // 
            // dataGrid_NewsHKInfo
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsHKInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGrid_NewsHKInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsHKInfo.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGrid_NewsHKInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsHKInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsHKInfo.Name = "dataGrid_NewsHKInfo";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsHKInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGrid_NewsHKInfo.RowTemplate.Height = 23;
            this.dataGrid_NewsHKInfo.ShowCellErrors = false;
            this.dataGrid_NewsHKInfo.ShowCellToolTips = false;
            this.dataGrid_NewsHKInfo.ShowEditingIcon = false;
            this.dataGrid_NewsHKInfo.ShowRowErrors = false;
            this.dataGrid_NewsHKInfo.Size = new System.Drawing.Size(754, 370);
            this.dataGrid_NewsHKInfo.TabIndex = 4;
            // 
            // tabPage_REC
            // 
            this.tabPage_REC.Controls.Add(this.dataGrid_NewsRECInfo);
            this.tabPage_REC.Location = new System.Drawing.Point(1, 25);
            this.tabPage_REC.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_REC.Name = "tabPage_REC";
            this.tabPage_REC.Size = new System.Drawing.Size(754, 370);
            this.tabPage_REC.TabIndex = 4;
            this.tabPage_REC.Text = "财星推介";
            this.tabPage_REC.UseVisualStyleBackColor = true;
            // 
            // dataGrid_NewsRECInfo
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRECInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGrid_NewsRECInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsRECInfo.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGrid_NewsRECInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsRECInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsRECInfo.Name = "dataGrid_NewsRECInfo";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRECInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGrid_NewsRECInfo.RowTemplate.Height = 23;
            this.dataGrid_NewsRECInfo.ShowCellErrors = false;
            this.dataGrid_NewsRECInfo.ShowCellToolTips = false;
            this.dataGrid_NewsRECInfo.ShowEditingIcon = false;
            this.dataGrid_NewsRECInfo.ShowRowErrors = false;
            this.dataGrid_NewsRECInfo.Size = new System.Drawing.Size(754, 370);
            this.dataGrid_NewsRECInfo.TabIndex = 4;
            // 
            // panel_search
            // 
            this.panel_search.Controls.Add(this.txt_input);
            this.panel_search.Controls.Add(this.zdButton2);
            this.panel_search.Controls.Add(this.zdButton1);
            this.panel_search.Controls.Add(this.btn_search);
            this.panel_search.Controls.Add(this.lbl_input);
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_search.Location = new System.Drawing.Point(0, 396);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(723, 42);
            this.panel_search.TabIndex = 4;
            this.panel_search.TabStop = true;
            // 
            // txt_input
            // 
            this.txt_input.BackColor = System.Drawing.Color.Black;
            this.txt_input.BorderColor = System.Drawing.Color.Silver;
            this.txt_input.CanFuShu = false;
            this.txt_input.IsIntData = true;
            this.txt_input.Location = new System.Drawing.Point(140, 11);
            this.txt_input.Margin = new System.Windows.Forms.Padding(0);
            this.txt_input.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_input.MouseWheelChangeValue = false;
            this.txt_input.MultiLine = false;
            this.txt_input.Name = "txt_input";
            this.txt_input.needSelectAll = false;
            this.txt_input.PassworChar = '\0';
            this.txt_input.ReadOnly = false;
            this.txt_input.Size = new System.Drawing.Size(150, 22);
            this.txt_input.stockInfo = null;
            this.txt_input.TabIndex = 5;
            // 
            // zdButton2
            // 
            this.zdButton2.alpha = 255;
            this.zdButton2.arc = 2;
            this.zdButton2.BorderColor = System.Drawing.Color.Silver;
            this.zdButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton2.Location = new System.Drawing.Point(452, 11);
            this.zdButton2.Name = "zdButton2";
            this.zdButton2.needDrawXuXian = false;
            this.zdButton2.Size = new System.Drawing.Size(75, 23);
            this.zdButton2.TabIndex = 4;
            this.zdButton2.Text = "IPO";
            this.zdButton2.UseVisualStyleBackColor = true;
            this.zdButton2.Visible = false;
            this.zdButton2.Click += new System.EventHandler(this.zdButton2_Click);
            // 
            // zdButton1
            // 
            this.zdButton1.alpha = 255;
            this.zdButton1.arc = 2;
            this.zdButton1.BorderColor = System.Drawing.Color.Silver;
            this.zdButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton1.Location = new System.Drawing.Point(589, 9);
            this.zdButton1.Name = "zdButton1";
            this.zdButton1.needDrawXuXian = false;
            this.zdButton1.Size = new System.Drawing.Size(75, 23);
            this.zdButton1.TabIndex = 3;
            this.zdButton1.Text = "news";
            this.zdButton1.UseVisualStyleBackColor = true;
            this.zdButton1.Visible = false;
            this.zdButton1.Click += new System.EventHandler(this.zdButton1_Click);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(311, 11);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(75, 23);
            this.btn_search.TabIndex = 2;
            this.btn_search.Text = "检 索";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // lbl_input
            // 
            this.lbl_input.AutoSize = true;
            this.lbl_input.Location = new System.Drawing.Point(23, 15);
            this.lbl_input.Name = "lbl_input";
            this.lbl_input.Size = new System.Drawing.Size(101, 12);
            this.lbl_input.TabIndex = 0;
            this.lbl_input.Text = "请输入检索关键字";
            // 
            // tabPage_IPO
            // 
            this.tabPage_IPO.Controls.Add(this.dataGrid_IPOInfoList);
            this.tabPage_IPO.Location = new System.Drawing.Point(39, 4);
            this.tabPage_IPO.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_IPO.Name = "tabPage_IPO";
            this.tabPage_IPO.Size = new System.Drawing.Size(756, 438);
            this.tabPage_IPO.TabIndex = 1;
            this.tabPage_IPO.Text = "IPO";
            this.tabPage_IPO.UseVisualStyleBackColor = true;
            // 
            // dataGrid_IPOInfoList
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_IPOInfoList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGrid_IPOInfoList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_IPOInfoList.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGrid_IPOInfoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_IPOInfoList.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_IPOInfoList.Name = "dataGrid_IPOInfoList";
            this.dataGrid_IPOInfoList.RowTemplate.Height = 23;
            this.dataGrid_IPOInfoList.ShowCellErrors = false;
            this.dataGrid_IPOInfoList.ShowCellToolTips = false;
            this.dataGrid_IPOInfoList.ShowEditingIcon = false;
            this.dataGrid_IPOInfoList.ShowRowErrors = false;
            this.dataGrid_IPOInfoList.Size = new System.Drawing.Size(756, 438);
            this.dataGrid_IPOInfoList.TabIndex = 4;
            // 
            // FormNewsInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(799, 450);
            this.Controls.Add(this.tabControlEx_NewsType);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormNewsInfo";
            this.ShowInTaskbar = false;
            this.Text = "新闻";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormNewsInfo_Load);
            this.SizeChanged += new System.EventHandler(this.FormNewsInfo_SizeChanged);
            this.tabControlEx_NewsType.ResumeLayout(false);
            this.tabPage_News.ResumeLayout(false);
            this.tabControlEx_news.ResumeLayout(false);
            this.tabPage_NOW.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsNOWInfo)).EndInit();
            this.tabPage_RUM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsRUMInfo)).EndInit();
            this.tabPage_TA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsTAInfo)).EndInit();
            this.tabPage_HK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsHKInfo)).EndInit();
            this.tabPage_REC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsRECInfo)).EndInit();
            this.panel_search.ResumeLayout(false);
            this.panel_search.PerformLayout();
            this.tabPage_IPO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_IPOInfoList)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_search;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.Label lbl_input;
        private BaseLib.TabControlEx tabControlEx_NewsType;
        private System.Windows.Forms.TabPage tabPage_News;
        private System.Windows.Forms.TabPage tabPage_IPO;
        private BaseLib.TabControlEx tabControlEx_news;
        private System.Windows.Forms.TabPage tabPage_NOW;
        private System.Windows.Forms.TabPage tabPage_RUM;
        private System.Windows.Forms.TabPage tabPage_TA;
        private System.Windows.Forms.TabPage tabPage_HK;
        private System.Windows.Forms.TabPage tabPage_REC;
        private BaseLib.ZDButton zdButton1;
        private BaseLib.ZDButton zdButton2;
        private BaseLib.DoubleBufferDataGridView dataGrid_IPOInfoList;
        private BaseLib.DoubleBufferDataGridView dataGrid_NewsRUMInfo;
        private BaseLib.DoubleBufferDataGridView dataGrid_NewsTAInfo;
        private BaseLib.DoubleBufferDataGridView dataGrid_NewsHKInfo;
        private BaseLib.DoubleBufferDataGridView dataGrid_NewsRECInfo;
        private BaseLib.DoubleBufferDataGridView dataGrid_NewsNOWInfo;
        private BaseLib.ZDTextBoxBack txt_input;
    }
}
