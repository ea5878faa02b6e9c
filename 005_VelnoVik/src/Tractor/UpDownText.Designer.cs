namespace VelnoVik.Tractor
{
    partial class UpDownText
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

        private void InitializeComponent()
        {
            this.zdNumericUpDown1 = new BaseLib.ZDNumericUpDown();
            this.zdTextBox1 = new BaseLib.ZDTextBoxBack();
            this.SuspendLayout();
            // 
            // zdNumericUpDown1
            // 
            this.zdNumericUpDown1.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown1.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown1.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown1.Location = new System.Drawing.Point(74, 2);
            this.zdNumericUpDown1.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown1.Name = "zdNumericUpDown1";
            this.zdNumericUpDown1.ReadOnly = false;
            this.zdNumericUpDown1.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown1.TabIndex = 1;
            this.zdNumericUpDown1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown1.SizeChanged += new System.EventHandler(this.zdNumericUpDown1_SizeChanged);
            // 
            // zdTextBox1
            // 
            this.zdTextBox1.BackColor = System.Drawing.Color.Black;
            this.zdTextBox1.BorderColor = System.Drawing.Color.Silver;
            this.zdTextBox1.CanFuShu = false;
            this.zdTextBox1.IsIntData = true;
            this.zdTextBox1.Location = new System.Drawing.Point(1, 2);
            this.zdTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox1.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdTextBox1.MouseWheelChangeValue = false;
            this.zdTextBox1.MultiLine = false;
            this.zdTextBox1.Name = "zdTextBox1";
            this.zdTextBox1.needSelectAll = false;
            this.zdTextBox1.PassworChar = '\0';
            this.zdTextBox1.ReadOnly = false;
            this.zdTextBox1.Size = new System.Drawing.Size(72, 22);
            this.zdTextBox1.stockInfo = null;
            this.zdTextBox1.TabIndex = 2;
            this.zdTextBox1.SizeChanged += new System.EventHandler(this.zdTextBox1_SizeChanged);
            // 
            // UpDownText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zdTextBox1);
            this.Controls.Add(this.zdNumericUpDown1);
            this.Name = "UpDownText";
            this.Size = new System.Drawing.Size(90, 26);
            this.ResumeLayout(false);
        }

        private BaseLib.ZDNumericUpDown zdNumericUpDown1;
        private BaseLib.ZDTextBoxBack zdTextBox1;
    }
}
