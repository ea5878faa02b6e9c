/*
 * Lets the user pick one strategy type from a pair of check boxes and hands the choice back
 * through the Strategy property. The caller sets IsLeaderGroup and Strategy before the form loads.
 * The Load handler then labels all four boxes, shows types 1 and 4 for a leader group or 2 and 3
 * otherwise, and checks the box matching Strategy. Within each pair, checking one box clears the
 * other, and submit is enabled only while a box in that pair is checked. Submitting writes the
 * checked type to Strategy and closes with OK; closing returns Cancel.
 */
using System;
using System.Windows.Forms;

using BaseLib;
using GroupTradeLib;

namespace VelnoVik.Tractor
{
    public class Box_UpdateStrategyType : DummyDoc
    {
        private System.ComponentModel.IContainer components;
        private ZDCheckBox cbStrategy_1;
        private GroupBox groupBox_UpdateStrategyType;
        private ZDButton btnClose;
        private ZDButton btnSubmit;
        private ZDCheckBox cbStrategy_3;
        private ZDCheckBox cbStrategy_2;
        private ZDCheckBox cbStrategy_4;

        public Box_UpdateStrategyType()
        {
            InitializeComponent();
            this.winlanguage = GlobalValues.currentLanguage;
            // Setup waits for Load so that IsLeaderGroup and Strategy, assigned after
            // construction, are already in place when ShowCheckBoxes reads them.
            this.Load += Box_UpdateStrategyType_Load;
        }

        void Box_UpdateStrategyType_Load(object sender, EventArgs e)
        {
            ShowCheckBoxes();

            SetDisplayStyle();
        }

        public bool IsLeaderGroup { private get; set; }
        public int Strategy { get; set; }

        private void ShowCheckBoxes()
        {
            cbStrategy_1.Text = Common.GetStrategyName(1);
            cbStrategy_2.Text = Common.GetStrategyName(2);
            cbStrategy_3.Text = Common.GetStrategyName(3);
            cbStrategy_4.Text = Common.GetStrategyName(4);
            // All four boxes start hidden and the branch below reveals only one pair, which is why
            // the designer can place boxes 1 and 2, and boxes 3 and 4, on the same spot.
            cbStrategy_1.Visible = false;
            cbStrategy_2.Visible = false;
            cbStrategy_3.Visible = false;
            cbStrategy_4.Visible = false;

            // Handlers are attached before the preselection below, so checking the matching box
            // runs its handler and enables submit. If Strategy is outside 1 to 4, nothing is
            // checked and submit keeps its designer default of enabled, so pressing it returns OK
            // with Strategy unchanged.
            cbStrategy_1.CheckedChanged += cbStrategy_1_CheckedChanged;
            cbStrategy_2.CheckedChanged += cbStrategy_2_CheckedChanged;
            cbStrategy_3.CheckedChanged += cbStrategy_3_CheckedChanged;
            cbStrategy_4.CheckedChanged += cbStrategy_4_CheckedChanged;

            if (this.IsLeaderGroup)
            {
                this.groupBox_UpdateStrategyType.Text = GlobalFunctions.getTxtByKey("Box_UpdateStrategyType_groupBox_1");
                cbStrategy_1.Visible = true;
                cbStrategy_4.Visible = true;
            }
            else
            {
                this.groupBox_UpdateStrategyType.Text = GlobalFunctions.getTxtByKey("Box_UpdateStrategyType_groupBox_2");
                cbStrategy_2.Visible = true;
                cbStrategy_3.Visible = true;
            }

            // Checking ignores visibility, so a Strategy of 1 in a non-leader dialog checks a
            // hidden box.
            if (this.Strategy == 1)
                cbStrategy_1.Checked = true;
            if (this.Strategy == 2)
                cbStrategy_2.Checked = true;
            if (this.Strategy == 3)
                cbStrategy_3.Checked = true;
            if (this.Strategy == 4)
                cbStrategy_4.Checked = true;
        }

        #region 事件

