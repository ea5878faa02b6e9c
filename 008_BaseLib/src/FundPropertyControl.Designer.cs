using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib.TelnoRio.Controls;

namespace BaseLib
{
    partial class FundPropertyControl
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
            this.panel_container = new PanelWithCustomBorder();
            this.doubleBufferDataGridView1 = new DoubleBufferDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_property = new PanelWithCustomBorder();
            this.btn_Self = new BaseLib.TelnoRio.Controls.ZDButton();
            this.splitter_main = new System.Windows.Forms.Splitter();
            this.panel_container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView1)).BeginInit();
            this.panel_property.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_container
            // 
            this.panel_container.BorderColor = System.Drawing.Color.Silver;
            this.panel_container.BorderWidth = 2;
            this.panel_container.Controls.Add(this.doubleBufferDataGridView1);
            this.panel_container.Controls.Add(this.panel_property);
            this.panel_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_container.DownBorderFlag = false;
            this.panel_container.LeftBorderFlag = false;
            this.panel_container.Location = new System.Drawing.Point(0, 0);
            this.panel_container.Margin = new System.Windows.Forms.Padding(0);
            this.panel_container.Name = "panel_container";
            this.panel_container.RightBorderFlag = false;
            this.panel_container.Size = new System.Drawing.Size(266, 258);
            this.panel_container.TabIndex = 0;
            this.panel_container.UpBorderFlag = false;
            // 
            // doubleBufferDataGridView1
            // 
            this.doubleBufferDataGridView1.brush_back_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView1.brush_font_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.doubleBufferDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.doubleBufferDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferDataGridView1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.doubleBufferDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferDataGridView1.Name = "doubleBufferDataGridView1";
            this.doubleBufferDataGridView1.RowTemplate.Height = 23;
            this.doubleBufferDataGridView1.Size = new System.Drawing.Size(266, 228);
            this.doubleBufferDataGridView1.TabIndex = 2;
            this.doubleBufferDataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.doubleBufferDataGridView1_CellFormatting);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Title";
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Value";
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // panel_property
            // 
            this.panel_property.AutoScroll = true;
            this.panel_property.BorderColor = System.Drawing.Color.Silver;
            this.panel_property.BorderWidth = 2;
            this.panel_property.Controls.Add(this.btn_Self);
            this.panel_property.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_property.DownBorderFlag = false;
            this.panel_property.LeftBorderFlag = false;
            this.panel_property.Location = new System.Drawing.Point(0, 228);
            this.panel_property.Margin = new System.Windows.Forms.Padding(0);
            this.panel_property.Name = "panel_property";
            this.panel_property.RightBorderFlag = false;
            this.panel_property.Size = new System.Drawing.Size(266, 30);
            this.panel_property.TabIndex = 1;
            this.panel_property.UpBorderFlag = false;
            // 
            // btn_Self
            // 
            this.btn_Self.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Self.Location = new System.Drawing.Point(85, 4);
            this.btn_Self.Name = "btn_Self";
            this.btn_Self.Size = new System.Drawing.Size(75, 23);
            this.btn_Self.TabIndex = 0;
            this.btn_Self.Text = "自定义";
            this.btn_Self.Click += new System.EventHandler(this.btn_Self_Click);
            // 
            // splitter_main
            // 
            this.splitter_main.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter_main.Location = new System.Drawing.Point(266, 0);
            this.splitter_main.Name = "splitter_main";
            this.splitter_main.Size = new System.Drawing.Size(3, 258);
            this.splitter_main.TabIndex = 3;
            this.splitter_main.TabStop = false;
            this.splitter_main.Visible = false;
            this.splitter_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_main_MouseDown);
            this.splitter_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter_main_MouseMove);
            this.splitter_main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitter_main_MouseUp);
            // 
            // FundPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_container);
            this.Controls.Add(this.splitter_main);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FundPropertyControl";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.Size = new System.Drawing.Size(270, 258);
            this.Load += new System.EventHandler(this.FundPropertyControl_Load);
            this.panel_container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView1)).EndInit();
            this.panel_property.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private PanelWithCustomBorder panel_container;
        private PanelWithCustomBorder panel_property;
        private DoubleBufferDataGridView doubleBufferDataGridView1;
        private BaseLib.TelnoRio.Controls.ZDButton btn_Self;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Splitter splitter_main;
    }
}
