namespace VelnoVik
{
    partial class FormModifyPassword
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBox_NewPasswordRe = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.textBox_NewPassword = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.textBox_Password = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.label_Password = new System.Windows.Forms.Label();
            this.label_NewPassword = new System.Windows.Forms.Label();
            this.label_NewPasswordRe = new System.Windows.Forms.Label();
            this.panel_btn_ModifyPassword = new System.Windows.Forms.Panel();
            this.button_Modify_Cancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_ModifyPassword = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.cmbQuestion = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.txtAnswer = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.txtPwd = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.lblAnswer = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblUserType = new System.Windows.Forms.Label();
            this.pnlRdo = new System.Windows.Forms.Panel();
            this.rdo_account_pwd = new System.Windows.Forms.RadioButton();
            this.rdoQuestion = new System.Windows.Forms.RadioButton();
            this.rdoPwd = new System.Windows.Forms.RadioButton();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Msg = new System.Windows.Forms.Label();
            this.FormModifyTable_Question = new System.Windows.Forms.TableLayoutPanel();
            this.FormModifyTable_Password = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_NewPasswordRe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_NewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Password.Properties)).BeginInit();
            this.panel_btn_ModifyPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbQuestion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnswer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPwd.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlRdo.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.FormModifyTable_Question.SuspendLayout();
            this.FormModifyTable_Password.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_NewPasswordRe
            // 
            this.textBox_NewPasswordRe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_NewPasswordRe.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_NewPasswordRe.Location = new System.Drawing.Point(170, 60);
            this.textBox_NewPasswordRe.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_NewPasswordRe.Name = "textBox_NewPasswordRe";
            this.textBox_NewPasswordRe.NeedResetSize = true;
            this.textBox_NewPasswordRe.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_NewPasswordRe.Properties.Appearance.Options.UseFont = true;
            this.textBox_NewPasswordRe.Properties.AutoHeight = false;
            this.textBox_NewPasswordRe.Properties.PasswordChar = '*';
            this.textBox_NewPasswordRe.Size = new System.Drawing.Size(150, 24);
            this.textBox_NewPasswordRe.TabIndex = 31;
            this.textBox_NewPasswordRe.UseCustomerStyle = false;
            // 
            // textBox_NewPassword
            // 
            this.textBox_NewPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_NewPassword.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_NewPassword.Location = new System.Drawing.Point(170, 30);
            this.textBox_NewPassword.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_NewPassword.Name = "textBox_NewPassword";
            this.textBox_NewPassword.NeedResetSize = true;
            this.textBox_NewPassword.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_NewPassword.Properties.Appearance.Options.UseFont = true;
            this.textBox_NewPassword.Properties.AutoHeight = false;
            this.textBox_NewPassword.Properties.PasswordChar = '*';
            this.textBox_NewPassword.Size = new System.Drawing.Size(150, 24);
            this.textBox_NewPassword.TabIndex = 30;
            this.textBox_NewPassword.UseCustomerStyle = false;
            // 
            // textBox_Password
            // 
            this.textBox_Password.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Password.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_Password.Location = new System.Drawing.Point(170, 0);
            this.textBox_Password.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.NeedResetSize = true;
            this.textBox_Password.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Password.Properties.Appearance.Options.UseFont = true;
            this.textBox_Password.Properties.AutoHeight = false;
            this.textBox_Password.Properties.PasswordChar = '*';
            this.textBox_Password.Size = new System.Drawing.Size(150, 24);
            this.textBox_Password.TabIndex = 29;
            this.textBox_Password.UseCustomerStyle = false;
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Password.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Password.Location = new System.Drawing.Point(20, 0);
            this.label_Password.Margin = new System.Windows.Forms.Padding(0);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(53, 24);
            this.label_Password.TabIndex = 0;
            this.label_Password.Text = "旧密码：";
            this.label_Password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_NewPassword
            // 
            this.label_NewPassword.AutoSize = true;
            this.label_NewPassword.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_NewPassword.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NewPassword.Location = new System.Drawing.Point(20, 30);
            this.label_NewPassword.Margin = new System.Windows.Forms.Padding(0);
            this.label_NewPassword.Name = "label_NewPassword";
            this.label_NewPassword.Size = new System.Drawing.Size(53, 24);
            this.label_NewPassword.TabIndex = 1;
            this.label_NewPassword.Text = "新密码：";
            this.label_NewPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_NewPasswordRe
            // 
            this.label_NewPasswordRe.AutoSize = true;
            this.label_NewPasswordRe.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_NewPasswordRe.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NewPasswordRe.Location = new System.Drawing.Point(20, 60);
            this.label_NewPasswordRe.Margin = new System.Windows.Forms.Padding(0);
            this.label_NewPasswordRe.Name = "label_NewPasswordRe";
            this.label_NewPasswordRe.Size = new System.Drawing.Size(77, 24);
            this.label_NewPasswordRe.TabIndex = 2;
            this.label_NewPasswordRe.Text = "确认新密码：";
            this.label_NewPasswordRe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_btn_ModifyPassword
            // 
            this.panel_btn_ModifyPassword.Controls.Add(this.button_Modify_Cancel);
            this.panel_btn_ModifyPassword.Controls.Add(this.button_ModifyPassword);
            this.panel_btn_ModifyPassword.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_btn_ModifyPassword.Location = new System.Drawing.Point(0, 248);
            this.panel_btn_ModifyPassword.Name = "panel_btn_ModifyPassword";
            this.panel_btn_ModifyPassword.Size = new System.Drawing.Size(366, 53);
            this.panel_btn_ModifyPassword.TabIndex = 29;
            // 
            // button_Modify_Cancel
            // 
            this.button_Modify_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Modify_Cancel.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Modify_Cancel.Location = new System.Drawing.Point(197, 14);
            this.button_Modify_Cancel.Margin = new System.Windows.Forms.Padding(70, 3, 17, 3);
            this.button_Modify_Cancel.Name = "button_Modify_Cancel";
            this.button_Modify_Cancel.Size = new System.Drawing.Size(80, 24);
            this.button_Modify_Cancel.TabIndex = 28;
            this.button_Modify_Cancel.Text = "取 消";
            this.button_Modify_Cancel.UseCustomerStyle = true;
            this.button_Modify_Cancel.Click += new System.EventHandler(this.button_Modify_Cancel_Click);
            // 
            // button_ModifyPassword
            // 
            this.button_ModifyPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ModifyPassword.Font = new System.Drawing.Font("宋体", 9F);
            this.button_ModifyPassword.Location = new System.Drawing.Point(98, 14);
            this.button_ModifyPassword.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.button_ModifyPassword.Name = "button_ModifyPassword";
            this.button_ModifyPassword.Size = new System.Drawing.Size(80, 24);
            this.button_ModifyPassword.TabIndex = 27;
            this.button_ModifyPassword.Text = "修 改";
            this.button_ModifyPassword.UseCustomerStyle = true;
            this.button_ModifyPassword.Click += new System.EventHandler(this.button_Modify_Click);
            // 
            // cmbQuestion
            // 
            this.cmbQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbQuestion.IsNeedSetValue = true;
            this.cmbQuestion.Location = new System.Drawing.Point(170, 30);
            this.cmbQuestion.Margin = new System.Windows.Forms.Padding(0);
            this.cmbQuestion.Name = "cmbQuestion";
            this.cmbQuestion.NeedResetSize = true;
            this.cmbQuestion.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbQuestion.Properties.Appearance.Options.UseFont = true;
            this.cmbQuestion.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbQuestion.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbQuestion.Properties.AutoHeight = false;
            this.cmbQuestion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbQuestion.Properties.NullText = "";
            this.cmbQuestion.Size = new System.Drawing.Size(150, 24);
            this.cmbQuestion.TabIndex = 38;
            this.cmbQuestion.UseCustomerStyle = false;
            // 
            // txtAnswer
            // 
            this.txtAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAnswer.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtAnswer.Location = new System.Drawing.Point(170, 60);
            this.txtAnswer.Margin = new System.Windows.Forms.Padding(0);
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.NeedResetSize = true;
            this.txtAnswer.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAnswer.Properties.Appearance.Options.UseFont = true;
            this.txtAnswer.Properties.AutoHeight = false;
            this.txtAnswer.Size = new System.Drawing.Size(150, 24);
            this.txtAnswer.TabIndex = 37;
            this.txtAnswer.UseCustomerStyle = false;
            // 
            // txtPwd
            // 
            this.txtPwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPwd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPwd.Location = new System.Drawing.Point(170, 0);
            this.txtPwd.Margin = new System.Windows.Forms.Padding(0);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.NeedResetSize = true;
            this.txtPwd.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPwd.Properties.Appearance.Options.UseFont = true;
            this.txtPwd.Properties.AutoHeight = false;
            this.txtPwd.Properties.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(150, 24);
            this.txtPwd.TabIndex = 35;
            this.txtPwd.UseCustomerStyle = false;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPassword.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPassword.Location = new System.Drawing.Point(20, 0);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(41, 24);
            this.lblPassword.TabIndex = 32;
            this.lblPassword.Text = "密码：";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuestion
            // 
            this.lblQuestion.AutoSize = true;
            this.lblQuestion.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblQuestion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQuestion.Location = new System.Drawing.Point(20, 30);
            this.lblQuestion.Margin = new System.Windows.Forms.Padding(0);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(41, 24);
            this.lblQuestion.TabIndex = 33;
            this.lblQuestion.Text = "密保：";
            this.lblQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnswer
            // 
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAnswer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAnswer.Location = new System.Drawing.Point(20, 60);
            this.lblAnswer.Margin = new System.Windows.Forms.Padding(0);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Size = new System.Drawing.Size(41, 24);
            this.lblAnswer.TabIndex = 34;
            this.lblAnswer.Text = "答案：";
            this.lblAnswer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAccount);
            this.panel1.Controls.Add(this.lblUserType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(366, 24);
            this.panel1.TabIndex = 4;
            // 
            // lblAccount
            // 
            this.lblAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccount.Location = new System.Drawing.Point(128, 0);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(238, 24);
            this.lblAccount.TabIndex = 2;
            this.lblAccount.Text = "K000001";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserType
            // 
            this.lblUserType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblUserType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUserType.Location = new System.Drawing.Point(0, 0);
            this.lblUserType.Name = "lblUserType";
            this.lblUserType.Size = new System.Drawing.Size(150, 24);
            this.lblUserType.TabIndex = 1;
            this.lblUserType.Text = "股票账户:";
            this.lblUserType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlRdo
            // 
            this.pnlRdo.Controls.Add(this.rdo_account_pwd);
            this.pnlRdo.Controls.Add(this.rdoQuestion);
            this.pnlRdo.Controls.Add(this.rdoPwd);
            this.pnlRdo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRdo.Location = new System.Drawing.Point(0, 54);
            this.pnlRdo.Name = "pnlRdo";
            this.pnlRdo.Padding = new System.Windows.Forms.Padding(48, 0, 0, 0);
            this.pnlRdo.Size = new System.Drawing.Size(366, 24);
            this.pnlRdo.TabIndex = 3;
            // 
            // rdo_account_pwd
            // 
            this.rdo_account_pwd.AutoSize = true;
            this.rdo_account_pwd.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdo_account_pwd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdo_account_pwd.Location = new System.Drawing.Point(214, 0);
            this.rdo_account_pwd.Name = "rdo_account_pwd";
            this.rdo_account_pwd.Size = new System.Drawing.Size(71, 24);
            this.rdo_account_pwd.TabIndex = 5;
            this.rdo_account_pwd.TabStop = true;
            this.rdo_account_pwd.Text = "资金密码";
            this.rdo_account_pwd.UseVisualStyleBackColor = true;
            this.rdo_account_pwd.Visible = false;
            // 
            // rdoQuestion
            // 
            this.rdoQuestion.AutoSize = true;
            this.rdoQuestion.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoQuestion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoQuestion.Location = new System.Drawing.Point(119, 0);
            this.rdoQuestion.Name = "rdoQuestion";
            this.rdoQuestion.Size = new System.Drawing.Size(95, 24);
            this.rdoQuestion.TabIndex = 4;
            this.rdoQuestion.TabStop = true;
            this.rdoQuestion.Text = "修改密保问题";
            this.rdoQuestion.UseVisualStyleBackColor = true;
            // 
            // rdoPwd
            // 
            this.rdoPwd.AutoSize = true;
            this.rdoPwd.Checked = true;
            this.rdoPwd.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoPwd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoPwd.Location = new System.Drawing.Point(48, 0);
            this.rdoPwd.Name = "rdoPwd";
            this.rdoPwd.Size = new System.Drawing.Size(71, 24);
            this.rdoPwd.TabIndex = 3;
            this.rdoPwd.TabStop = true;
            this.rdoPwd.Text = "修改密码";
            this.rdoPwd.UseVisualStyleBackColor = true;
            this.rdoPwd.CheckedChanged += new System.EventHandler(this.RdoPwd_CheckedChanged);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.label1);
            this.pnlHeader.Controls.Add(this.label_Msg);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(366, 30);
            this.pnlHeader.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(366, 30);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Msg
            // 
            this.label_Msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Msg.Location = new System.Drawing.Point(0, 0);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(366, 30);
            this.label_Msg.TabIndex = 0;
            this.label_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormModifyTable_Question
            // 
            this.FormModifyTable_Question.ColumnCount = 4;
            this.FormModifyTable_Question.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormModifyTable_Question.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.FormModifyTable_Question.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.FormModifyTable_Question.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.FormModifyTable_Question.Controls.Add(this.txtAnswer, 2, 4);
            this.FormModifyTable_Question.Controls.Add(this.cmbQuestion, 2, 2);
            this.FormModifyTable_Question.Controls.Add(this.lblPassword, 1, 0);
            this.FormModifyTable_Question.Controls.Add(this.lblQuestion, 1, 2);
            this.FormModifyTable_Question.Controls.Add(this.lblAnswer, 1, 4);
            this.FormModifyTable_Question.Controls.Add(this.txtPwd, 2, 0);
            this.FormModifyTable_Question.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormModifyTable_Question.Location = new System.Drawing.Point(0, 78);
            this.FormModifyTable_Question.Name = "FormModifyTable_Question";
            this.FormModifyTable_Question.RowCount = 5;
            this.FormModifyTable_Question.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormModifyTable_Question.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.FormModifyTable_Question.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormModifyTable_Question.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.FormModifyTable_Question.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormModifyTable_Question.Size = new System.Drawing.Size(366, 84);
            this.FormModifyTable_Question.TabIndex = 31;
            // 
            // FormModifyTable_Password
            // 
            this.FormModifyTable_Password.ColumnCount = 4;
            this.FormModifyTable_Password.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormModifyTable_Password.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.FormModifyTable_Password.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.FormModifyTable_Password.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.FormModifyTable_Password.Controls.Add(this.textBox_NewPasswordRe, 2, 4);
            this.FormModifyTable_Password.Controls.Add(this.label_Password, 1, 0);
            this.FormModifyTable_Password.Controls.Add(this.textBox_NewPassword, 2, 2);
            this.FormModifyTable_Password.Controls.Add(this.textBox_Password, 2, 0);
            this.FormModifyTable_Password.Controls.Add(this.label_NewPassword, 1, 2);
            this.FormModifyTable_Password.Controls.Add(this.label_NewPasswordRe, 1, 4);
            this.FormModifyTable_Password.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormModifyTable_Password.Location = new System.Drawing.Point(0, 162);
            this.FormModifyTable_Password.Name = "FormModifyTable_Password";
            this.FormModifyTable_Password.RowCount = 5;
            this.FormModifyTable_Password.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormModifyTable_Password.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.FormModifyTable_Password.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormModifyTable_Password.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.FormModifyTable_Password.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormModifyTable_Password.Size = new System.Drawing.Size(366, 84);
            this.FormModifyTable_Password.TabIndex = 32;
            // 
            // FormModifyPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 301);
            this.Controls.Add(this.FormModifyTable_Password);
            this.Controls.Add(this.FormModifyTable_Question);
            this.Controls.Add(this.pnlRdo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_btn_ModifyPassword);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改密码";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormModifyPassword_FormClosing);
            this.Load += new System.EventHandler(this.FormModifyPassword_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_NewPasswordRe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_NewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Password.Properties)).EndInit();
            this.panel_btn_ModifyPassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbQuestion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnswer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPwd.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlRdo.ResumeLayout(false);
            this.pnlRdo.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.FormModifyTable_Question.ResumeLayout(false);
            this.FormModifyTable_Question.PerformLayout();
            this.FormModifyTable_Password.ResumeLayout(false);
            this.FormModifyTable_Password.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.Label label_NewPassword;
        private System.Windows.Forms.Label label_NewPasswordRe;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_ModifyPassword;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_Modify_Cancel;
        private System.Windows.Forms.Panel panel_btn_ModifyPassword;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textBox_NewPasswordRe;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textBox_NewPassword;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textBox_Password;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label label_Msg;
        private System.Windows.Forms.Label lblUserType;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.RadioButton rdoQuestion;
        private System.Windows.Forms.RadioButton rdoPwd;
        private System.Windows.Forms.Panel pnlRdo;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtAnswer;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtPwd;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.Label lblAnswer;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmbQuestion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel FormModifyTable_Question;
        private System.Windows.Forms.TableLayoutPanel FormModifyTable_Password;
        private System.Windows.Forms.RadioButton rdo_account_pwd;
    }
}
