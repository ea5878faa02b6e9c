namespace BaseLib.TelnoRio.Forms
{
    partial class FormControlContainer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormControlContainer));
            this.panel1 = new System.Windows.Forms.Panel();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.table_container_group = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.PictureBox();
            this.simpleButton20 = new System.Windows.Forms.Label();
            this.simpleButton19 = new System.Windows.Forms.Label();
            this.simpleButton18 = new System.Windows.Forms.Label();
            this.simpleButton17 = new System.Windows.Forms.Label();
            this.simpleButton16 = new System.Windows.Forms.Label();
            this.simpleButton15 = new System.Windows.Forms.Label();
            this.simpleButton14 = new System.Windows.Forms.Label();
            this.simpleButton13 = new System.Windows.Forms.Label();
            this.simpleButton12 = new System.Windows.Forms.Label();
            this.simpleButton11 = new System.Windows.Forms.Label();
            this.label_color = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.label_no = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.simpleButton1 = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.simpleButton2 = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.simpleButton3 = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.simpleButton4 = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.simpleButton5 = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.simpleButton6 = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.simpleButton7 = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.simpleButton8 = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.simpleButton9 = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.label_set = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.label2 = new System.Windows.Forms.PictureBox();
            this.btn_linkage = new DevExpress.XtraEditors.SimpleButton();
            this.btn_float = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_group_color_container = new System.Windows.Forms.Panel();
            this.panel_group_color = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.flyoutPanel1.SuspendLayout();
            this.table_container_group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            this.panel_group_color_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.panel_group_color_container);
            this.flowLayoutPanel1.Controls.Add(this.btn_float);
            this.flowLayoutPanel1.Controls.Add(this.btn_linkage);
            this.flowLayoutPanel1.Controls.Add(this.btn_close);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(589, 2);
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(92, 22);
            // 
            // panelControl1
            // 
            this.panelControl1.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Size = new System.Drawing.Size(683, 26);
            // 
            // label_text
            // 
            this.label_text.AllowDrop = true;
            this.label_text.Size = new System.Drawing.Size(587, 22);
            this.label_text.DragDrop += new System.Windows.Forms.DragEventHandler(this.label_text_DragDrop);
            this.label_text.DragEnter += new System.Windows.Forms.DragEventHandler(this.label_text_DragEnter);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(683, 382);
            this.panel1.TabIndex = 1;
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.table_container_group);
            this.flyoutPanel1.Location = new System.Drawing.Point(140, 64);
            this.flyoutPanel1.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.flyoutPanel1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.OptionsBeakPanel.BeakLocation = DevExpress.Utils.BeakPanelBeakLocation.Top;
            this.flyoutPanel1.OwnerControl = this.btn_linkage;
            this.flyoutPanel1.Size = new System.Drawing.Size(320, 170);
            this.flyoutPanel1.TabIndex = 2;
            // 
            // table_container_group
            // 
            this.table_container_group.ColumnCount = 12;
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_container_group.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.table_container_group.Controls.Add(this.label1, 10, 6);
            this.table_container_group.Controls.Add(this.simpleButton20, 7, 6);
            this.table_container_group.Controls.Add(this.simpleButton19, 4, 6);
            this.table_container_group.Controls.Add(this.simpleButton18, 2, 6);
            this.table_container_group.Controls.Add(this.simpleButton17, 3, 6);
            this.table_container_group.Controls.Add(this.simpleButton16, 5, 6);
            this.table_container_group.Controls.Add(this.simpleButton15, 9, 6);
            this.table_container_group.Controls.Add(this.simpleButton14, 10, 6);
            this.table_container_group.Controls.Add(this.simpleButton13, 6, 6);
            this.table_container_group.Controls.Add(this.simpleButton12, 8, 6);
            this.table_container_group.Controls.Add(this.simpleButton11, 1, 6);
            this.table_container_group.Controls.Add(this.label_color, 1, 5);
            this.table_container_group.Controls.Add(this.label_no, 1, 2);
            this.table_container_group.Controls.Add(this.simpleButton1, 1, 3);
            this.table_container_group.Controls.Add(this.simpleButton2, 2, 3);
            this.table_container_group.Controls.Add(this.simpleButton3, 3, 3);
            this.table_container_group.Controls.Add(this.simpleButton4, 4, 3);
            this.table_container_group.Controls.Add(this.simpleButton5, 5, 3);
            this.table_container_group.Controls.Add(this.simpleButton6, 6, 3);
            this.table_container_group.Controls.Add(this.simpleButton7, 7, 3);
            this.table_container_group.Controls.Add(this.simpleButton8, 8, 3);
            this.table_container_group.Controls.Add(this.simpleButton9, 9, 3);
            this.table_container_group.Controls.Add(this.label_set, 1, 0);
            this.table_container_group.Controls.Add(this.label2, 10, 3);
            this.table_container_group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_container_group.Location = new System.Drawing.Point(0, 0);
            this.table_container_group.Name = "table_container_group";
            this.table_container_group.RowCount = 8;
            this.table_container_group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.table_container_group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.table_container_group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.table_container_group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.table_container_group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.table_container_group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.table_container_group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.table_container_group.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.table_container_group.Size = new System.Drawing.Size(320, 170);
            this.table_container_group.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(272, 120);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 1, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 24);
            this.label1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.label1.TabIndex = 23;
            this.label1.TabStop = false;
            this.label1.Click += new System.EventHandler(this.title_color_Click);
            // 
            // simpleButton20
            // 
            this.simpleButton20.BackColor = System.Drawing.Color.FromArgb(219, 177, 124);
            this.simpleButton20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton20.Location = new System.Drawing.Point(188, 120);
            this.simpleButton20.Margin = new System.Windows.Forms.Padding(3, 0, 2, 2);
            this.simpleButton20.Name = "simpleButton20";
            this.simpleButton20.Size = new System.Drawing.Size(23, 23);
            this.simpleButton20.TabIndex = 22;
            this.simpleButton20.Click += new System.EventHandler(this.title_color_Click);
            // 
            // simpleButton19
            // 
            this.simpleButton19.BackColor = System.Drawing.Color.FromArgb(129, 196, 124);
            this.simpleButton19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton19.Location = new System.Drawing.Point(104, 120);
            this.simpleButton19.Margin = new System.Windows.Forms.Padding(3, 0, 2, 2);
            this.simpleButton19.Name = "simpleButton19";
            this.simpleButton19.Size = new System.Drawing.Size(23, 23);
            this.simpleButton19.TabIndex = 21;
            this.simpleButton19.Click += new System.EventHandler(this.title_color_Click);
            // 
            // simpleButton18
            // 
            this.simpleButton18.BackColor = System.Drawing.Color.FromArgb(161, 193, 64);
            this.simpleButton18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton18.Location = new System.Drawing.Point(48, 120);
            this.simpleButton18.Margin = new System.Windows.Forms.Padding(3, 0, 2, 2);
            this.simpleButton18.Name = "simpleButton18";
            this.simpleButton18.Size = new System.Drawing.Size(23, 23);
            this.simpleButton18.TabIndex = 20;
            this.simpleButton18.Click += new System.EventHandler(this.title_color_Click);
            // 
            // simpleButton17
            // 
            this.simpleButton17.BackColor = System.Drawing.Color.FromArgb(232, 126, 169);
            this.simpleButton17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton17.Location = new System.Drawing.Point(76, 120);
            this.simpleButton17.Margin = new System.Windows.Forms.Padding(3, 0, 2, 2);
            this.simpleButton17.Name = "simpleButton17";
            this.simpleButton17.Size = new System.Drawing.Size(23, 23);
            this.simpleButton17.TabIndex = 19;
            this.simpleButton17.Click += new System.EventHandler(this.title_color_Click);
            // 
            // simpleButton16
            // 
            this.simpleButton16.BackColor = System.Drawing.Color.FromArgb(247, 169, 65);
            this.simpleButton16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton16.Location = new System.Drawing.Point(132, 120);
            this.simpleButton16.Margin = new System.Windows.Forms.Padding(3, 0, 2, 2);
            this.simpleButton16.Name = "simpleButton16";
            this.simpleButton16.Size = new System.Drawing.Size(23, 23);
            this.simpleButton16.TabIndex = 18;
            this.simpleButton16.Click += new System.EventHandler(this.title_color_Click);
            // 
            // simpleButton15
            // 
            this.simpleButton15.BackColor = System.Drawing.Color.FromArgb(117, 197, 234);
            this.simpleButton15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton15.Location = new System.Drawing.Point(244, 120);
            this.simpleButton15.Margin = new System.Windows.Forms.Padding(3, 0, 2, 2);
            this.simpleButton15.Name = "simpleButton15";
            this.simpleButton15.Size = new System.Drawing.Size(23, 23);
            this.simpleButton15.TabIndex = 17;
            this.simpleButton15.Click += new System.EventHandler(this.title_color_Click);
            // 
            // simpleButton14
            // 
            this.simpleButton14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton14.Location = new System.Drawing.Point(300, 120);
            this.simpleButton14.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.simpleButton14.Name = "simpleButton14";
            this.simpleButton14.Size = new System.Drawing.Size(101, 25);
            this.simpleButton14.TabIndex = 16;
            // 
            // simpleButton13
            // 
            this.simpleButton13.BackColor = System.Drawing.Color.FromArgb(105, 165, 255);
            this.simpleButton13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton13.Location = new System.Drawing.Point(160, 120);
            this.simpleButton13.Margin = new System.Windows.Forms.Padding(3, 0, 2, 2);
            this.simpleButton13.Name = "simpleButton13";
            this.simpleButton13.Size = new System.Drawing.Size(23, 23);
            this.simpleButton13.TabIndex = 15;
            this.simpleButton13.Click += new System.EventHandler(this.title_color_Click);
            // 
            // simpleButton12
            // 
            this.simpleButton12.BackColor = System.Drawing.Color.FromArgb(202, 140, 237);
            this.simpleButton12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton12.Location = new System.Drawing.Point(216, 120);
            this.simpleButton12.Margin = new System.Windows.Forms.Padding(3, 0, 2, 2);
            this.simpleButton12.Name = "simpleButton12";
            this.simpleButton12.Size = new System.Drawing.Size(23, 23);
            this.simpleButton12.TabIndex = 14;
            this.simpleButton12.Click += new System.EventHandler(this.title_color_Click);
            // 
            // simpleButton11
            // 
            this.simpleButton11.BackColor = System.Drawing.Color.FromArgb(242, 128, 128);
            this.simpleButton11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton11.Location = new System.Drawing.Point(20, 120);
            this.simpleButton11.Margin = new System.Windows.Forms.Padding(0, 0, 2, 2);
            this.simpleButton11.Name = "simpleButton11";
            this.simpleButton11.Size = new System.Drawing.Size(23, 23);
            this.simpleButton11.TabIndex = 13;
            this.simpleButton11.Click += new System.EventHandler(this.title_color_Click);
            // 
            // label_color
            // 
            this.table_container_group.SetColumnSpan(this.label_color, 10);
            this.label_color.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_color.Location = new System.Drawing.Point(23, 98);
            this.label_color.Name = "label_color";
            this.label_color.Size = new System.Drawing.Size(271, 19);
            this.label_color.TabIndex = 12;
            this.label_color.Text = "窗口颜色";
            // 
            // label_no
            // 
            this.label_no.Location = new System.Drawing.Point(23, 38);
            this.label_no.Name = "label_no";
            this.label_no.Size = new System.Drawing.Size(48, 14);
            this.label_no.TabIndex = 1;
            this.label_no.Text = "分组编号";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton1.Font = new System.Drawing.Font("宋体", 9F);
            this.simpleButton1.Location = new System.Drawing.Point(20, 60);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(25, 25);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Tag = "1";
            this.simpleButton1.Text = "1";
            this.simpleButton1.UseCustomerStyle = false;
            this.simpleButton1.Click += new System.EventHandler(this.group_id_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton2.Font = new System.Drawing.Font("宋体", 9F);
            this.simpleButton2.Location = new System.Drawing.Point(48, 60);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(25, 25);
            this.simpleButton2.TabIndex = 3;
            this.simpleButton2.Tag = "2";
            this.simpleButton2.Text = "2";
            this.simpleButton2.UseCustomerStyle = false;
            this.simpleButton2.Click += new System.EventHandler(this.group_id_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton3.Font = new System.Drawing.Font("宋体", 9F);
            this.simpleButton3.Location = new System.Drawing.Point(76, 60);
            this.simpleButton3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(25, 25);
            this.simpleButton3.TabIndex = 4;
            this.simpleButton3.Tag = "3";
            this.simpleButton3.Text = "3";
            this.simpleButton3.UseCustomerStyle = false;
            this.simpleButton3.Click += new System.EventHandler(this.group_id_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton4.Font = new System.Drawing.Font("宋体", 9F);
            this.simpleButton4.Location = new System.Drawing.Point(104, 60);
            this.simpleButton4.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(25, 25);
            this.simpleButton4.TabIndex = 5;
            this.simpleButton4.Tag = "4";
            this.simpleButton4.Text = "4";
            this.simpleButton4.UseCustomerStyle = false;
            this.simpleButton4.Click += new System.EventHandler(this.group_id_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton5.Font = new System.Drawing.Font("宋体", 9F);
            this.simpleButton5.Location = new System.Drawing.Point(132, 60);
            this.simpleButton5.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(25, 25);
            this.simpleButton5.TabIndex = 6;
            this.simpleButton5.Tag = "5";
            this.simpleButton5.Text = "5";
            this.simpleButton5.UseCustomerStyle = false;
            this.simpleButton5.Click += new System.EventHandler(this.group_id_Click);
            // 
            // simpleButton6
            // 
            this.simpleButton6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton6.Font = new System.Drawing.Font("宋体", 9F);
            this.simpleButton6.Location = new System.Drawing.Point(160, 60);
            this.simpleButton6.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(25, 25);
            this.simpleButton6.TabIndex = 7;
            this.simpleButton6.Tag = "6";
            this.simpleButton6.Text = "6";
            this.simpleButton6.UseCustomerStyle = false;
            this.simpleButton6.Click += new System.EventHandler(this.group_id_Click);
            // 
            // simpleButton7
            // 
            this.simpleButton7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton7.Font = new System.Drawing.Font("宋体", 9F);
            this.simpleButton7.Location = new System.Drawing.Point(188, 60);
            this.simpleButton7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(25, 25);
            this.simpleButton7.TabIndex = 8;
            this.simpleButton7.Tag = "7";
            this.simpleButton7.Text = "7";
            this.simpleButton7.UseCustomerStyle = false;
            this.simpleButton7.Click += new System.EventHandler(this.group_id_Click);
            // 
            // simpleButton8
            // 
            this.simpleButton8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton8.Font = new System.Drawing.Font("宋体", 9F);
            this.simpleButton8.Location = new System.Drawing.Point(216, 60);
            this.simpleButton8.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new System.Drawing.Size(25, 25);
            this.simpleButton8.TabIndex = 9;
            this.simpleButton8.Tag = "8";
            this.simpleButton8.Text = "8";
            this.simpleButton8.UseCustomerStyle = false;
            this.simpleButton8.Click += new System.EventHandler(this.group_id_Click);
            // 
            // simpleButton9
            // 
            this.simpleButton9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton9.Font = new System.Drawing.Font("宋体", 9F);
            this.simpleButton9.Location = new System.Drawing.Point(244, 60);
            this.simpleButton9.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new System.Drawing.Size(25, 25);
            this.simpleButton9.TabIndex = 10;
            this.simpleButton9.Tag = "9";
            this.simpleButton9.Text = "9";
            this.simpleButton9.UseCustomerStyle = false;
            this.simpleButton9.Click += new System.EventHandler(this.group_id_Click);
            // 
            // label_set
            // 
            this.label_set.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_set.Appearance.Options.UseFont = true;
            this.table_container_group.SetColumnSpan(this.label_set, 10);
            this.label_set.Location = new System.Drawing.Point(23, 3);
            this.label_set.Name = "label_set";
            this.label_set.Size = new System.Drawing.Size(60, 17);
            this.label_set.TabIndex = 0;
            this.label_set.Text = "分组设置";
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            this.label2.Location = new System.Drawing.Point(272, 60);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 1, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 24);
            this.label2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.label2.TabIndex = 24;
            this.label2.TabStop = false;
            this.label2.Tag = "-1";
            this.label2.Click += new System.EventHandler(this.group_id_Click);
            // 
            // btn_linkage
            // 
            this.btn_linkage.AllowFocus = false;
            this.btn_linkage.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_linkage.Appearance.Options.UseForeColor = true;
            this.btn_linkage.AppearanceHovered.BackColor = System.Drawing.Color.LightCoral;
            this.btn_linkage.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.btn_linkage.AppearanceHovered.Options.UseBackColor = true;
            this.btn_linkage.AppearanceHovered.Options.UseForeColor = true;
            this.btn_linkage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_linkage.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_linkage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btn_linkage.ImageOptions.Image = global::BaseLib.Properties.GlobalResources.linkage_true;
            this.btn_linkage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_linkage.Location = new System.Drawing.Point(48, 0);
            this.btn_linkage.Name = "btn_linkage";
            this.btn_linkage.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btn_linkage.Size = new System.Drawing.Size(22, 22);
            this.btn_linkage.TabIndex = 2;
            this.btn_linkage.Click += new System.EventHandler(this.btn_linkage_Click);
            // 
            // btn_float
            // 
            this.btn_float.AllowFocus = false;
            this.btn_float.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_float.Appearance.Options.UseForeColor = true;
            this.btn_float.AppearanceHovered.BackColor = System.Drawing.Color.LightCoral;
            this.btn_float.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.btn_float.AppearanceHovered.Options.UseBackColor = true;
            this.btn_float.AppearanceHovered.Options.UseForeColor = true;
            this.btn_float.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_float.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_float.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btn_float.ImageOptions.Image = global::BaseLib.Properties.GlobalResources.btn_float_true;
            this.btn_float.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_float.Location = new System.Drawing.Point(26, 0);
            this.btn_float.Name = "btn_float";
            this.btn_float.Size = new System.Drawing.Size(22, 22);
            this.btn_float.TabIndex = 0;
            this.btn_float.Click += new System.EventHandler(this.btn_float_Click);
            // 
            // btn_close
            // 
            this.btn_close.AllowFocus = false;
            this.btn_close.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_close.Appearance.Options.UseForeColor = true;
            this.btn_close.AppearanceHovered.BackColor = System.Drawing.Color.LightCoral;
            this.btn_close.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.btn_close.AppearanceHovered.Options.UseBackColor = true;
            this.btn_close.AppearanceHovered.Options.UseForeColor = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_close.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btn_close.ImageOptions.Image = global::BaseLib.Properties.GlobalResources.close_min;
            this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_close.Location = new System.Drawing.Point(70, 0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(22, 22);
            this.btn_close.TabIndex = 1;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_group_color_container
            // 
            this.panel_group_color_container.Controls.Add(this.panel_group_color);
            this.panel_group_color_container.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_group_color_container.Location = new System.Drawing.Point(4, 0);
            this.panel_group_color_container.Name = "panel_group_color_container";
            this.panel_group_color_container.Padding = new System.Windows.Forms.Padding(5);
            this.panel_group_color_container.Size = new System.Drawing.Size(22, 22);
            this.panel_group_color_container.TabIndex = 3;
            // 
            // panel_group_color
            // 
            this.panel_group_color.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_group_color.Location = new System.Drawing.Point(5, 5);
            this.panel_group_color.Name = "panel_group_color";
            this.panel_group_color.Size = new System.Drawing.Size(12, 12);
            this.panel_group_color.TabIndex = 4;
            this.panel_group_color.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_group_color_Paint);
            // 
            // FormControlContainer
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 410);
            this.Controls.Add(this.flyoutPanel1);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(86, 86);
            this.Name = "FormControlContainer";
            this.Text = "FormControlContainer";
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.flyoutPanel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.flyoutPanel1.ResumeLayout(false);
            this.table_container_group.ResumeLayout(false);
            this.table_container_group.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            this.panel_group_color_container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btn_float;
        private DevExpress.XtraEditors.SimpleButton btn_linkage;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private System.Windows.Forms.TableLayoutPanel table_container_group;
        private System.Windows.Forms.Label simpleButton20;
        private System.Windows.Forms.Label simpleButton19;
        private System.Windows.Forms.Label simpleButton18;
        private System.Windows.Forms.Label simpleButton17;
        private System.Windows.Forms.Label simpleButton16;
        private System.Windows.Forms.Label simpleButton15;
        private System.Windows.Forms.Label simpleButton14;
        private System.Windows.Forms.Label simpleButton13;
        private System.Windows.Forms.Label simpleButton12;
        private System.Windows.Forms.Label simpleButton11;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_color;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_no;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton simpleButton1;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton simpleButton2;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton simpleButton3;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton simpleButton4;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton simpleButton5;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton simpleButton6;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton simpleButton7;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton simpleButton8;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton simpleButton9;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_set;
        private System.Windows.Forms.PictureBox label1;
        private System.Windows.Forms.Panel panel_group_color_container;
        private System.Windows.Forms.Panel panel_group_color;
        private System.Windows.Forms.PictureBox label2;
    }
}
