namespace FileDecryptReader
{
    partial class frmFileEditor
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
            this.rtxFileContent = new System.Windows.Forms.RichTextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReadFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtxFileContent
            // 
            this.rtxFileContent.AutoWordSelection = true;
            this.rtxFileContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxFileContent.HideSelection = false;
            this.rtxFileContent.Location = new System.Drawing.Point(0, 25);
            this.rtxFileContent.Name = "rtxFileContent";
            this.rtxFileContent.ReadOnly = true;
            this.rtxFileContent.Size = new System.Drawing.Size(607, 469);
            this.rtxFileContent.TabIndex = 0;
            this.rtxFileContent.Text = "";
            this.rtxFileContent.WordWrap = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(607, 25);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReadFile,
            this.mnuSelect});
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
            // mnuSelect
            // 
            this.mnuSelect.Name = "mnuSelect";
            this.mnuSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.mnuSelect.Size = new System.Drawing.Size(167, 22);
            this.mnuSelect.Text = "检索";
            this.mnuSelect.Click += new System.EventHandler(this.mnuSelect_Click);
            // 
            // frmFileEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 494);
            this.Controls.Add(this.rtxFileContent);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmFileEditor";
            this.Text = "EncryptFileEditor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmFileEditor_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtxFileContent;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuReadFile;
        private System.Windows.Forms.ToolStripMenuItem mnuSelect;
    }
}
