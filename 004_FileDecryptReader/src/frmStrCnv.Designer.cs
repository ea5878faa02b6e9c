namespace FileDecryptReader
{
    partial class frmStrCnv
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
            this.rtxSource = new System.Windows.Forms.RichTextBox();
            this.rtxResult = new System.Windows.Forms.RichTextBox();
            this.btnToTraditional = new System.Windows.Forms.Button();
            this.btnToSimplified = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rtxSource
            // 
            this.rtxSource.Location = new System.Drawing.Point(12, 12);
            this.rtxSource.Name = "rtxSource";
            this.rtxSource.Size = new System.Drawing.Size(460, 160);
            this.rtxSource.TabIndex = 0;
            this.rtxSource.Text = "";
            // 
            // btnToTraditional
            // 
            this.btnToTraditional.Location = new System.Drawing.Point(12, 178);
            this.btnToTraditional.Name = "btnToTraditional";
            this.btnToTraditional.Size = new System.Drawing.Size(100, 23);
            this.btnToTraditional.TabIndex = 1;
            this.btnToTraditional.Text = "简体→繁体";
            this.btnToTraditional.UseVisualStyleBackColor = true;
            this.btnToTraditional.Click += new System.EventHandler(this.btnToTraditional_Click);
            // 
            // btnToSimplified
            // 
            this.btnToSimplified.Location = new System.Drawing.Point(118, 178);
            this.btnToSimplified.Name = "btnToSimplified";
            this.btnToSimplified.Size = new System.Drawing.Size(100, 23);
            this.btnToSimplified.TabIndex = 2;
            this.btnToSimplified.Text = "繁体→简体";
            this.btnToSimplified.UseVisualStyleBackColor = true;
            this.btnToSimplified.Click += new System.EventHandler(this.btnToSimplified_Click);
            // 
            // rtxResult
            // 
            this.rtxResult.Location = new System.Drawing.Point(12, 207);
            this.rtxResult.Name = "rtxResult";
            this.rtxResult.Size = new System.Drawing.Size(460, 160);
            this.rtxResult.TabIndex = 3;
            this.rtxResult.Text = "";
            // 
            // frmStrCnv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 379);
            this.Controls.Add(this.rtxResult);
            this.Controls.Add(this.btnToSimplified);
            this.Controls.Add(this.btnToTraditional);
            this.Controls.Add(this.rtxSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStrCnv";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "简繁转换";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtxSource;
        private System.Windows.Forms.RichTextBox rtxResult;
        private System.Windows.Forms.Button btnToTraditional;
        private System.Windows.Forms.Button btnToSimplified;
    }
}
