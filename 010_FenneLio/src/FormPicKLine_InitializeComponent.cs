/*
 * Builds the form's nested panels, period labels, WPF host and event wiring.
 */
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using WpfPicture;

namespace FenneLio
{
    public partial class FormPicKLine : FenneLio.FormMarket.FormMarketBaseForm, BaseLib.FormInterface
    {
        /// <summary>
        /// All period labels share one click handler, told apart by their Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPicKLine));
            this.button_lock = new System.Windows.Forms.Button();
            this.checkBox_quick_order = new System.Windows.Forms.CheckBox();
            this.panel_border = new System.Windows.Forms.Panel();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.panel_linetool = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel_color = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.panel_menu = new System.Windows.Forms.Panel();
            this.panel_drawline = new System.Windows.Forms.Panel();
            this.panel_draw = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.toolStripButton_Year_13 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.toolStripButton_Month_12 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolStripButton_Week_11 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStripButton_AnyD_16 = new System.Windows.Forms.Label();
            this.panel_day10 = new System.Windows.Forms.Panel();
            this.toolStripButton_Day_10 = new System.Windows.Forms.Label();
            this.panel_day9 = new System.Windows.Forms.Panel();
            this.toolStripButton_AnyM_15 = new System.Windows.Forms.Label();
            this.panel_day8 = new System.Windows.Forms.Panel();
            this.toolStripButton_60M_9 = new System.Windows.Forms.Label();
            this.panel_day7 = new System.Windows.Forms.Panel();
            this.toolStripButton_30M_8 = new System.Windows.Forms.Label();
            this.panel_day6 = new System.Windows.Forms.Panel();
            this.toolStripButton_15M_7 = new System.Windows.Forms.Label();
            this.panel_day5 = new System.Windows.Forms.Panel();
            this.toolStripButton_5M_6 = new System.Windows.Forms.Label();
            this.panel_day4 = new System.Windows.Forms.Panel();
            this.toolStripButton_3M_5 = new System.Windows.Forms.Label();
            this.panel_day3 = new System.Windows.Forms.Panel();
            this.toolStripButton_1M_4 = new System.Windows.Forms.Label();
            this.panel_day2 = new System.Windows.Forms.Panel();
            this.toolStripButton_AnyS_14 = new System.Windows.Forms.Label();
            this.panel_day1 = new System.Windows.Forms.Panel();
            this.toolStripButton_30S_3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip_lock = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Quick = new System.Windows.Forms.ToolTip(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.panel_strategy = new System.Windows.Forms.Panel();
            this.tabStrategy = new BaseLib.TelnoRio.Controls.ZDMenuStrategyItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblStrategy = new System.Windows.Forms.Label();
            this.panel_border.SuspendLayout();
            this.panel_linetool.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel_menu.SuspendLayout();
            this.panel_drawline.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_day10.SuspendLayout();
            this.panel_day9.SuspendLayout();
            this.panel_day8.SuspendLayout();
            this.panel_day7.SuspendLayout();
            this.panel_day6.SuspendLayout();
            this.panel_day5.SuspendLayout();
            this.panel_day4.SuspendLayout();
            this.panel_day3.SuspendLayout();
            this.panel_day2.SuspendLayout();
            this.panel_day1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_strategy.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_lock
            // 
            this.button_lock.BackgroundImage = global::FenneLio.Properties.Resources._lock;
            this.button_lock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_lock.Location = new System.Drawing.Point(2, 2);
            this.button_lock.Margin = new System.Windows.Forms.Padding(0);
            this.button_lock.Name = "button_lock";
            this.button_lock.Size = new System.Drawing.Size(25, 25);
            this.button_lock.TabIndex = 3;
            this.button_lock.TabStop = false;
            this.button_lock.Tag = "9999";
            this.button_lock.UseVisualStyleBackColor = true;
            this.button_lock.Click += new System.EventHandler(this.button_lock_Click);
            this.button_lock.Enter += new System.EventHandler(this.button_lock_Enter);
            // 
            // checkBox_quick_order
            // 
            this.checkBox_quick_order.AutoSize = true;
            this.checkBox_quick_order.Location = new System.Drawing.Point(2, 27);
            this.checkBox_quick_order.Name = "checkBox_quick_order";
            this.checkBox_quick_order.Size = new System.Drawing.Size(48, 16);
            this.checkBox_quick_order.TabIndex = 4;
            this.checkBox_quick_order.TabStop = false;
            this.checkBox_quick_order.Text = "快速";
            this.checkBox_quick_order.UseVisualStyleBackColor = true;
            this.checkBox_quick_order.Visible = false;
            // 
            // panel_border
            // 
            this.panel_border.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_border.Controls.Add(this.elementHost1);
            this.panel_border.Controls.Add(this.panel_linetool);
            this.panel_border.Controls.Add(this.panel_menu);
            this.panel_border.Controls.Add(this.button_lock);
            this.panel_border.Controls.Add(this.checkBox_quick_order);
            this.panel_border.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_border.Location = new System.Drawing.Point(51, 0);
            this.panel_border.Margin = new System.Windows.Forms.Padding(0);
            this.panel_border.Name = "panel_border";
            this.panel_border.Size = new System.Drawing.Size(896, 459);
            this.panel_border.TabIndex = 5;
            this.panel_border.TabStop = true;
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = System.Drawing.SystemColors.Control;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(34, 0);
            this.elementHost1.Margin = new System.Windows.Forms.Padding(0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(834, 459);
            this.elementHost1.TabIndex = 7;
            this.elementHost1.Child = null;
            // 
            // panel_linetool
            // 
            this.panel_linetool.BackColor = System.Drawing.Color.Black;
            this.panel_linetool.Controls.Add(this.panel7);
            this.panel_linetool.Controls.Add(this.panel23);
            this.panel_linetool.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_linetool.ForeColor = System.Drawing.Color.Silver;
            this.panel_linetool.Location = new System.Drawing.Point(868, 0);
            this.panel_linetool.Margin = new System.Windows.Forms.Padding(0);
            this.panel_linetool.Name = "panel_linetool";
            this.panel_linetool.Size = new System.Drawing.Size(28, 459);
            this.panel_linetool.TabIndex = 6;
            this.panel_linetool.Visible = false;
            // 
            // panel7
            // 
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel7.Controls.Add(this.panel_color);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 20);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(28, 20);
            this.panel7.TabIndex = 21;
            // 
            // panel_color
            // 
            this.panel_color.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_color.BackgroundImage")));
            this.panel_color.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_color.Location = new System.Drawing.Point(6, 2);
            this.panel_color.Margin = new System.Windows.Forms.Padding(0);
            this.panel_color.Name = "panel_color";
            this.panel_color.Size = new System.Drawing.Size(16, 16);
            this.panel_color.TabIndex = 0;
            this.panel_color.Click += new System.EventHandler(this.panel_tool_Click);
            this.panel_color.MouseEnter += new System.EventHandler(this.panel_tool_MouseEnter);
            this.panel_color.MouseLeave += new System.EventHandler(this.panel_tool_MouseLeave);
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.label16);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel23.Location = new System.Drawing.Point(0, 0);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(28, 20);
            this.panel23.TabIndex = 16;
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(28, 20);
            this.label16.TabIndex = 6;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_menu
            // 
            this.panel_menu.BackColor = System.Drawing.Color.Black;
            this.panel_menu.Controls.Add(this.panel_drawline);
            this.panel_menu.Controls.Add(this.panel5);
            this.panel_menu.Controls.Add(this.panel4);
            this.panel_menu.Controls.Add(this.panel3);
            this.panel_menu.Controls.Add(this.panel2);
            this.panel_menu.Controls.Add(this.panel_day10);
            this.panel_menu.Controls.Add(this.panel_day9);
            this.panel_menu.Controls.Add(this.panel_day8);
            this.panel_menu.Controls.Add(this.panel_day7);
            this.panel_menu.Controls.Add(this.panel_day6);
            this.panel_menu.Controls.Add(this.panel_day5);
            this.panel_menu.Controls.Add(this.panel_day4);
            this.panel_menu.Controls.Add(this.panel_day3);
            this.panel_menu.Controls.Add(this.panel_day2);
            this.panel_menu.Controls.Add(this.panel_day1);
            this.panel_menu.Controls.Add(this.panel1);
            this.panel_menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_menu.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_menu.ForeColor = System.Drawing.Color.Silver;
            this.panel_menu.Location = new System.Drawing.Point(0, 0);
            this.panel_menu.Margin = new System.Windows.Forms.Padding(0);
            this.panel_menu.Name = "panel_menu";
            this.panel_menu.Size = new System.Drawing.Size(34, 459);
            this.panel_menu.TabIndex = 3;
            // 
            // panel_drawline
            // 
            this.panel_drawline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_drawline.Controls.Add(this.panel_draw);
            this.panel_drawline.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_drawline.Location = new System.Drawing.Point(0, 300);
            this.panel_drawline.Margin = new System.Windows.Forms.Padding(0);
            this.panel_drawline.Name = "panel_drawline";
            this.panel_drawline.Size = new System.Drawing.Size(34, 20);
            this.panel_drawline.TabIndex = 21;
            this.panel_drawline.Click += new System.EventHandler(this.panel_drawline_Click);
            this.panel_drawline.MouseEnter += new System.EventHandler(this.panel_drawline_MouseEnter);
            this.panel_drawline.MouseLeave += new System.EventHandler(this.panel_drawline_MouseLeave);
            // 
            // panel_draw
            // 
            this.panel_draw.BackColor = System.Drawing.Color.Transparent;
            this.panel_draw.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_draw.BackgroundImage")));
            this.panel_draw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_draw.Location = new System.Drawing.Point(8, 2);
            this.panel_draw.Margin = new System.Windows.Forms.Padding(0);
            this.panel_draw.Name = "panel_draw";
            this.panel_draw.Size = new System.Drawing.Size(16, 16);
            this.panel_draw.TabIndex = 0;
            this.panel_draw.Click += new System.EventHandler(this.panel_draw_Click);
            this.panel_draw.MouseEnter += new System.EventHandler(this.panel_draw_MouseEnter);
            this.panel_draw.MouseLeave += new System.EventHandler(this.panel_draw_MouseLeave);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.toolStripButton_Year_13);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 280);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(34, 20);
            this.panel5.TabIndex = 20;
            // 
            // toolStripButton_Year_13
            // 
            this.toolStripButton_Year_13.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_Year_13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_Year_13.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_Year_13.Name = "toolStripButton_Year_13";
            this.toolStripButton_Year_13.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_Year_13.TabIndex = 6;
            this.toolStripButton_Year_13.Tag = "13";
            this.toolStripButton_Year_13.Text = "Y";
            this.toolStripButton_Year_13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_Year_13.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_Year_13.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_Year_13.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.toolStripButton_Month_12);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 260);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(34, 20);
            this.panel4.TabIndex = 19;
            // 
            // toolStripButton_Month_12
            // 
            this.toolStripButton_Month_12.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_Month_12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_Month_12.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_Month_12.Name = "toolStripButton_Month_12";
            this.toolStripButton_Month_12.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_Month_12.TabIndex = 6;
            this.toolStripButton_Month_12.Tag = "12";
            this.toolStripButton_Month_12.Text = "M";
            this.toolStripButton_Month_12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_Month_12.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_Month_12.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_Month_12.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.toolStripButton_Week_11);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 240);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(34, 20);
            this.panel3.TabIndex = 18;
            // 
            // toolStripButton_Week_11
            // 
            this.toolStripButton_Week_11.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_Week_11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_Week_11.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_Week_11.Name = "toolStripButton_Week_11";
            this.toolStripButton_Week_11.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_Week_11.TabIndex = 6;
            this.toolStripButton_Week_11.Tag = "11";
            this.toolStripButton_Week_11.Text = "W";
            this.toolStripButton_Week_11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_Week_11.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_Week_11.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_Week_11.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.toolStripButton_AnyD_16);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 220);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(34, 20);
            this.panel2.TabIndex = 17;
            // 
            // toolStripButton_AnyD_16
            // 
            this.toolStripButton_AnyD_16.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_AnyD_16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_AnyD_16.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_AnyD_16.Name = "toolStripButton_AnyD_16";
            this.toolStripButton_AnyD_16.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_AnyD_16.TabIndex = 6;
            this.toolStripButton_AnyD_16.Tag = "16";
            this.toolStripButton_AnyD_16.Text = "D+";
            this.toolStripButton_AnyD_16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_AnyD_16.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_AnyD_16.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_AnyD_16.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel_day10
            // 
            this.panel_day10.Controls.Add(this.toolStripButton_Day_10);
            this.panel_day10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_day10.Location = new System.Drawing.Point(0, 200);
            this.panel_day10.Name = "panel_day10";
            this.panel_day10.Size = new System.Drawing.Size(34, 20);
            this.panel_day10.TabIndex = 15;
            // 
            // toolStripButton_Day_10
            // 
            this.toolStripButton_Day_10.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_Day_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_Day_10.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_Day_10.Name = "toolStripButton_Day_10";
            this.toolStripButton_Day_10.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_Day_10.TabIndex = 6;
            this.toolStripButton_Day_10.Tag = "10";
            this.toolStripButton_Day_10.Text = "D";
            this.toolStripButton_Day_10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_Day_10.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_Day_10.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_Day_10.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel_day9
            // 
            this.panel_day9.Controls.Add(this.toolStripButton_AnyM_15);
            this.panel_day9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_day9.Location = new System.Drawing.Point(0, 180);
            this.panel_day9.Name = "panel_day9";
            this.panel_day9.Size = new System.Drawing.Size(34, 20);
            this.panel_day9.TabIndex = 14;
            // 
            // toolStripButton_AnyM_15
            // 
            this.toolStripButton_AnyM_15.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_AnyM_15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_AnyM_15.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_AnyM_15.Name = "toolStripButton_AnyM_15";
            this.toolStripButton_AnyM_15.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_AnyM_15.TabIndex = 6;
            this.toolStripButton_AnyM_15.Tag = "15";
            this.toolStripButton_AnyM_15.Text = "M+";
            this.toolStripButton_AnyM_15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_AnyM_15.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_AnyM_15.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_AnyM_15.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel_day8
            // 
            this.panel_day8.Controls.Add(this.toolStripButton_60M_9);
            this.panel_day8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_day8.Location = new System.Drawing.Point(0, 160);
            this.panel_day8.Name = "panel_day8";
            this.panel_day8.Size = new System.Drawing.Size(34, 20);
            this.panel_day8.TabIndex = 13;
            // 
            // toolStripButton_60M_9
            // 
            this.toolStripButton_60M_9.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_60M_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_60M_9.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_60M_9.Name = "toolStripButton_60M_9";
            this.toolStripButton_60M_9.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_60M_9.TabIndex = 6;
            this.toolStripButton_60M_9.Tag = "9";
            this.toolStripButton_60M_9.Text = "60M";
            this.toolStripButton_60M_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_60M_9.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_60M_9.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_60M_9.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel_day7
            // 
            this.panel_day7.Controls.Add(this.toolStripButton_30M_8);
            this.panel_day7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_day7.Location = new System.Drawing.Point(0, 140);
            this.panel_day7.Name = "panel_day7";
            this.panel_day7.Size = new System.Drawing.Size(34, 20);
            this.panel_day7.TabIndex = 12;
            // 
            // toolStripButton_30M_8
            // 
            this.toolStripButton_30M_8.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_30M_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_30M_8.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_30M_8.Name = "toolStripButton_30M_8";
            this.toolStripButton_30M_8.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_30M_8.TabIndex = 6;
            this.toolStripButton_30M_8.Tag = "8";
            this.toolStripButton_30M_8.Text = "30M";
            this.toolStripButton_30M_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_30M_8.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_30M_8.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_30M_8.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel_day6
            // 
            this.panel_day6.Controls.Add(this.toolStripButton_15M_7);
            this.panel_day6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_day6.Location = new System.Drawing.Point(0, 120);
            this.panel_day6.Name = "panel_day6";
            this.panel_day6.Size = new System.Drawing.Size(34, 20);
            this.panel_day6.TabIndex = 11;
            // 
            // toolStripButton_15M_7
            // 
            this.toolStripButton_15M_7.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_15M_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_15M_7.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_15M_7.Name = "toolStripButton_15M_7";
            this.toolStripButton_15M_7.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_15M_7.TabIndex = 6;
            this.toolStripButton_15M_7.Tag = "7";
            this.toolStripButton_15M_7.Text = "15M";
            this.toolStripButton_15M_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_15M_7.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_15M_7.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_15M_7.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel_day5
            // 
            this.panel_day5.Controls.Add(this.toolStripButton_5M_6);
            this.panel_day5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_day5.Location = new System.Drawing.Point(0, 100);
            this.panel_day5.Name = "panel_day5";
            this.panel_day5.Size = new System.Drawing.Size(34, 20);
            this.panel_day5.TabIndex = 10;
            // 
            // toolStripButton_5M_6
            // 
            this.toolStripButton_5M_6.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_5M_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_5M_6.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_5M_6.Name = "toolStripButton_5M_6";
            this.toolStripButton_5M_6.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_5M_6.TabIndex = 6;
            this.toolStripButton_5M_6.Tag = "6";
            this.toolStripButton_5M_6.Text = "5M";
            this.toolStripButton_5M_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_5M_6.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_5M_6.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_5M_6.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel_day4
            // 
            this.panel_day4.Controls.Add(this.toolStripButton_3M_5);
            this.panel_day4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_day4.Location = new System.Drawing.Point(0, 80);
            this.panel_day4.Name = "panel_day4";
            this.panel_day4.Size = new System.Drawing.Size(34, 20);
            this.panel_day4.TabIndex = 9;
            // 
            // toolStripButton_3M_5
            // 
            this.toolStripButton_3M_5.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_3M_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_3M_5.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_3M_5.Name = "toolStripButton_3M_5";
            this.toolStripButton_3M_5.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_3M_5.TabIndex = 6;
            this.toolStripButton_3M_5.Tag = "5";
            this.toolStripButton_3M_5.Text = "3M";
            this.toolStripButton_3M_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_3M_5.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_3M_5.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_3M_5.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel_day3
            // 
            this.panel_day3.Controls.Add(this.toolStripButton_1M_4);
            this.panel_day3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_day3.Location = new System.Drawing.Point(0, 60);
            this.panel_day3.Name = "panel_day3";
            this.panel_day3.Size = new System.Drawing.Size(34, 20);
            this.panel_day3.TabIndex = 8;
            // 
            // toolStripButton_1M_4
            // 
            this.toolStripButton_1M_4.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_1M_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_1M_4.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_1M_4.Name = "toolStripButton_1M_4";
            this.toolStripButton_1M_4.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_1M_4.TabIndex = 6;
            this.toolStripButton_1M_4.Tag = "4";
            this.toolStripButton_1M_4.Text = "1M";
            this.toolStripButton_1M_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_1M_4.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_1M_4.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_1M_4.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel_day2
            // 
            this.panel_day2.Controls.Add(this.toolStripButton_AnyS_14);
            this.panel_day2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_day2.Location = new System.Drawing.Point(0, 40);
            this.panel_day2.Name = "panel_day2";
            this.panel_day2.Size = new System.Drawing.Size(34, 20);
            this.panel_day2.TabIndex = 7;
            // 
            // toolStripButton_AnyS_14
            // 
            this.toolStripButton_AnyS_14.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_AnyS_14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_AnyS_14.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_AnyS_14.Name = "toolStripButton_AnyS_14";
            this.toolStripButton_AnyS_14.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_AnyS_14.TabIndex = 6;
            this.toolStripButton_AnyS_14.Tag = "14";
            this.toolStripButton_AnyS_14.Text = "S+";
            this.toolStripButton_AnyS_14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_AnyS_14.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_AnyS_14.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_AnyS_14.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel_day1
            // 
            this.panel_day1.Controls.Add(this.toolStripButton_30S_3);
            this.panel_day1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_day1.Location = new System.Drawing.Point(0, 20);
            this.panel_day1.Name = "panel_day1";
            this.panel_day1.Size = new System.Drawing.Size(34, 20);
            this.panel_day1.TabIndex = 6;
            // 
            // toolStripButton_30S_3
            // 
            this.toolStripButton_30S_3.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_30S_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton_30S_3.Location = new System.Drawing.Point(0, 0);
            this.toolStripButton_30S_3.Name = "toolStripButton_30S_3";
            this.toolStripButton_30S_3.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton_30S_3.TabIndex = 6;
            this.toolStripButton_30S_3.Tag = "3";
            this.toolStripButton_30S_3.Text = "30S";
            this.toolStripButton_30S_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStripButton_30S_3.Click += new System.EventHandler(this.toolStripButton_KLine_Click);
            this.toolStripButton_30S_3.MouseEnter += new System.EventHandler(this.label_LeftMenu_MouseEnter);
            this.toolStripButton_30S_3.MouseLeave += new System.EventHandler(this.label_LeftMenu_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(34, 20);
            this.panel1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 20);
            this.label1.TabIndex = 6;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // switchMenu1
            // 
            this.switchMenu1.BorderColor = System.Drawing.Color.Empty;
            this.switchMenu1.ContainerBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("宋体", 10F);
            this.switchMenu1.ItemBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Margin = new System.Windows.Forms.Padding(0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.Kline;
            this.switchMenu1.SelectedName = "pic_kline";
            this.switchMenu1.Size = new System.Drawing.Size(51, 486);
            this.switchMenu1.TabIndex = 7;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // panel_strategy
            // 
            this.panel_strategy.Controls.Add(this.tabStrategy);
            this.panel_strategy.Controls.Add(this.panel6);
            this.panel_strategy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_strategy.Location = new System.Drawing.Point(51, 459);
            this.panel_strategy.Name = "panel_strategy";
            this.panel_strategy.Size = new System.Drawing.Size(896, 27);
            this.panel_strategy.TabIndex = 8;
            // 
            // tabStrategy
            // 
            this.tabStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabStrategy.LatestClickTabPage = null;
            this.tabStrategy.Location = new System.Drawing.Point(0, 0);
            this.tabStrategy.Margin = new System.Windows.Forms.Padding(0);
            this.tabStrategy.Name = "tabStrategy";
            this.tabStrategy.SelectedTabPage = null;
            this.tabStrategy.SelectedTabPageIndex = -1;
            this.tabStrategy.Size = new System.Drawing.Size(788, 27);
            this.tabStrategy.TabHeadWidth = 6357;
            this.tabStrategy.TabIndex = 41;
            this.tabStrategy.UseCustomerStyle = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblStrategy);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(788, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(108, 27);
            this.panel6.TabIndex = 42;
            // 
            // lblStrategy
            // 
            this.lblStrategy.AutoSize = true;
            this.lblStrategy.Location = new System.Drawing.Point(45, 8);
            this.lblStrategy.Name = "lblStrategy";
            this.lblStrategy.Size = new System.Drawing.Size(29, 12);
            this.lblStrategy.TabIndex = 0;
            this.lblStrategy.Text = "管理";
            this.lblStrategy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStrategy.Click += new System.EventHandler(this.lblStrategy_Click);
            // 
            // FormPicKLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(947, 486);
            this.Controls.Add(this.panel_border);
            this.Controls.Add(this.panel_strategy);
            this.Controls.Add(this.switchMenu1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "FormPicKLine";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "K线图";
            this.Activated += new System.EventHandler(this.FormPicKLine_Activated);
            this.Deactivate += new System.EventHandler(this.FormPicKLine_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPicKLine_FormClosed);
            this.Load += new System.EventHandler(this.FormPicKLine_Load);
            this.SizeChanged += new System.EventHandler(FormPicKLine_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(FormPicKLine_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(FormPicKLine_KeyDown);
            this.Leave += new System.EventHandler(this.FormPicKLine_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(FormPicKLine_MouseDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(FormPicKLine_PreviewKeyDown);
            this.panel_border.ResumeLayout(false);
            this.panel_border.PerformLayout();
            this.panel_linetool.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel_menu.ResumeLayout(false);
            this.panel_drawline.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel_day10.ResumeLayout(false);
            this.panel_day9.ResumeLayout(false);
            this.panel_day8.ResumeLayout(false);
            this.panel_day7.ResumeLayout(false);
            this.panel_day6.ResumeLayout(false);
            this.panel_day5.ResumeLayout(false);
            this.panel_day4.ResumeLayout(false);
            this.panel_day3.ResumeLayout(false);
            this.panel_day2.ResumeLayout(false);
            this.panel_day1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_strategy.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
