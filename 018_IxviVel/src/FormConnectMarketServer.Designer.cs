namespace IxviVel
{
    partial class FormConnectMarketServer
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
            this.dataGrid_marketServer = new BaseLib.DoubleBufferDataGridView();
            this.panel_Market = new System.Windows.Forms.Panel();
            this.label_msg = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_close = new System.Windows.Forms.Button();
            this.button_connect = new System.Windows.Forms.Button();
            this.label_selectMarketServer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_marketServer)).BeginInit();
            this.panel_Market.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid_marketServer
            // 
            this.dataGrid_marketServer.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_marketServer.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_marketServer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_marketServer.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_marketServer.Location = new System.Drawing.Point(0, 24);
            this.dataGrid_marketServer.Name = "dataGrid_marketServer";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_marketServer.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_marketServer.RowTemplate.Height = 23;
            this.dataGrid_marketServer.Size = new System.Drawing.Size(406, 191);
            this.dataGrid_marketServer.TabIndex = 7;
            // 
            // panel_Market
            // 
            this.panel_Market.Controls.Add(this.label_msg);
            this.panel_Market.Controls.Add(this.panel2);
            this.panel_Market.Controls.Add(this.label_selectMarketServer);
            this.panel_Market.Controls.Add(this.dataGrid_marketServer);
            this.panel_Market.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Market.Location = new System.Drawing.Point(0, 4);
            this.panel_Market.Name = "panel_Market";
            this.panel_Market.Size = new System.Drawing.Size(406, 286);
            this.panel_Market.TabIndex = 2;
            // 
            // label_msg
            // 
            this.label_msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_msg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_msg.Location = new System.Drawing.Point(0, 264);
            this.label_msg.Margin = new System.Windows.Forms.Padding(3);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(406, 22);
            this.label_msg.TabIndex = 10;
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_close);
            this.panel2.Controls.Add(this.button_connect);
            this.panel2.Location = new System.Drawing.Point(0, 216);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(406, 42);
            this.panel2.TabIndex = 9;
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(235, 6);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(80, 30);
            this.button_close.TabIndex = 1;
            this.button_close.Text = "关 闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_connect
            // 
            this.button_connect.Location = new System.Drawing.Point(120, 6);
            this.button_connect.Name = "button_connect";
            this.button_connect.Size = new System.Drawing.Size(80, 30);
            this.button_connect.TabIndex = 0;
            this.button_connect.Text = "连 接";
            this.button_connect.UseVisualStyleBackColor = true;
            this.button_connect.Click += new System.EventHandler(this.button_connect_Click);
            // 
            // label_selectMarketServer
            // 
            this.label_selectMarketServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_selectMarketServer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_selectMarketServer.Location = new System.Drawing.Point(0, 0);
            this.label_selectMarketServer.Margin = new System.Windows.Forms.Padding(3);
            this.label_selectMarketServer.Name = "label_selectMarketServer";
            this.label_selectMarketServer.Size = new System.Drawing.Size(406, 22);
            this.label_selectMarketServer.TabIndex = 8;
            this.label_selectMarketServer.Text = "请选择要连接的股票行情服务器：";
            this.label_selectMarketServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormConnectMarketServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 290);
            this.Controls.Add(this.panel_Market);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConnectMarketServer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "连接股票行情服务器";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConnectMarketServer_FormClosing);
            this.Load += new System.EventHandler(this.FormConnectMarketServer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_marketServer)).EndInit();
            this.panel_Market.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.DoubleBufferDataGridView dataGrid_marketServer;
        private System.Windows.Forms.Panel panel_Market;
        private System.Windows.Forms.Label label_selectMarketServer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button_connect;
        private System.Windows.Forms.Label label_msg;

    }
}
