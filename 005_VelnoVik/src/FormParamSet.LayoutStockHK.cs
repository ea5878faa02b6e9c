/*
 * Lays out the quick-order settings controls, building the Hong Kong stock tab and starting the
 * futures tab.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BaseLib;
namespace VelnoVik
{
    /// <summary>
    /// 外层窗口参数设置
    /// </summary>
    public partial class FormParamSet : DummyDoc, FormInterface
    {
        /// <summary>
        /// Top-docked panels stack in reverse of their Add order, so group 1 sits above group 2.
        /// </summary>
        private void InitializeComponentPart3()
        {
            //股票报价方式初始化
            comboBox_OrderType_StockCN_quickbuy1.ReadOnly = false;
            comboBox_OrderType_StockCN_quickbuy1.SelectedIndex = -1;
            comboBox_OrderType_StockCN_quickbuy1.SelectedItem = null;
            comboBox_OrderType_StockCN_quickbuy1.Size = new System.Drawing.Size(120, 22);
            comboBox_OrderType_StockCN_quickbuy1.Soreted = false;
            comboBox_OrderType_StockCN_quickbuy1.TabIndex = 14;
            //五档价格
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.arc = 4;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.BackColor = System.Drawing.Color.White;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.Color1 = System.Drawing.Color.White;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.Color2 = System.Drawing.Color.Gainsboro;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.Color3 = System.Drawing.Color.White;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.Color4 = System.Drawing.Color.PaleGoldenrod;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.ColorBorder = System.Drawing.Color.White;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.ColorDropButton = System.Drawing.Color.White;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.DrawMode = System.Windows.Forms.DrawMode.Normal;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.DropDownHeight = 200;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.DropDownWidth = 60;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.IsDroppedDown = false;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.Location = new System.Drawing.Point(199, 0);
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.Margin = new System.Windows.Forms.Padding(0);
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.MaxDropDownItems = 8;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.Name = "comboBox_SaleFivePrice_Name_quickbuy1stockcn";
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.ReadOnly = false;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.SelectedIndex = -1;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.SelectedItem = null;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.Size = new System.Drawing.Size(60, 22);
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.Soreted = false;
            comboBox_SaleFivePrice_Name_quickbuy1stockcn.TabIndex = 11;
            label_Quick_Buy_1_OrderType_StockCN.AutoSize = true;
            label_Quick_Buy_1_OrderType_StockCN.Location = new System.Drawing.Point(273, 4);
            label_Quick_Buy_1_OrderType_StockCN.Margin = new System.Windows.Forms.Padding(0);
            label_Quick_Buy_1_OrderType_StockCN.Name = "label_Quick_Buy_1_OrderType_StockCN";
            label_Quick_Buy_1_OrderType_StockCN.Size = new System.Drawing.Size(95, 12);
            label_Quick_Buy_1_OrderType_StockCN.TabIndex = 8;
            label_Quick_Buy_1_OrderType_StockCN.Text = "买入报价方式1：";
            label_Quick_Buy_1_Price_StockCN.AutoSize = true;
            label_Quick_Buy_1_Price_StockCN.Location = new System.Drawing.Point(130, 4);
            label_Quick_Buy_1_Price_StockCN.Margin = new System.Windows.Forms.Padding(0);
            label_Quick_Buy_1_Price_StockCN.Name = "label_Quick_Buy_1_Price_StockCN";
            label_Quick_Buy_1_Price_StockCN.Size = new System.Drawing.Size(71, 12);
            label_Quick_Buy_1_Price_StockCN.TabIndex = 6;
            label_Quick_Buy_1_Price_StockCN.Text = "买入价格1：";
            //label_Quick_Buy_1_VolUnit_StockCN
            label_Quick_Buy_1_VolUnit_StockCN.AutoSize = true;
            label_Quick_Buy_1_VolUnit_StockCN.Location = new System.Drawing.Point(616, 4);
            label_Quick_Buy_1_VolUnit_StockCN.Name = "label_Quick_Buy_1_VolUnit_StockCN";
            label_Quick_Buy_1_VolUnit_StockCN.Size = new System.Drawing.Size(17, 12);
            label_Quick_Buy_1_VolUnit_StockCN.TabIndex = 5;
            label_Quick_Buy_1_VolUnit_StockCN.Text = "股";
            label_Quick_Buy_1_VolUnit_StockCN.Visible = false;
            numericUpDown_quick_buy_1_vol_stockcn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDown_quick_buy_1_vol_stockcn.Location = new System.Drawing.Point(564, 1);
            numericUpDown_quick_buy_1_vol_stockcn.Margin = new System.Windows.Forms.Padding(0);
            numericUpDown_quick_buy_1_vol_stockcn.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            numericUpDown_quick_buy_1_vol_stockcn.Name = "numericUpDown_quick_buy_1_vol_stockcn";
            numericUpDown_quick_buy_1_vol_stockcn.Size = new System.Drawing.Size(50, 21);
            numericUpDown_quick_buy_1_vol_stockcn.TabIndex = 4;
            numericUpDown_quick_buy_1_vol_stockcn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDown_quick_buy_1_vol_stockcn.Visible = false;
            numericUpDown_quick_buy_1_vol_stockcn.ValueChanged += new System.EventHandler(this.numericUpDown_quick_stockcn_buy_1_vol_ValueChanged);
            //label_Quick_Buy_1_Vol_StockCN
            label_Quick_Buy_1_Vol_StockCN.AutoSize = true;
            label_Quick_Buy_1_Vol_StockCN.Location = new System.Drawing.Point(496, 4);
            label_Quick_Buy_1_Vol_StockCN.Name = "label_Quick_Buy_1_Vol_StockCN";
            label_Quick_Buy_1_Vol_StockCN.Size = new System.Drawing.Size(71, 12);
            label_Quick_Buy_1_Vol_StockCN.TabIndex = 2;
            label_Quick_Buy_1_Vol_StockCN.Text = "买入数量1：";
            label_Quick_Buy_1_Vol_StockCN.Visible = false;
            //label_Quick_Buy_1_Key_StockCN
            label_Quick_Buy_1_Key_StockCN.AutoSize = true;
            label_Quick_Buy_1_Key_StockCN.Location = new System.Drawing.Point(3, 4);
            label_Quick_Buy_1_Key_StockCN.Name = "label_Quick_Buy_1_Key_StockCN";
            label_Quick_Buy_1_Key_StockCN.Size = new System.Drawing.Size(83, 12);
            label_Quick_Buy_1_Key_StockCN.TabIndex = 0;
            label_Quick_Buy_1_Key_StockCN.Text = "买入快捷键1：";
            //tabPage_stockHK
            this.tabPage_stockHK.Controls.Add(this.panel_quick_group_2_stockhk);
            this.tabPage_stockHK.Controls.Add(this.panel_quick_group_1_stockhk);
            this.tabPage_stockHK.Location = new System.Drawing.Point(1, 25);
            this.tabPage_stockHK.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_stockHK.Name = "tabPage_stockHK";
            this.tabPage_stockHK.Size = new System.Drawing.Size(744, 366);
            this.tabPage_stockHK.TabIndex = 2;
            this.tabPage_stockHK.Text = "港股快速下单";
            this.tabPage_stockHK.UseVisualStyleBackColor = true;
            //panel_quick_group_2_stockhk
            this.panel_quick_group_2_stockhk.Controls.Add(this.panel_quick_sale_2_stockhk);
            this.panel_quick_group_2_stockhk.Controls.Add(this.panel_quick_buy_2_stockhk);
            this.panel_quick_group_2_stockhk.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quick_group_2_stockhk.Location = new System.Drawing.Point(0, 50);
            this.panel_quick_group_2_stockhk.Name = "panel_quick_group_2_stockhk";
            this.panel_quick_group_2_stockhk.Size = new System.Drawing.Size(744, 50);
            this.panel_quick_group_2_stockhk.TabIndex = 2;
            //panel_quick_sale_2_stockhk
            this.panel_quick_sale_2_stockhk.Controls.Add(this.textBox_quick_sale_2_key_stockhk);
            this.panel_quick_sale_2_stockhk.Controls.Add(this.comboBox_OrderType_StockHK_quicksale2);
            this.panel_quick_sale_2_stockhk.Controls.Add(this.comboBox_SaleFivePrice_Name_quicksale2stockhk);
            this.panel_quick_sale_2_stockhk.Controls.Add(this.label_Quick_Sale_2_VolUnit_StockHK);
            this.panel_quick_sale_2_stockhk.Controls.Add(this.numericUpDown_quick_sale_2_vol_stockhk);
            this.panel_quick_sale_2_stockhk.Controls.Add(this.label_Quick_Sale_2_OrderType_StockHK);
            this.panel_quick_sale_2_stockhk.Controls.Add(this.label_Quick_Sale_2_Vol_StockHK);
            this.panel_quick_sale_2_stockhk.Controls.Add(this.label_Quick_Sale_2_Price_StockHK);
            this.panel_quick_sale_2_stockhk.Controls.Add(this.label_Quick_Sale_2_Key_StockHK);
            this.panel_quick_sale_2_stockhk.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quick_sale_2_stockhk.Location = new System.Drawing.Point(0, 23);
            this.panel_quick_sale_2_stockhk.Name = "panel_quick_sale_2_stockhk";
            this.panel_quick_sale_2_stockhk.Size = new System.Drawing.Size(744, 23);
            this.panel_quick_sale_2_stockhk.TabIndex = 15;
            //textBox_quick_sale_2_key_stockhk
            this.textBox_quick_sale_2_key_stockhk.BackColor = System.Drawing.Color.Black;
            this.textBox_quick_sale_2_key_stockhk.BorderColor = System.Drawing.Color.Silver;
            this.textBox_quick_sale_2_key_stockhk.CanFuShu = false;
            this.textBox_quick_sale_2_key_stockhk.IsIntData = true;
            this.textBox_quick_sale_2_key_stockhk.Location = new System.Drawing.Point(84, 1);
            this.textBox_quick_sale_2_key_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_quick_sale_2_key_stockhk.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_quick_sale_2_key_stockhk.MouseWheelChangeValue = false;
            this.textBox_quick_sale_2_key_stockhk.MultiLine = false;
            this.textBox_quick_sale_2_key_stockhk.Name = "textBox_quick_sale_2_key_stockhk";
            this.textBox_quick_sale_2_key_stockhk.needSelectAll = false;
            this.textBox_quick_sale_2_key_stockhk.PassworChar = '\0';
            this.textBox_quick_sale_2_key_stockhk.ReadOnly = false;
            this.textBox_quick_sale_2_key_stockhk.Size = new System.Drawing.Size(40, 22);
            this.textBox_quick_sale_2_key_stockhk.stockInfo = null;
            this.textBox_quick_sale_2_key_stockhk.TabIndex = 3;
            //comboBox_OrderType_StockHK_quicksale2
            this.comboBox_OrderType_StockHK_quicksale2.arc = 4;
            this.comboBox_OrderType_StockHK_quicksale2.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksale2.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksale2.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_StockHK_quicksale2.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksale2.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_StockHK_quicksale2.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksale2.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksale2.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_StockHK_quicksale2.DropDownHeight = 200;
            this.comboBox_OrderType_StockHK_quicksale2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_StockHK_quicksale2.DropDownWidth = 120;
            this.comboBox_OrderType_StockHK_quicksale2.IsDroppedDown = false;
            this.comboBox_OrderType_StockHK_quicksale2.Location = new System.Drawing.Point(366, 0);
            this.comboBox_OrderType_StockHK_quicksale2.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_StockHK_quicksale2.MaxDropDownItems = 8;
            this.comboBox_OrderType_StockHK_quicksale2.Name = "comboBox_OrderType_StockHK_quicksale2";
            this.comboBox_OrderType_StockHK_quicksale2.ReadOnly = false;
            this.comboBox_OrderType_StockHK_quicksale2.SelectedIndex = -1;
            this.comboBox_OrderType_StockHK_quicksale2.SelectedItem = null;
            this.comboBox_OrderType_StockHK_quicksale2.Size = new System.Drawing.Size(120, 22);
            this.comboBox_OrderType_StockHK_quicksale2.Soreted = false;
            this.comboBox_OrderType_StockHK_quicksale2.TabIndex = 18;
            //comboBox_SaleFivePrice_Name_quicksale2
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.arc = 4;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.BackColor = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.Color1 = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.Color3 = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.ColorBorder = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.DropDownHeight = 200;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.DropDownWidth = 60;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.IsDroppedDown = false;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.Location = new System.Drawing.Point(199, 0);
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.MaxDropDownItems = 8;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.Name = "comboBox_SaleFivePrice_Name_quicksale2stockhk";
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.ReadOnly = false;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.SelectedIndex = -1;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.SelectedItem = null;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.Size = new System.Drawing.Size(60, 22);
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.Soreted = false;
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk.TabIndex = 15;
            //label_Quick_Sale_2_VolUnit_StockHK
            this.label_Quick_Sale_2_VolUnit_StockHK.AutoSize = true;
            this.label_Quick_Sale_2_VolUnit_StockHK.Location = new System.Drawing.Point(628, 4);
            this.label_Quick_Sale_2_VolUnit_StockHK.Name = "label_Quick_Sale_2_VolUnit_StockHK";
            this.label_Quick_Sale_2_VolUnit_StockHK.Size = new System.Drawing.Size(17, 12);
            this.label_Quick_Sale_2_VolUnit_StockHK.TabIndex = 5;
            this.label_Quick_Sale_2_VolUnit_StockHK.Text = "股";
            this.label_Quick_Sale_2_VolUnit_StockHK.Visible = false;
            //numericUpDown_quick_sale_2_vol_stockhk
            this.numericUpDown_quick_sale_2_vol_stockhk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_quick_sale_2_vol_stockhk.Location = new System.Drawing.Point(576, 1);
            this.numericUpDown_quick_sale_2_vol_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_quick_sale_2_vol_stockhk.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDown_quick_sale_2_vol_stockhk.Name = "numericUpDown_quick_sale_2_vol_stockhk";
            this.numericUpDown_quick_sale_2_vol_stockhk.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_quick_sale_2_vol_stockhk.TabIndex = 4;
            this.numericUpDown_quick_sale_2_vol_stockhk.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_quick_sale_2_vol_stockhk.Visible = false;
            //label_Quick_Sale_2_OrderType_StockHK
            this.label_Quick_Sale_2_OrderType_StockHK.AutoSize = true;
            this.label_Quick_Sale_2_OrderType_StockHK.Location = new System.Drawing.Point(273, 4);
            this.label_Quick_Sale_2_OrderType_StockHK.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Sale_2_OrderType_StockHK.Name = "label_Quick_Sale_2_OrderType_StockHK";
            this.label_Quick_Sale_2_OrderType_StockHK.Size = new System.Drawing.Size(95, 12);
            this.label_Quick_Sale_2_OrderType_StockHK.TabIndex = 8;
            this.label_Quick_Sale_2_OrderType_StockHK.Text = "卖出报价方式2：";
            //label_Quick_Sale_2_Vol_StockHK
            this.label_Quick_Sale_2_Vol_StockHK.AutoSize = true;
            this.label_Quick_Sale_2_Vol_StockHK.Location = new System.Drawing.Point(508, 4);
            this.label_Quick_Sale_2_Vol_StockHK.Name = "label_Quick_Sale_2_Vol_StockHK";
            this.label_Quick_Sale_2_Vol_StockHK.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Sale_2_Vol_StockHK.TabIndex = 2;
            this.label_Quick_Sale_2_Vol_StockHK.Text = "卖出数量2：";
            this.label_Quick_Sale_2_Vol_StockHK.Visible = false;
            //label_Quick_Sale_2_Price_StockHK
            this.label_Quick_Sale_2_Price_StockHK.AutoSize = true;
            this.label_Quick_Sale_2_Price_StockHK.Location = new System.Drawing.Point(130, 4);
            this.label_Quick_Sale_2_Price_StockHK.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Sale_2_Price_StockHK.Name = "label_Quick_Sale_2_Price_StockHK";
            this.label_Quick_Sale_2_Price_StockHK.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Sale_2_Price_StockHK.TabIndex = 6;
            this.label_Quick_Sale_2_Price_StockHK.Text = "卖出价格2：";
            //label_Quick_Sale_2_Key_StockHK
            this.label_Quick_Sale_2_Key_StockHK.AutoSize = true;
            this.label_Quick_Sale_2_Key_StockHK.Location = new System.Drawing.Point(3, 4);
            this.label_Quick_Sale_2_Key_StockHK.Name = "label_Quick_Sale_2_Key_StockHK";
            this.label_Quick_Sale_2_Key_StockHK.Size = new System.Drawing.Size(83, 12);
            this.label_Quick_Sale_2_Key_StockHK.TabIndex = 0;
            this.label_Quick_Sale_2_Key_StockHK.Text = "卖出快捷键2：";
            //panel_quick_buy_2_stockhk
            this.panel_quick_buy_2_stockhk.Controls.Add(this.textBox_quick_buy_2_key_stockhk);
            this.panel_quick_buy_2_stockhk.Controls.Add(this.comboBox_OrderType_StockHK_quickbuy2);
            this.panel_quick_buy_2_stockhk.Controls.Add(this.comboBox_BuyFivePrice_Name_quickbuy2stockhk);
            this.panel_quick_buy_2_stockhk.Controls.Add(this.label_Quick_Buy_2_VolUnit_StockHK);
            this.panel_quick_buy_2_stockhk.Controls.Add(this.numericUpDown_quick_buy_2_vol_stockhk);
            this.panel_quick_buy_2_stockhk.Controls.Add(this.label_Quick_Buy_2_OrderType_StockHK);
            this.panel_quick_buy_2_stockhk.Controls.Add(this.label_Quick_Buy_2_Vol_StockHK);
            this.panel_quick_buy_2_stockhk.Controls.Add(this.label_Quick_Buy_2_Key_StockHK);
            this.panel_quick_buy_2_stockhk.Controls.Add(this.label_Quick_Buy_2_Price_StockHK);
            this.panel_quick_buy_2_stockhk.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quick_buy_2_stockhk.Location = new System.Drawing.Point(0, 0);
            this.panel_quick_buy_2_stockhk.Name = "panel_quick_buy_2_stockhk";
            this.panel_quick_buy_2_stockhk.Size = new System.Drawing.Size(744, 23);
            this.panel_quick_buy_2_stockhk.TabIndex = 14;
            //textBox_quick_buy_2_key_stockhk
            this.textBox_quick_buy_2_key_stockhk.BackColor = System.Drawing.Color.Black;
            this.textBox_quick_buy_2_key_stockhk.BorderColor = System.Drawing.Color.Silver;
            this.textBox_quick_buy_2_key_stockhk.CanFuShu = false;
            this.textBox_quick_buy_2_key_stockhk.IsIntData = true;
            this.textBox_quick_buy_2_key_stockhk.Location = new System.Drawing.Point(84, 1);
            this.textBox_quick_buy_2_key_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_quick_buy_2_key_stockhk.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_quick_buy_2_key_stockhk.MouseWheelChangeValue = false;
            this.textBox_quick_buy_2_key_stockhk.MultiLine = false;
            this.textBox_quick_buy_2_key_stockhk.Name = "textBox_quick_buy_2_key_stockhk";
            this.textBox_quick_buy_2_key_stockhk.needSelectAll = false;
            this.textBox_quick_buy_2_key_stockhk.PassworChar = '\0';
            this.textBox_quick_buy_2_key_stockhk.ReadOnly = false;
            this.textBox_quick_buy_2_key_stockhk.Size = new System.Drawing.Size(40, 22);
            this.textBox_quick_buy_2_key_stockhk.stockInfo = null;
            this.textBox_quick_buy_2_key_stockhk.TabIndex = 18;
            //comboBox_OrderType_StockHK_quickbuy2
            this.comboBox_OrderType_StockHK_quickbuy2.arc = 4;
            this.comboBox_OrderType_StockHK_quickbuy2.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuy2.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuy2.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_StockHK_quickbuy2.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuy2.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_StockHK_quickbuy2.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuy2.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuy2.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_StockHK_quickbuy2.DropDownHeight = 200;
            this.comboBox_OrderType_StockHK_quickbuy2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_StockHK_quickbuy2.DropDownWidth = 120;
            this.comboBox_OrderType_StockHK_quickbuy2.IsDroppedDown = false;
            this.comboBox_OrderType_StockHK_quickbuy2.Location = new System.Drawing.Point(366, 0);
            this.comboBox_OrderType_StockHK_quickbuy2.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_StockHK_quickbuy2.MaxDropDownItems = 8;
            this.comboBox_OrderType_StockHK_quickbuy2.Name = "comboBox_OrderType_StockHK_quickbuy2";
            this.comboBox_OrderType_StockHK_quickbuy2.ReadOnly = false;
            this.comboBox_OrderType_StockHK_quickbuy2.SelectedIndex = -1;
            this.comboBox_OrderType_StockHK_quickbuy2.SelectedItem = null;
            this.comboBox_OrderType_StockHK_quickbuy2.Size = new System.Drawing.Size(120, 22);
            this.comboBox_OrderType_StockHK_quickbuy2.Soreted = false;
            this.comboBox_OrderType_StockHK_quickbuy2.TabIndex = 17;
            //comboBox_BuyFivePrice_Name_quickbuy2
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.arc = 4;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.BackColor = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.Color1 = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.Color3 = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.ColorBorder = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.DropDownHeight = 200;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.DropDownWidth = 60;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.IsDroppedDown = false;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.Location = new System.Drawing.Point(199, 0);
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.MaxDropDownItems = 8;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.Name = "comboBox_BuyFivePrice_Name_quickbuy2stockhk";
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.ReadOnly = false;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.SelectedIndex = -1;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.SelectedItem = null;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.Size = new System.Drawing.Size(60, 22);
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.Soreted = false;
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.TabIndex = 14;
            //label_Quick_Buy_2_VolUnit_StockHK
            this.label_Quick_Buy_2_VolUnit_StockHK.AutoSize = true;
            this.label_Quick_Buy_2_VolUnit_StockHK.Location = new System.Drawing.Point(628, 4);
            this.label_Quick_Buy_2_VolUnit_StockHK.Name = "label_Quick_Buy_2_VolUnit_StockHK";
            this.label_Quick_Buy_2_VolUnit_StockHK.Size = new System.Drawing.Size(17, 12);
            this.label_Quick_Buy_2_VolUnit_StockHK.TabIndex = 5;
            this.label_Quick_Buy_2_VolUnit_StockHK.Text = "股";
            this.label_Quick_Buy_2_VolUnit_StockHK.Visible = false;
            //numericUpDown_quick_buy_2_vol_stockhk
            this.numericUpDown_quick_buy_2_vol_stockhk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_quick_buy_2_vol_stockhk.Location = new System.Drawing.Point(576, 1);
            this.numericUpDown_quick_buy_2_vol_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_quick_buy_2_vol_stockhk.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDown_quick_buy_2_vol_stockhk.Name = "numericUpDown_quick_buy_2_vol_stockhk";
            this.numericUpDown_quick_buy_2_vol_stockhk.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_quick_buy_2_vol_stockhk.TabIndex = 4;
            this.numericUpDown_quick_buy_2_vol_stockhk.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_quick_buy_2_vol_stockhk.Visible = false;
            //label_Quick_Buy_2_OrderType_StockHK
            this.label_Quick_Buy_2_OrderType_StockHK.AutoSize = true;
            this.label_Quick_Buy_2_OrderType_StockHK.Location = new System.Drawing.Point(273, 4);
            this.label_Quick_Buy_2_OrderType_StockHK.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Buy_2_OrderType_StockHK.Name = "label_Quick_Buy_2_OrderType_StockHK";
            this.label_Quick_Buy_2_OrderType_StockHK.Size = new System.Drawing.Size(95, 12);
            this.label_Quick_Buy_2_OrderType_StockHK.TabIndex = 8;
            this.label_Quick_Buy_2_OrderType_StockHK.Text = "买入报价方式2：";
            //label_Quick_Buy_2_Vol_StockHK
            this.label_Quick_Buy_2_Vol_StockHK.AutoSize = true;
            this.label_Quick_Buy_2_Vol_StockHK.Location = new System.Drawing.Point(508, 4);
            this.label_Quick_Buy_2_Vol_StockHK.Name = "label_Quick_Buy_2_Vol_StockHK";
            this.label_Quick_Buy_2_Vol_StockHK.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Buy_2_Vol_StockHK.TabIndex = 2;
            this.label_Quick_Buy_2_Vol_StockHK.Text = "买入数量2：";
            this.label_Quick_Buy_2_Vol_StockHK.Visible = false;
            //label_Quick_Buy_2_Key_StockHK
            this.label_Quick_Buy_2_Key_StockHK.AutoSize = true;
            this.label_Quick_Buy_2_Key_StockHK.Location = new System.Drawing.Point(3, 4);
            this.label_Quick_Buy_2_Key_StockHK.Name = "label_Quick_Buy_2_Key_StockHK";
            this.label_Quick_Buy_2_Key_StockHK.Size = new System.Drawing.Size(83, 12);
            this.label_Quick_Buy_2_Key_StockHK.TabIndex = 0;
            this.label_Quick_Buy_2_Key_StockHK.Text = "买入快捷键2：";
            //label_Quick_Buy_2_Price_StockHK
            this.label_Quick_Buy_2_Price_StockHK.AutoSize = true;
            this.label_Quick_Buy_2_Price_StockHK.Location = new System.Drawing.Point(130, 4);
            this.label_Quick_Buy_2_Price_StockHK.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Buy_2_Price_StockHK.Name = "label_Quick_Buy_2_Price_StockHK";
            this.label_Quick_Buy_2_Price_StockHK.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Buy_2_Price_StockHK.TabIndex = 6;
            this.label_Quick_Buy_2_Price_StockHK.Text = "买入价格2：";
            //panel_quick_group_1_stockhk
            this.panel_quick_group_1_stockhk.Controls.Add(this.panel_quick_sale_1_stockhk);
            this.panel_quick_group_1_stockhk.Controls.Add(this.panel_quick_buy_1_stockhk);
            this.panel_quick_group_1_stockhk.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quick_group_1_stockhk.Location = new System.Drawing.Point(0, 0);
            this.panel_quick_group_1_stockhk.Name = "panel_quick_group_1_stockhk";
            this.panel_quick_group_1_stockhk.Size = new System.Drawing.Size(744, 50);
            this.panel_quick_group_1_stockhk.TabIndex = 1;
            //panel_quick_sale_1_stockhk
            this.panel_quick_sale_1_stockhk.Controls.Add(this.textBox_quick_sale_1_key_stockhk);
            this.panel_quick_sale_1_stockhk.Controls.Add(this.comboBox_OrderType_StockHK_quicksale1);
            this.panel_quick_sale_1_stockhk.Controls.Add(this.comboBox_BuyFivePrice_Name_quicksale1stockhk);
            this.panel_quick_sale_1_stockhk.Controls.Add(this.label_Quick_Sale_1_VolUnit_StockHK);
            this.panel_quick_sale_1_stockhk.Controls.Add(this.numericUpDown_quick_sale_1_vol_stockhk);
            this.panel_quick_sale_1_stockhk.Controls.Add(this.label_Quick_Sale_1_OrderType_StockHK);
            this.panel_quick_sale_1_stockhk.Controls.Add(this.label_Quick_Sale_1_Vol_StockHK);
            this.panel_quick_sale_1_stockhk.Controls.Add(this.label_Quick_Sale_1_Key_StockHK);
            this.panel_quick_sale_1_stockhk.Controls.Add(this.label_Quick_Sale_1_Price_StockHK);
            this.panel_quick_sale_1_stockhk.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quick_sale_1_stockhk.Location = new System.Drawing.Point(0, 23);
            this.panel_quick_sale_1_stockhk.Name = "panel_quick_sale_1_stockhk";
            this.panel_quick_sale_1_stockhk.Size = new System.Drawing.Size(744, 23);
            this.panel_quick_sale_1_stockhk.TabIndex = 15;
            //textBox_quick_sale_1_key_stockhk
            this.textBox_quick_sale_1_key_stockhk.BackColor = System.Drawing.Color.Black;
            this.textBox_quick_sale_1_key_stockhk.BorderColor = System.Drawing.Color.Silver;
            this.textBox_quick_sale_1_key_stockhk.CanFuShu = false;
            this.textBox_quick_sale_1_key_stockhk.IsIntData = true;
            this.textBox_quick_sale_1_key_stockhk.Location = new System.Drawing.Point(84, 1);
            this.textBox_quick_sale_1_key_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_quick_sale_1_key_stockhk.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_quick_sale_1_key_stockhk.MouseWheelChangeValue = false;
            this.textBox_quick_sale_1_key_stockhk.MultiLine = false;
            this.textBox_quick_sale_1_key_stockhk.Name = "textBox_quick_sale_1_key_stockhk";
            this.textBox_quick_sale_1_key_stockhk.needSelectAll = false;
            this.textBox_quick_sale_1_key_stockhk.PassworChar = '\0';
            this.textBox_quick_sale_1_key_stockhk.ReadOnly = false;
            this.textBox_quick_sale_1_key_stockhk.Size = new System.Drawing.Size(40, 22);
            this.textBox_quick_sale_1_key_stockhk.stockInfo = null;
            this.textBox_quick_sale_1_key_stockhk.TabIndex = 17;
            //comboBox_OrderType_StockHK_quicksale1
            this.comboBox_OrderType_StockHK_quicksale1.arc = 4;
            this.comboBox_OrderType_StockHK_quicksale1.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksale1.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksale1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_StockHK_quicksale1.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksale1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_StockHK_quicksale1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksale1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksale1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_StockHK_quicksale1.DropDownHeight = 200;
            this.comboBox_OrderType_StockHK_quicksale1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_StockHK_quicksale1.DropDownWidth = 120;
            this.comboBox_OrderType_StockHK_quicksale1.IsDroppedDown = false;
            this.comboBox_OrderType_StockHK_quicksale1.Location = new System.Drawing.Point(366, 0);
            this.comboBox_OrderType_StockHK_quicksale1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_StockHK_quicksale1.MaxDropDownItems = 8;
            this.comboBox_OrderType_StockHK_quicksale1.Name = "comboBox_OrderType_StockHK_quicksale1";
            this.comboBox_OrderType_StockHK_quicksale1.ReadOnly = false;
            this.comboBox_OrderType_StockHK_quicksale1.SelectedIndex = -1;
            this.comboBox_OrderType_StockHK_quicksale1.SelectedItem = null;
            this.comboBox_OrderType_StockHK_quicksale1.Size = new System.Drawing.Size(120, 22);
            this.comboBox_OrderType_StockHK_quicksale1.Soreted = false;
            this.comboBox_OrderType_StockHK_quicksale1.TabIndex = 16;
            //comboBox_BuyFivePrice_Name_quicksale1
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.arc = 4;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.BackColor = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.Color1 = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.Color3 = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.ColorBorder = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.DropDownHeight = 200;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.DropDownWidth = 60;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.IsDroppedDown = false;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.Location = new System.Drawing.Point(199, 0);
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.MaxDropDownItems = 8;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.Name = "comboBox_BuyFivePrice_Name_quicksale1stockhk";
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.ReadOnly = false;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.SelectedIndex = -1;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.SelectedItem = null;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.Size = new System.Drawing.Size(60, 22);
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.Soreted = false;
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk.TabIndex = 13;
            //label_Quick_Sale_1_VolUnit_StockHK
            this.label_Quick_Sale_1_VolUnit_StockHK.AutoSize = true;
            this.label_Quick_Sale_1_VolUnit_StockHK.Location = new System.Drawing.Point(628, 4);
            this.label_Quick_Sale_1_VolUnit_StockHK.Name = "label_Quick_Sale_1_VolUnit_StockHK";
            this.label_Quick_Sale_1_VolUnit_StockHK.Size = new System.Drawing.Size(17, 12);
            this.label_Quick_Sale_1_VolUnit_StockHK.TabIndex = 5;
            this.label_Quick_Sale_1_VolUnit_StockHK.Text = "股";
            this.label_Quick_Sale_1_VolUnit_StockHK.Visible = false;
            //numericUpDown_quick_sale_1_vol_stockhk
            this.numericUpDown_quick_sale_1_vol_stockhk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_quick_sale_1_vol_stockhk.Location = new System.Drawing.Point(576, 1);
            this.numericUpDown_quick_sale_1_vol_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_quick_sale_1_vol_stockhk.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDown_quick_sale_1_vol_stockhk.Name = "numericUpDown_quick_sale_1_vol_stockhk";
            this.numericUpDown_quick_sale_1_vol_stockhk.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_quick_sale_1_vol_stockhk.TabIndex = 4;
            this.numericUpDown_quick_sale_1_vol_stockhk.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_quick_sale_1_vol_stockhk.Visible = false;
            //label_Quick_Sale_1_OrderType_StockHK
            this.label_Quick_Sale_1_OrderType_StockHK.AutoSize = true;
            this.label_Quick_Sale_1_OrderType_StockHK.Location = new System.Drawing.Point(273, 4);
            this.label_Quick_Sale_1_OrderType_StockHK.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Sale_1_OrderType_StockHK.Name = "label_Quick_Sale_1_OrderType_StockHK";
            this.label_Quick_Sale_1_OrderType_StockHK.Size = new System.Drawing.Size(95, 12);
            this.label_Quick_Sale_1_OrderType_StockHK.TabIndex = 8;
            this.label_Quick_Sale_1_OrderType_StockHK.Text = "卖出报价方式1：";
            //label_Quick_Sale_1_Vol_StockHK
            this.label_Quick_Sale_1_Vol_StockHK.AutoSize = true;
            this.label_Quick_Sale_1_Vol_StockHK.Location = new System.Drawing.Point(508, 4);
            this.label_Quick_Sale_1_Vol_StockHK.Name = "label_Quick_Sale_1_Vol_StockHK";
            this.label_Quick_Sale_1_Vol_StockHK.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Sale_1_Vol_StockHK.TabIndex = 2;
            this.label_Quick_Sale_1_Vol_StockHK.Text = "卖出数量1：";
            this.label_Quick_Sale_1_Vol_StockHK.Visible = false;
            this.label_Quick_Sale_1_Vol_StockHK.Click += new System.EventHandler(this.label4_Click);
            //label_Quick_Sale_1_Key_StockHK
            this.label_Quick_Sale_1_Key_StockHK.AutoSize = true;
            this.label_Quick_Sale_1_Key_StockHK.Location = new System.Drawing.Point(3, 4);
            this.label_Quick_Sale_1_Key_StockHK.Name = "label_Quick_Sale_1_Key_StockHK";
            this.label_Quick_Sale_1_Key_StockHK.Size = new System.Drawing.Size(83, 12);
            this.label_Quick_Sale_1_Key_StockHK.TabIndex = 0;
            this.label_Quick_Sale_1_Key_StockHK.Text = "卖出快捷键1：";
            //label_Quick_Sale_1_Price_StockHK
            this.label_Quick_Sale_1_Price_StockHK.AutoSize = true;
            this.label_Quick_Sale_1_Price_StockHK.Location = new System.Drawing.Point(130, 4);
            this.label_Quick_Sale_1_Price_StockHK.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Sale_1_Price_StockHK.Name = "label_Quick_Sale_1_Price_StockHK";
            this.label_Quick_Sale_1_Price_StockHK.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Sale_1_Price_StockHK.TabIndex = 6;
            this.label_Quick_Sale_1_Price_StockHK.Text = "卖出价格1：";
            this.label_Quick_Sale_1_Price_StockHK.Click += new System.EventHandler(this.label2_Click_1);
            //panel_quick_buy_1_stockhk
            this.panel_quick_buy_1_stockhk.Controls.Add(this.textBox_quick_buy_1_key_stockhk);
            this.panel_quick_buy_1_stockhk.Controls.Add(this.comboBox_OrderType_StockHK_quickbuy1);
            this.panel_quick_buy_1_stockhk.Controls.Add(this.comboBox_SaleFivePrice_Name_quickbuy1stockhk);
            this.panel_quick_buy_1_stockhk.Controls.Add(this.label_Quick_Buy_1_VolUnit_StockHK);
            this.panel_quick_buy_1_stockhk.Controls.Add(this.numericUpDown_quick_buy_1_vol_stockhk);
            this.panel_quick_buy_1_stockhk.Controls.Add(this.label_Quick_Buy_1_OrderType_StockHK);
            this.panel_quick_buy_1_stockhk.Controls.Add(this.label_Quick_Buy_1_Vol_StockHK);
            this.panel_quick_buy_1_stockhk.Controls.Add(this.label_Quick_Buy_1_Price_StockHK);
            this.panel_quick_buy_1_stockhk.Controls.Add(this.label_Quick_Buy_1_Key_StockHK);
            this.panel_quick_buy_1_stockhk.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quick_buy_1_stockhk.Location = new System.Drawing.Point(0, 0);
            this.panel_quick_buy_1_stockhk.Name = "panel_quick_buy_1_stockhk";
            this.panel_quick_buy_1_stockhk.Size = new System.Drawing.Size(744, 23);
            this.panel_quick_buy_1_stockhk.TabIndex = 14;
            //textBox_quick_buy_1_key_stockhk
            this.textBox_quick_buy_1_key_stockhk.BackColor = System.Drawing.Color.Black;
            this.textBox_quick_buy_1_key_stockhk.BorderColor = System.Drawing.Color.Silver;
            this.textBox_quick_buy_1_key_stockhk.CanFuShu = false;
            this.textBox_quick_buy_1_key_stockhk.IsIntData = true;
            this.textBox_quick_buy_1_key_stockhk.Location = new System.Drawing.Point(84, 1);
            this.textBox_quick_buy_1_key_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_quick_buy_1_key_stockhk.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_quick_buy_1_key_stockhk.MouseWheelChangeValue = false;
            this.textBox_quick_buy_1_key_stockhk.MultiLine = false;
            this.textBox_quick_buy_1_key_stockhk.Name = "textBox_quick_buy_1_key_stockhk";
            this.textBox_quick_buy_1_key_stockhk.needSelectAll = false;
            this.textBox_quick_buy_1_key_stockhk.PassworChar = '\0';
            this.textBox_quick_buy_1_key_stockhk.ReadOnly = false;
            this.textBox_quick_buy_1_key_stockhk.Size = new System.Drawing.Size(40, 22);
            this.textBox_quick_buy_1_key_stockhk.stockInfo = null;
            this.textBox_quick_buy_1_key_stockhk.TabIndex = 16;
            //comboBox_OrderType_StockHK_quickbuy1
            this.comboBox_OrderType_StockHK_quickbuy1.arc = 4;
            this.comboBox_OrderType_StockHK_quickbuy1.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuy1.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuy1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_StockHK_quickbuy1.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuy1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_StockHK_quickbuy1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuy1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuy1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_StockHK_quickbuy1.DropDownHeight = 200;
            this.comboBox_OrderType_StockHK_quickbuy1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_StockHK_quickbuy1.DropDownWidth = 120;
            this.comboBox_OrderType_StockHK_quickbuy1.IsDroppedDown = false;
            this.comboBox_OrderType_StockHK_quickbuy1.Location = new System.Drawing.Point(366, 0);
            this.comboBox_OrderType_StockHK_quickbuy1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_StockHK_quickbuy1.MaxDropDownItems = 8;
            this.comboBox_OrderType_StockHK_quickbuy1.Name = "comboBox_OrderType_StockHK_quickbuy1";
            this.comboBox_OrderType_StockHK_quickbuy1.ReadOnly = false;
            this.comboBox_OrderType_StockHK_quickbuy1.SelectedIndex = -1;
            this.comboBox_OrderType_StockHK_quickbuy1.SelectedItem = null;
            this.comboBox_OrderType_StockHK_quickbuy1.Size = new System.Drawing.Size(120, 22);
            this.comboBox_OrderType_StockHK_quickbuy1.Soreted = false;
            this.comboBox_OrderType_StockHK_quickbuy1.TabIndex = 15;
            //comboBox_SaleFivePrice_Name_quickbuy1
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.arc = 4;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.BackColor = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.Color1 = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.Color3 = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.ColorBorder = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.DropDownHeight = 200;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.DropDownWidth = 60;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.IsDroppedDown = false;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.Location = new System.Drawing.Point(199, 0);
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.MaxDropDownItems = 8;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.Name = "comboBox_SaleFivePrice_Name_quickbuy1stockhk";
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.ReadOnly = false;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.SelectedIndex = -1;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.SelectedItem = null;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.Size = new System.Drawing.Size(60, 22);
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.Soreted = false;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.TabIndex = 12;
            //label_Quick_Buy_1_VolUnit_StockHK
            this.label_Quick_Buy_1_VolUnit_StockHK.AutoSize = true;
            this.label_Quick_Buy_1_VolUnit_StockHK.Location = new System.Drawing.Point(628, 3);
            this.label_Quick_Buy_1_VolUnit_StockHK.Name = "label_Quick_Buy_1_VolUnit_StockHK";
            this.label_Quick_Buy_1_VolUnit_StockHK.Size = new System.Drawing.Size(17, 12);
            this.label_Quick_Buy_1_VolUnit_StockHK.TabIndex = 5;
            this.label_Quick_Buy_1_VolUnit_StockHK.Text = "股";
            this.label_Quick_Buy_1_VolUnit_StockHK.Visible = false;
            this.label_Quick_Buy_1_VolUnit_StockHK.Click += new System.EventHandler(this.label8_Click);
            //numericUpDown_quick_buy_1_vol_stockhk
            this.numericUpDown_quick_buy_1_vol_stockhk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_quick_buy_1_vol_stockhk.Location = new System.Drawing.Point(576, 0);
            this.numericUpDown_quick_buy_1_vol_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_quick_buy_1_vol_stockhk.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDown_quick_buy_1_vol_stockhk.Name = "numericUpDown_quick_buy_1_vol_stockhk";
            this.numericUpDown_quick_buy_1_vol_stockhk.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_quick_buy_1_vol_stockhk.TabIndex = 4;
            this.numericUpDown_quick_buy_1_vol_stockhk.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_quick_buy_1_vol_stockhk.Visible = false;
            //label_Quick_Buy_1_OrderType_StockHK
            this.label_Quick_Buy_1_OrderType_StockHK.AutoSize = true;
            this.label_Quick_Buy_1_OrderType_StockHK.Location = new System.Drawing.Point(273, 4);
            this.label_Quick_Buy_1_OrderType_StockHK.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Buy_1_OrderType_StockHK.Name = "label_Quick_Buy_1_OrderType_StockHK";
            this.label_Quick_Buy_1_OrderType_StockHK.Size = new System.Drawing.Size(95, 12);
            this.label_Quick_Buy_1_OrderType_StockHK.TabIndex = 8;
            this.label_Quick_Buy_1_OrderType_StockHK.Text = "买入报价方式1：";
            //label_Quick_Buy_1_Vol_StockHK
            this.label_Quick_Buy_1_Vol_StockHK.AutoSize = true;
            this.label_Quick_Buy_1_Vol_StockHK.Location = new System.Drawing.Point(508, 3);
            this.label_Quick_Buy_1_Vol_StockHK.Name = "label_Quick_Buy_1_Vol_StockHK";
            this.label_Quick_Buy_1_Vol_StockHK.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Buy_1_Vol_StockHK.TabIndex = 2;
            this.label_Quick_Buy_1_Vol_StockHK.Text = "买入数量1：";
            this.label_Quick_Buy_1_Vol_StockHK.Visible = false;
            //label_Quick_Buy_1_Price_StockHK
            this.label_Quick_Buy_1_Price_StockHK.AutoSize = true;
            this.label_Quick_Buy_1_Price_StockHK.Location = new System.Drawing.Point(130, 4);
            this.label_Quick_Buy_1_Price_StockHK.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Buy_1_Price_StockHK.Name = "label_Quick_Buy_1_Price_StockHK";
            this.label_Quick_Buy_1_Price_StockHK.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Buy_1_Price_StockHK.TabIndex = 6;
            this.label_Quick_Buy_1_Price_StockHK.Text = "买入价格1：";
            //label_Quick_Buy_1_Key_StockHK
            this.label_Quick_Buy_1_Key_StockHK.AutoSize = true;
            this.label_Quick_Buy_1_Key_StockHK.Location = new System.Drawing.Point(3, 4);
            this.label_Quick_Buy_1_Key_StockHK.Name = "label_Quick_Buy_1_Key_StockHK";
            this.label_Quick_Buy_1_Key_StockHK.Size = new System.Drawing.Size(83, 12);
            this.label_Quick_Buy_1_Key_StockHK.TabIndex = 0;
            this.label_Quick_Buy_1_Key_StockHK.Text = "买入快捷键1：";
            //tabPage_futures
            this.tabPage_futures.Controls.Add(this.panel_cancelset);
            this.tabPage_futures.Controls.Add(this.panel_quick_group_2_futures);
            this.tabPage_futures.Controls.Add(this.panel_quick_group_1_futures);
            this.tabPage_futures.Location = new System.Drawing.Point(1, 25);
            this.tabPage_futures.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_futures.Name = "tabPage_futures";
            this.tabPage_futures.Size = new System.Drawing.Size(744, 366);
            this.tabPage_futures.TabIndex = 4;
            this.tabPage_futures.Text = "国际期货快速下单";
            this.tabPage_futures.UseVisualStyleBackColor = true;
            this.tabPage_futures.Click += new System.EventHandler(this.tabPage_futures_Click);
            //panel_cancelset
            this.panel_cancelset.Controls.Add(this.panel_pingcang);
            this.panel_cancelset.Controls.Add(this.checkBox_common_pingcang_auto_cancel_flag);
            this.panel_cancelset.Controls.Add(this.checkBox_common_kaiman_auto_cancel_flag);
            this.panel_cancelset.Controls.Add(this.label_quick_cancelset);
            this.panel_cancelset.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_cancelset.Location = new System.Drawing.Point(0, 96);
            this.panel_cancelset.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            this.panel_cancelset.Name = "panel_cancelset";
            this.panel_cancelset.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.panel_cancelset.Size = new System.Drawing.Size(744, 112);
            this.panel_cancelset.TabIndex = 4;
            //panel_pingcang
            this.panel_pingcang.Controls.Add(this.comboBox_common_pingcang_cancel_method);
            this.panel_pingcang.Controls.Add(this.lbl_pingcang);
            this.panel_pingcang.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_pingcang.Location = new System.Drawing.Point(0, 64);
            this.panel_pingcang.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.panel_pingcang.Name = "panel_pingcang";
            this.panel_pingcang.Size = new System.Drawing.Size(744, 31);
            this.panel_pingcang.TabIndex = 1;
            //comboBox_common_pingcang_cancel_method
            this.comboBox_common_pingcang_cancel_method.arc = 4;
            this.comboBox_common_pingcang_cancel_method.BackColor = System.Drawing.Color.White;
            this.comboBox_common_pingcang_cancel_method.Color1 = System.Drawing.Color.White;
            this.comboBox_common_pingcang_cancel_method.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_common_pingcang_cancel_method.Color3 = System.Drawing.Color.White;
            this.comboBox_common_pingcang_cancel_method.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_common_pingcang_cancel_method.ColorBorder = System.Drawing.Color.White;
            this.comboBox_common_pingcang_cancel_method.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_common_pingcang_cancel_method.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_common_pingcang_cancel_method.DropDownHeight = 200;
            this.comboBox_common_pingcang_cancel_method.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_common_pingcang_cancel_method.DropDownWidth = 84;
            this.comboBox_common_pingcang_cancel_method.IsDroppedDown = false;
            this.comboBox_common_pingcang_cancel_method.Location = new System.Drawing.Point(121, 0);
            this.comboBox_common_pingcang_cancel_method.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_common_pingcang_cancel_method.MaxDropDownItems = 8;
            this.comboBox_common_pingcang_cancel_method.Name = "comboBox_common_pingcang_cancel_method";
            this.comboBox_common_pingcang_cancel_method.ReadOnly = false;
            this.comboBox_common_pingcang_cancel_method.SelectedIndex = -1;
            this.comboBox_common_pingcang_cancel_method.SelectedItem = null;
            this.comboBox_common_pingcang_cancel_method.Size = new System.Drawing.Size(84, 22);
            this.comboBox_common_pingcang_cancel_method.Soreted = false;
            this.comboBox_common_pingcang_cancel_method.TabIndex = 16;
            //lbl_pingcang
            this.lbl_pingcang.AutoSize = true;
            this.lbl_pingcang.Location = new System.Drawing.Point(0, 5);
            this.lbl_pingcang.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_pingcang.Name = "lbl_pingcang";
            this.lbl_pingcang.Size = new System.Drawing.Size(89, 12);
            this.lbl_pingcang.TabIndex = 0;
            this.lbl_pingcang.Text = "平仓撤单方式：";
            //checkBox_common_pingcang_auto_cancel_flag
            this.checkBox_common_pingcang_auto_cancel_flag.AutoSize = true;
            this.checkBox_common_pingcang_auto_cancel_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_pingcang_auto_cancel_flag.Location = new System.Drawing.Point(0, 48);
            this.checkBox_common_pingcang_auto_cancel_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_pingcang_auto_cancel_flag.Name = "checkBox_common_pingcang_auto_cancel_flag";
            this.checkBox_common_pingcang_auto_cancel_flag.Size = new System.Drawing.Size(744, 16);
            this.checkBox_common_pingcang_auto_cancel_flag.TabIndex = 10;
            this.checkBox_common_pingcang_auto_cancel_flag.Text = "平仓自动撤单";
            this.checkBox_common_pingcang_auto_cancel_flag.UseVisualStyleBackColor = true;
            //checkBox_common_kaiman_auto_cancel_flag
            this.checkBox_common_kaiman_auto_cancel_flag.AutoSize = true;
            this.checkBox_common_kaiman_auto_cancel_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_kaiman_auto_cancel_flag.Location = new System.Drawing.Point(0, 32);
            this.checkBox_common_kaiman_auto_cancel_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_kaiman_auto_cancel_flag.Name = "checkBox_common_kaiman_auto_cancel_flag";
            this.checkBox_common_kaiman_auto_cancel_flag.Size = new System.Drawing.Size(744, 16);
            this.checkBox_common_kaiman_auto_cancel_flag.TabIndex = 9;
            this.checkBox_common_kaiman_auto_cancel_flag.Text = "开满自动撤单";
            this.checkBox_common_kaiman_auto_cancel_flag.UseVisualStyleBackColor = true;
            //label_quick_cancelset
            this.label_quick_cancelset.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_quick_cancelset.Location = new System.Drawing.Point(0, 20);
            this.label_quick_cancelset.Name = "label_quick_cancelset";
            this.label_quick_cancelset.Size = new System.Drawing.Size(744, 12);
            this.label_quick_cancelset.TabIndex = 11;
            this.label_quick_cancelset.Text = "快速下单时撤单设置：";
            //panel_quick_group_2_futures
            this.panel_quick_group_2_futures.Controls.Add(this.panel_quick_sale_2_futures);
            this.panel_quick_group_2_futures.Controls.Add(this.panel_quick_buy_2_futures);
        }
    }
}
