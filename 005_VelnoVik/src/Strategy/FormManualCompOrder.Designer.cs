namespace VelnoVik.Strategy
{
    partial class FormManualCompOrder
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
            this.panelWithCustomBorder1 = new BaseLib.PanelWithCustomBorder();
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo = new System.Windows.Forms.TableLayoutPanel();
            this.label_Ratio = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_Code = new System.Windows.Forms.Label();
            this.label_StrategyCode_Title = new System.Windows.Forms.Label();
            this.label_StrategyName_Title = new System.Windows.Forms.Label();
            this.label_Ratio_Title = new System.Windows.Forms.Label();
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo = new System.Windows.Forms.TableLayoutPanel();
            this.label_CompRatio = new System.Windows.Forms.Label();
            this.label_FillRatio_Title = new System.Windows.Forms.Label();
            this.label_ManualRatio_Title = new System.Windows.Forms.Label();
            this.label_FillRatio = new System.Windows.Forms.Label();
            this.label_ManualRatio = new System.Windows.Forms.Label();
            this.label_CompRatio_Title = new System.Windows.Forms.Label();
            this.zdButton_CounterpartyOrder = new BaseLib.ZDButton();
            this.zdButton_MarketOrder = new BaseLib.ZDButton();
            this.zdButton_Exit = new BaseLib.ZDButton();
            this.panelWithCustomBorder1.SuspendLayout();
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.SuspendLayout();
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWithCustomBorder1
            // 
            this.panelWithCustomBorder1.BorderColor = System.Drawing.Color.Silver;
            this.panelWithCustomBorder1.BorderWidth = 2;
            this.panelWithCustomBorder1.Controls.Add(this.tableLayoutPanel_FormManualCompOrder_StrategyInfo);
            this.panelWithCustomBorder1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWithCustomBorder1.DownBorderFlag = true;
            this.panelWithCustomBorder1.LeftBorderFlag = false;
            this.panelWithCustomBorder1.Location = new System.Drawing.Point(0, 4);
            this.panelWithCustomBorder1.Margin = new System.Windows.Forms.Padding(0);
            this.panelWithCustomBorder1.Name = "panelWithCustomBorder1";
            this.panelWithCustomBorder1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelWithCustomBorder1.RightBorderFlag = false;
            this.panelWithCustomBorder1.Size = new System.Drawing.Size(303, 100);
            this.panelWithCustomBorder1.TabIndex = 0;
            this.panelWithCustomBorder1.UpBorderFlag = false;
            // 
            // tableLayoutPanel_FormManualCompOrder_StrategyInfo
            // 
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.ColumnCount = 2;
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.74359F));
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.25641F));
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.Controls.Add(this.label_Ratio, 1, 2);
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.Controls.Add(this.label_Name, 1, 1);
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.Controls.Add(this.label_Code, 1, 0);
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.Controls.Add(this.label_StrategyCode_Title, 0, 0);
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.Controls.Add(this.label_StrategyName_Title, 0, 1);
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.Controls.Add(this.label_Ratio_Title, 0, 2);
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.Name = "tableLayoutPanel_FormManualCompOrder_StrategyInfo";
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.RowCount = 3;
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.Size = new System.Drawing.Size(303, 99);
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.TabIndex = 0;
            // 
            // label_Ratio
            // 
            this.label_Ratio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Ratio.Location = new System.Drawing.Point(93, 70);
            this.label_Ratio.Name = "label_Ratio";
            this.label_Ratio.Size = new System.Drawing.Size(207, 30);
            this.label_Ratio.TabIndex = 5;
            this.label_Ratio.Text = "主被动腿比例";
            this.label_Ratio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Name
            // 
            this.label_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Name.Location = new System.Drawing.Point(93, 40);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(207, 30);
            this.label_Name.TabIndex = 4;
            this.label_Name.Text = "名称";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Code
            // 
            this.label_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Code.Location = new System.Drawing.Point(93, 0);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(207, 40);
            this.label_Code.TabIndex = 3;
            this.label_Code.Text = "合约";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_StrategyCode_Title
            // 
            this.label_StrategyCode_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_StrategyCode_Title.Location = new System.Drawing.Point(3, 0);
            this.label_StrategyCode_Title.Name = "label_StrategyCode_Title";
            this.label_StrategyCode_Title.Size = new System.Drawing.Size(84, 40);
            this.label_StrategyCode_Title.TabIndex = 0;
            this.label_StrategyCode_Title.Text = "合约";
            this.label_StrategyCode_Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_StrategyName_Title
            // 
            this.label_StrategyName_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_StrategyName_Title.Location = new System.Drawing.Point(3, 40);
            this.label_StrategyName_Title.Name = "label_StrategyName_Title";
            this.label_StrategyName_Title.Size = new System.Drawing.Size(84, 30);
            this.label_StrategyName_Title.TabIndex = 1;
            this.label_StrategyName_Title.Text = "名称";
            this.label_StrategyName_Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Ratio_Title
            // 
            this.label_Ratio_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Ratio_Title.Location = new System.Drawing.Point(3, 70);
            this.label_Ratio_Title.Name = "label_Ratio_Title";
            this.label_Ratio_Title.Size = new System.Drawing.Size(84, 30);
            this.label_Ratio_Title.TabIndex = 2;
            this.label_Ratio_Title.Text = "主被动腿比例";
            this.label_Ratio_Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel_FormManualCompOrder_ManualInfo
            // 
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.ColumnCount = 2;
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.Controls.Add(this.label_CompRatio, 0, 3);
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.Controls.Add(this.label_FillRatio_Title, 0, 0);
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.Controls.Add(this.label_ManualRatio_Title, 1, 0);
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.Controls.Add(this.label_FillRatio, 0, 1);
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.Controls.Add(this.label_ManualRatio, 1, 1);
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.Controls.Add(this.label_CompRatio_Title, 0, 2);
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.Location = new System.Drawing.Point(0, 104);
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.Name = "tableLayoutPanel_FormManualCompOrder_ManualInfo";
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.RowCount = 4;
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.Size = new System.Drawing.Size(303, 121);
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.TabIndex = 1;
            // 
            // label_CompRatio
            // 
            this.label_CompRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CompRatio.Location = new System.Drawing.Point(3, 90);
            this.label_CompRatio.Name = "label_CompRatio";
            this.label_CompRatio.Size = new System.Drawing.Size(145, 31);
            this.label_CompRatio.TabIndex = 6;
            this.label_CompRatio.Text = "合约";
            this.label_CompRatio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_FillRatio_Title
            // 
            this.label_FillRatio_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_FillRatio_Title.Location = new System.Drawing.Point(3, 0);
            this.label_FillRatio_Title.Name = "label_FillRatio_Title";
            this.label_FillRatio_Title.Size = new System.Drawing.Size(145, 30);
            this.label_FillRatio_Title.TabIndex = 1;
            this.label_FillRatio_Title.Text = "已成交比例";
            this.label_FillRatio_Title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_ManualRatio_Title
            // 
            this.label_ManualRatio_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ManualRatio_Title.Location = new System.Drawing.Point(154, 0);
            this.label_ManualRatio_Title.Name = "label_ManualRatio_Title";
            this.label_ManualRatio_Title.Size = new System.Drawing.Size(146, 30);
            this.label_ManualRatio_Title.TabIndex = 2;
            this.label_ManualRatio_Title.Text = "待补腿比例";
            this.label_ManualRatio_Title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_FillRatio
            // 
            this.label_FillRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_FillRatio.Location = new System.Drawing.Point(3, 30);
            this.label_FillRatio.Name = "label_FillRatio";
            this.label_FillRatio.Size = new System.Drawing.Size(145, 30);
            this.label_FillRatio.TabIndex = 3;
            this.label_FillRatio.Text = "合约";
            this.label_FillRatio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ManualRatio
            // 
            this.label_ManualRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ManualRatio.Location = new System.Drawing.Point(154, 30);
            this.label_ManualRatio.Name = "label_ManualRatio";
            this.label_ManualRatio.Size = new System.Drawing.Size(146, 30);
            this.label_ManualRatio.TabIndex = 4;
            this.label_ManualRatio.Text = "合约";
            this.label_ManualRatio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CompRatio_Title
            // 
            this.label_CompRatio_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CompRatio_Title.Location = new System.Drawing.Point(3, 60);
            this.label_CompRatio_Title.Name = "label_CompRatio_Title";
            this.label_CompRatio_Title.Size = new System.Drawing.Size(145, 30);
            this.label_CompRatio_Title.TabIndex = 5;
            this.label_CompRatio_Title.Text = "补腿后比例";
            this.label_CompRatio_Title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // zdButton_CounterpartyOrder
            // 
            this.zdButton_CounterpartyOrder.alpha = 255;
            this.zdButton_CounterpartyOrder.arc = 2;
            this.zdButton_CounterpartyOrder.BorderColor = System.Drawing.Color.Silver;
            this.zdButton_CounterpartyOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_CounterpartyOrder.DisabledBackColor = System.Drawing.Color.Black;
            this.zdButton_CounterpartyOrder.Location = new System.Drawing.Point(12, 246);
            this.zdButton_CounterpartyOrder.Name = "zdButton_CounterpartyOrder";
            this.zdButton_CounterpartyOrder.needDrawXuXian = false;
            this.zdButton_CounterpartyOrder.Size = new System.Drawing.Size(75, 35);
            this.zdButton_CounterpartyOrder.TabIndex = 2;
            this.zdButton_CounterpartyOrder.Text = "对价下单";
            this.zdButton_CounterpartyOrder.UseVisualStyleBackColor = true;
            this.zdButton_CounterpartyOrder.Click += new System.EventHandler(this.zdButton_CounterpartyOrder_Click);
            // 
            // zdButton_MarketOrder
            // 
            this.zdButton_MarketOrder.alpha = 255;
            this.zdButton_MarketOrder.arc = 2;
            this.zdButton_MarketOrder.BorderColor = System.Drawing.Color.Silver;
            this.zdButton_MarketOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_MarketOrder.DisabledBackColor = System.Drawing.Color.Black;
            this.zdButton_MarketOrder.Location = new System.Drawing.Point(109, 246);
            this.zdButton_MarketOrder.Name = "zdButton_MarketOrder";
            this.zdButton_MarketOrder.needDrawXuXian = false;
            this.zdButton_MarketOrder.Size = new System.Drawing.Size(75, 35);
            this.zdButton_MarketOrder.TabIndex = 3;
            this.zdButton_MarketOrder.Text = "市价下单";
            this.zdButton_MarketOrder.UseVisualStyleBackColor = true;
            this.zdButton_MarketOrder.Click += new System.EventHandler(this.zdButton_MarketOrder_Click);
            // 
            // zdButton_Exit
            // 
            this.zdButton_Exit.alpha = 255;
            this.zdButton_Exit.arc = 2;
            this.zdButton_Exit.BorderColor = System.Drawing.Color.Silver;
            this.zdButton_Exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_Exit.DisabledBackColor = System.Drawing.Color.Black;
            this.zdButton_Exit.Location = new System.Drawing.Point(216, 246);
            this.zdButton_Exit.Name = "zdButton_Exit";
            this.zdButton_Exit.needDrawXuXian = false;
            this.zdButton_Exit.Size = new System.Drawing.Size(75, 35);
            this.zdButton_Exit.TabIndex = 4;
            this.zdButton_Exit.Text = "退出";
            this.zdButton_Exit.UseVisualStyleBackColor = true;
            this.zdButton_Exit.Click += new System.EventHandler(this.zdButton_Exit_Click);
            // 
            // FormManualCompOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 302);
            this.Controls.Add(this.zdButton_Exit);
            this.Controls.Add(this.zdButton_MarketOrder);
            this.Controls.Add(this.zdButton_CounterpartyOrder);
            this.Controls.Add(this.tableLayoutPanel_FormManualCompOrder_ManualInfo);
            this.Controls.Add(this.panelWithCustomBorder1);
            this.Name = "FormManualCompOrder";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormManualCompOrder";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormManualCompOrder_Load);
            this.panelWithCustomBorder1.ResumeLayout(false);
            this.tableLayoutPanel_FormManualCompOrder_StrategyInfo.ResumeLayout(false);
            this.tableLayoutPanel_FormManualCompOrder_ManualInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.PanelWithCustomBorder panelWithCustomBorder1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_FormManualCompOrder_StrategyInfo;
        private System.Windows.Forms.Label label_Ratio;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.Label label_StrategyCode_Title;
        private System.Windows.Forms.Label label_StrategyName_Title;
        private System.Windows.Forms.Label label_Ratio_Title;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_FormManualCompOrder_ManualInfo;
        private System.Windows.Forms.Label label_CompRatio;
        private System.Windows.Forms.Label label_FillRatio_Title;
        private System.Windows.Forms.Label label_ManualRatio_Title;
        private System.Windows.Forms.Label label_FillRatio;
        private System.Windows.Forms.Label label_ManualRatio;
        private System.Windows.Forms.Label label_CompRatio_Title;
        private BaseLib.ZDButton zdButton_CounterpartyOrder;
        private BaseLib.ZDButton zdButton_MarketOrder;
        private BaseLib.ZDButton zdButton_Exit;
    }
}
