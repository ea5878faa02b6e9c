/*
 * Shows a modal message dialog with read-only text, an optional checkbox and OK/Cancel buttons,
 * and reports both the button pressed and the checkbox state. Callers go through the static Show
 * overloads, since the constructor is private. Each overload builds a new form, copies its
 * arguments into fields and controls, and blocks in ShowDialog. OnLoad then sets button captions
 * and layout from OKText, CancelText and IsConfirmOnly. The button handlers set canClose before
 * closing, and FormClosing uses that flag together with CloseBox to refuse other closes, while
 * MustCheck ties the OK button's enabled state to the checkbox.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDMessageBox : ZDBaseForm
    {
        #region MessageBox 外观包装
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Set to true by the button handlers just before Close, so that FormClosing can tell their
        /// close apart from any other close and let it through.
        /// </summary>
        private bool canClose;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel MessageBoxEx_panel;
        private ZDSimpleButton button_cancel;
        private ZDSimpleButton button_ok;
        private ZDCheckEdit zdCheckBoxEX1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.MemoEdit richTextBox1;

        /// <summary>
        /// 扩展MessageBox,返回弧确定点击的结果（allowShield 没有代码读它，对话框不因它改变）
        /// </summary>
        public static DialogResultEx Show(IWin32Window owner, string caption, string text, string checkText, bool defaultConfirmOnly = false, bool defaultChecked = false, bool mustCheck = false, bool showCloseIcon = false, bool allowShield = false)
        {
            // Any exception below is logged and this object is returned as filled so far, so a
            // failure before ShowDialog returns its default values.
            DialogResultEx dialogResult = new DialogResultEx();
            try
            {
                ZDMessageBox MessageBoxEx1 = new ZDMessageBox();
                MessageBoxEx1.IsConfirmOnly = defaultConfirmOnly;
                MessageBoxEx1.ShowInTaskbar = false;
                MessageBoxEx1.Text = caption;
                MessageBoxEx1.richTextBox1.Text = text;
                MessageBoxEx1.zdCheckBoxEX1.Text = checkText;
                MessageBoxEx1.zdCheckBoxEX1.Checked = defaultChecked;
                MessageBoxEx1.richTextBox1.Dock = DockStyle.Fill;
                // The checkbox has AutoWidth set, so a long caption can make it wider than the
                // form, and the form then grows to 20 pixels past it; e.g. a 600-pixel checkbox
                // makes the form 620 wide.
                if (MessageBoxEx1.zdCheckBoxEX1.Width > MessageBoxEx1.Width)
                {
                    MessageBoxEx1.Width = MessageBoxEx1.zdCheckBoxEX1.Width + 20;
                }
                MessageBoxEx1.StartPosition = FormStartPosition.CenterScreen;
                MessageBoxEx1.MustCheck = mustCheck;
                // With mustCheck the OK button starts disabled, and zdCheckBoxEX1_CheckedChanged
                // enables it once the box is checked.
                MessageBoxEx1.button_ok.Enabled = !mustCheck;
                // With CloseBox false, MessageBoxEx_FormClosing cancels any close that the OK or
                // Cancel handler did not start.
                MessageBoxEx1.CloseBox = showCloseIcon;
                // Blocks until the form closes, and the result is the DialogResult that a button
                // handler set before closing.
                dialogResult.DialogResult = MessageBoxEx1.ShowDialog(owner);
                // Read after the dialog has closed, when the hidden form's checkbox still holds
                // the user's last choice.
                dialogResult.Checked = MessageBoxEx1.zdCheckBoxEX1.Checked;
                return dialogResult;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); return dialogResult; }
        }

        /// <summary>
        /// 扩展MessageBox,返回弧确定点击的结果
        /// </summary>
        public static DialogResultEx Show(IWin32Window owner, string caption, string text, string okText, string cancelText)
        {
            DialogResultEx dialogResult = new DialogResultEx();
            try
            {
                ZDMessageBox MessageBoxEx1 = new ZDMessageBox();
                MessageBoxEx1.IsConfirmOnly = false;
                MessageBoxEx1.ShowInTaskbar = false;
                MessageBoxEx1.Text = caption;
                MessageBoxEx1.richTextBox1.Text = text;
                // The checkbox is hidden here, so the Checked value returned below is whatever the
                // control held untouched.
                MessageBoxEx1.zdCheckBoxEX1.Visible = false;
                MessageBoxEx1.richTextBox1.Dock = DockStyle.Fill;
                MessageBoxEx1.StartPosition = FormStartPosition.CenterScreen;
                MessageBoxEx1.MustCheck = false;
                MessageBoxEx1.CloseBox = false;

                // These are only stored here, and OnLoad copies them onto the buttons when the
                // form loads.
                MessageBoxEx1.OKText = okText;
                MessageBoxEx1.CancelText = cancelText;
                dialogResult.DialogResult = MessageBoxEx1.ShowDialog(owner);
                dialogResult.Checked = MessageBoxEx1.zdCheckBoxEX1.Checked;
                return dialogResult;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); return dialogResult; }
        }

        /// <summary>
        /// "确定"按钮的标题
        /// </summary>
        public string OKText { get; set; }
        /// <summary>
        /// "取消"按钮的标题
        /// </summary>
        public string CancelText { get; set; }

        public bool IsConfirmOnly;
        public bool MustCheck;

        /// <summary>
        /// Private, so the two Show overloads are the only way to create this dialog.
        /// </summary>
        private ZDMessageBox()
        {
            InitializeComponent();
            richTextBox1.ReadOnly = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                button_ok.MinimumSize = button_cancel.MinimumSize = new Size(80, 20).ConvertToSystemDpiSize();

                if (!OKText.IsNull())
                {
                    this.button_ok.Text = OKText;
                }

                if (!CancelText.IsNull())
                {
                    this.button_cancel.Text = CancelText;
                    // A custom Cancel caption also gives the Cancel button the initial focus.
                    this.ActiveControl = this.button_cancel;
                }

                // In confirm-only mode OK takes Cancel's place and Cancel is hidden. Otherwise OK
                // sits 10 pixels left of Cancel; e.g. Cancel at Left 386 with OK 80 wide gives OK
                // a Left of 296. OK's width is read after its caption is set, because both buttons
                // auto-size to their text.
                if (IsConfirmOnly)
                {
                    this.button_ok.Left = this.button_cancel.Left;
                    this.button_cancel.Visible = false;
                }
                else
                {
                    this.button_ok.Left = this.button_cancel.Left - this.button_ok.Width - 10;
                }

                zdCheckBoxEX1.Properties.AllowFocused = false;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        private void MessageBoxEx_button_confirm_Click(object sender, EventArgs e)
        {
            try
            {
                // Must be set before Close, because Close raises FormClosing, which reads this
                // flag.
                canClose = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        private void MessageBoxEx_button_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                canClose = true;
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        private void MessageBoxEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Cancels the close unless a button handler set canClose or CloseBox is true.
                if (!canClose && !this.CloseBox)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        private void MessageBoxEx_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion

        private void zdCheckBoxEX1_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox controls OK only in MustCheck mode, where OK is enabled exactly while
            // the box is checked.
            if (MustCheck)
            {
                button_ok.Enabled = zdCheckBoxEX1.Checked;
            }
        }

        private void pic_close_Click(object sender, EventArgs e)
        {
            try
            {
                canClose = true;
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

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
            this.zdCheckBoxEX1 = new ZDCheckEdit();
            this.MessageBoxEx_panel = new System.Windows.Forms.Panel();
            this.button_cancel = new ZDSimpleButton();
            this.button_ok = new ZDSimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBox1 = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.zdCheckBoxEX1.Properties)).BeginInit();
            this.MessageBoxEx_panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.richTextBox1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // zdCheckBoxEX1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.zdCheckBoxEX1, 2);
            this.zdCheckBoxEX1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdCheckBoxEX1.Location = new System.Drawing.Point(3, 138);
            this.zdCheckBoxEX1.Name = "zdCheckBoxEX1";
            this.zdCheckBoxEX1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zdCheckBoxEX1.Properties.Appearance.Options.UseFont = true;
            this.zdCheckBoxEX1.Properties.AutoWidth = true;
            this.zdCheckBoxEX1.Properties.Caption = "zdCheckBoxEX19";
            this.zdCheckBoxEX1.Size = new System.Drawing.Size(106, 29);
            this.zdCheckBoxEX1.TabIndex = 2;
            this.zdCheckBoxEX1.UseCustomerStyle = false;
            this.zdCheckBoxEX1.CheckedChanged += new System.EventHandler(this.zdCheckBoxEX1_CheckedChanged);
            // 
            // MessageBoxEx_panel
            // 
            this.MessageBoxEx_panel.Controls.Add(this.button_cancel);
            this.MessageBoxEx_panel.Controls.Add(this.button_ok);
            this.MessageBoxEx_panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.MessageBoxEx_panel.Location = new System.Drawing.Point(1, 171);
            this.MessageBoxEx_panel.Margin = new System.Windows.Forms.Padding(0);
            this.MessageBoxEx_panel.Name = "MessageBoxEx_panel";
            this.MessageBoxEx_panel.Size = new System.Drawing.Size(501, 47);
            this.MessageBoxEx_panel.TabIndex = 1;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cancel.AutoSize = true;
            this.button_cancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.Font = new System.Drawing.Font("宋体", 9F);
            this.button_cancel.Location = new System.Drawing.Point(386, 12);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Padding = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.button_cancel.Size = new System.Drawing.Size(75, 28);
            this.button_cancel.TabIndex = 8;
            this.button_cancel.Text = "取 消";
            this.button_cancel.UseCustomerStyle = false;
            this.button_cancel.Click += new System.EventHandler(this.MessageBoxEx_button_Cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ok.AutoSize = true;
            this.button_ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ok.Font = new System.Drawing.Font("宋体", 9F);
            this.button_ok.Location = new System.Drawing.Point(284, 12);
            this.button_ok.Margin = new System.Windows.Forms.Padding(0);
            this.button_ok.Name = "button_ok";
            this.button_ok.Padding = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.button_ok.Size = new System.Drawing.Size(75, 28);
            this.button_ok.TabIndex = 7;
            this.button_ok.Text = "确 定";
            this.button_ok.UseCustomerStyle = false;
            this.button_ok.Click += new System.EventHandler(this.MessageBoxEx_button_confirm_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Controls.Add(this.zdCheckBoxEX1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.richTextBox1, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(501, 170);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(23, 8);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Properties.Appearance.Options.UseFont = true;
            this.richTextBox1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.richTextBox1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(450, 127);
            this.richTextBox1.TabIndex = 3;
            // 
            // ZDMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 219);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.MessageBoxEx_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZDMessageBox";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MessageBoxEx";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageBoxEx_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.zdCheckBoxEX1.Properties)).EndInit();
            this.MessageBoxEx_panel.ResumeLayout(false);
            this.MessageBoxEx_panel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.richTextBox1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
