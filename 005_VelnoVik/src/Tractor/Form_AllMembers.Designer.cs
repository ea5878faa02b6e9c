using BaseLib;
namespace VelnoVik.Tractor
{
	partial class Form_AllMembers
	{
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
			this.btnRemove = new BaseLib.ZDButton();
			this.btnAdd = new BaseLib.ZDButton();
			this.gridViewAllMembers = new BaseLib.DoubleBufferDataGridView();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAllMembers)).BeginInit();
			this.SuspendLayout();
			// 
			// btnRemove
			// 
			this.btnRemove.alpha = 255;
			this.btnRemove.arc = 2;
			this.btnRemove.BorderColor = System.Drawing.Color.Silver;
			this.btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRemove.Location = new System.Drawing.Point(111, 229);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.needDrawXuXian = false;
			this.btnRemove.Size = new System.Drawing.Size(60, 32);
			this.btnRemove.TabIndex = 6;
			this.btnRemove.Text = "删除";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.alpha = 255;
			this.btnAdd.arc = 2;
			this.btnAdd.BorderColor = System.Drawing.Color.Silver;
			this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAdd.Location = new System.Drawing.Point(25, 229);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.needDrawXuXian = false;
			this.btnAdd.Size = new System.Drawing.Size(60, 32);
			this.btnAdd.TabIndex = 5;
			this.btnAdd.Text = "新增";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// gridViewAllMembers
			// 
			this.gridViewAllMembers.AllowUserToAddRows = false;
			this.gridViewAllMembers.AllowUserToDeleteRows = false;
			this.gridViewAllMembers.AllowUserToResizeRows = false;
			this.gridViewAllMembers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridViewAllMembers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridViewAllMembers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column6,
            this.Column7});
			this.gridViewAllMembers.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridViewAllMembers.Location = new System.Drawing.Point(0, 4);
			this.gridViewAllMembers.MultiSelect = false;
			this.gridViewAllMembers.Name = "gridViewAllMembers";
			this.gridViewAllMembers.ReadOnly = true;
			this.gridViewAllMembers.RowHeadersVisible = false;
			this.gridViewAllMembers.RowTemplate.Height = 23;
			this.gridViewAllMembers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridViewAllMembers.Size = new System.Drawing.Size(199, 213);
			this.gridViewAllMembers.TabIndex = 1;
			// 
			// Column6
			// 
			this.Column6.DataPropertyName = "MemberID";
			this.Column6.HeaderText = "客户账号";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			// 
			// Column7
			// 
			this.Column7.DataPropertyName = "MemberName";
			this.Column7.HeaderText = "客户名称";
			this.Column7.Name = "Column7";
			this.Column7.ReadOnly = true;
			// 
			// Form_AllMembers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(199, 284);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.gridViewAllMembers);
			this.Name = "Form_AllMembers";
			this.Text = "可选客户";
            this.ToolTipText = "";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAllMembers)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private BaseLib.DoubleBufferDataGridView gridViewAllMembers;
		private ZDButton btnRemove;
		private ZDButton btnAdd;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
	}
}
