namespace FileDecryptReader
{
    partial class frmFileLst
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
            this.tmrFormLocation = new System.Windows.Forms.Timer(this.components);
            this.lstFile = new System.Windows.Forms.ListBox();
            this.rtxFileContent = new System.Windows.Forms.RichTextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReadFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlCtrl = new System.Windows.Forms.Panel();
            this.btnCnv = new System.Windows.Forms.Button();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.btnReLoadLst = new System.Windows.Forms.Button();
            this.btnDescrpty = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnEncrpty = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.lblOpenedFile = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOpenConfig = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.pnlCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstFile
            // 
            this.lstFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstFile.FormattingEnabled = true;
            this.lstFile.ItemHeight = 12;
            this.lstFile.Location = new System.Drawing.Point(0, 0);
            this.lstFile.Name = "lstFile";
            this.lstFile.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstFile.Size = new System.Drawing.Size(677, 268);
            this.lstFile.TabIndex = 0;
            this.lstFile.DoubleClick += new System.EventHandler(this.lstFile_DoubleClick);
            // 
            // rtxFileContent
            // 
            this.rtxFileContent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtxFileContent.Location = new System.Drawing.Point(0, 367);
            this.rtxFileContent.Name = "rtxFileContent";
            this.rtxFileContent.Size = new System.Drawing.Size(677, 295);
            this.rtxFileContent.TabIndex = 40;
            this.rtxFileContent.Text = "";
            this.rtxFileContent.WordWrap = false;
            this.rtxFileContent.TextChanged += new System.EventHandler(this.rtxFileContent_TextChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.menuStrip1.Location = new System.Drawing.Point(0, 342);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(52, 25);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReadFile,
            this.mnuSaveFile});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(44, 21);
            this.mnuFile.Text = "文件";
            // 
            // mnuReadFile
            // 
            this.mnuReadFile.Name = "mnuReadFile";
            this.mnuReadFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.mnuReadFile.Size = new System.Drawing.Size(167, 22);
            this.mnuReadFile.Text = "重新读取";
            this.mnuReadFile.Click += new System.EventHandler(this.mnuReadFile_Click);
            // 
            // mnuSaveFile
            // 
            this.mnuSaveFile.Name = "mnuSaveFile";
            this.mnuSaveFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuSaveFile.Size = new System.Drawing.Size(167, 22);
            this.mnuSaveFile.Text = "保存";
            this.mnuSaveFile.Click += new System.EventHandler(this.mnuSaveFile_Click);
            // 
            // pnlCtrl
            // 
            this.pnlCtrl.Controls.Add(this.btnOpenConfig);
            this.pnlCtrl.Controls.Add(this.btnCnv);
            this.pnlCtrl.Controls.Add(this.btnOpenFile);
            this.pnlCtrl.Controls.Add(this.btnReLoadLst);
            this.pnlCtrl.Controls.Add(this.btnDescrpty);
            this.pnlCtrl.Controls.Add(this.btnLoad);
            this.pnlCtrl.Controls.Add(this.btnEncrpty);
            this.pnlCtrl.Controls.Add(this.btnSave);
            this.pnlCtrl.Controls.Add(this.btnSelectAll);
            this.pnlCtrl.Controls.Add(this.lblOpenedFile);
            this.pnlCtrl.Controls.Add(this.button1);
            this.pnlCtrl.Controls.Add(this.txtFolder);
            this.pnlCtrl.Controls.Add(this.label1);
            this.pnlCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCtrl.Location = new System.Drawing.Point(0, 268);
            this.pnlCtrl.Name = "pnlCtrl";
            this.pnlCtrl.Size = new System.Drawing.Size(677, 101);
            this.pnlCtrl.TabIndex = 42;
            // 
            // btnCnv
            // 
            this.btnCnv.Location = new System.Drawing.Point(500, 74);
            this.btnCnv.Name = "btnCnv";
            this.btnCnv.Size = new System.Drawing.Size(65, 23);
            this.btnCnv.TabIndex = 43;
            this.btnCnv.Text = "简繁转换";
            this.btnCnv.UseVisualStyleBackColor = true;
            this.btnCnv.Click += new System.EventHandler(this.btnCnv_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(571, 74);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(100, 23);
            this.btnOpenFile.TabIndex = 42;
            this.btnOpenFile.Text = "打开指定文件";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // btnReLoadLst
            // 
            this.btnReLoadLst.Location = new System.Drawing.Point(424, 32);
            this.btnReLoadLst.Name = "btnReLoadLst";
            this.btnReLoadLst.Size = new System.Drawing.Size(100, 23);
            this.btnReLoadLst.TabIndex = 41;
            this.btnReLoadLst.Text = "刷新文件目录";
            this.btnReLoadLst.UseVisualStyleBackColor = true;
            this.btnReLoadLst.Click += new System.EventHandler(this.btnReLoadLst_Click);
            // 
            // btnDescrpty
            // 
            this.btnDescrpty.Location = new System.Drawing.Point(106, 32);
            this.btnDescrpty.Name = "btnDescrpty";
            this.btnDescrpty.Size = new System.Drawing.Size(100, 23);
            this.btnDescrpty.TabIndex = 15;
            this.btnDescrpty.Text = "解密选中文件";
            this.btnDescrpty.UseVisualStyleBackColor = true;
            this.btnDescrpty.Click += new System.EventHandler(this.btnDescrpty_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(106, 74);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(100, 23);
            this.btnLoad.TabIndex = 35;
            this.btnLoad.Text = "重新读取文件";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnEncrpty
            // 
            this.btnEncrpty.Location = new System.Drawing.Point(0, 32);
            this.btnEncrpty.Name = "btnEncrpty";
            this.btnEncrpty.Size = new System.Drawing.Size(100, 23);
            this.btnEncrpty.TabIndex = 10;
            this.btnEncrpty.Text = "加密选中文件";
            this.btnEncrpty.UseVisualStyleBackColor = true;
            this.btnEncrpty.Click += new System.EventHandler(this.btnEncrpty_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(0, 74);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 23);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "保存文件";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(212, 32);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(100, 23);
            this.btnSelectAll.TabIndex = 20;
            this.btnSelectAll.Text = "选中全部文件";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // lblOpenedFile
            // 
            this.lblOpenedFile.AutoSize = true;
            this.lblOpenedFile.Location = new System.Drawing.Point(12, 58);
            this.lblOpenedFile.Name = "lblOpenedFile";
            this.lblOpenedFile.Size = new System.Drawing.Size(95, 12);
            this.lblOpenedFile.TabIndex = 10;
            this.lblOpenedFile.Text = "当前打开文件名:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(318, 32);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 23);
            this.button1.TabIndex = 25;
            this.button1.Text = "清空选中项目";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(101, 5);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(466, 21);
            this.txtFolder.TabIndex = 5;
            this.txtFolder.Text = "D:\\Work\\project\\New_Source\\IxviVel\\IxviVel\\bin\\Debug";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "目标文件夹:";
            // 
            // btnOpenConfig
            // 
            this.btnOpenConfig.Location = new System.Drawing.Point(573, 3);
            this.btnOpenConfig.Name = "btnOpenConfig";
            this.btnOpenConfig.Size = new System.Drawing.Size(104, 23);
            this.btnOpenConfig.TabIndex = 44;
            this.btnOpenConfig.Text = "打开Config目录";
            this.btnOpenConfig.UseVisualStyleBackColor = true;
            this.btnOpenConfig.Click += new System.EventHandler(this.btnOpenConfig_Click);
            // 
            // frmFileLst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 662);
            this.Controls.Add(this.pnlCtrl);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.rtxFileContent);
            this.Controls.Add(this.lstFile);
            this.MaximizeBox = false;
            this.Name = "frmFileLst";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EncryptFileLst";
            this.Load += new System.EventHandler(this.frmFileLst_Load);
            this.Shown += new System.EventHandler(this.frmFileLst_Shown);
            this.SizeChanged += new System.EventHandler(this.frmFileLst_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlCtrl.ResumeLayout(false);
            this.pnlCtrl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer tmrFormLocation;
        private System.Windows.Forms.ListBox lstFile;
        private System.Windows.Forms.RichTextBox rtxFileContent;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuReadFile;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveFile;
        private System.Windows.Forms.Panel pnlCtrl;
        private System.Windows.Forms.Button btnReLoadLst;
        private System.Windows.Forms.Button btnDescrpty;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnEncrpty;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Label lblOpenedFile;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Button btnCnv;
        private System.Windows.Forms.Button btnOpenConfig;
    }
}
