/*
 * Sets up the quick buy and sell rows, buttons and form, then resumes every panel's layout.
 */
using BaseLib;
using CommonClassLib;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormParamSet
    {
        private void InitializeComponentPart6()
        {
            // 
            // textBox_quick_sale_1_key_stockAM
            // 
            this.textBox_quick_sale_1_key_stockAM.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_quick_sale_1_key_stockAM.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_quick_sale_1_key_stockAM.MouseWheelChangeValue = false;
            this.textBox_quick_sale_1_key_stockAM.MultiLine = false;
            this.textBox_quick_sale_1_key_stockAM.Name = "textBox_quick_sale_1_key_stockAM";
            this.textBox_quick_sale_1_key_stockAM.needSelectAll = false;
            this.textBox_quick_sale_1_key_stockAM.PassworChar = '\0';
            this.textBox_quick_sale_1_key_stockAM.ReadOnly = false;
            this.textBox_quick_sale_1_key_stockAM.Size = new System.Drawing.Size(40, 22);
            this.textBox_quick_sale_1_key_stockAM.stockInfo = null;
            this.textBox_quick_sale_1_key_stockAM.TabIndex = 24;
            // 
            // comboBox_OrderType_StockHK_quicksaleAM1
            // 
            this.comboBox_OrderType_StockHK_quicksaleAM1.arc = 4;
            this.comboBox_OrderType_StockHK_quicksaleAM1.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksaleAM1.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksaleAM1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_StockHK_quicksaleAM1.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksaleAM1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_StockHK_quicksaleAM1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksaleAM1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quicksaleAM1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_StockHK_quicksaleAM1.DropDownHeight = 200;
            this.comboBox_OrderType_StockHK_quicksaleAM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_StockHK_quicksaleAM1.DropDownWidth = 120;
            this.comboBox_OrderType_StockHK_quicksaleAM1.IsDroppedDown = false;
            this.comboBox_OrderType_StockHK_quicksaleAM1.Location = new System.Drawing.Point(366, 0);
            this.comboBox_OrderType_StockHK_quicksaleAM1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_StockHK_quicksaleAM1.MaxDropDownItems = 8;
            this.comboBox_OrderType_StockHK_quicksaleAM1.Name = "comboBox_OrderType_StockHK_quicksaleAM1";
            this.comboBox_OrderType_StockHK_quicksaleAM1.ReadOnly = false;
            this.comboBox_OrderType_StockHK_quicksaleAM1.SelectedIndex = -1;
            this.comboBox_OrderType_StockHK_quicksaleAM1.SelectedItem = null;
            this.comboBox_OrderType_StockHK_quicksaleAM1.Size = new System.Drawing.Size(120, 22);
            this.comboBox_OrderType_StockHK_quicksaleAM1.Soreted = false;
            this.comboBox_OrderType_StockHK_quicksaleAM1.TabIndex = 23;
            // 
            // comboBox_BuyFivePrice_Name_quicksale1stockAM
            // 
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.arc = 4;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.BackColor = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.Color1 = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.Color3 = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.ColorBorder = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.DropDownHeight = 200;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.DropDownWidth = 60;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.IsDroppedDown = false;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.Location = new System.Drawing.Point(199, 0);
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.MaxDropDownItems = 8;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.Name = "comboBox_BuyFivePrice_Name_quicksale1stockAM";
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.ReadOnly = false;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.SelectedIndex = -1;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.SelectedItem = null;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.Size = new System.Drawing.Size(60, 22);
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.Soreted = false;
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM.TabIndex = 23;
            // 
            // label_Quick_Sale_1_VolUnit_StockAM
            // 
            this.label_Quick_Sale_1_VolUnit_StockAM.AutoSize = true;
            this.label_Quick_Sale_1_VolUnit_StockAM.Location = new System.Drawing.Point(628, 4);
            this.label_Quick_Sale_1_VolUnit_StockAM.Name = "label_Quick_Sale_1_VolUnit_StockAM";
            this.label_Quick_Sale_1_VolUnit_StockAM.Size = new System.Drawing.Size(17, 12);
            this.label_Quick_Sale_1_VolUnit_StockAM.TabIndex = 5;
            this.label_Quick_Sale_1_VolUnit_StockAM.Text = "股";
            this.label_Quick_Sale_1_VolUnit_StockAM.Visible = false;
            // 
            // numericUpDown_quick_sale_1_vol_stockAM
            // 
            this.numericUpDown_quick_sale_1_vol_stockAM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_quick_sale_1_vol_stockAM.Location = new System.Drawing.Point(576, 1);
            this.numericUpDown_quick_sale_1_vol_stockAM.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_quick_sale_1_vol_stockAM.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDown_quick_sale_1_vol_stockAM.Name = "numericUpDown_quick_sale_1_vol_stockAM";
            this.numericUpDown_quick_sale_1_vol_stockAM.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_quick_sale_1_vol_stockAM.TabIndex = 4;
            this.numericUpDown_quick_sale_1_vol_stockAM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_quick_sale_1_vol_stockAM.Visible = false;
            // 
            // label_Quick_Sale_1_OrderType_StockAM
            // 
            this.label_Quick_Sale_1_OrderType_StockAM.AutoSize = true;
            this.label_Quick_Sale_1_OrderType_StockAM.Location = new System.Drawing.Point(273, 4);
            this.label_Quick_Sale_1_OrderType_StockAM.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Sale_1_OrderType_StockAM.Name = "label_Quick_Sale_1_OrderType_StockAM";
            this.label_Quick_Sale_1_OrderType_StockAM.Size = new System.Drawing.Size(95, 12);
            this.label_Quick_Sale_1_OrderType_StockAM.TabIndex = 8;
            this.label_Quick_Sale_1_OrderType_StockAM.Text = "卖出报价方式1：";
            // 
            // label_Quick_Sale_1_Vol_StockAM
            // 
            this.label_Quick_Sale_1_Vol_StockAM.AutoSize = true;
            this.label_Quick_Sale_1_Vol_StockAM.Location = new System.Drawing.Point(508, 4);
            this.label_Quick_Sale_1_Vol_StockAM.Name = "label_Quick_Sale_1_Vol_StockAM";
            this.label_Quick_Sale_1_Vol_StockAM.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Sale_1_Vol_StockAM.TabIndex = 2;
            this.label_Quick_Sale_1_Vol_StockAM.Text = "卖出数量1：";
            this.label_Quick_Sale_1_Vol_StockAM.Visible = false;
            // 
            // label_Quick_Sale_1_Key_StockAM
            // 
            this.label_Quick_Sale_1_Key_StockAM.AutoSize = true;
            this.label_Quick_Sale_1_Key_StockAM.Location = new System.Drawing.Point(3, 4);
            this.label_Quick_Sale_1_Key_StockAM.Name = "label_Quick_Sale_1_Key_StockAM";
            this.label_Quick_Sale_1_Key_StockAM.Size = new System.Drawing.Size(83, 12);
            this.label_Quick_Sale_1_Key_StockAM.TabIndex = 0;
            this.label_Quick_Sale_1_Key_StockAM.Text = "卖出快捷键1：";
            // 
            // label_Quick_Sale_1_Price_StockAM
            // 
            this.label_Quick_Sale_1_Price_StockAM.AutoSize = true;
            this.label_Quick_Sale_1_Price_StockAM.Location = new System.Drawing.Point(130, 4);
            this.label_Quick_Sale_1_Price_StockAM.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Sale_1_Price_StockAM.Name = "label_Quick_Sale_1_Price_StockAM";
            this.label_Quick_Sale_1_Price_StockAM.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Sale_1_Price_StockAM.TabIndex = 6;
            this.label_Quick_Sale_1_Price_StockAM.Text = "卖出价格1：";
            // 
            // panel_quick_buy_1_stockAM
            // 
            this.panel_quick_buy_1_stockAM.Controls.Add(this.textBox_quick_buy_1_key_stockAM);
            this.panel_quick_buy_1_stockAM.Controls.Add(this.comboBox_OrderType_StockHK_quickbuyAM1);
            this.panel_quick_buy_1_stockAM.Controls.Add(this.comboBox_SaleFivePrice_Name_quickbuy1stockAM);
            this.panel_quick_buy_1_stockAM.Controls.Add(this.label_Quick_Buy_1_VolUnit_StockAM);
            this.panel_quick_buy_1_stockAM.Controls.Add(this.numericUpDown_quick_buy_1_vol_stockAM);
            this.panel_quick_buy_1_stockAM.Controls.Add(this.label_Quick_Buy_1_OrderType_StockAM);
            this.panel_quick_buy_1_stockAM.Controls.Add(this.label_Quick_Buy_1_Vol_StockAM);
            this.panel_quick_buy_1_stockAM.Controls.Add(this.label_Quick_Buy_1_Price_StockAM);
            this.panel_quick_buy_1_stockAM.Controls.Add(this.label_Quick_Buy_1_Key_StockAM);
            this.panel_quick_buy_1_stockAM.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quick_buy_1_stockAM.Location = new System.Drawing.Point(0, 0);
            this.panel_quick_buy_1_stockAM.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quick_buy_1_stockAM.Name = "panel_quick_buy_1_stockAM";
            this.panel_quick_buy_1_stockAM.Size = new System.Drawing.Size(744, 23);
            this.panel_quick_buy_1_stockAM.TabIndex = 20;
            // 
            // textBox_quick_buy_1_key_stockAM
            // 
            this.textBox_quick_buy_1_key_stockAM.BackColor = System.Drawing.Color.Black;
            this.textBox_quick_buy_1_key_stockAM.BorderColor = System.Drawing.Color.Silver;
            this.textBox_quick_buy_1_key_stockAM.CanFuShu = false;
            this.textBox_quick_buy_1_key_stockAM.IsIntData = true;
            this.textBox_quick_buy_1_key_stockAM.Location = new System.Drawing.Point(84, 1);
            this.textBox_quick_buy_1_key_stockAM.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_quick_buy_1_key_stockAM.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_quick_buy_1_key_stockAM.MouseWheelChangeValue = false;
            this.textBox_quick_buy_1_key_stockAM.MultiLine = false;
            this.textBox_quick_buy_1_key_stockAM.Name = "textBox_quick_buy_1_key_stockAM";
            this.textBox_quick_buy_1_key_stockAM.needSelectAll = false;
            this.textBox_quick_buy_1_key_stockAM.PassworChar = '\0';
            this.textBox_quick_buy_1_key_stockAM.ReadOnly = false;
            this.textBox_quick_buy_1_key_stockAM.Size = new System.Drawing.Size(40, 22);
            this.textBox_quick_buy_1_key_stockAM.stockInfo = null;
            this.textBox_quick_buy_1_key_stockAM.TabIndex = 23;
            // 
            // comboBox_OrderType_StockHK_quickbuyAM1
            // 
            this.comboBox_OrderType_StockHK_quickbuyAM1.arc = 4;
            this.comboBox_OrderType_StockHK_quickbuyAM1.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuyAM1.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuyAM1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_StockHK_quickbuyAM1.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuyAM1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_StockHK_quickbuyAM1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuyAM1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_quickbuyAM1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_StockHK_quickbuyAM1.DropDownHeight = 200;
            this.comboBox_OrderType_StockHK_quickbuyAM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_StockHK_quickbuyAM1.DropDownWidth = 120;
            this.comboBox_OrderType_StockHK_quickbuyAM1.IsDroppedDown = false;
            this.comboBox_OrderType_StockHK_quickbuyAM1.Location = new System.Drawing.Point(366, 0);
            this.comboBox_OrderType_StockHK_quickbuyAM1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_StockHK_quickbuyAM1.MaxDropDownItems = 8;
            this.comboBox_OrderType_StockHK_quickbuyAM1.Name = "comboBox_OrderType_StockHK_quickbuyAM1";
            this.comboBox_OrderType_StockHK_quickbuyAM1.ReadOnly = false;
            this.comboBox_OrderType_StockHK_quickbuyAM1.SelectedIndex = -1;
            this.comboBox_OrderType_StockHK_quickbuyAM1.SelectedItem = null;
            this.comboBox_OrderType_StockHK_quickbuyAM1.Size = new System.Drawing.Size(120, 22);
            this.comboBox_OrderType_StockHK_quickbuyAM1.Soreted = false;
            this.comboBox_OrderType_StockHK_quickbuyAM1.TabIndex = 22;
            // 
            // comboBox_SaleFivePrice_Name_quickbuy1stockAM
            // 
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.arc = 4;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.BackColor = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.Color1 = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.Color3 = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.ColorBorder = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.DropDownHeight = 200;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.DropDownWidth = 60;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.IsDroppedDown = false;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.Location = new System.Drawing.Point(199, 0);
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.MaxDropDownItems = 8;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.Name = "comboBox_SaleFivePrice_Name_quickbuy1stockAM";
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.ReadOnly = false;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.SelectedIndex = -1;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.SelectedItem = null;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.Size = new System.Drawing.Size(60, 22);
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.Soreted = false;
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.TabIndex = 22;
            // 
            // label_Quick_Buy_1_VolUnit_StockAM
            // 
            this.label_Quick_Buy_1_VolUnit_StockAM.AutoSize = true;
            this.label_Quick_Buy_1_VolUnit_StockAM.Location = new System.Drawing.Point(628, 3);
            this.label_Quick_Buy_1_VolUnit_StockAM.Name = "label_Quick_Buy_1_VolUnit_StockAM";
            this.label_Quick_Buy_1_VolUnit_StockAM.Size = new System.Drawing.Size(17, 12);
            this.label_Quick_Buy_1_VolUnit_StockAM.TabIndex = 5;
            this.label_Quick_Buy_1_VolUnit_StockAM.Text = "股";
            this.label_Quick_Buy_1_VolUnit_StockAM.Visible = false;
            // 
            // numericUpDown_quick_buy_1_vol_stockAM
            // 
            this.numericUpDown_quick_buy_1_vol_stockAM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_quick_buy_1_vol_stockAM.Location = new System.Drawing.Point(576, 0);
            this.numericUpDown_quick_buy_1_vol_stockAM.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_quick_buy_1_vol_stockAM.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDown_quick_buy_1_vol_stockAM.Name = "numericUpDown_quick_buy_1_vol_stockAM";
            this.numericUpDown_quick_buy_1_vol_stockAM.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_quick_buy_1_vol_stockAM.TabIndex = 4;
            this.numericUpDown_quick_buy_1_vol_stockAM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_quick_buy_1_vol_stockAM.Visible = false;
            // 
            // label_Quick_Buy_1_OrderType_StockAM
            // 
            this.label_Quick_Buy_1_OrderType_StockAM.AutoSize = true;
            this.label_Quick_Buy_1_OrderType_StockAM.Location = new System.Drawing.Point(273, 4);
            this.label_Quick_Buy_1_OrderType_StockAM.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Buy_1_OrderType_StockAM.Name = "label_Quick_Buy_1_OrderType_StockAM";
            this.label_Quick_Buy_1_OrderType_StockAM.Size = new System.Drawing.Size(95, 12);
            this.label_Quick_Buy_1_OrderType_StockAM.TabIndex = 8;
            this.label_Quick_Buy_1_OrderType_StockAM.Text = "买入报价方式1：";
            // 
            // label_Quick_Buy_1_Vol_StockAM
            // 
            this.label_Quick_Buy_1_Vol_StockAM.AutoSize = true;
            this.label_Quick_Buy_1_Vol_StockAM.Location = new System.Drawing.Point(508, 3);
            this.label_Quick_Buy_1_Vol_StockAM.Name = "label_Quick_Buy_1_Vol_StockAM";
            this.label_Quick_Buy_1_Vol_StockAM.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Buy_1_Vol_StockAM.TabIndex = 2;
            this.label_Quick_Buy_1_Vol_StockAM.Text = "买入数量1：";
            this.label_Quick_Buy_1_Vol_StockAM.Visible = false;
            // 
            // label_Quick_Buy_1_Price_StockAM
            // 
            this.label_Quick_Buy_1_Price_StockAM.AutoSize = true;
            this.label_Quick_Buy_1_Price_StockAM.Location = new System.Drawing.Point(130, 4);
            this.label_Quick_Buy_1_Price_StockAM.Margin = new System.Windows.Forms.Padding(0);
            this.label_Quick_Buy_1_Price_StockAM.Name = "label_Quick_Buy_1_Price_StockAM";
            this.label_Quick_Buy_1_Price_StockAM.Size = new System.Drawing.Size(71, 12);
            this.label_Quick_Buy_1_Price_StockAM.TabIndex = 6;
            this.label_Quick_Buy_1_Price_StockAM.Text = "买入价格1：";
            // 
            // label_Quick_Buy_1_Key_StockAM
            // 
            this.label_Quick_Buy_1_Key_StockAM.AutoSize = true;
            this.label_Quick_Buy_1_Key_StockAM.Location = new System.Drawing.Point(3, 4);
            this.label_Quick_Buy_1_Key_StockAM.Name = "label_Quick_Buy_1_Key_StockAM";
            this.label_Quick_Buy_1_Key_StockAM.Size = new System.Drawing.Size(83, 12);
            this.label_Quick_Buy_1_Key_StockAM.TabIndex = 0;
            this.label_Quick_Buy_1_Key_StockAM.Text = "买入快捷键1：";
            // 
            // tabControl_ParamSet
            // 
            this.tabControl_ParamSet.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl_ParamSet.Controls.Add(this.tabPage_common);
            this.tabControl_ParamSet.Controls.Add(this.tabPage_stockCN);
            this.tabControl_ParamSet.Controls.Add(this.tabPage_stockAM);
            this.tabControl_ParamSet.Controls.Add(this.tabPage_futuresCN);
            this.tabControl_ParamSet.Controls.Add(this.tabPage_futures);
            this.tabControl_ParamSet.Controls.Add(this.tabPage_stockHK);
            this.tabControl_ParamSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_ParamSet.Location = new System.Drawing.Point(0, 0);
            this.tabControl_ParamSet.Name = "tabControl_ParamSet";
            this.tabControl_ParamSet.SelectedIndex = 0;
            this.tabControl_ParamSet.Size = new System.Drawing.Size(746, 392);
            this.tabControl_ParamSet.TabIndex = 7;
            // 
            // button_save
            // 
            this.button_save.alpha = 255;
            this.button_save.arc = 2;
            this.button_save.BorderColor = System.Drawing.Color.Silver;
            this.button_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_save.Location = new System.Drawing.Point(556, 0);
            this.button_save.Name = "button_save";
            this.button_save.needDrawXuXian = false;
            this.button_save.Size = new System.Drawing.Size(75, 23);
            this.button_save.TabIndex = 3;
            this.button_save.Text = "保 存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_close
            // 
            this.button_close.alpha = 255;
            this.button_close.arc = 2;
            this.button_close.BorderColor = System.Drawing.Color.Silver;
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Location = new System.Drawing.Point(642, 0);
            this.button_close.Name = "button_close";
            this.button_close.needDrawXuXian = false;
            this.button_close.Size = new System.Drawing.Size(75, 23);
            this.button_close.TabIndex = 3;
            this.button_close.Text = "关 闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // FormParamSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(746, 392);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.tabControl_ParamSet);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormParamSet";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数设置";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormParamSet_FormClosing);
            this.Load += new System.EventHandler(this.FormParamSet_Load);
            this.tabPage_common.ResumeLayout(false);
            this.tabControl_common.ResumeLayout(false);
            this.tabPage_orders.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_group_common_order2.ResumeLayout(false);
            this.panel_group_common_order2.PerformLayout();
            this.panel_common_clickorder_orderMethod.ResumeLayout(false);
            this.panel_common_clickorder_orderMethod.PerformLayout();
            this.panel_common_clickorder_pricenum.ResumeLayout(false);
            this.panel_common_clickorder_pricenum.PerformLayout();
            this.panel_common_default_orderTYpe.ResumeLayout(false);
            this.panel_common_default_orderTYpe.PerformLayout();
            this.panel_common_default_orderPrice.ResumeLayout(false);
            this.panel_common_default_orderPrice.PerformLayout();
            this.panel_group_common_order.ResumeLayout(false);
            this.panel_group_common_order.PerformLayout();
            this.tabPage_cancel.ResumeLayout(false);
            this.panel_group_common_cancel.ResumeLayout(false);
            this.panel_group_common_cancel.PerformLayout();
            this.panel_cancelAll.ResumeLayout(false);
            this.tabPage_notice.ResumeLayout(false);
            this.panel_group_common_notice.ResumeLayout(false);
            this.panel_group_common_notice.PerformLayout();
            this.panel_leaveLockSysytem.ResumeLayout(false);
            this.tabPage_stockCN.ResumeLayout(false);
            this.panel_group_2_stockcn.ResumeLayout(false);
            this.panel_quick_sale_2_stockcn.ResumeLayout(false);
            this.panel_quick_sale_2_stockcn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_2_vol_stockcn)).EndInit();
            this.panel_quick_buy_2_stockcn.ResumeLayout(false);
            this.panel_quick_buy_2_stockcn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_2_vol_stockcn)).EndInit();
            this.panel_group_1_stockcn.ResumeLayout(false);
            this.panel_quick_sale_1_stockcn.ResumeLayout(false);
            this.panel_quick_sale_1_stockcn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_1_vol_stockcn)).EndInit();
            this.panel_quick_buy_1_stockcn.ResumeLayout(false);
            this.panel_quick_buy_1_stockcn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_1_vol_stockcn)).EndInit();
            this.tabPage_stockHK.ResumeLayout(false);
            this.panel_quick_group_2_stockhk.ResumeLayout(false);
            this.panel_quick_sale_2_stockhk.ResumeLayout(false);
            this.panel_quick_sale_2_stockhk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_2_vol_stockhk)).EndInit();
            this.panel_quick_buy_2_stockhk.ResumeLayout(false);
            this.panel_quick_buy_2_stockhk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_2_vol_stockhk)).EndInit();
            this.panel_quick_group_1_stockhk.ResumeLayout(false);
            this.panel_quick_sale_1_stockhk.ResumeLayout(false);
            this.panel_quick_sale_1_stockhk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_1_vol_stockhk)).EndInit();
            this.panel_quick_buy_1_stockhk.ResumeLayout(false);
            this.panel_quick_buy_1_stockhk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_1_vol_stockhk)).EndInit();
            this.tabPage_futures.ResumeLayout(false);
            this.panel_cancelset.ResumeLayout(false);
            this.panel_cancelset.PerformLayout();
            this.panel_pingcang.ResumeLayout(false);
            this.panel_pingcang.PerformLayout();
            this.panel_quick_group_2_futures.ResumeLayout(false);
            this.panel_quick_sale_2_futures.ResumeLayout(false);
            this.panel_quick_sale_2_futures.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_2_vol_futures)).EndInit();
            this.panel_quick_buy_2_futures.ResumeLayout(false);
            this.panel_quick_buy_2_futures.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_2_vol_futures)).EndInit();
            this.panel_quick_group_1_futures.ResumeLayout(false);
            this.panel_quick_sale_1_futures.ResumeLayout(false);
            this.panel_quick_sale_1_futures.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_1_vol_futures)).EndInit();
            this.panel_quick_buy_1_futures.ResumeLayout(false);
            this.panel_quick_buy_1_futures.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_1_vol_futures)).EndInit();
            this.tabPage_futuresCN.ResumeLayout(false);
            this.panel_quick_group_2_futurescn.ResumeLayout(false);
            this.panel_quick_sale_2_futurescn.ResumeLayout(false);
            this.panel_quick_sale_2_futurescn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_2_vol_futurescn)).EndInit();
            this.panel_quick_buy_2_futurescn.ResumeLayout(false);
            this.panel_quick_buy_2_futurescn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_2_vol_futurescn)).EndInit();
            this.panel_quick_group_1_futurescn.ResumeLayout(false);
            this.panel_quick_sale_1_futurescn.ResumeLayout(false);
            this.panel_quick_sale_1_futurescn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_1_vol_futurescn)).EndInit();
            this.panel_quick_buy_1_futurescn.ResumeLayout(false);
            this.panel_quick_buy_1_futurescn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_1_vol_futurescn)).EndInit();
            this.tabPage_stockAM.ResumeLayout(false);
            this.panel_quick_group_2_stockAM.ResumeLayout(false);
            this.panel_quick_sale_2_stockAM.ResumeLayout(false);
            this.panel_quick_sale_2_stockAM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_2_vol_stockAM)).EndInit();
            this.panel_quick_buy_2_stockAM.ResumeLayout(false);
            this.panel_quick_buy_2_stockAM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_2_vol_stockAM)).EndInit();
            this.panel_quick_group_1_stockAM.ResumeLayout(false);
            this.panel_quick_sale_1_stockAM.ResumeLayout(false);
            this.panel_quick_sale_1_stockAM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_1_vol_stockAM)).EndInit();
            this.panel_quick_buy_1_stockAM.ResumeLayout(false);
            this.panel_quick_buy_1_stockAM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_1_vol_stockAM)).EndInit();
            this.tabControl_ParamSet.ResumeLayout(false);
            this.ResumeLayout(false);

        }
	}
}
