/*
 * Shows a borderless pop-up list of items in a grid for a ZDSearchInput owner. The owner keeps
 * keyboard focus because the form is shown without activation, so the owner passes key presses in
 * through DoKeyAction. SetComboBoxLst binds a data source, hides its second column and sizes the
 * window to the first column and to at most ten rows. A click or Enter copies the current cell's
 * text into the owner's Text; a click hides this form directly, while Enter asks the owner to hide
 * it.
 */
namespace BaseLib.CommonForm
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormComboBoxItemLst : Form
    {
        private IContainer components;
        private DoubleBufferDataGridView dgvComboBoxItemLst;
        /// <summary>
        /// Receives the chosen text; must be non-null before any row is clicked or confirmed.
        /// </summary>
        public ZDSearchInput ParentControl;
        /// <summary>
        /// Applied as the window size on load and used as the minimum width when resizing; it
        /// defaults to zero.
        /// </summary>
        public Size MinSize = new Size(0, 0);

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // ORs one extended window style bit into the creation parameters before the window
                // handle is made.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public FormComboBoxItemLst(ZDSearchInput parent)
        {
            this.InitializeComponent();
            this.ParentControl = parent;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Width = MinSize.Width;
            this.Height = MinSize.Height;
            this.dgvComboBoxItemLst.CellBorderStyle = DataGridViewCellBorderStyle.None;

            this.dgvComboBoxItemLst.DefaultCellStyle.ForeColor = GlobalValues.MainFontColor;
            this.dgvComboBoxItemLst.DefaultCellStyle.BackColor = GlobalValues.MainBackColor;
            this.dgvComboBoxItemLst.brush_font_data = GlobalValues.MainFontColor;
            this.dgvComboBoxItemLst.brush_back_data = GlobalValues.MainBackColor;
            this.dgvComboBoxItemLst.BackgroundColor = GlobalValues.MainBackColor;
        }

        private void dgvComboBoxItemLst_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentCell.Value is not null-checked, so a null cell value throws here.
            if (this.dgvComboBoxItemLst.CurrentCell!=null)
            {
                ParentControl.Text = dgvComboBoxItemLst.CurrentCell.Value.ToString();
                this.Hide();
            }
        }

        public void DoKeyAction(KeyEventArgs e)
        {
            // Keys are ignored while hidden, so the owner can forward every key without checking
            // visibility.
            if (this.Visible)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (this.dgvComboBoxItemLst.CurrentCell != null)
                    {
                        this.ParentControl.Text = this.dgvComboBoxItemLst.CurrentCell.Value.ToString();

                        this.ParentControl.HideSelectionItem();
                        return;
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    this.MoveNext(-1);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    this.MoveNext(1);
                }
            }

        }

        public void SetComboBoxLst(object ds)
        {

            dgvComboBoxItemLst.RowTemplate.DefaultCellStyle.BackColor = GlobalValues.MarketBackColor;
            dgvComboBoxItemLst.RowTemplate.DefaultCellStyle.ForeColor = GlobalValues.MarketDataForeColor;

            dgvComboBoxItemLst.brush_font_data = GlobalValues.MainFontColor;
            dgvComboBoxItemLst.brush_back_data = GlobalValues.MainBackColor;

            // Clearing the source first lets AutoGenerateColumns rebuild the columns for the new
            // data.
            dgvComboBoxItemLst.DataSource = null;
            dgvComboBoxItemLst.AutoGenerateColumns = true;
            dgvComboBoxItemLst.ColumnHeadersVisible = false;
            dgvComboBoxItemLst.RowHeadersVisible = false;

            dgvComboBoxItemLst.DataSource = ds;
            this.dgvComboBoxItemLst.ReadOnly = true;

            this.dgvComboBoxItemLst.Refresh();
            // Needs a source with at least two columns, or this index throws.
            this.dgvComboBoxItemLst.Columns[1].Visible = false;
            this.RstItemLstSize();
        }

        private void RstItemLstSize()
        {
            this.Height = 0;
            this.SuspendLayout();
            int x = MinSize.Width;
            int y = MinSize.Height;
            dgvComboBoxItemLst.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // With 4 rows of template height 23, the height is 23*4+2=94; with 15 rows it caps at
            // 23*10+2=232 and adds a scroll bar.
            if (dgvComboBoxItemLst.RowCount <= 10)
            {
                this.dgvComboBoxItemLst.ScrollBars = ScrollBars.None;
                this.Width = dgvComboBoxItemLst.Columns[0].Width;
                y = dgvComboBoxItemLst.RowTemplate.Height * dgvComboBoxItemLst.RowCount + 2;
            }
            else
            {
                this.dgvComboBoxItemLst.ScrollBars = ScrollBars.Vertical;
                // The extra 18 pixels leave room for the vertical scroll bar beside the first
                // column.
                this.Width = dgvComboBoxItemLst.Columns[0].Width+18;
                y = dgvComboBoxItemLst.RowTemplate.Height * 10 + 2;

            }
            // The width is clamped up to MinSize.Width but never down.
            if (this.Width <= MinSize.Width)
            {
                this.Width = MinSize.Width;
            }
            this.ResumeLayout();
            // The height is set after layout resumes so the row-based value is the one applied.
            this.Height = y;
        }
        private void MoveNext(int rowCnt)
        {
            if (this.dgvComboBoxItemLst.CurrentCell != null)
            {
                int intIndex = this.dgvComboBoxItemLst.CurrentCell.RowIndex + rowCnt;
                // Moves that would leave the list are ignored, for example Up on row 0 gives -1
                // and returns.
                if (intIndex < 0 || intIndex >= this.dgvComboBoxItemLst.RowCount)
                {
                    return;
                }
                // Selection always lands on the first column of the target row.
                this.dgvComboBoxItemLst.CurrentCell = dgvComboBoxItemLst.Rows[intIndex].Cells[0];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvComboBoxItemLst = new BaseLib.DoubleBufferDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComboBoxItemLst)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvComboBoxItemLst
            // 
            this.dgvComboBoxItemLst.AllowUserToResizeRows = false;
            this.dgvComboBoxItemLst.brush_back_data = System.Drawing.Color.Empty;
            this.dgvComboBoxItemLst.brush_font_data = System.Drawing.Color.Empty;
            this.dgvComboBoxItemLst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvComboBoxItemLst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComboBoxItemLst.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvComboBoxItemLst.Location = new System.Drawing.Point(0, 0);
            this.dgvComboBoxItemLst.MultiSelect = false;
            this.dgvComboBoxItemLst.Name = "dgvComboBoxItemLst";
            this.dgvComboBoxItemLst.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvComboBoxItemLst.Size = new System.Drawing.Size(284, 262);
            this.dgvComboBoxItemLst.TabIndex = 0;
            this.dgvComboBoxItemLst.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComboBoxItemLst_CellClick);
            // 
            // FormComboBoxItemLst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.dgvComboBoxItemLst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormComboBoxItemLst";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormComboBoxItemLst";
            ((System.ComponentModel.ISupportInitialize)(this.dgvComboBoxItemLst)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
