/*
 * Shows a Boolean grid column as text check-box glyphs. Its cells are text cells, and the column
 * hooks the owning grid's CellFormatting to swap each value for ☑ or ☐ in a font sized to the row,
 * and CellClick to flip the stored value. The handlers move with the column when it is added to or
 * removed from a grid. Reading a value through the cell type turns null into false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BaseLib.ZDDataGridViewColumn
{
    /// <summary>
    /// DataGridView的CheckBox显示列
    /// </summary>
    public class ZDCheckBoxColumn : DataGridViewColumn
    {
        private DataGridView attachedGrid;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ZDCheckBoxColumn()
            : base(new ZDCheckBoxCell())
        {
        }

        /// <summary>
        /// 获取或设置此列显示数据的默认单元格模板
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get 
            {
                return base.CellTemplate; 
            }
            set
            {
                // The check passes only for ZDCheckBoxCell itself or a type it derives from, such
                // as DataGridViewTextBoxCell. A class derived from ZDCheckBoxCell throws, and null
                // is accepted.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(ZDCheckBoxCell)))
                {
                    throw new InvalidCastException("Must be a ZDCheckBoxCell");
                }

                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// DataGridView发生改变时
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();

            // The previous grid's handlers are removed first, so moving the column to another grid
            // does not leave it reacting to events from both.
            if (this.attachedGrid != null)
            {
                this.attachedGrid.CellFormatting -= new DataGridViewCellFormattingEventHandler(DataGridView_CellFormatting);
                this.attachedGrid.CellClick -= new DataGridViewCellEventHandler(Dgv_Click);
            }
            this.attachedGrid = this.DataGridView;

            if (this.DataGridView != null)
            {
                this.DataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_CellFormatting);
                this.DataGridView.CellClick += new DataGridViewCellEventHandler(Dgv_Click);
            }
        }

        /// <summary>
        /// 绘制单元格前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // CellFormatting fires for every column, so only cells of this column are changed.
            // Setting e.Value changes the shown text, not the stored value.
            if (e.ColumnIndex != -1 && this.DataGridView != null && this.DataGridView.Columns[e.ColumnIndex] == this)
            {
                string curFntNm = e.CellStyle.Font.Name;

                //根据值显示勾选符号
                if (e.Value is Boolean && (Boolean)e.Value)
                {
                    // Only a Boolean true shows the ticked box; false, null and any non-Boolean
                    // value show the empty box.
                    e.Value = "☑";
                }
                else
                {
                    e.Value = "☐";
                }

                //根据单元格的高度进行设置
                // The box fills the cell's text area, the row less 4 px (its bottom border and the text margins above and
                // below): a taller glyph Windows draws cut to that area, Mono draws none.
                float fontSize = GetFontSizeByHeight(this.DataGridView.RowTemplate.Height - 4, curFntNm, e.CellStyle.Font.Style, e.Value.ToString());
                // A new Font at the measured size is created for each formatted cell.
                e.CellStyle.Font = new Font(curFntNm, fontSize, e.CellStyle.Font.Style);
            }
        }

        /// <summary>
        /// 单元格单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dgv_Click(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of 0 or more leaves out header clicks, and the column check keeps clicks
            // in other columns from toggling anything.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex != -1 && this.DataGridView != null && this.DataGridView.Columns[e.ColumnIndex] == this)
            {
                // The cell is read as a DataGridViewCell, so this is the base Value and can be
                // null. Null or any non-Boolean value becomes true, so the first click ticks the
                // box.
                object value = this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (value is Boolean)
                {
                    this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !((Boolean)value);
                }
                else //默认为true
                {
                    this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                }
            }
        }

        /// <summary>
        /// 根据单元格的高度获取生成字符串的字体尺寸
        /// </summary>
        /// <param name="height"></param>
        /// <returns></returns>
        private float GetFontSizeByHeight(int height, string fontNm, FontStyle style, string str)
        {
            // Starts at 3 and grows in 0.1 steps, measuring the next size each time, and returns
            // the last size before the next step's text would be taller than height. If 3.1
            // already overflows, 3 is returned. The loop runs again for every formatted cell, so
            // taller rows need more measurements.
            float minFontSize = 3;//默认最小字体尺寸
            if (this.DataGridView == null)
            {
                return minFontSize;
            }

            int cellHeight = height;
            using (Graphics graphics = this.DataGridView.CreateGraphics())
            {
                while (true)
                {
                    SizeF size;
                    using (Font measureFont = new Font(fontNm, minFontSize + 0.1f, style))
                    {
                        size = graphics.MeasureString(str, measureFont);
                    }
                    if (size.Height > cellHeight) //大于比单元格高度则跳出
                    {
                        break;
                    }
                    minFontSize += 0.1f;
                }
            }

            return minFontSize;
        }
    }

    /// <summary>
    /// ZDCheckBoxCell
    /// </summary>
    public class ZDCheckBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ZDCheckBoxCell()
        {
            // New cells start unticked and centred.
            this.Value = false;
            this.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 获取或设置单元格内保存的值
        /// </summary>
        public new object Value
        {
            get
            {
                // Only code holding a ZDCheckBoxCell reference goes through this getter, which
                // turns null into false and stores it. Reads through DataGridViewCell, as in the
                // column's click handler, see the base value.
                if (base.Value == null)
                {
                    base.Value = false;
                }
                return base.Value;
            }
            set
            {
                base.Value = value;
            }
        }

        /// <summary>
        /// 当鼠标在单元格内单击 (DataGridView.CellClick) 事件被触发时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            base.OnClick(e);
        }
    }
}
