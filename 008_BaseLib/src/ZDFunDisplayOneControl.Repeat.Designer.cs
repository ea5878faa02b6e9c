namespace BaseLib
{
    partial class ZDFunDisplayOneControl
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
            this.toolstrip = new System.Windows.Forms.ToolStrip();
            this.label_holdBuy_title = new System.Windows.Forms.ToolStripLabel();
            this.label_holdBuy_value = new System.Windows.Forms.ToolStripLabel();
            this.label_holdSale_title = new System.Windows.Forms.ToolStripLabel();
            this.label_holdSale_value = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.label_fund_title1 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value1 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title2 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value2 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title3 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value3 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title4 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value4 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title5 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value5 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title6 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value6 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title7 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value7 = new System.Windows.Forms.ToolStripLabel();
            this.toolstrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolstrip
            // 
            this.toolstrip.AutoSize = false;
            this.toolstrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolstrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label_holdBuy_title,
            this.label_holdBuy_value,
            this.label_holdSale_title,
            this.label_holdSale_value,
            this.toolStripSeparator2,
            this.label_fund_title1,
            this.label_fund_value1,
            this.label_fund_title2,
            this.label_fund_value2,
            this.label_fund_title3,
            this.label_fund_value3,
            this.label_fund_title4,
            this.label_fund_value4,
            this.label_fund_title5,
            this.label_fund_value5,
            this.label_fund_title6,
            this.label_fund_value6,
            this.label_fund_title7,
            this.label_fund_value7});
            this.toolstrip.Location = new System.Drawing.Point(0, 0);
            this.toolstrip.Name = "toolstrip";
            this.toolstrip.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolstrip.Size = new System.Drawing.Size(1242, 36);
            this.toolstrip.TabIndex = 7;
            this.toolstrip.Text = "toolStrip1";
            // 
            // label_holdBuy_title
            // 
            this.label_holdBuy_title.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdBuy_title.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label_holdBuy_title.Name = "label_holdBuy_title";
            this.label_holdBuy_title.Size = new System.Drawing.Size(53, 36);
            this.label_holdBuy_title.Text = "选中持买";
            this.label_holdBuy_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_holdBuy_value
            // 
            this.label_holdBuy_value.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdBuy_value.Margin = new System.Windows.Forms.Padding(0);
            this.label_holdBuy_value.Name = "label_holdBuy_value";
            this.label_holdBuy_value.Size = new System.Drawing.Size(31, 36);
            this.label_holdBuy_value.Text = "999";
            this.label_holdBuy_value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_holdSale_title
            // 
            this.label_holdSale_title.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdSale_title.Margin = new System.Windows.Forms.Padding(0);
            this.label_holdSale_title.Name = "label_holdSale_title";
            this.label_holdSale_title.Size = new System.Drawing.Size(53, 36);
            this.label_holdSale_title.Text = "选中持卖";
            this.label_holdSale_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_holdSale_value
            // 
            this.label_holdSale_value.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdSale_value.Margin = new System.Windows.Forms.Padding(0);
            this.label_holdSale_value.Name = "label_holdSale_value";
            this.label_holdSale_value.Size = new System.Drawing.Size(31, 36);
            this.label_holdSale_value.Text = "999";
            this.label_holdSale_value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
            // 
            // label_fund_title1
            // 
            this.label_fund_title1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title1.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title1.Name = "label_fund_title1";
            this.label_fund_title1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label_fund_title1.Size = new System.Drawing.Size(61, 36);
            this.label_fund_title1.Text = "title1";
            this.label_fund_title1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_fund_value1
            // 
            this.label_fund_value1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value1.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value1.Name = "label_fund_value1";
            this.label_fund_value1.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value1.Text = "999";
            // 
            // label_fund_title2
            // 
            this.label_fund_title2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title2.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title2.Name = "label_fund_title2";
            this.label_fund_title2.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title2.Text = "title2";
            this.label_fund_title2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_fund_value2
            // 
            this.label_fund_value2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value2.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value2.Name = "label_fund_value2";
            this.label_fund_value2.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value2.Text = "999";
            // 
            // label_fund_title3
            // 
            this.label_fund_title3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title3.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title3.Name = "label_fund_title3";
            this.label_fund_title3.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title3.Text = "title3";
            // 
            // label_fund_value3
            // 
            this.label_fund_value3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value3.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value3.Name = "label_fund_value3";
            this.label_fund_value3.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value3.Text = "999";
            // 
            // label_fund_title4
            // 
            this.label_fund_title4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title4.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title4.Name = "label_fund_title4";
            this.label_fund_title4.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title4.Text = "title4";
            // 
            // label_fund_value4
            // 
            this.label_fund_value4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value4.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value4.Name = "label_fund_value4";
            this.label_fund_value4.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value4.Text = "999";
            // 
            // label_fund_title5
            // 
            this.label_fund_title5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title5.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title5.Name = "label_fund_title5";
            this.label_fund_title5.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title5.Text = "title5";
            // 
            // label_fund_value5
            // 
            this.label_fund_value5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value5.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value5.Name = "label_fund_value5";
            this.label_fund_value5.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value5.Text = "999";
            // 
            // label_fund_title6
            // 
            this.label_fund_title6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title6.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title6.Name = "label_fund_title6";
            this.label_fund_title6.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title6.Text = "title6";
            // 
            // label_fund_value6
            // 
            this.label_fund_value6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value6.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value6.Name = "label_fund_value6";
            this.label_fund_value6.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value6.Text = "999";
            // 
            // label_fund_title7
            // 
            this.label_fund_title7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title7.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title7.Name = "label_fund_title7";
            this.label_fund_title7.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title7.Text = "title7";
            // 
            // label_fund_value7
            // 
            this.label_fund_value7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value7.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value7.Name = "label_fund_value7";
            this.label_fund_value7.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value7.Text = "999";
            // 
            // ZDFunDisplayOneControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolstrip);
            this.Name = "ZDFunDisplayOneControl";
            this.Size = new System.Drawing.Size(1242, 36);
            this.Load += new System.EventHandler(this.ZDFunDisplayOneControl_Load);
            this.toolstrip.ResumeLayout(false);
            this.toolstrip.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStrip toolstrip;
        private System.Windows.Forms.ToolStripLabel label_holdBuy_title;
        private System.Windows.Forms.ToolStripLabel label_holdBuy_value;
        private System.Windows.Forms.ToolStripLabel label_holdSale_title;
        private System.Windows.Forms.ToolStripLabel label_holdSale_value;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel label_fund_title1;
        private System.Windows.Forms.ToolStripLabel label_fund_value1;
        private System.Windows.Forms.ToolStripLabel label_fund_title2;
        private System.Windows.Forms.ToolStripLabel label_fund_value2;
        private System.Windows.Forms.ToolStripLabel label_fund_title3;
        private System.Windows.Forms.ToolStripLabel label_fund_value3;
        private System.Windows.Forms.ToolStripLabel label_fund_title4;
        private System.Windows.Forms.ToolStripLabel label_fund_value4;
        private System.Windows.Forms.ToolStripLabel label_fund_title5;
        private System.Windows.Forms.ToolStripLabel label_fund_value5;
        private System.Windows.Forms.ToolStripLabel label_fund_title6;
        private System.Windows.Forms.ToolStripLabel label_fund_value6;
        private System.Windows.Forms.ToolStripLabel label_fund_title7;
        private System.Windows.Forms.ToolStripLabel label_fund_value7;
    }
}
