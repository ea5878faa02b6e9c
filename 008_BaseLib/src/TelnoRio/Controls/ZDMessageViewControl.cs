/*
 * Shows bound ZDMessage items as custom-drawn entries, each with a title, insert time, detail text
 * and a separator line, and lets a click expand one row at a time so its detail wraps. When a row
 * wraps, its height comes from a second grid that is bound to one shared ZDMessage. That grid's
 * auto-sized row height is read back and cached by message ID. InitLayout adds the single column
 * and then calls Init, which needs Parent to be set because it adds the second grid to the
 * parent's controls. OnCellClick keeps the last clicked row and the expand flag, and GetHeight is
 * called only from there.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDMessageViewControl : DataGridView
    {
        /// <summary>
        /// The last clicked row, which is the only row that can be expanded; expand tells whether
        /// it currently is.
        /// </summary>
        DataGridViewRow row;
        bool expand = false;

        /// <summary>
        /// Caches measured heights by msgID for the life of the control, so a message is measured
        /// by the second grid only once.
        /// </summary>
        Dictionary<string, int> dic = new Dictionary<string, int>();
        /// <summary>
        /// Offsets from the cell's left and top edges used when drawing the title, and the top
        /// offset for the time.
        /// </summary>
        int padLeft = 10;
        int padTop = 5;

        /// <summary>
        /// These brushes take their colors from GlobalValues once, when the control is built.
        /// </summary>
        Brush brushTitle = new SolidBrush(GlobalValues.SystemColorConfig.BtnForeColor);
        Brush brushTime = new SolidBrush(GlobalValues.SystemColorConfig.MarketGridConfig.GridColor);
        Brush brushContent = new SolidBrush(GlobalValues.SystemColorConfig.DefaultForeColor);
        #region 构造
        public ZDMessageViewControl()
        {
            try
            {

                this.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.RowHeadersVisible = false;
                this.AllowUserToAddRows = false;
                this.AllowUserToDeleteRows = false;
                this.AllowUserToResizeRows = false;
                this.AllowDrop = true;
                this.Margin = new Padding(0, 0, 0, 0);
                this.VirtualMode = true;
                this.ReadOnly = true;
                this.AutoGenerateColumns = false;
                this.ColumnHeadersVisible = false;
                this.ShowCellToolTips = false;
                this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                // With rows auto-sized to displayed cells, switching a row's WrapMode changes its
                // height, and OnCellClick relies on that to see whether the text needed wrapping.
                this.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                this.Font = GlobalValues.MainFontYaHeiMiddle;
                this.BackgroundColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                // 50 is the collapsed height, and OnCellClick sets it back when a row collapses.
                this.RowTemplate.MinimumHeight = 50;
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// Adds the one column and then sets up the second grid in Init.
        /// </summary>
        protected override void InitLayout()
        {
            try
            {
                DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();
                txtCol.HeaderText = "Column1";
                txtCol.Name = "Column1";
                // Binding the column to msgDetail makes auto-sizing measure the detail text, which
                // is the only part that wraps.
                txtCol.DataPropertyName = "msgDetail";
                this.Columns.Add(txtCol);
                Init();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            try
            {
                // A negative row index is the column header row, which is hidden here.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // Clicking the same row again toggles it between expanded and collapsed.
                if (row == Rows[e.RowIndex])
                {
                    if (expand)
                    {
                        row.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                        row.MinimumHeight = 50;
                    }
                    else
                    {
                        // If the height stays the same after wrap is turned on, the detail fits on
                        // one line and the minimum height is left at 50.
                        int height = row.Height;
                        row.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                        if (height != row.Height)
                        {
                            // This minimum height includes the 30-pixel band that OnCellPainting
                            // reserves for the title.
                            row.MinimumHeight = GetHeight(row);
                        }

                    }
                    expand = !expand;
                }
                else
                {
                    // A different row was clicked, so the previously expanded row collapses first
                    // and only one row stays expanded.
                    if (row != null)
                    {
                        row.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                        row.MinimumHeight = 50;
                    }
                    int height = this.Rows[e.RowIndex].Height;
                    this.Rows[e.RowIndex].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                    if (height != this.Rows[e.RowIndex].Height)
                    {
                        this.Rows[e.RowIndex].MinimumHeight = GetHeight(Rows[e.RowIndex]);
                    }
                    expand = true;
                }
                // Remembers the clicked row so that the next click can tell a toggle from a switch
                // to another row.
                row = this.Rows[e.RowIndex];
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Draws each cell itself and sets Handled, so the grid's default text drawing is skipped
        /// for rows bound to a ZDMessage.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // Rows whose bound item is not a ZDMessage return early and get default painting.
                ZDMessage zdMessage = Rows[e.RowIndex].DataBoundItem as ZDMessage;
                if (zdMessage == null) return;
                using (Brush lloBrush = new SolidBrush(GlobalValues.SystemColorConfig.DefaultBackColor))
                {
                    e.Graphics.FillRectangle(lloBrush, e.CellBounds);

                    StringFormat strFormat = new StringFormat(StringFormatFlags.NoWrap);
                    strFormat.Trimming = StringTrimming.EllipsisCharacter;
                    // The title box is 160 pixels narrower than the cell, leaving space for the
                    // time drawn 150 pixels from the right edge; for a 500-pixel cell the title
                    // runs 340 pixels from x+10 and is cut off with an ellipsis.
                    e.Graphics.DrawString(zdMessage.msgTitle, GlobalValues.MainFontYaHeiBig, brushTitle, new RectangleF(e.CellBounds.X + padLeft, e.CellBounds.Y + padTop, e.CellBounds.Width - 160, e.CellBounds.Height), strFormat);
                    e.Graphics.DrawString(zdMessage.insertTime, GlobalValues.MainFontYaHeiNomal, brushTime, e.CellBounds.Right - 150, e.CellBounds.Y + padTop, strFormat);

                    strFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
                    strFormat.Trimming = StringTrimming.None;
                    // The detail starts 30 pixels below the top of the cell, below the title line.
                    e.Graphics.DrawString(zdMessage.msgDetail, e.CellStyle.Font, brushContent, new Rectangle(e.CellBounds.X, e.CellBounds.Y + 30, e.CellBounds.Width, e.CellBounds.Height - 30));
                    // The separator sits on the cell's bottom pixel row, inset 10 pixels from each
                    // side.
                    e.Graphics.DrawLine(new Pen(GlobalValues.SystemColorConfig.MarketGridConfig.GridColor), e.CellBounds.Left + 10, e.CellBounds.Bottom - 1, e.CellBounds.Right - 10, e.CellBounds.Bottom - 1);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The second grid does the measuring, and msg is the single object bound to it, which
        /// GetHeight overwrites for each measurement.
        /// </summary>
        private DataGridView dataGridView2 = new DataGridView();
        private ZDMessage msg = new ZDMessage();
        private void Init()
        {
            try
            {
                DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
                txtCol2.DataPropertyName = "msgDetail";
                txtCol2.HeaderText = "Column1";
                txtCol2.Name = "Column1";
                this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.dataGridView2.Columns.Add(txtCol2);
                this.dataGridView2.Location = new System.Drawing.Point(242, 122);
                this.dataGridView2.Name = "dataGridView2";
                this.dataGridView2.RowTemplate.Height = 23;
                this.dataGridView2.Size = new System.Drawing.Size(503, 393);
                this.dataGridView2.TabIndex = 19;
                this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGridView2.RowHeadersVisible = false;
                this.dataGridView2.Font = GlobalValues.MainFontYaHeiMiddle;
                this.dataGridView2.VirtualMode = true;
                dataGridView2.AllowUserToAddRows = false;
                dataGridView2.AllowUserToDeleteRows = false;
                dataGridView2.AllowUserToResizeRows = false;
                dataGridView2.AllowDrop = true;
                dataGridView2.AutoGenerateColumns = false;
                dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                dataGridView2.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;


                dataGridView2.DataSource = new List<ZDMessage>() { msg };
                // Throws when Parent is null, which is caught and logged, so the second grid would
                // then not be set up.
                this.Parent.Controls.Add(dataGridView2);
                // The second grid is placed at this control's location inside the same parent.
                dataGridView2.Location = this.Location;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Returns the cached height for the row's msgID, or measures the row by putting its detail
        /// into the second grid and reading back that grid's auto-sized row height.
        /// </summary>
        public int GetHeight(DataGridViewRow row)
        {
            try
            {
                ZDMessage zdMessage = row.DataBoundItem as ZDMessage;
                // A row without a ZDMessage throws here, and the catch logs it and returns 0.
                if (dic.ContainsKey(zdMessage.msgID))
                {
                    return dic[zdMessage.msgID];
                }
                msg.msgDetail = zdMessage.msgDetail;
                // Widening the grid by one pixel and setting it back after the refresh makes it
                // lay out and size its row again for the new detail text.
                dataGridView2.Width = this.Width + 1;
                dataGridView2.Refresh();
                dataGridView2.RefreshEdit();
                dataGridView2.Width = this.Width;
                // Adds 30 pixels for the title band; for example, a detail row measured at 60
                // pixels is cached and returned as 90.
                dic[zdMessage.msgID] = dataGridView2.Rows[0].Height + 30;
                return dic[zdMessage.msgID];
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return 0;

        }
        #endregion
    }
}
