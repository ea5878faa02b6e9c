/*
 * Sets layout, captions and defaults for the quick-order hotkey rows on the futures and US-stock
 * tabs.
 */
using System.Windows.Forms;
using FenneLio;
using BaseLib;
using CommonClassLib;

namespace VelnoVik
{
    /// <summary>
    /// 系统参数设置界面
    /// </summary>
    public partial class FormParamSet : DummyDoc, FormInterface
    {
                /// <summary>
                /// With Dock set to Top, the panel added last sits highest, so each buy row appears
                /// above its sale row.
                /// </summary>
                private void InitializeComponentPart5()
                {
                        this.panel_quick_buy_2_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_2_Vol_FuturesCN);
                        this.panel_quick_buy_2_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_2_Key_FuturesCN);
                        this.panel_quick_buy_2_futurescn.Dock = System.Windows.Forms.DockStyle.Top;
                        this.panel_quick_buy_2_futurescn.Location = new System.Drawing.Point(0, 0);
                        this.panel_quick_buy_2_futurescn.Name = "panel_quick_buy_2_futurescn";
                        this.panel_quick_buy_2_futurescn.Size = new System.Drawing.Size(744, 23);
                        this.panel_quick_buy_2_futurescn.TabIndex = 14;
                        this.textBox_quick_buy_2_key_futurescn.BackColor = System.Drawing.Color.Black;
                        this.textBox_quick_buy_2_key_futurescn.BorderColor = System.Drawing.Color.Silver;
                        this.textBox_quick_buy_2_key_futurescn.CanFuShu = false;
                        this.textBox_quick_buy_2_key_futurescn.IsIntData = true;
                        this.textBox_quick_buy_2_key_futurescn.Location = new System.Drawing.Point(84, 1);
                        this.textBox_quick_buy_2_key_futurescn.Margin = new System.Windows.Forms.Padding(0);
                        this.textBox_quick_buy_2_key_futurescn.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
                        this.textBox_quick_buy_2_key_futurescn.MouseWheelChangeValue = false;
                        this.textBox_quick_buy_2_key_futurescn.MultiLine = false;
                        this.textBox_quick_buy_2_key_futurescn.Name = "textBox_quick_buy_2_key_futurescn";
                        this.textBox_quick_buy_2_key_futurescn.needSelectAll = false;
                        this.textBox_quick_buy_2_key_futurescn.PassworChar = '\0';
                        this.textBox_quick_buy_2_key_futurescn.ReadOnly = false;
                        this.textBox_quick_buy_2_key_futurescn.Size = new System.Drawing.Size(40, 22);
                        this.textBox_quick_buy_2_key_futurescn.stockInfo = null;
                        this.textBox_quick_buy_2_key_futurescn.TabIndex = 20;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.arc = 4;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.BackColor = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.Color1 = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.Color2 = System.Drawing.Color.Gainsboro;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.Color3 = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.Color4 = System.Drawing.Color.PaleGoldenrod;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.ColorBorder = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.ColorDropButton = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.DrawMode = System.Windows.Forms.DrawMode.Normal;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.DropDownHeight = 200;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.DropDownWidth = 120;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.IsDroppedDown = false;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.Location = new System.Drawing.Point(366, 0);
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.Margin = new System.Windows.Forms.Padding(0);
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.MaxDropDownItems = 8;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.Name = "comboBox_OrderType_TradeFutures_quickbuycn2";
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.ReadOnly = false;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.SelectedIndex = -1;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.SelectedItem = null;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.Size = new System.Drawing.Size(120, 22);
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.Soreted = false;
                        this.comboBox_OrderType_TradeFutures_quickbuycn2.TabIndex = 19;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.arc = 4;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.BackColor = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.Color1 = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.Color2 = System.Drawing.Color.Gainsboro;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.Color3 = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.Color4 = System.Drawing.Color.PaleGoldenrod;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.ColorBorder = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.ColorDropButton = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.DrawMode = System.Windows.Forms.DrawMode.Normal;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.DropDownHeight = 200;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.DropDownWidth = 60;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.IsDroppedDown = false;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.Location = new System.Drawing.Point(199, 0);
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.Margin = new System.Windows.Forms.Padding(0);
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.MaxDropDownItems = 8;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.Name = "comboBox_BuyFivePrice_Name_quickbuy2futurescn";
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.ReadOnly = false;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.SelectedIndex = -1;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.SelectedItem = null;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.Size = new System.Drawing.Size(60, 22);
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.Soreted = false;
                        this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.TabIndex = 16;
                        this.label_Quick_Buy_2_OrderType_FuturesCN.AutoSize = true;
                        this.label_Quick_Buy_2_OrderType_FuturesCN.Location = new System.Drawing.Point(273, 4);
                        this.label_Quick_Buy_2_OrderType_FuturesCN.Margin = new System.Windows.Forms.Padding(0);
                        this.label_Quick_Buy_2_OrderType_FuturesCN.Name = "label_Quick_Buy_2_OrderType_FuturesCN";
                        this.label_Quick_Buy_2_OrderType_FuturesCN.Size = new System.Drawing.Size(95, 12);
                        this.label_Quick_Buy_2_OrderType_FuturesCN.TabIndex = 8;
                        this.label_Quick_Buy_2_OrderType_FuturesCN.Text = "买入报价方式2：";
                        this.label_Quick_Buy_2_Price_FuturesCN.AutoSize = true;
                        this.label_Quick_Buy_2_Price_FuturesCN.Location = new System.Drawing.Point(130, 4);
                        this.label_Quick_Buy_2_Price_FuturesCN.Margin = new System.Windows.Forms.Padding(0);
                        this.label_Quick_Buy_2_Price_FuturesCN.Name = "label_Quick_Buy_2_Price_FuturesCN";
                        this.label_Quick_Buy_2_Price_FuturesCN.Size = new System.Drawing.Size(71, 12);
                        this.label_Quick_Buy_2_Price_FuturesCN.TabIndex = 6;
                        this.label_Quick_Buy_2_Price_FuturesCN.Text = "买入价格2：";
                        this.label_Quick_Buy_2_VolUnit_FuturesCN.AutoSize = true;
                        this.label_Quick_Buy_2_VolUnit_FuturesCN.Location = new System.Drawing.Point(616, 4);
                        this.label_Quick_Buy_2_VolUnit_FuturesCN.Name = "label_Quick_Buy_2_VolUnit_FuturesCN";
                        this.label_Quick_Buy_2_VolUnit_FuturesCN.Size = new System.Drawing.Size(17, 12);
                        this.label_Quick_Buy_2_VolUnit_FuturesCN.TabIndex = 5;
                        this.label_Quick_Buy_2_VolUnit_FuturesCN.Text = "手";
                        this.label_Quick_Buy_2_VolUnit_FuturesCN.Visible = false;
                        this.numericUpDown_quick_buy_2_vol_futurescn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        this.numericUpDown_quick_buy_2_vol_futurescn.Location = new System.Drawing.Point(564, 1);
                        this.numericUpDown_quick_buy_2_vol_futurescn.Margin = new System.Windows.Forms.Padding(0);
                        this.numericUpDown_quick_buy_2_vol_futurescn.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
                        this.numericUpDown_quick_buy_2_vol_futurescn.Name = "numericUpDown_quick_buy_2_vol_futurescn";
                        this.numericUpDown_quick_buy_2_vol_futurescn.Size = new System.Drawing.Size(50, 21);
                        this.numericUpDown_quick_buy_2_vol_futurescn.TabIndex = 4;
                        this.numericUpDown_quick_buy_2_vol_futurescn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
                        this.numericUpDown_quick_buy_2_vol_futurescn.Visible = false;
                        this.label_Quick_Buy_2_Vol_FuturesCN.AutoSize = true;
                        this.label_Quick_Buy_2_Vol_FuturesCN.Location = new System.Drawing.Point(496, 4);
                        this.label_Quick_Buy_2_Vol_FuturesCN.Name = "label_Quick_Buy_2_Vol_FuturesCN";
                        this.label_Quick_Buy_2_Vol_FuturesCN.Size = new System.Drawing.Size(71, 12);
                        this.label_Quick_Buy_2_Vol_FuturesCN.TabIndex = 2;
                        this.label_Quick_Buy_2_Vol_FuturesCN.Text = "买入数量2：";
                        this.label_Quick_Buy_2_Vol_FuturesCN.Visible = false;
                        this.label_Quick_Buy_2_Key_FuturesCN.AutoSize = true;
                        this.label_Quick_Buy_2_Key_FuturesCN.Location = new System.Drawing.Point(3, 4);
                        this.label_Quick_Buy_2_Key_FuturesCN.Name = "label_Quick_Buy_2_Key_FuturesCN";
                        this.label_Quick_Buy_2_Key_FuturesCN.Size = new System.Drawing.Size(83, 12);
                        this.label_Quick_Buy_2_Key_FuturesCN.TabIndex = 0;
                        this.label_Quick_Buy_2_Key_FuturesCN.Text = "买入快捷键2：";
                        this.panel_quick_group_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.panel_quick_sale_1_futurescn);
                        this.panel_quick_group_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.panel_quick_buy_1_futurescn);
                        this.panel_quick_group_1_futurescn.Dock = System.Windows.Forms.DockStyle.Top;
                        this.panel_quick_group_1_futurescn.Location = new System.Drawing.Point(0, 0);
                        this.panel_quick_group_1_futurescn.Name = "panel_quick_group_1_futurescn";
                        this.panel_quick_group_1_futurescn.Size = new System.Drawing.Size(744, 50);
                        this.panel_quick_group_1_futurescn.TabIndex = 4;
                        this.panel_quick_sale_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.textBox_quick_sale_1_key_futurescn);
                        this.panel_quick_sale_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.comboBox_OrderType_TradeFutures_quicksalecn1);
                        this.panel_quick_sale_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.comboBox_BuyFivePrice_Name_quicksale1futurescn);
                        this.panel_quick_sale_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_1_OrderType_FuturesCN);
                        this.panel_quick_sale_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_1_Price_FuturesCN);
                        this.panel_quick_sale_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_1_VolUnit_FuturesCN);
                        this.panel_quick_sale_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.numericUpDown_quick_sale_1_vol_futurescn);
                        this.panel_quick_sale_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_1_Vol_FuturesCN);
                        this.panel_quick_sale_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_1_Key_FuturesCN);
                        this.panel_quick_sale_1_futurescn.Dock = System.Windows.Forms.DockStyle.Top;
                        this.panel_quick_sale_1_futurescn.Location = new System.Drawing.Point(0, 23);
                        this.panel_quick_sale_1_futurescn.Name = "panel_quick_sale_1_futurescn";
                        this.panel_quick_sale_1_futurescn.Size = new System.Drawing.Size(744, 23);
                        this.panel_quick_sale_1_futurescn.TabIndex = 15;
                        this.textBox_quick_sale_1_key_futurescn.BackColor = System.Drawing.Color.Black;
                        this.textBox_quick_sale_1_key_futurescn.BorderColor = System.Drawing.Color.Silver;
                        this.textBox_quick_sale_1_key_futurescn.CanFuShu = false;
                        this.textBox_quick_sale_1_key_futurescn.IsIntData = true;
                        this.textBox_quick_sale_1_key_futurescn.Location = new System.Drawing.Point(84, 1);
                        this.textBox_quick_sale_1_key_futurescn.Margin = new System.Windows.Forms.Padding(0);
                        this.textBox_quick_sale_1_key_futurescn.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
                        this.textBox_quick_sale_1_key_futurescn.MouseWheelChangeValue = false;
                        this.textBox_quick_sale_1_key_futurescn.MultiLine = false;
                        this.textBox_quick_sale_1_key_futurescn.Name = "textBox_quick_sale_1_key_futurescn";
                        this.textBox_quick_sale_1_key_futurescn.needSelectAll = false;
                        this.textBox_quick_sale_1_key_futurescn.PassworChar = '\0';
                        this.textBox_quick_sale_1_key_futurescn.ReadOnly = false;
                        this.textBox_quick_sale_1_key_futurescn.Size = new System.Drawing.Size(40, 22);
                        this.textBox_quick_sale_1_key_futurescn.stockInfo = null;
                        this.textBox_quick_sale_1_key_futurescn.TabIndex = 19;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.arc = 4;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.BackColor = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.Color1 = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.Color2 = System.Drawing.Color.Gainsboro;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.Color3 = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.Color4 = System.Drawing.Color.PaleGoldenrod;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.ColorBorder = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.ColorDropButton = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.DrawMode = System.Windows.Forms.DrawMode.Normal;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.DropDownHeight = 200;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.DropDownWidth = 120;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.IsDroppedDown = false;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.Location = new System.Drawing.Point(366, 0);
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.Margin = new System.Windows.Forms.Padding(0);
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.MaxDropDownItems = 8;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.Name = "comboBox_OrderType_TradeFutures_quicksalecn1";
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.ReadOnly = false;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.SelectedIndex = -1;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.SelectedItem = null;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.Size = new System.Drawing.Size(120, 22);
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.Soreted = false;
                        this.comboBox_OrderType_TradeFutures_quicksalecn1.TabIndex = 18;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.arc = 4;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.BackColor = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.Color1 = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.Color2 = System.Drawing.Color.Gainsboro;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.Color3 = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.Color4 = System.Drawing.Color.PaleGoldenrod;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.ColorBorder = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.ColorDropButton = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.DrawMode = System.Windows.Forms.DrawMode.Normal;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.DropDownHeight = 200;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.DropDownWidth = 60;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.IsDroppedDown = false;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.Location = new System.Drawing.Point(199, 0);
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.Margin = new System.Windows.Forms.Padding(0);
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.MaxDropDownItems = 8;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.Name = "comboBox_BuyFivePrice_Name_quicksale1futurescn";
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.ReadOnly = false;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.SelectedIndex = -1;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.SelectedItem = null;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.Size = new System.Drawing.Size(60, 22);
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.Soreted = false;
                        this.comboBox_BuyFivePrice_Name_quicksale1futurescn.TabIndex = 15;
                        this.label_Quick_Sale_1_OrderType_FuturesCN.AutoSize = true;
                        this.label_Quick_Sale_1_OrderType_FuturesCN.Location = new System.Drawing.Point(273, 4);
                        this.label_Quick_Sale_1_OrderType_FuturesCN.Margin = new System.Windows.Forms.Padding(0);
                        this.label_Quick_Sale_1_OrderType_FuturesCN.Name = "label_Quick_Sale_1_OrderType_FuturesCN";
                        this.label_Quick_Sale_1_OrderType_FuturesCN.Size = new System.Drawing.Size(95, 12);
                        this.label_Quick_Sale_1_OrderType_FuturesCN.TabIndex = 8;
                        this.label_Quick_Sale_1_OrderType_FuturesCN.Text = "卖出报价方式1：";
                        this.label_Quick_Sale_1_Price_FuturesCN.AutoSize = true;
                        this.label_Quick_Sale_1_Price_FuturesCN.Location = new System.Drawing.Point(130, 4);
                        this.label_Quick_Sale_1_Price_FuturesCN.Margin = new System.Windows.Forms.Padding(0);
                        this.label_Quick_Sale_1_Price_FuturesCN.Name = "label_Quick_Sale_1_Price_FuturesCN";
                        this.label_Quick_Sale_1_Price_FuturesCN.Size = new System.Drawing.Size(71, 12);
                        this.label_Quick_Sale_1_Price_FuturesCN.TabIndex = 6;
                        this.label_Quick_Sale_1_Price_FuturesCN.Text = "卖出价格1：";
                        this.label_Quick_Sale_1_VolUnit_FuturesCN.AutoSize = true;
                        this.label_Quick_Sale_1_VolUnit_FuturesCN.Location = new System.Drawing.Point(616, 4);
                        this.label_Quick_Sale_1_VolUnit_FuturesCN.Name = "label_Quick_Sale_1_VolUnit_FuturesCN";
                        this.label_Quick_Sale_1_VolUnit_FuturesCN.Size = new System.Drawing.Size(17, 12);
                        this.label_Quick_Sale_1_VolUnit_FuturesCN.TabIndex = 5;
                        this.label_Quick_Sale_1_VolUnit_FuturesCN.Text = "手";
                        this.label_Quick_Sale_1_VolUnit_FuturesCN.Visible = false;
                        this.numericUpDown_quick_sale_1_vol_futurescn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        this.numericUpDown_quick_sale_1_vol_futurescn.Location = new System.Drawing.Point(564, 1);
                        this.numericUpDown_quick_sale_1_vol_futurescn.Margin = new System.Windows.Forms.Padding(0);
                        this.numericUpDown_quick_sale_1_vol_futurescn.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
                        this.numericUpDown_quick_sale_1_vol_futurescn.Name = "numericUpDown_quick_sale_1_vol_futurescn";
                        this.numericUpDown_quick_sale_1_vol_futurescn.Size = new System.Drawing.Size(50, 21);
                        this.numericUpDown_quick_sale_1_vol_futurescn.TabIndex = 4;
                        this.numericUpDown_quick_sale_1_vol_futurescn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
                        this.numericUpDown_quick_sale_1_vol_futurescn.Visible = false;
                        this.label_Quick_Sale_1_Vol_FuturesCN.AutoSize = true;
                        this.label_Quick_Sale_1_Vol_FuturesCN.Location = new System.Drawing.Point(496, 4);
                        this.label_Quick_Sale_1_Vol_FuturesCN.Name = "label_Quick_Sale_1_Vol_FuturesCN";
                        this.label_Quick_Sale_1_Vol_FuturesCN.Size = new System.Drawing.Size(71, 12);
                        this.label_Quick_Sale_1_Vol_FuturesCN.TabIndex = 2;
                        this.label_Quick_Sale_1_Vol_FuturesCN.Text = "卖出数量1：";
                        this.label_Quick_Sale_1_Vol_FuturesCN.Visible = false;
                        this.label_Quick_Sale_1_Key_FuturesCN.AutoSize = true;
                        this.label_Quick_Sale_1_Key_FuturesCN.Location = new System.Drawing.Point(3, 4);
                        this.label_Quick_Sale_1_Key_FuturesCN.Name = "label_Quick_Sale_1_Key_FuturesCN";
                        this.label_Quick_Sale_1_Key_FuturesCN.Size = new System.Drawing.Size(83, 12);
                        this.label_Quick_Sale_1_Key_FuturesCN.TabIndex = 0;
                        this.label_Quick_Sale_1_Key_FuturesCN.Text = "卖出快捷键1：";
                        this.panel_quick_buy_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.textBox_quick_buy_1_key_futurescn);
                        this.panel_quick_buy_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.comboBox_OrderType_TradeFutures_quickbuycn1);
                        this.panel_quick_buy_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.comboBox_SaleFivePrice_Name_quickbuy1futurescn);
                        this.panel_quick_buy_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_1_OrderType_FuturesCN);
                        this.panel_quick_buy_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_1_Price_FuturesCN);
                        this.panel_quick_buy_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_1_VolUnit_FuturesCN);
                        this.panel_quick_buy_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.numericUpDown_quick_buy_1_vol_futurescn);
                        this.panel_quick_buy_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_1_Vol_FuturesCN);
                        this.panel_quick_buy_1_futurescn.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_1_Key_FuturesCN);
                        this.panel_quick_buy_1_futurescn.Dock = System.Windows.Forms.DockStyle.Top;
                        this.panel_quick_buy_1_futurescn.Location = new System.Drawing.Point(0, 0);
                        this.panel_quick_buy_1_futurescn.Name = "panel_quick_buy_1_futurescn";
                        this.panel_quick_buy_1_futurescn.Size = new System.Drawing.Size(744, 23);
                        this.panel_quick_buy_1_futurescn.TabIndex = 14;
                        this.textBox_quick_buy_1_key_futurescn.BackColor = System.Drawing.Color.Black;
                        this.textBox_quick_buy_1_key_futurescn.BorderColor = System.Drawing.Color.Silver;
                        this.textBox_quick_buy_1_key_futurescn.CanFuShu = false;
                        this.textBox_quick_buy_1_key_futurescn.IsIntData = true;
                        this.textBox_quick_buy_1_key_futurescn.Location = new System.Drawing.Point(84, 1);
                        this.textBox_quick_buy_1_key_futurescn.Margin = new System.Windows.Forms.Padding(0);
                        this.textBox_quick_buy_1_key_futurescn.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
                        this.textBox_quick_buy_1_key_futurescn.MouseWheelChangeValue = false;
                        this.textBox_quick_buy_1_key_futurescn.MultiLine = false;
                        this.textBox_quick_buy_1_key_futurescn.Name = "textBox_quick_buy_1_key_futurescn";
                        this.textBox_quick_buy_1_key_futurescn.needSelectAll = false;
                        this.textBox_quick_buy_1_key_futurescn.PassworChar = '\0';
                        this.textBox_quick_buy_1_key_futurescn.ReadOnly = false;
                        this.textBox_quick_buy_1_key_futurescn.Size = new System.Drawing.Size(40, 22);
                        this.textBox_quick_buy_1_key_futurescn.stockInfo = null;
                        this.textBox_quick_buy_1_key_futurescn.TabIndex = 18;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.arc = 4;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.BackColor = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.Color1 = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.Color2 = System.Drawing.Color.Gainsboro;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.Color3 = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.Color4 = System.Drawing.Color.PaleGoldenrod;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.ColorBorder = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.ColorDropButton = System.Drawing.Color.White;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.DrawMode = System.Windows.Forms.DrawMode.Normal;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.DropDownHeight = 200;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.DropDownWidth = 120;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.IsDroppedDown = false;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.Location = new System.Drawing.Point(366, 0);
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.Margin = new System.Windows.Forms.Padding(0);
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.MaxDropDownItems = 8;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.Name = "comboBox_OrderType_TradeFutures_quickbuycn1";
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.ReadOnly = false;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.SelectedIndex = -1;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.SelectedItem = null;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.Size = new System.Drawing.Size(120, 22);
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.Soreted = false;
                        this.comboBox_OrderType_TradeFutures_quickbuycn1.TabIndex = 17;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.arc = 4;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.BackColor = System.Drawing.Color.White;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.Color1 = System.Drawing.Color.White;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.Color2 = System.Drawing.Color.Gainsboro;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.Color3 = System.Drawing.Color.White;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.Color4 = System.Drawing.Color.PaleGoldenrod;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.ColorBorder = System.Drawing.Color.White;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.ColorDropButton = System.Drawing.Color.White;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.DrawMode = System.Windows.Forms.DrawMode.Normal;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.DropDownHeight = 200;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.DropDownWidth = 60;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.IsDroppedDown = false;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.Location = new System.Drawing.Point(199, 0);
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.Margin = new System.Windows.Forms.Padding(0);
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.MaxDropDownItems = 8;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.Name = "comboBox_SaleFivePrice_Name_quickbuy1futurescn";
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.ReadOnly = false;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.SelectedIndex = -1;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.SelectedItem = null;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.Size = new System.Drawing.Size(60, 22);
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.Soreted = false;
                        this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.TabIndex = 14;
                        this.label_Quick_Buy_1_OrderType_FuturesCN.AutoSize = true;
                        this.label_Quick_Buy_1_OrderType_FuturesCN.Location = new System.Drawing.Point(273, 4);
                        this.label_Quick_Buy_1_OrderType_FuturesCN.Margin = new System.Windows.Forms.Padding(0);
                        this.label_Quick_Buy_1_OrderType_FuturesCN.Name = "label_Quick_Buy_1_OrderType_FuturesCN";
                        this.label_Quick_Buy_1_OrderType_FuturesCN.Size = new System.Drawing.Size(95, 12);
                        this.label_Quick_Buy_1_OrderType_FuturesCN.TabIndex = 8;
                        this.label_Quick_Buy_1_OrderType_FuturesCN.Text = "买入报价方式1：";
                        this.label_Quick_Buy_1_Price_FuturesCN.AutoSize = true;
                        this.label_Quick_Buy_1_Price_FuturesCN.Location = new System.Drawing.Point(130, 4);
                        this.label_Quick_Buy_1_Price_FuturesCN.Margin = new System.Windows.Forms.Padding(0);
                        this.label_Quick_Buy_1_Price_FuturesCN.Name = "label_Quick_Buy_1_Price_FuturesCN";
                        this.label_Quick_Buy_1_Price_FuturesCN.Size = new System.Drawing.Size(71, 12);
                        this.label_Quick_Buy_1_Price_FuturesCN.TabIndex = 6;
                        this.label_Quick_Buy_1_Price_FuturesCN.Text = "买入价格1：";
                        this.label_Quick_Buy_1_VolUnit_FuturesCN.AutoSize = true;
                        this.label_Quick_Buy_1_VolUnit_FuturesCN.Location = new System.Drawing.Point(616, 4);
                        this.label_Quick_Buy_1_VolUnit_FuturesCN.Name = "label_Quick_Buy_1_VolUnit_FuturesCN";
                        this.label_Quick_Buy_1_VolUnit_FuturesCN.Size = new System.Drawing.Size(17, 12);
                        this.label_Quick_Buy_1_VolUnit_FuturesCN.TabIndex = 5;
                        this.label_Quick_Buy_1_VolUnit_FuturesCN.Text = "手";
                        this.label_Quick_Buy_1_VolUnit_FuturesCN.Visible = false;
                        this.numericUpDown_quick_buy_1_vol_futurescn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        this.numericUpDown_quick_buy_1_vol_futurescn.Location = new System.Drawing.Point(564, 1);
                        this.numericUpDown_quick_buy_1_vol_futurescn.Margin = new System.Windows.Forms.Padding(0);
                        this.numericUpDown_quick_buy_1_vol_futurescn.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
                        this.numericUpDown_quick_buy_1_vol_futurescn.Name = "numericUpDown_quick_buy_1_vol_futurescn";
                        this.numericUpDown_quick_buy_1_vol_futurescn.Size = new System.Drawing.Size(50, 21);
                        this.numericUpDown_quick_buy_1_vol_futurescn.TabIndex = 4;
                        this.numericUpDown_quick_buy_1_vol_futurescn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
                        this.numericUpDown_quick_buy_1_vol_futurescn.Visible = false;
                        this.label_Quick_Buy_1_Vol_FuturesCN.AutoSize = true;
                        this.label_Quick_Buy_1_Vol_FuturesCN.Location = new System.Drawing.Point(496, 4);
                        this.label_Quick_Buy_1_Vol_FuturesCN.Name = "label_Quick_Buy_1_Vol_FuturesCN";
                        this.label_Quick_Buy_1_Vol_FuturesCN.Size = new System.Drawing.Size(71, 12);
                        this.label_Quick_Buy_1_Vol_FuturesCN.TabIndex = 2;
                        this.label_Quick_Buy_1_Vol_FuturesCN.Text = "买入数量1：";
                        this.label_Quick_Buy_1_Vol_FuturesCN.Visible = false;
                        this.label_Quick_Buy_1_Key_FuturesCN.AutoSize = true;
                        this.label_Quick_Buy_1_Key_FuturesCN.Location = new System.Drawing.Point(3, 4);
                        this.label_Quick_Buy_1_Key_FuturesCN.Name = "label_Quick_Buy_1_Key_FuturesCN";
                        this.label_Quick_Buy_1_Key_FuturesCN.Size = new System.Drawing.Size(83, 12);
                        this.label_Quick_Buy_1_Key_FuturesCN.TabIndex = 0;
                        this.label_Quick_Buy_1_Key_FuturesCN.Text = "买入快捷键1：";
                        this.tabPage_stockAM.Controls.Add((System.Windows.Forms.Control)this.panel_quick_group_2_stockAM);
                        this.tabPage_stockAM.Controls.Add((System.Windows.Forms.Control)this.panel_quick_group_1_stockAM);
                        this.tabPage_stockAM.Location = new System.Drawing.Point(1, 25);
                        this.tabPage_stockAM.Name = "tabPage_stockAM";
                        this.tabPage_stockAM.Size = new System.Drawing.Size(744, 366);
                        this.tabPage_stockAM.TabIndex = 6;
                        this.tabPage_stockAM.Text = "美股快速下单";
                        this.tabPage_stockAM.UseVisualStyleBackColor = true;
                        this.panel_quick_group_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.panel_quick_sale_2_stockAM);
                        this.panel_quick_group_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.panel_quick_buy_2_stockAM);
                        this.panel_quick_group_2_stockAM.Dock = System.Windows.Forms.DockStyle.Top;
                        this.panel_quick_group_2_stockAM.Location = new System.Drawing.Point(0, 50);
                        this.panel_quick_group_2_stockAM.Name = "panel_quick_group_2_stockAM";
                        this.panel_quick_group_2_stockAM.Size = new System.Drawing.Size(744, 50);
                        this.panel_quick_group_2_stockAM.TabIndex = 21;
                        this.panel_quick_sale_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.textBox_quick_sale_2_key_stockAM);
                        this.panel_quick_sale_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.comboBox_OrderType_StockHK_quicksaleAM2);
                        this.panel_quick_sale_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.comboBox_SaleFivePrice_Name_quicksale2stockAM);
                        this.panel_quick_sale_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_2_VolUnit_StockAM);
                        this.panel_quick_sale_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.numericUpDown_quick_sale_2_vol_stockAM);
                        this.panel_quick_sale_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_2_OrderType_StockAM);
                        this.panel_quick_sale_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_2_Vol_StockAM);
                        this.panel_quick_sale_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_2_Price_StockAM);
                        this.panel_quick_sale_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_2_Key_StockAM);
                        this.panel_quick_sale_2_stockAM.Dock = System.Windows.Forms.DockStyle.Top;
                        this.panel_quick_sale_2_stockAM.Location = new System.Drawing.Point(0, 23);
                        this.panel_quick_sale_2_stockAM.Name = "panel_quick_sale_2_stockAM";
                        this.panel_quick_sale_2_stockAM.Size = new System.Drawing.Size(744, 23);
                        this.panel_quick_sale_2_stockAM.TabIndex = 19;
                        this.textBox_quick_sale_2_key_stockAM.BackColor = System.Drawing.Color.Black;
                        this.textBox_quick_sale_2_key_stockAM.BorderColor = System.Drawing.Color.Silver;
                        this.textBox_quick_sale_2_key_stockAM.CanFuShu = false;
                        this.textBox_quick_sale_2_key_stockAM.IsIntData = true;
                        this.textBox_quick_sale_2_key_stockAM.Location = new System.Drawing.Point(84, 1);
                        this.textBox_quick_sale_2_key_stockAM.Margin = new System.Windows.Forms.Padding(0);
                        this.textBox_quick_sale_2_key_stockAM.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
                        this.textBox_quick_sale_2_key_stockAM.MouseWheelChangeValue = false;
                        this.textBox_quick_sale_2_key_stockAM.MultiLine = false;
                        this.textBox_quick_sale_2_key_stockAM.Name = "textBox_quick_sale_2_key_stockAM";
                        this.textBox_quick_sale_2_key_stockAM.needSelectAll = false;
                        this.textBox_quick_sale_2_key_stockAM.PassworChar = '\0';
                        this.textBox_quick_sale_2_key_stockAM.ReadOnly = false;
                        this.textBox_quick_sale_2_key_stockAM.Size = new System.Drawing.Size(40, 22);
                        this.textBox_quick_sale_2_key_stockAM.stockInfo = null;
                        this.textBox_quick_sale_2_key_stockAM.TabIndex = 26;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.arc = 4;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.BackColor = System.Drawing.Color.White;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.Color1 = System.Drawing.Color.White;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.Color2 = System.Drawing.Color.Gainsboro;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.Color3 = System.Drawing.Color.White;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.Color4 = System.Drawing.Color.PaleGoldenrod;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.ColorBorder = System.Drawing.Color.White;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.ColorDropButton = System.Drawing.Color.White;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.DrawMode = System.Windows.Forms.DrawMode.Normal;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.DropDownHeight = 200;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.DropDownWidth = 120;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.IsDroppedDown = false;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.Location = new System.Drawing.Point(366, 0);
                        this.comboBox_OrderType_StockHK_quicksaleAM2.Margin = new System.Windows.Forms.Padding(0);
                        this.comboBox_OrderType_StockHK_quicksaleAM2.MaxDropDownItems = 8;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.Name = "comboBox_OrderType_StockHK_quicksaleAM2";
                        this.comboBox_OrderType_StockHK_quicksaleAM2.ReadOnly = false;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.SelectedIndex = -1;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.SelectedItem = null;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.Size = new System.Drawing.Size(120, 22);
                        this.comboBox_OrderType_StockHK_quicksaleAM2.Soreted = false;
                        this.comboBox_OrderType_StockHK_quicksaleAM2.TabIndex = 25;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.arc = 4;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.BackColor = System.Drawing.Color.White;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.Color1 = System.Drawing.Color.White;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.Color2 = System.Drawing.Color.Gainsboro;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.Color3 = System.Drawing.Color.White;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.Color4 = System.Drawing.Color.PaleGoldenrod;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.ColorBorder = System.Drawing.Color.White;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.ColorDropButton = System.Drawing.Color.White;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.DrawMode = System.Windows.Forms.DrawMode.Normal;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.DropDownHeight = 200;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.DropDownWidth = 60;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.IsDroppedDown = false;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.Location = new System.Drawing.Point(199, 0);
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.Margin = new System.Windows.Forms.Padding(0);
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.MaxDropDownItems = 8;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.Name = "comboBox_SaleFivePrice_Name_quicksale2stockAM";
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.ReadOnly = false;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.SelectedIndex = -1;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.SelectedItem = null;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.Size = new System.Drawing.Size(60, 22);
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.Soreted = false;
                        this.comboBox_SaleFivePrice_Name_quicksale2stockAM.TabIndex = 25;
                        this.label_Quick_Sale_2_VolUnit_StockAM.AutoSize = true;
                        this.label_Quick_Sale_2_VolUnit_StockAM.Location = new System.Drawing.Point(628, 4);
                        this.label_Quick_Sale_2_VolUnit_StockAM.Name = "label_Quick_Sale_2_VolUnit_StockAM";
                        this.label_Quick_Sale_2_VolUnit_StockAM.Size = new System.Drawing.Size(17, 12);
                        this.label_Quick_Sale_2_VolUnit_StockAM.TabIndex = 5;
                        this.label_Quick_Sale_2_VolUnit_StockAM.Text = "股";
                        this.label_Quick_Sale_2_VolUnit_StockAM.Visible = false;
                        this.numericUpDown_quick_sale_2_vol_stockAM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        this.numericUpDown_quick_sale_2_vol_stockAM.Location = new System.Drawing.Point(576, 1);
                        this.numericUpDown_quick_sale_2_vol_stockAM.Margin = new System.Windows.Forms.Padding(0);
                        this.numericUpDown_quick_sale_2_vol_stockAM.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
                        this.numericUpDown_quick_sale_2_vol_stockAM.Name = "numericUpDown_quick_sale_2_vol_stockAM";
                        this.numericUpDown_quick_sale_2_vol_stockAM.Size = new System.Drawing.Size(50, 21);
                        this.numericUpDown_quick_sale_2_vol_stockAM.TabIndex = 4;
                        this.numericUpDown_quick_sale_2_vol_stockAM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
                        this.numericUpDown_quick_sale_2_vol_stockAM.Visible = false;
                        this.label_Quick_Sale_2_OrderType_StockAM.AutoSize = true;
                        this.label_Quick_Sale_2_OrderType_StockAM.Location = new System.Drawing.Point(273, 4);
                        this.label_Quick_Sale_2_OrderType_StockAM.Margin = new System.Windows.Forms.Padding(0);
                        this.label_Quick_Sale_2_OrderType_StockAM.Name = "label_Quick_Sale_2_OrderType_StockAM";
                        this.label_Quick_Sale_2_OrderType_StockAM.Size = new System.Drawing.Size(95, 12);
                        this.label_Quick_Sale_2_OrderType_StockAM.TabIndex = 8;
                        this.label_Quick_Sale_2_OrderType_StockAM.Text = "卖出报价方式2：";
                        this.label_Quick_Sale_2_Vol_StockAM.AutoSize = true;
                        this.label_Quick_Sale_2_Vol_StockAM.Location = new System.Drawing.Point(508, 4);
                        this.label_Quick_Sale_2_Vol_StockAM.Name = "label_Quick_Sale_2_Vol_StockAM";
                        this.label_Quick_Sale_2_Vol_StockAM.Size = new System.Drawing.Size(71, 12);
                        this.label_Quick_Sale_2_Vol_StockAM.TabIndex = 2;
                        this.label_Quick_Sale_2_Vol_StockAM.Text = "卖出数量2：";
                        this.label_Quick_Sale_2_Vol_StockAM.Visible = false;
                        this.label_Quick_Sale_2_Price_StockAM.AutoSize = true;
                        this.label_Quick_Sale_2_Price_StockAM.Location = new System.Drawing.Point(130, 4);
                        this.label_Quick_Sale_2_Price_StockAM.Margin = new System.Windows.Forms.Padding(0);
                        this.label_Quick_Sale_2_Price_StockAM.Name = "label_Quick_Sale_2_Price_StockAM";
                        this.label_Quick_Sale_2_Price_StockAM.Size = new System.Drawing.Size(71, 12);
                        this.label_Quick_Sale_2_Price_StockAM.TabIndex = 6;
                        this.label_Quick_Sale_2_Price_StockAM.Text = "卖出价格2：";
                        this.label_Quick_Sale_2_Key_StockAM.AutoSize = true;
                        this.label_Quick_Sale_2_Key_StockAM.Location = new System.Drawing.Point(3, 4);
                        this.label_Quick_Sale_2_Key_StockAM.Name = "label_Quick_Sale_2_Key_StockAM";
                        this.label_Quick_Sale_2_Key_StockAM.Size = new System.Drawing.Size(83, 12);
                        this.label_Quick_Sale_2_Key_StockAM.TabIndex = 0;
                        this.label_Quick_Sale_2_Key_StockAM.Text = "卖出快捷键2：";
                        this.panel_quick_buy_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.textBox_quick_buy_2_key_stockAM);
                        this.panel_quick_buy_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.comboBox_OrderType_StockHK_quickbuyAM2);
                        this.panel_quick_buy_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.comboBox_BuyFivePrice_Name_quickbuy2stockAM);
                        this.panel_quick_buy_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_2_VolUnit_StockAM);
                        this.panel_quick_buy_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.numericUpDown_quick_buy_2_vol_stockAM);
                        this.panel_quick_buy_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_2_OrderType_StockAM);
                        this.panel_quick_buy_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_2_Vol_StockAM);
                        this.panel_quick_buy_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_2_Key_StockAM);
                        this.panel_quick_buy_2_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Buy_2_Price_StockAM);
                        this.panel_quick_buy_2_stockAM.Dock = System.Windows.Forms.DockStyle.Top;
                        this.panel_quick_buy_2_stockAM.Location = new System.Drawing.Point(0, 0);
                        this.panel_quick_buy_2_stockAM.Name = "panel_quick_buy_2_stockAM";
                        this.panel_quick_buy_2_stockAM.Size = new System.Drawing.Size(744, 23);
                        this.panel_quick_buy_2_stockAM.TabIndex = 18;
                        this.textBox_quick_buy_2_key_stockAM.BackColor = System.Drawing.Color.Black;
                        this.textBox_quick_buy_2_key_stockAM.BorderColor = System.Drawing.Color.Silver;
                        this.textBox_quick_buy_2_key_stockAM.CanFuShu = false;
                        this.textBox_quick_buy_2_key_stockAM.IsIntData = true;
                        this.textBox_quick_buy_2_key_stockAM.Location = new System.Drawing.Point(84, 1);
                        this.textBox_quick_buy_2_key_stockAM.Margin = new System.Windows.Forms.Padding(0);
                        this.textBox_quick_buy_2_key_stockAM.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
                        this.textBox_quick_buy_2_key_stockAM.MouseWheelChangeValue = false;
                        this.textBox_quick_buy_2_key_stockAM.MultiLine = false;
                        this.textBox_quick_buy_2_key_stockAM.Name = "textBox_quick_buy_2_key_stockAM";
                        this.textBox_quick_buy_2_key_stockAM.needSelectAll = false;
                        this.textBox_quick_buy_2_key_stockAM.PassworChar = '\0';
                        this.textBox_quick_buy_2_key_stockAM.ReadOnly = false;
                        this.textBox_quick_buy_2_key_stockAM.Size = new System.Drawing.Size(40, 22);
                        this.textBox_quick_buy_2_key_stockAM.stockInfo = null;
                        this.textBox_quick_buy_2_key_stockAM.TabIndex = 25;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.arc = 4;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.BackColor = System.Drawing.Color.White;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.Color1 = System.Drawing.Color.White;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.Color2 = System.Drawing.Color.Gainsboro;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.Color3 = System.Drawing.Color.White;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.Color4 = System.Drawing.Color.PaleGoldenrod;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.ColorBorder = System.Drawing.Color.White;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.ColorDropButton = System.Drawing.Color.White;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.DrawMode = System.Windows.Forms.DrawMode.Normal;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.DropDownHeight = 200;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.DropDownWidth = 120;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.IsDroppedDown = false;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.Location = new System.Drawing.Point(366, 0);
                        this.comboBox_OrderType_StockHK_quickbuyAM2.Margin = new System.Windows.Forms.Padding(0);
                        this.comboBox_OrderType_StockHK_quickbuyAM2.MaxDropDownItems = 8;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.Name = "comboBox_OrderType_StockHK_quickbuyAM2";
                        this.comboBox_OrderType_StockHK_quickbuyAM2.ReadOnly = false;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.SelectedIndex = -1;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.SelectedItem = null;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.Size = new System.Drawing.Size(120, 22);
                        this.comboBox_OrderType_StockHK_quickbuyAM2.Soreted = false;
                        this.comboBox_OrderType_StockHK_quickbuyAM2.TabIndex = 24;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.arc = 4;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.BackColor = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.Color1 = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.Color2 = System.Drawing.Color.Gainsboro;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.Color3 = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.Color4 = System.Drawing.Color.PaleGoldenrod;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.ColorBorder = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.ColorDropButton = System.Drawing.Color.White;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.DrawMode = System.Windows.Forms.DrawMode.Normal;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.DropDownHeight = 200;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.DropDownWidth = 60;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.IsDroppedDown = false;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.Location = new System.Drawing.Point(199, 0);
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.Margin = new System.Windows.Forms.Padding(0);
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.MaxDropDownItems = 8;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.Name = "comboBox_BuyFivePrice_Name_quickbuy2stockAM";
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.ReadOnly = false;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.SelectedIndex = -1;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.SelectedItem = null;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.Size = new System.Drawing.Size(60, 22);
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.Soreted = false;
                        this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.TabIndex = 24;
                        this.label_Quick_Buy_2_VolUnit_StockAM.AutoSize = true;
                        this.label_Quick_Buy_2_VolUnit_StockAM.Location = new System.Drawing.Point(628, 4);
                        this.label_Quick_Buy_2_VolUnit_StockAM.Name = "label_Quick_Buy_2_VolUnit_StockAM";
                        this.label_Quick_Buy_2_VolUnit_StockAM.Size = new System.Drawing.Size(17, 12);
                        this.label_Quick_Buy_2_VolUnit_StockAM.TabIndex = 5;
                        this.label_Quick_Buy_2_VolUnit_StockAM.Text = "股";
                        this.label_Quick_Buy_2_VolUnit_StockAM.Visible = false;
                        this.numericUpDown_quick_buy_2_vol_stockAM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        this.numericUpDown_quick_buy_2_vol_stockAM.Location = new System.Drawing.Point(576, 1);
                        this.numericUpDown_quick_buy_2_vol_stockAM.Margin = new System.Windows.Forms.Padding(0);
                        this.numericUpDown_quick_buy_2_vol_stockAM.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
                        this.numericUpDown_quick_buy_2_vol_stockAM.Name = "numericUpDown_quick_buy_2_vol_stockAM";
                        this.numericUpDown_quick_buy_2_vol_stockAM.Size = new System.Drawing.Size(50, 21);
                        this.numericUpDown_quick_buy_2_vol_stockAM.TabIndex = 4;
                        this.numericUpDown_quick_buy_2_vol_stockAM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
                        this.numericUpDown_quick_buy_2_vol_stockAM.Visible = false;
                        this.label_Quick_Buy_2_OrderType_StockAM.AutoSize = true;
                        this.label_Quick_Buy_2_OrderType_StockAM.Location = new System.Drawing.Point(273, 4);
                        this.label_Quick_Buy_2_OrderType_StockAM.Margin = new System.Windows.Forms.Padding(0);
                        this.label_Quick_Buy_2_OrderType_StockAM.Name = "label_Quick_Buy_2_OrderType_StockAM";
                        this.label_Quick_Buy_2_OrderType_StockAM.Size = new System.Drawing.Size(95, 12);
                        this.label_Quick_Buy_2_OrderType_StockAM.TabIndex = 8;
                        this.label_Quick_Buy_2_OrderType_StockAM.Text = "买入报价方式2：";
                        this.label_Quick_Buy_2_Vol_StockAM.AutoSize = true;
                        this.label_Quick_Buy_2_Vol_StockAM.Location = new System.Drawing.Point(508, 4);
                        this.label_Quick_Buy_2_Vol_StockAM.Name = "label_Quick_Buy_2_Vol_StockAM";
                        this.label_Quick_Buy_2_Vol_StockAM.Size = new System.Drawing.Size(71, 12);
                        this.label_Quick_Buy_2_Vol_StockAM.TabIndex = 2;
                        this.label_Quick_Buy_2_Vol_StockAM.Text = "买入数量2：";
                        this.label_Quick_Buy_2_Vol_StockAM.Visible = false;
                        this.label_Quick_Buy_2_Key_StockAM.AutoSize = true;
                        this.label_Quick_Buy_2_Key_StockAM.Location = new System.Drawing.Point(3, 4);
                        this.label_Quick_Buy_2_Key_StockAM.Name = "label_Quick_Buy_2_Key_StockAM";
                        this.label_Quick_Buy_2_Key_StockAM.Size = new System.Drawing.Size(83, 12);
                        this.label_Quick_Buy_2_Key_StockAM.TabIndex = 0;
                        this.label_Quick_Buy_2_Key_StockAM.Text = "买入快捷键2：";
                        this.label_Quick_Buy_2_Price_StockAM.AutoSize = true;
                        this.label_Quick_Buy_2_Price_StockAM.Location = new System.Drawing.Point(130, 4);
                        this.label_Quick_Buy_2_Price_StockAM.Margin = new System.Windows.Forms.Padding(0);
                        this.label_Quick_Buy_2_Price_StockAM.Name = "label_Quick_Buy_2_Price_StockAM";
                        this.label_Quick_Buy_2_Price_StockAM.Size = new System.Drawing.Size(71, 12);
                        this.label_Quick_Buy_2_Price_StockAM.TabIndex = 6;
                        this.label_Quick_Buy_2_Price_StockAM.Text = "买入价格2：";
                        this.panel_quick_group_1_stockAM.Controls.Add((System.Windows.Forms.Control)this.panel_quick_sale_1_stockAM);
                        this.panel_quick_group_1_stockAM.Controls.Add((System.Windows.Forms.Control)this.panel_quick_buy_1_stockAM);
                        this.panel_quick_group_1_stockAM.Dock = System.Windows.Forms.DockStyle.Top;
                        this.panel_quick_group_1_stockAM.Location = new System.Drawing.Point(0, 0);
                        this.panel_quick_group_1_stockAM.Name = "panel_quick_group_1_stockAM";
                        this.panel_quick_group_1_stockAM.Size = new System.Drawing.Size(744, 50);
                        this.panel_quick_group_1_stockAM.TabIndex = 20;
                        this.panel_quick_sale_1_stockAM.Controls.Add((System.Windows.Forms.Control)this.textBox_quick_sale_1_key_stockAM);
                        this.panel_quick_sale_1_stockAM.Controls.Add((System.Windows.Forms.Control)this.comboBox_OrderType_StockHK_quicksaleAM1);
                        this.panel_quick_sale_1_stockAM.Controls.Add((System.Windows.Forms.Control)this.comboBox_BuyFivePrice_Name_quicksale1stockAM);
                        this.panel_quick_sale_1_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_1_VolUnit_StockAM);
                        this.panel_quick_sale_1_stockAM.Controls.Add((System.Windows.Forms.Control)this.numericUpDown_quick_sale_1_vol_stockAM);
                        this.panel_quick_sale_1_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_1_OrderType_StockAM);
                        this.panel_quick_sale_1_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_1_Vol_StockAM);
                        this.panel_quick_sale_1_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_1_Key_StockAM);
                        this.panel_quick_sale_1_stockAM.Controls.Add((System.Windows.Forms.Control)this.label_Quick_Sale_1_Price_StockAM);
                        this.panel_quick_sale_1_stockAM.Dock = System.Windows.Forms.DockStyle.Top;
                        this.panel_quick_sale_1_stockAM.Location = new System.Drawing.Point(0, 23);
                        this.panel_quick_sale_1_stockAM.Name = "panel_quick_sale_1_stockAM";
                        this.panel_quick_sale_1_stockAM.Size = new System.Drawing.Size(744, 23);
                        this.panel_quick_sale_1_stockAM.TabIndex = 21;
                        this.textBox_quick_sale_1_key_stockAM.BackColor = System.Drawing.Color.Black;
                        this.textBox_quick_sale_1_key_stockAM.BorderColor = System.Drawing.Color.Silver;
                        this.textBox_quick_sale_1_key_stockAM.CanFuShu = false;
                        this.textBox_quick_sale_1_key_stockAM.IsIntData = true;
                        this.textBox_quick_sale_1_key_stockAM.Location = new System.Drawing.Point(84, 1);
        }
    }
}
