namespace BaseLib.CommonForm
{
    partial class FormSecurityCertificate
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
            this.components = new System.ComponentModel.Container();
            this.tmrChkCode = new System.Windows.Forms.Timer(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlMsg = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.pnlFooter_FormSecurityCertificate = new System.Windows.Forms.Panel();
            this.lblModifyQuestion = new System.Windows.Forms.Label();
            this.btnOK = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.btnCancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.chkSaveMac = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.pnlSmart = new System.Windows.Forms.Panel();
            this.pnlChkCd = new System.Windows.Forms.Panel();
            this.btnApplyCode = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.txtCheckCode = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblChkCd = new System.Windows.Forms.Label();
            this.pnlSmartCd = new System.Windows.Forms.Panel();
            this.txtSmartCd = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblSmart = new System.Windows.Forms.Label();
            this.pnlQuestion = new System.Windows.Forms.Panel();
            this.pnlAnswerInput = new System.Windows.Forms.Panel();
            this.txtAnswer = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblAnswer = new System.Windows.Forms.Label();
            this.pnlQuestionInput = new System.Windows.Forms.Panel();
            this.cmbQuestion = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.rdoSmart = new System.Windows.Forms.RadioButton();
            this.rdoQuestion = new System.Windows.Forms.RadioButton();
            this.pnlMain.SuspendLayout();
            this.pnlMsg.SuspendLayout();
            this.pnlFooter_FormSecurityCertificate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveMac.Properties)).BeginInit();
            this.pnlSmart.SuspendLayout();
            this.pnlChkCd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckCode.Properties)).BeginInit();
            this.pnlSmartCd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmartCd.Properties)).BeginInit();
            this.pnlQuestion.SuspendLayout();
            this.pnlAnswerInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnswer.Properties)).BeginInit();
            this.pnlQuestionInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbQuestion.Properties)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrChkCode
            // 
            this.tmrChkCode.Interval = 1000;
            this.tmrChkCode.Tick += new System.EventHandler(this.tmrChkCode_Tick);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlMsg);
            this.pnlMain.Controls.Add(this.pnlFooter_FormSecurityCertificate);
            this.pnlMain.Controls.Add(this.pnlSmart);
            this.pnlMain.Controls.Add(this.pnlQuestion);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(10, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(334, 223);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlMsg
            // 
            this.pnlMsg.Controls.Add(this.lblMsg);
            this.pnlMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMsg.Location = new System.Drawing.Point(0, 223);
            this.pnlMsg.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlMsg.Name = "pnlMsg";
            this.pnlMsg.Padding = new System.Windows.Forms.Padding(9, 4, 9, 4);
            this.pnlMsg.Size = new System.Drawing.Size(334, 24);
            this.pnlMsg.TabIndex = 5;
            // 
            // lblMsg
            // 
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg.Location = new System.Drawing.Point(9, 4);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(316, 16);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFooter_FormSecurityCertificate
            // 
            this.pnlFooter_FormSecurityCertificate.Controls.Add(this.lblModifyQuestion);
            this.pnlFooter_FormSecurityCertificate.Controls.Add(this.btnOK);
            this.pnlFooter_FormSecurityCertificate.Controls.Add(this.picInfo);
            this.pnlFooter_FormSecurityCertificate.Controls.Add(this.btnCancel);
            this.pnlFooter_FormSecurityCertificate.Controls.Add(this.chkSaveMac);
            this.pnlFooter_FormSecurityCertificate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFooter_FormSecurityCertificate.Location = new System.Drawing.Point(0, 161);
            this.pnlFooter_FormSecurityCertificate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlFooter_FormSecurityCertificate.Name = "pnlFooter_FormSecurityCertificate";
            this.pnlFooter_FormSecurityCertificate.Padding = new System.Windows.Forms.Padding(61, 28, 61, 3);
            this.pnlFooter_FormSecurityCertificate.Size = new System.Drawing.Size(334, 62);
            this.pnlFooter_FormSecurityCertificate.TabIndex = 1;
            // 
            // lblModifyQuestion
            // 
            this.lblModifyQuestion.AutoSize = true;
            this.lblModifyQuestion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModifyQuestion.Location = new System.Drawing.Point(184, 3);
            this.lblModifyQuestion.Name = "lblModifyQuestion";
            this.lblModifyQuestion.Size = new System.Drawing.Size(53, 12);
            this.lblModifyQuestion.TabIndex = 4;
            this.lblModifyQuestion.Text = "修改密保";
            this.lblModifyQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModifyQuestion.Click += new System.EventHandler(this.lblModifyQuestion_Click);
            // 
            // btnOK
            // 
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F);
            this.btnOK.Location = new System.Drawing.Point(69, 28);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseCustomerStyle = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // picInfo
            // 
            this.picInfo.Location = new System.Drawing.Point(270, 30);
            this.picInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(18, 14);
            this.picInfo.TabIndex = 2;
            this.picInfo.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.Location = new System.Drawing.Point(157, 28);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseCustomerStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkSaveMac
            // 
            this.chkSaveMac.EditValue = true;
            this.chkSaveMac.Location = new System.Drawing.Point(40, 0);
            this.chkSaveMac.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkSaveMac.Name = "chkSaveMac";
            this.chkSaveMac.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSaveMac.Properties.Appearance.Options.UseFont = true;
            this.chkSaveMac.Properties.AutoWidth = true;
            this.chkSaveMac.Properties.Caption = "记住地址";
            this.chkSaveMac.Size = new System.Drawing.Size(70, 19);
            this.chkSaveMac.TabIndex = 3;
            this.chkSaveMac.UseCustomerStyle = false;
            // 
            // pnlSmart
            // 
            this.pnlSmart.Controls.Add(this.pnlChkCd);
            this.pnlSmart.Controls.Add(this.pnlSmartCd);
            this.pnlSmart.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSmart.Location = new System.Drawing.Point(0, 105);
            this.pnlSmart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlSmart.Name = "pnlSmart";
            this.pnlSmart.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.pnlSmart.Size = new System.Drawing.Size(334, 56);
            this.pnlSmart.TabIndex = 7;
            // 
            // pnlChkCd
            // 
            this.pnlChkCd.Controls.Add(this.btnApplyCode);
            this.pnlChkCd.Controls.Add(this.txtCheckCode);
            this.pnlChkCd.Controls.Add(this.lblChkCd);
            this.pnlChkCd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChkCd.Location = new System.Drawing.Point(40, 27);
            this.pnlChkCd.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChkCd.Name = "pnlChkCd";
            this.pnlChkCd.Padding = new System.Windows.Forms.Padding(0, 2, 35, 2);
            this.pnlChkCd.Size = new System.Drawing.Size(294, 30);
            this.pnlChkCd.TabIndex = 49;
            // 
            // btnApplyCode
            // 
            this.btnApplyCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApplyCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnApplyCode.Location = new System.Drawing.Point(163, 2);
            this.btnApplyCode.Margin = new System.Windows.Forms.Padding(0);
            this.btnApplyCode.Name = "btnApplyCode";
            this.btnApplyCode.Size = new System.Drawing.Size(80, 24);
            this.btnApplyCode.TabIndex = 47;
            this.btnApplyCode.Text = "发送验证码";
            this.btnApplyCode.UseCustomerStyle = true;
            this.btnApplyCode.Click += new System.EventHandler(this.btnApplyCode_Click);
            // 
            // txtCheckCode
            // 
            this.txtCheckCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtCheckCode.Location = new System.Drawing.Point(83, 2);
            this.txtCheckCode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCheckCode.Name = "txtCheckCode";
            this.txtCheckCode.NeedResetSize = true;
            this.txtCheckCode.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCheckCode.Properties.Appearance.Options.UseFont = true;
            this.txtCheckCode.Properties.AutoHeight = false;
            this.txtCheckCode.Size = new System.Drawing.Size(75, 24);
            this.txtCheckCode.TabIndex = 45;
            this.txtCheckCode.UseCustomerStyle = false;
            // 
            // lblChkCd
            // 
            this.lblChkCd.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblChkCd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChkCd.Location = new System.Drawing.Point(0, 2);
            this.lblChkCd.Name = "lblChkCd";
            this.lblChkCd.Size = new System.Drawing.Size(79, 26);
            this.lblChkCd.TabIndex = 44;
            this.lblChkCd.Text = "码";
            this.lblChkCd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSmartCd
            // 
            this.pnlSmartCd.Controls.Add(this.txtSmartCd);
            this.pnlSmartCd.Controls.Add(this.lblSmart);
            this.pnlSmartCd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSmartCd.Location = new System.Drawing.Point(40, 0);
            this.pnlSmartCd.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSmartCd.Name = "pnlSmartCd";
            this.pnlSmartCd.Padding = new System.Windows.Forms.Padding(0, 2, 35, 2);
            this.pnlSmartCd.Size = new System.Drawing.Size(294, 27);
            this.pnlSmartCd.TabIndex = 48;
            // 
            // txtSmartCd
            // 
            this.txtSmartCd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSmartCd.Location = new System.Drawing.Point(83, 2);
            this.txtSmartCd.Margin = new System.Windows.Forms.Padding(0);
            this.txtSmartCd.Name = "txtSmartCd";
            this.txtSmartCd.NeedResetSize = true;
            this.txtSmartCd.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSmartCd.Properties.Appearance.Options.UseFont = true;
            this.txtSmartCd.Properties.AutoHeight = false;
            this.txtSmartCd.Properties.ReadOnly = true;
            this.txtSmartCd.Size = new System.Drawing.Size(158, 24);
            this.txtSmartCd.TabIndex = 46;
            this.txtSmartCd.UseCustomerStyle = false;
            // 
            // lblSmart
            // 
            this.lblSmart.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSmart.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSmart.Location = new System.Drawing.Point(0, 2);
            this.lblSmart.Name = "lblSmart";
            this.lblSmart.Size = new System.Drawing.Size(79, 23);
            this.lblSmart.TabIndex = 43;
            this.lblSmart.Text = "手机";
            this.lblSmart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlQuestion
            // 
            this.pnlQuestion.Controls.Add(this.pnlAnswerInput);
            this.pnlQuestion.Controls.Add(this.pnlQuestionInput);
            this.pnlQuestion.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuestion.Location = new System.Drawing.Point(0, 49);
            this.pnlQuestion.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlQuestion.Name = "pnlQuestion";
            this.pnlQuestion.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.pnlQuestion.Size = new System.Drawing.Size(334, 56);
            this.pnlQuestion.TabIndex = 6;
            // 
            // pnlAnswerInput
            // 
            this.pnlAnswerInput.Controls.Add(this.txtAnswer);
            this.pnlAnswerInput.Controls.Add(this.lblAnswer);
            this.pnlAnswerInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAnswerInput.Location = new System.Drawing.Point(40, 27);
            this.pnlAnswerInput.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAnswerInput.Name = "pnlAnswerInput";
            this.pnlAnswerInput.Padding = new System.Windows.Forms.Padding(0, 2, 35, 2);
            this.pnlAnswerInput.Size = new System.Drawing.Size(294, 27);
            this.pnlAnswerInput.TabIndex = 44;
            // 
            // txtAnswer
            // 
            this.txtAnswer.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtAnswer.Location = new System.Drawing.Point(83, 2);
            this.txtAnswer.Margin = new System.Windows.Forms.Padding(0);
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.NeedResetSize = true;
            this.txtAnswer.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAnswer.Properties.Appearance.Options.UseFont = true;
            this.txtAnswer.Properties.AutoHeight = false;
            this.txtAnswer.Size = new System.Drawing.Size(158, 24);
            this.txtAnswer.TabIndex = 41;
            this.txtAnswer.UseCustomerStyle = false;
            // 
            // lblAnswer
            // 
            this.lblAnswer.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAnswer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAnswer.Location = new System.Drawing.Point(0, 2);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Size = new System.Drawing.Size(79, 23);
            this.lblAnswer.TabIndex = 40;
            this.lblAnswer.Text = "答案";
            this.lblAnswer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlQuestionInput
            // 
            this.pnlQuestionInput.Controls.Add(this.cmbQuestion);
            this.pnlQuestionInput.Controls.Add(this.lblQuestion);
            this.pnlQuestionInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuestionInput.Location = new System.Drawing.Point(40, 0);
            this.pnlQuestionInput.Margin = new System.Windows.Forms.Padding(0);
            this.pnlQuestionInput.Name = "pnlQuestionInput";
            this.pnlQuestionInput.Padding = new System.Windows.Forms.Padding(0, 2, 35, 2);
            this.pnlQuestionInput.Size = new System.Drawing.Size(294, 27);
            this.pnlQuestionInput.TabIndex = 43;
            // 
            // cmbQuestion
            // 
            this.cmbQuestion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbQuestion.IsNeedSetValue = true;
            this.cmbQuestion.Location = new System.Drawing.Point(83, 2);
            this.cmbQuestion.Margin = new System.Windows.Forms.Padding(3, 9, 3, 2);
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
            this.cmbQuestion.Size = new System.Drawing.Size(158, 24);
            this.cmbQuestion.TabIndex = 42;
            this.cmbQuestion.UseCustomerStyle = false;
            // 
            // lblQuestion
            // 
            this.lblQuestion.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblQuestion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQuestion.Location = new System.Drawing.Point(0, 2);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(79, 23);
            this.lblQuestion.TabIndex = 39;
            this.lblQuestion.Text = "密保";
            this.lblQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblInfo);
            this.pnlTop.Controls.Add(this.pnlHeader);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 1, 2, 1);
            this.pnlTop.Size = new System.Drawing.Size(334, 49);
            this.pnlTop.TabIndex = 2;
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Location = new System.Drawing.Point(0, 1);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(332, 19);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.rdoSmart);
            this.pnlHeader.Controls.Add(this.rdoQuestion);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHeader.Location = new System.Drawing.Point(0, 20);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new System.Windows.Forms.Padding(40, 0, 44, 0);
            this.pnlHeader.Size = new System.Drawing.Size(332, 28);
            this.pnlHeader.TabIndex = 3;
            // 
            // rdoSmart
            // 
            this.rdoSmart.AutoSize = true;
            this.rdoSmart.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoSmart.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoSmart.Location = new System.Drawing.Point(87, 0);
            this.rdoSmart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoSmart.Name = "rdoSmart";
            this.rdoSmart.Size = new System.Drawing.Size(47, 28);
            this.rdoSmart.TabIndex = 1;
            this.rdoSmart.Text = "短信";
            this.rdoSmart.UseVisualStyleBackColor = true;
            // 
            // rdoQuestion
            // 
            this.rdoQuestion.AutoSize = true;
            this.rdoQuestion.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoQuestion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoQuestion.Location = new System.Drawing.Point(40, 0);
            this.rdoQuestion.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoQuestion.Name = "rdoQuestion";
            this.rdoQuestion.Size = new System.Drawing.Size(47, 28);
            this.rdoQuestion.TabIndex = 0;
            this.rdoQuestion.Text = "密保";
            this.rdoQuestion.UseVisualStyleBackColor = true;
            this.rdoQuestion.CheckedChanged += new System.EventHandler(this.rdoQuestion_CheckedChanged);
            // 
            // FormSecurityCertificate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 223);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSecurityCertificate";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormSecurityCertificate";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormSecurityCertificate_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMsg.ResumeLayout(false);
            this.pnlFooter_FormSecurityCertificate.ResumeLayout(false);
            this.pnlFooter_FormSecurityCertificate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveMac.Properties)).EndInit();
            this.pnlSmart.ResumeLayout(false);
            this.pnlChkCd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckCode.Properties)).EndInit();
            this.pnlSmartCd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSmartCd.Properties)).EndInit();
            this.pnlQuestion.ResumeLayout(false);
            this.pnlAnswerInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAnswer.Properties)).EndInit();
            this.pnlQuestionInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbQuestion.Properties)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFooter_FormSecurityCertificate;
        private System.Windows.Forms.Panel pnlTop;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btnOK;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btnCancel;
        private System.Windows.Forms.Panel pnlMsg;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.RadioButton rdoSmart;
        private System.Windows.Forms.RadioButton rdoQuestion;
        private System.Windows.Forms.Panel pnlQuestion;
        private System.Windows.Forms.Panel pnlSmart;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmbQuestion;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtAnswer;
        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.Label lblAnswer;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtSmartCd;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtCheckCode;
        private System.Windows.Forms.Label lblSmart;
        private System.Windows.Forms.Label lblChkCd;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btnApplyCode;
        private System.Windows.Forms.Timer tmrChkCode;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.Panel pnlQuestionInput;
        private System.Windows.Forms.Panel pnlAnswerInput;
        private System.Windows.Forms.Panel pnlSmartCd;
        private System.Windows.Forms.Panel pnlChkCd;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chkSaveMac;
        private System.Windows.Forms.Label lblModifyQuestion;
    }
}
