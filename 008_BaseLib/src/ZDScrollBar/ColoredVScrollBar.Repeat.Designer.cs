namespace BaseLib.ZDScrollBar
{
    partial class ColoredVScrollBar
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDrag = new BaseLib.ZDScrollBar.ZDButton();
            this.pnlChannel = new System.Windows.Forms.Panel();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.tmrMouse = new System.Windows.Forms.Timer(this.components);
            this.pnlChannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDrag
            // 
            this.btnDrag.BackColor = System.Drawing.SystemColors.Control;
            this.btnDrag.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDrag.Location = new System.Drawing.Point(1, 52);
            this.btnDrag.Name = "btnDrag";
            this.btnDrag.Size = new System.Drawing.Size(20, 55);
            this.btnDrag.TabIndex = 2;
            this.btnDrag.TabStop = false;
            this.btnDrag.UseVisualStyleBackColor = false;
            this.btnDrag.arc = 1;
            this.btnDrag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDrag_MouseDown);
            this.btnDrag.MouseEnter += new System.EventHandler(this.btnDrag_MouseEnter);
            this.btnDrag.MouseLeave += new System.EventHandler(this.btnDrag_MouseLeave);
            this.btnDrag.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDrag_MouseMove);
            this.btnDrag.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDrag_MouseUp);
            // 
            // pnlChannel
            // 
            this.pnlChannel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlChannel.Controls.Add(this.lblDown);
            this.pnlChannel.Controls.Add(this.lblUp);
            this.pnlChannel.Controls.Add(this.btnDown);
            this.pnlChannel.Controls.Add(this.btnDrag);
            this.pnlChannel.Controls.Add(this.btnUp);
            this.pnlChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChannel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlChannel.Location = new System.Drawing.Point(0, 0);
            this.pnlChannel.Name = "pnlChannel";
            this.pnlChannel.Size = new System.Drawing.Size(20, 170);
            this.pnlChannel.TabIndex = 3;
            this.pnlChannel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlChannel_MouseClick);
            // 
            // lblDown
            // 
            this.lblDown.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDown.Location = new System.Drawing.Point(1, 151);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(19, 19);
            this.lblDown.TabIndex = 4;
            this.lblDown.Text = "∨";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDown.Click += new System.EventHandler(this.lblDown_Click);
            this.lblDown.MouseLeave += new System.EventHandler(this.lblDown_MouseLeave);
            this.lblDown.MouseEnter += new System.EventHandler(this.lblDown_MouseEnter);
            this.lblDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseDown);
            this.lblDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // lblUp
            // 
            this.lblUp.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUp.Location = new System.Drawing.Point(0, 1);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(19, 19);
            this.lblUp.TabIndex = 3;
            this.lblUp.Text = "∧";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUp.Click += new System.EventHandler(this.lblUp_Click);
            this.lblUp.MouseLeave += new System.EventHandler(this.lblUp_MouseLeave);
            this.lblUp.MouseEnter += new System.EventHandler(this.lblUp_MouseEnter);
            this.lblUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp_MouseDown);
            this.lblUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp_MouseUp);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDown.Location = new System.Drawing.Point(0, 150);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(20, 20);
            this.btnDown.TabIndex = 2;
            this.btnDown.TabStop = false;
            this.btnDown.Text = "∨";
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.LocationChanged += new System.EventHandler(this.btnDown_LocationChanged);
            this.btnDown.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseClick);
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseDown);
            this.btnDown.MouseLeave += new System.EventHandler(this.btnDown_MouseLeave);
            this.btnDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnUp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUp.Location = new System.Drawing.Point(0, 0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(20, 20);
            this.btnUp.TabIndex = 1;
            this.btnUp.TabStop = false;
            this.btnUp.Text = "∧";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.LocationChanged += new System.EventHandler(this.btnUp_LocationChanged);
            this.btnUp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUp_MouseClick);
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp_MouseDown);
            this.btnUp.MouseLeave += new System.EventHandler(this.btnUp_MouseLeave);
            this.btnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp_MouseUp);
            // 
            // tmrMouse
            // 
            this.tmrMouse.Tick += new System.EventHandler(this.tmrMouse_Tick);
            // 
            // ColoredVScrollBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlChannel);
            this.Name = "ColoredVScrollBar";
            this.Size = new System.Drawing.Size(20, 170);
            this.pnlChannel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private ZDButton btnDrag;
        private System.Windows.Forms.Panel pnlChannel;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Label lblUp;
        private System.Windows.Forms.Label lblDown;
        private System.Windows.Forms.Timer tmrMouse;

    }
}
