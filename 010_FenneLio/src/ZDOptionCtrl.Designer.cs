using BaseLib;
using BaseLib.Menu;
using BaseLib.TelnoRio.Controls;
using BaseLib.ZDMenuTrip;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenneLio
{
    partial class ZDOptionCtrl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_SelectedByYearMonth = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgvDetail = new BaseLib.DoubleBufferDataGridView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.comboBox_OptionType = new BaseLib.TelnoRio.Controls.ZDComboBoxEdit();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.lblOptionTypeVal = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.comboBox_YearMonth = new BaseLib.TelnoRio.Controls.ZDComboBoxEdit();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label_selectYearMonth = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblEndDateVal = new System.Windows.Forms.Label();
            this.panel_SelOption = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.zdCMBContrat = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.zdCMBProduct = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zdCMBExchange = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_tag = new System.Windows.Forms.Label();
            this.label_target = new System.Windows.Forms.Label();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.zdMarketGridViewContainer1 = new BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer();
            this.dgvOption = new BaseLib.TelnoRio.Controls.ZDOptionTMarketGridView();
            this.panel_SelectedByYearMonth.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OptionType.Properties)).BeginInit();
            this.panel11.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_YearMonth.Properties)).BeginInit();
            this.panel9.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel_SelOption.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdCMBContrat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdCMBProduct.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdCMBExchange.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.flyoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOption)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_SelectedByYearMonth
            // 
            this.panel_SelectedByYearMonth.Controls.Add(this.panel8);
            this.panel_SelectedByYearMonth.Controls.Add(this.panel4);
            this.panel_SelectedByYearMonth.Controls.Add(this.panel_SelOption);
            this.panel_SelectedByYearMonth.Controls.Add(this.panel3);
            this.panel_SelectedByYearMonth.Controls.Add(this.label_target);
            this.panel_SelectedByYearMonth.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_SelectedByYearMonth.Location = new System.Drawing.Point(3, 2);
            this.panel_SelectedByYearMonth.Margin = new System.Windows.Forms.Padding(0);
            this.panel_SelectedByYearMonth.Name = "panel_SelectedByYearMonth";
            this.panel_SelectedByYearMonth.Size = new System.Drawing.Size(995, 51);
            this.panel_SelectedByYearMonth.TabIndex = 13;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.dgvDetail);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(218, 0);
            this.panel8.Name = "panel8";
            this.panel8.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panel8.Size = new System.Drawing.Size(527, 51);
            this.panel8.TabIndex = 13;
            // 
            // dgvDetail
            // 
            this.dgvDetail.AddScrollRowCount = true;
            this.dgvDetail.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDetail.brush_back_data = System.Drawing.Color.Empty;
            this.dgvDetail.brush_font_data = System.Drawing.Color.Empty;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvDetail.Location = new System.Drawing.Point(1, 0);
            this.dgvDetail.Margin = new System.Windows.Forms.Padding(0);
            this.dgvDetail.Name = "dgvDetail";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.RowTemplate.Height = 23;
            this.dgvDetail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDetail.Size = new System.Drawing.Size(525, 51);
            this.dgvDetail.TabIndex = 15;
            this.dgvDetail.UseCustomerScrollBar = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(745, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panel4.Size = new System.Drawing.Size(250, 51);
            this.panel4.TabIndex = 12;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel12);
            this.panel5.Controls.Add(this.panel11);
            this.panel5.Controls.Add(this.lblOptionTypeVal);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(4, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(80, 49);
            this.panel5.TabIndex = 13;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.comboBox_OptionType);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 24);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(80, 25);
            this.panel12.TabIndex = 11;
            // 
            // comboBox_OptionType
            // 
            this.comboBox_OptionType.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_OptionType.Location = new System.Drawing.Point(0, 0);
            this.comboBox_OptionType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_OptionType.Name = "comboBox_OptionType";
            this.comboBox_OptionType.NeedResetSize = true;
            this.comboBox_OptionType.Properties.AllowFocused = false;
            this.comboBox_OptionType.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_OptionType.Properties.Appearance.Options.UseFont = true;
            this.comboBox_OptionType.Properties.AutoHeight = false;
            this.comboBox_OptionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_OptionType.Size = new System.Drawing.Size(76, 25);
            this.comboBox_OptionType.TabIndex = 5;
            this.comboBox_OptionType.UseCustomerStyle = false;
            this.comboBox_OptionType.SelectedIndexChanged += new System.EventHandler(this.comboBox_OptionType_SelectedIndexChanged);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.lblOptionType);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panel11.Size = new System.Drawing.Size(80, 24);
            this.panel11.TabIndex = 10;
            // 
            // lblOptionType
            // 
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOptionType.Location = new System.Drawing.Point(0, 6);
            this.lblOptionType.Margin = new System.Windows.Forms.Padding(0);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Size = new System.Drawing.Size(53, 12);
            this.lblOptionType.TabIndex = 8;
            this.lblOptionType.Text = "期权类型";
            this.lblOptionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOptionTypeVal
            // 
            this.lblOptionTypeVal.AutoSize = true;
            this.lblOptionTypeVal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOptionTypeVal.Location = new System.Drawing.Point(3, 30);
            this.lblOptionTypeVal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblOptionTypeVal.Name = "lblOptionTypeVal";
            this.lblOptionTypeVal.Size = new System.Drawing.Size(29, 12);
            this.lblOptionTypeVal.TabIndex = 9;
            this.lblOptionTypeVal.Text = "美式";
            this.lblOptionTypeVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOptionTypeVal.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel10);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(84, 0);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.panel7.Size = new System.Drawing.Size(66, 49);
            this.panel7.TabIndex = 13;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.comboBox_YearMonth);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 24);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(63, 25);
            this.panel10.TabIndex = 2;
            // 
            // comboBox_YearMonth
            // 
            this.comboBox_YearMonth.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_YearMonth.Location = new System.Drawing.Point(0, 0);
            this.comboBox_YearMonth.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_YearMonth.Name = "comboBox_YearMonth";
            this.comboBox_YearMonth.NeedResetSize = true;
            this.comboBox_YearMonth.Properties.AllowFocused = false;
            this.comboBox_YearMonth.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_YearMonth.Properties.Appearance.Options.UseFont = true;
            this.comboBox_YearMonth.Properties.AutoHeight = false;
            this.comboBox_YearMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_YearMonth.Size = new System.Drawing.Size(60, 25);
            this.comboBox_YearMonth.TabIndex = 5;
            this.comboBox_YearMonth.UseCustomerStyle = false;
            this.comboBox_YearMonth.SelectedIndexChanged += new System.EventHandler(this.comboBox_YearMonth_SelectedIndexChanged);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label_selectYearMonth);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panel9.Size = new System.Drawing.Size(63, 24);
            this.panel9.TabIndex = 1;
            // 
            // label_selectYearMonth
            // 
            this.label_selectYearMonth.AutoSize = true;
            this.label_selectYearMonth.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_selectYearMonth.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_selectYearMonth.Location = new System.Drawing.Point(0, 6);
            this.label_selectYearMonth.Margin = new System.Windows.Forms.Padding(0);
            this.label_selectYearMonth.Name = "label_selectYearMonth";
            this.label_selectYearMonth.Size = new System.Drawing.Size(65, 12);
            this.label_selectYearMonth.TabIndex = 0;
            this.label_selectYearMonth.Text = "标的月份：";
            this.label_selectYearMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblEndDate);
            this.panel6.Controls.Add(this.lblEndDateVal);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(150, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(100, 49);
            this.panel6.TabIndex = 13;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEndDate.Location = new System.Drawing.Point(0, 6);
            this.lblEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(101, 12);
            this.lblEndDate.TabIndex = 6;
            this.lblEndDate.Text = "期权最终交易日：";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEndDateVal
            // 
            this.lblEndDateVal.AutoSize = true;
            this.lblEndDateVal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEndDateVal.Location = new System.Drawing.Point(3, 28);
            this.lblEndDateVal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblEndDateVal.Name = "lblEndDateVal";
            this.lblEndDateVal.Size = new System.Drawing.Size(29, 17);
            this.lblEndDateVal.TabIndex = 7;
            this.lblEndDateVal.Text = "111";
            this.lblEndDateVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_SelOption
            // 
            this.panel_SelOption.Controls.Add(this.panel2);
            this.panel_SelOption.Controls.Add(this.panel1);
            this.panel_SelOption.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_SelOption.Location = new System.Drawing.Point(45, 0);
            this.panel_SelOption.Name = "panel_SelOption";
            this.panel_SelOption.Size = new System.Drawing.Size(173, 51);
            this.panel_SelOption.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.zdCMBContrat);
            this.panel2.Controls.Add(this.zdCMBProduct);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panel2.Size = new System.Drawing.Size(173, 25);
            this.panel2.TabIndex = 8;
            // 
            // zdCMBContrat
            // 
            this.zdCMBContrat.Dock = System.Windows.Forms.DockStyle.Right;
            this.zdCMBContrat.IsNeedSetValue = true;
            this.zdCMBContrat.Location = new System.Drawing.Point(105, 1);
            this.zdCMBContrat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.zdCMBContrat.Name = "zdCMBContrat";
            this.zdCMBContrat.NeedResetSize = true;
            this.zdCMBContrat.Properties.AllowFocused = false;
            this.zdCMBContrat.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdCMBContrat.Properties.Appearance.Options.UseFont = true;
            this.zdCMBContrat.Properties.AutoHeight = false;
            this.zdCMBContrat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdCMBContrat.Properties.NullText = "";
            this.zdCMBContrat.Size = new System.Drawing.Size(68, 24);
            this.zdCMBContrat.TabIndex = 7;
            this.zdCMBContrat.UseCustomerStyle = false;
            this.zdCMBContrat.EditValueChanged += new System.EventHandler(this.zdCMBContrat_EditValueChanged);
            // 
            // zdCMBProduct
            // 
            this.zdCMBProduct.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdCMBProduct.IsNeedSetValue = true;
            this.zdCMBProduct.Location = new System.Drawing.Point(0, 1);
            this.zdCMBProduct.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.zdCMBProduct.Name = "zdCMBProduct";
            this.zdCMBProduct.NeedResetSize = true;
            this.zdCMBProduct.Properties.AllowFocused = false;
            this.zdCMBProduct.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdCMBProduct.Properties.Appearance.Options.UseFont = true;
            this.zdCMBProduct.Properties.AutoHeight = false;
            this.zdCMBProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdCMBProduct.Properties.NullText = "";
            this.zdCMBProduct.Size = new System.Drawing.Size(104, 24);
            this.zdCMBProduct.TabIndex = 6;
            this.zdCMBProduct.UseCustomerStyle = false;
            this.zdCMBProduct.EditValueChanged += new System.EventHandler(this.zdCMBProduct_EditValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.zdCMBExchange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(173, 24);
            this.panel1.TabIndex = 7;
            // 
            // zdCMBExchange
            // 
            this.zdCMBExchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdCMBExchange.IsNeedSetValue = true;
            this.zdCMBExchange.Location = new System.Drawing.Point(0, 0);
            this.zdCMBExchange.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.zdCMBExchange.Name = "zdCMBExchange";
            this.zdCMBExchange.NeedResetSize = true;
            this.zdCMBExchange.Properties.AllowFocused = false;
            this.zdCMBExchange.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdCMBExchange.Properties.Appearance.Options.UseFont = true;
            this.zdCMBExchange.Properties.AutoHeight = false;
            this.zdCMBExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdCMBExchange.Properties.NullText = "";
            this.zdCMBExchange.Size = new System.Drawing.Size(173, 24);
            this.zdCMBExchange.TabIndex = 6;
            this.zdCMBExchange.UseCustomerStyle = false;
            this.zdCMBExchange.EditValueChanged += new System.EventHandler(this.zdCMBExchange_EditValueChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label_tag);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panel3.Size = new System.Drawing.Size(45, 51);
            this.panel3.TabIndex = 11;
            // 
            // label_tag
            // 
            this.label_tag.AutoSize = true;
            this.label_tag.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_tag.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tag.Location = new System.Drawing.Point(0, 6);
            this.label_tag.Margin = new System.Windows.Forms.Padding(0);
            this.label_tag.Name = "label_tag";
            this.label_tag.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label_tag.Size = new System.Drawing.Size(32, 12);
            this.label_tag.TabIndex = 1;
            this.label_tag.Text = "标的";
            this.label_tag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_target
            // 
            this.label_target.AutoSize = true;
            this.label_target.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_target.Location = new System.Drawing.Point(552, 16);
            this.label_target.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.label_target.Name = "label_target";
            this.label_target.Size = new System.Drawing.Size(93, 16);
            this.label_target.TabIndex = 9;
            this.label_target.Text = "标的合约：";
            this.label_target.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_target.Visible = false;
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.label11);
            this.flyoutPanel1.Controls.Add(this.label10);
            this.flyoutPanel1.Controls.Add(this.label9);
            this.flyoutPanel1.Controls.Add(this.label8);
            this.flyoutPanel1.Controls.Add(this.label7);
            this.flyoutPanel1.Controls.Add(this.label6);
            this.flyoutPanel1.Controls.Add(this.label5);
            this.flyoutPanel1.Controls.Add(this.label4);
            this.flyoutPanel1.Controls.Add(this.label3);
            this.flyoutPanel1.Controls.Add(this.label2);
            this.flyoutPanel1.Controls.Add(this.label1);
            this.flyoutPanel1.Location = new System.Drawing.Point(302, 257);
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.Size = new System.Drawing.Size(247, 165);
            this.flyoutPanel1.TabIndex = 16;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(139, 113);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 14);
            this.label11.TabIndex = 21;
            this.label11.Text = "XXX";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(139, 93);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "01299";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(139, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 14);
            this.label9.TabIndex = 19;
            this.label9.Text = "XXX";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(139, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 14);
            this.label8.TabIndex = 18;
            this.label8.Text = "AIA_C";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(139, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 14);
            this.label7.TabIndex = 17;
            this.label7.Text = "2020年10月10日";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(7, 113);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 14);
            this.label6.TabIndex = 16;
            this.label6.Text = "持仓比例调整:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(7, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 14);
            this.label5.TabIndex = 15;
            this.label5.Text = "正股代码:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(7, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 14);
            this.label4.TabIndex = 14;
            this.label4.Text = "新期权产品代码:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(7, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "原期权产品代码:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "调整日期:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(52, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = "资本调整信息";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zdMarketGridViewContainer1
            // 
            this.zdMarketGridViewContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdMarketGridViewContainer1.Location = new System.Drawing.Point(3, 53);
            this.zdMarketGridViewContainer1.Name = "zdMarketGridViewContainer1";
            this.zdMarketGridViewContainer1.Size = new System.Drawing.Size(995, 445);
            this.zdMarketGridViewContainer1.TabIndex = 15;
            this.zdMarketGridViewContainer1.UseCustomerStyle = true;
            this.zdMarketGridViewContainer1.View = this.dgvOption;
            this.zdMarketGridViewContainer1.SizeChanged += new System.EventHandler(this.zdMarketGridViewContainer1_SizeChanged);
            // 
            // dgvOption
            // 
            this.dgvOption.AddScrollRowCount = true;
            this.dgvOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.dgvOption.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvOption.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOption.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvOption.Location = new System.Drawing.Point(4, 0);
            this.dgvOption.Margin = new System.Windows.Forms.Padding(0);
            this.dgvOption.Name = "dgvOption";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOption.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOption.RowTemplate.Height = 23;
            this.dgvOption.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvOption.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvOption.Size = new System.Drawing.Size(988, 445);
            this.dgvOption.TabIndex = 14;
            this.dgvOption.UseCustomerStyle = true;
            this.dgvOption.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_MarketList_CellFormatting);
            this.dgvOption.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOption_CellClick);
            this.dgvOption.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOption_CellDoubleClick);
            this.dgvOption.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_MarketList_ColumnWidthChanged);
            this.dgvOption.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_MarketList_Scroll);
            this.dgvOption.SelectionChanged += new System.EventHandler(this.dataGridView_MarketList_SelectionChanged);
            // 
            // ZDOptionCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flyoutPanel1);
            this.Controls.Add(this.zdMarketGridViewContainer1);
            this.Controls.Add(this.panel_SelectedByYearMonth);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ZDOptionCtrl";
            this.Padding = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.Size = new System.Drawing.Size(998, 498);
            this.panel_SelectedByYearMonth.ResumeLayout(false);
            this.panel_SelectedByYearMonth.PerformLayout();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OptionType.Properties)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_YearMonth.Properties)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel_SelOption.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdCMBContrat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdCMBProduct.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdCMBExchange.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.flyoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOption)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.TelnoRio.Controls.ZDOptionTMarketGridView dgvOption;
        private System.Windows.Forms.Panel panel_SelectedByYearMonth;
        private BaseLib.TelnoRio.Controls.ZDComboBoxEdit comboBox_YearMonth;
        private System.Windows.Forms.Label label_selectYearMonth;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblEndDateVal;
        private System.Windows.Forms.Label label_target;
        private BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer zdMarketGridViewContainer1;
        private System.Windows.Forms.Panel panel_SelOption;
        private System.Windows.Forms.Label label_tag;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit zdCMBExchange;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit zdCMBProduct;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit zdCMBContrat;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblOptionType;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel8;
        private BaseLib.DoubleBufferDataGridView dgvDetail;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOptionTypeVal;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private BaseLib.TelnoRio.Controls.ZDComboBoxEdit comboBox_OptionType;
    }
}