        /// <summary>
        /// Boxes 1 and 4 act as a pair: checking 4 clears 1, which fires box 1's handler and
        /// re-evaluates submit, and unchecking the only checked box of the pair disables submit.
        /// </summary>
        private void cbStrategy_4_CheckedChanged(object sender, EventArgs e)
        {
            if (cbStrategy_4.Checked == true)
            {
                this.cbStrategy_1.Checked = false;
            }
            if (this.cbStrategy_1.Checked == false && this.cbStrategy_4.Checked == false)
            {
                this.btnSubmit.Enabled = false;
            }
            else
            {
                this.btnSubmit.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the same pairing rule to boxes 2 and 3, seen from box 3.
        /// </summary>
        private void cbStrategy_3_CheckedChanged(object sender, EventArgs e)
        {
            if (cbStrategy_3.Checked == true)
            {
                cbStrategy_2.Checked = false;
            }
            if (this.cbStrategy_2.Checked == false && this.cbStrategy_3.Checked == false)
            {
                this.btnSubmit.Enabled = false;
            }
            else
            {
                this.btnSubmit.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors the box 3 handler for box 2.
        /// </summary>
        private void cbStrategy_2_CheckedChanged(object sender, EventArgs e)
        {
            if (cbStrategy_2.Checked == true)
            {
                cbStrategy_3.Checked = false;
            }
            if (this.cbStrategy_2.Checked == false && this.cbStrategy_3.Checked == false)
            {
                this.btnSubmit.Enabled = false;
            }
            else
            {
                this.btnSubmit.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors the box 4 handler for box 1.
        /// </summary>
        private void cbStrategy_1_CheckedChanged(object sender, EventArgs e)
        {
            if (cbStrategy_1.Checked == true)
            {
                cbStrategy_4.Checked = false;
            }
            if (this.cbStrategy_1.Checked == false && this.cbStrategy_4.Checked == false)
            {
                this.btnSubmit.Enabled = false;
            }
            else
            {
                this.btnSubmit.Enabled = true;
            }
        }

        /// <summary>
        /// The checks run in the order 1, 4, 2, 3 and a later match overwrites an earlier one, so a
        /// hidden box 1 left checked by preselection plus a checked box 2 yields 2.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (this.cbStrategy_1.Checked)
            {
                this.Strategy = 1;
            }
            if (this.cbStrategy_4.Checked)
            {
                this.Strategy = 4;
            }
            if (this.cbStrategy_2.Checked)
            {
                this.Strategy = 2;
            }
            if (this.cbStrategy_3.Checked)
            {
                this.Strategy = 3;
            }
            // OK tells the caller that Strategy now holds the chosen type.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        #endregion

        /// <summary>
        /// Applies the global font color to the group box and refreshes both buttons' colors; Load
        /// calls it after ShowCheckBoxes.
        /// </summary>
        public void SetDisplayStyle()
        {
            this.groupBox_UpdateStrategyType.ForeColor = GlobalValues.MainFontColor;
            this.btnClose.RefreshColor();
            this.btnSubmit.RefreshColor();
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
            this.cbStrategy_1 = new ZDCheckBox();
            this.groupBox_UpdateStrategyType = new GroupBox();
            this.cbStrategy_3 = new ZDCheckBox();
            this.cbStrategy_2 = new ZDCheckBox();
            this.cbStrategy_4 = new ZDCheckBox();
            this.btnClose = new ZDButton();
            this.btnSubmit = new ZDButton();
            this.groupBox_UpdateStrategyType.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbStrategy_1
            // 
            this.cbStrategy_1.AutoSize = true;
            this.cbStrategy_1.Location = new System.Drawing.Point(24, 29);
            this.cbStrategy_1.Name = "cbStrategy_1";
            this.cbStrategy_1.ReadOnly = false;
            this.cbStrategy_1.Size = new System.Drawing.Size(15, 14);
            this.cbStrategy_1.TabIndex = 0;
            this.cbStrategy_1.UseVisualStyleBackColor = true;
            // 
            // groupBox_UpdateStrategyType
            // 
            this.groupBox_UpdateStrategyType.Controls.Add(this.cbStrategy_3);
            this.groupBox_UpdateStrategyType.Controls.Add(this.cbStrategy_2);
            this.groupBox_UpdateStrategyType.Controls.Add(this.cbStrategy_4);
            this.groupBox_UpdateStrategyType.Controls.Add(this.btnClose);
            this.groupBox_UpdateStrategyType.Controls.Add(this.btnSubmit);
            this.groupBox_UpdateStrategyType.Controls.Add(this.cbStrategy_1);
            this.groupBox_UpdateStrategyType.Dock = DockStyle.Fill;
            this.groupBox_UpdateStrategyType.Location = new System.Drawing.Point(0, 4);
            this.groupBox_UpdateStrategyType.Name = "groupBox_UpdateStrategyType";
            this.groupBox_UpdateStrategyType.Size = new System.Drawing.Size(248, 126);
            this.groupBox_UpdateStrategyType.TabIndex = 1;
            this.groupBox_UpdateStrategyType.TabStop = false;
            this.groupBox_UpdateStrategyType.Text = "选择策略";
            // 
            // cbStrategy_3
            // 
            this.cbStrategy_3.AutoSize = true;
            this.cbStrategy_3.Location = new System.Drawing.Point(133, 29);
            this.cbStrategy_3.Name = "cbStrategy_3";
            this.cbStrategy_3.ReadOnly = false;
            this.cbStrategy_3.Size = new System.Drawing.Size(15, 14);
            this.cbStrategy_3.TabIndex = 5;
            this.cbStrategy_3.UseVisualStyleBackColor = true;
            // 
            // cbStrategy_2
            // 
            this.cbStrategy_2.AutoSize = true;
            this.cbStrategy_2.Location = new System.Drawing.Point(24, 29);
            this.cbStrategy_2.Name = "cbStrategy_2";
            this.cbStrategy_2.ReadOnly = false;
            this.cbStrategy_2.Size = new System.Drawing.Size(15, 14);
            this.cbStrategy_2.TabIndex = 4;
            this.cbStrategy_2.UseVisualStyleBackColor = true;
            // 
            // cbStrategy_4
            // 
            this.cbStrategy_4.AutoSize = true;
            this.cbStrategy_4.Location = new System.Drawing.Point(133, 29);
            this.cbStrategy_4.Name = "cbStrategy_4";
            this.cbStrategy_4.ReadOnly = false;
            this.cbStrategy_4.Size = new System.Drawing.Size(15, 14);
            this.cbStrategy_4.TabIndex = 3;
            this.cbStrategy_4.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.alpha = 255;
            this.btnClose.arc = 2;
            this.btnClose.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point(148, 73);
            this.btnClose.Name = "btnClose";
            this.btnClose.needDrawXuXian = false;
            this.btnClose.Size = new System.Drawing.Size(75, 32);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.alpha = 255;
            this.btnSubmit.arc = 2;
            this.btnSubmit.BorderColor = System.Drawing.Color.Silver;
            this.btnSubmit.Cursor = Cursors.Hand;
            this.btnSubmit.Location = new System.Drawing.Point(39, 73);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.needDrawXuXian = false;
            this.btnSubmit.Size = new System.Drawing.Size(75, 32);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // Box_UpdateStrategyType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 130);
            this.Controls.Add(this.groupBox_UpdateStrategyType);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Box_UpdateStrategyType";
            this.ToolTipText = "";
            this.groupBox_UpdateStrategyType.ResumeLayout(false);
            this.groupBox_UpdateStrategyType.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
