/*
 * Shows one stock's quote as a single row of text, painted into an off-screen bitmap that serves
 * as this PictureBox's Image. LoadColumn lays out the columns from displayItemLst. It paints the
 * fixed labels, and the "%" after upDownPercent, straight into the bitmap, records each value's
 * rectangle and format in fieldDic, and sizes the control to the total width. DrawStockInfo then
 * fills every value cell by reading stockData through reflection. After that, each PropertyChanged
 * from the stock repaints only that field's cell on the UI thread. InitialItem must supply the
 * columns before any layout can run.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenneLio.FormMarketAllCtrl
{
    public class ZDStockInfoCtrl : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Field name to the value cell built by the latest LoadColumn; DrawStockInfo and
        /// UpdateField look cells up here by field name.
        /// </summary>
        Dictionary<string, ItemInfo> fieldDic = new Dictionary<string, ItemInfo>();

        /// <summary>
        /// Returns null for a field that has no cell, which lets UpdateField ignore properties that
        /// are not shown.
        /// </summary>
        private ItemInfo GetFieldInfo(string field)
        {
            if (fieldDic.ContainsKey(field))
                return fieldDic[field];
            return null;
        }

        /// <summary>
        /// Inserts or overwrites, so a later LoadColumn replaces the rectangle stored by an earlier
        /// layout.
        /// </summary>
        private void SetFieldInfo(string field, ItemInfo val)
        {
            if (fieldDic.ContainsKey(field))
                fieldDic[field] = val;
            else
                fieldDic.Add(field, val);
        }

        /// <summary>
        /// Canvas holding both labels and values; it stays null while the client area is empty, and
        /// all drawing is skipped then.
        /// </summary>
        Bitmap MemBmp = null;
        /// <summary>
        /// 当前是否实例化
        /// </summary>
        bool isLoad = false;
        public System.Drawing.Font WordFont;
        public System.Drawing.Color WordFontColor;
        /// <summary>
        /// Cell fills use this field, not the BackColor property inherited from the control.
        /// </summary>
        public Color BackColor;
        /// <summary>
        /// Color.Empty means no bottom border line is drawn.
        /// </summary>
        public Color BorderColor = Color.Empty;
        public System.Drawing.StringFormat valFmt;
        public System.Drawing.StringFormat nameFmt;

        public StockInfo stockData;
        /// <summary>
        /// 列展示
        /// </summary>
        public List<ColumnDisplayInfo> displayItemLst;

        private System.ComponentModel.IContainer components = null;

        public ZDStockInfoCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PropertyChanged may arrive on a non-UI thread, so the repaint is marshalled through
        /// Invoke, which waits until UpdateField has run.
        /// </summary>
        private void StockData_Change(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            string propertyNm = e.PropertyName;
            this.Invoke(new System.Action(() =>
                    {
                        this.UpdateField(propertyNm);
                    }));
        }

        /// <summary>
        /// A new size needs a new bitmap, so columns are laid out again and every value redrawn;
        /// nothing happens before InitialItem.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (displayItemLst != null)
            {
                LoadColumn();
                DrawStockInfo();
            }
        }

        public void InitialItem(List<ColumnDisplayInfo> itemLst)
        {
            // Sorts by shunxu padded to two characters, so "2" becomes "02" and precedes "10";
            // longer values are compared as they are.
            displayItemLst = itemLst.OrderBy(a => a.shunxu.PadLeft(2, '0')).ToList();
        }

        /// <summary>
        /// 加载股票信息到控件
        /// </summary>
        public void LoadStockInfo(StockInfo info)
        {
            // Detaches from the previous stock so its updates stop painting into this control;
            // info must be non-null, since it is subscribed to right away.
            if (stockData != null)
                stockData.PropertyChanged -= StockData_Change;

            stockData = info;
            stockData.PropertyChanged += StockData_Change;
            DrawStockInfo();
        }

        /// <summary>
        /// 重置控件的颜色
        /// </summary>
        public void RstCtrlColor()
        {
            // LoadColumn reads the same global colors again, so these assignments matter only when
            // no columns are set.
            WordFontColor = GlobalValues.MainFontColor;
            BackColor = GlobalValues.MainBackColor;
            if (displayItemLst != null)
            {
                LoadColumn();
                DrawStockInfo();
            }
        }

        /// <summary>
        /// 加载列(主要为控件宽度和文字进行重置)
        /// </summary>
        private void LoadColumn()
        {
            // Running left edge of the next cell, in pixels; its final value becomes the control
            // width.
            int x = 0;
            if (this.Image != null)
            {
                // The old bitmap is freed before a new one of the current size replaces it.
                this.Image.Dispose();
                this.Image = null;
                MemBmp = null;
            }

            Rectangle recRect = this.ClientRectangle;
            // An empty client area leaves MemBmp null, which makes DrawStockInfo and UpdateField
            // draw nothing.
            if (recRect.Width <= 0 || recRect.Height <= 0)
                return;

            MemBmp = new Bitmap(recRect.Width, recRect.Height);
            Graphics g = Graphics.FromImage(MemBmp);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            WordFont = GlobalValues.MainFontYaHei;
            nameFmt = new StringFormat();
            nameFmt.Trimming = StringTrimming.EllipsisCharacter;
            nameFmt.Alignment = StringAlignment.Near;
            nameFmt.LineAlignment = StringAlignment.Center;

            valFmt = new StringFormat();
            valFmt.Trimming = StringTrimming.EllipsisCharacter;
            valFmt.Alignment = StringAlignment.Center;
            valFmt.LineAlignment = StringAlignment.Center;
            WordFontColor = GlobalValues.MainFontColor;
            BackColor = GlobalValues.MainBackColor;
            SolidBrush sb = new SolidBrush(WordFontColor);

            RectangleF reF = new RectangleF();
            // One shared format for the name cells; ItemInfo clones it, so each cell keeps the
            // alignment it had when stored.
            StringFormat fmt1 = new StringFormat();
            foreach (var item in displayItemLst)
            {
                // Widths are stored as text; a non-numeric value throws here.
                var cellWidth = int.Parse(item.width);
                // Name cells get no label and are inset 2 px top and bottom; the exchange name is
                // right-aligned, the stock name left-aligned.
                if (item.field == "jiaoyisuo_name" || item.field == "name")
                {
                    reF = new RectangleF(x, 2, cellWidth, this.Height - 4);
                    if (item.field == "jiaoyisuo_name")
                        fmt1.Alignment = StringAlignment.Far;
                    else
                        fmt1.Alignment = StringAlignment.Near;

                    SetFieldInfo(item.field, new ItemInfo(reF, fmt1));
                    x += cellWidth;
                    continue;

                }
                else if (item.field == "upDownPercent")
                {
                    // valFmt is reused and changed for every item, which only works because
                    // ItemInfo takes a copy at this moment.
                    valFmt.Alignment = StringAlignment.Far;
                    reF = new RectangleF(x, 0, cellWidth, this.Height);
                    SetFieldInfo(item.field, new ItemInfo(reF, valFmt));
                    x += cellWidth;

                    //加百分号
                    valFmt.Alignment = StringAlignment.Near;
                    // The "%" is fixed text drawn 3 px into the value cell's right edge. For
                    // example, with x=100 and width 60, the value fills 100–160, the sign starts
                    // at 157, and x ends at 160 + (int)signWidth + 2.
                    var widthTmp = g.MeasureString("%", WordFont).Width + 1;
                    reF = new RectangleF(x - 3, 2, widthTmp, this.Height - 4);
                    g.FillRectangle(new SolidBrush(BackColor), reF);
                    g.DrawString("%", WordFont, (Brush)sb, reF, valFmt);
                    x += (int)widthTmp + 5 - 3;

                    continue;
                }
                else
                {
                    // Other fields get a left-aligned "label:" cell, then a value cell, then a 5
                    // px gap; upDown values are right-aligned, all others centred.
                    valFmt.Alignment = StringAlignment.Center;
                    if (item.field == "upDown")
                        valFmt.Alignment = StringAlignment.Far;
                                      
                    // The label cell is its measured width plus 1; e.g. 30.4 gives 31.4 wide, and
                    // x advances by 31 because of truncation.
                    var widthTmp = g.MeasureString(item.getName() + ":", WordFont).Width + 1;
                    //绘制列名
                    reF = new RectangleF(x, 2, widthTmp, this.Height - 4);
                    g.FillRectangle(new SolidBrush(BackColor), reF);
                    g.DrawString(item.getName() + ":", WordFont, (Brush)sb, reF, nameFmt);
                    x += (int)widthTmp;

                    //绘制值
                    reF = new RectangleF(x, 0, cellWidth, this.Height);
                    SetFieldInfo(item.field, new ItemInfo(reF, valFmt));
                    x += cellWidth + 5;
                }
            }
            // The control's width follows the laid-out content, not the width it was given.
            this.Width = x;
            this.Image = MemBmp;
            g.Dispose();
            isLoad = true;
        }

        private void DrawStockInfo(bool reDrawCol = false)
        {
            try
            {
                if (stockData == null)
                    return;

                Rectangle recRect = this.ClientRectangle;
                if (recRect.Width <= 0 || recRect.Height <= 0)
                    return;

                if (!isLoad || reDrawCol)
                    LoadColumn();

                if (MemBmp == null)
                    return;

                Graphics g = Graphics.FromImage(MemBmp);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                // Draws a 1 px line along the bottom row of pixels when a border color is set.
                recRect = new Rectangle(recRect.X, recRect.Y, recRect.Width - 1, recRect.Height - 1);
                if (BorderColor != Color.Empty)
                    g.DrawLine(new Pen(BorderColor, 1), new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));

                SolidBrush sb = new SolidBrush(WordFontColor);

                // Each value is drawn into the cell LoadColumn stored for its field, so a field
                // with no stored cell throws here, and the catch below logs it.
                foreach (var item in displayItemLst)
                {
                    ItemInfo fieldInfo = GetFieldInfo(item.field);
                    var modelVal = GetModelValue(item.field, stockData);
                    var val = modelVal;
                    SolidBrush sb1 = sb;
                    sb1 = GetSolidBrushByItem(item.field, sb1);

                    //绘制值
                    DrawString(g, val, sb1, fieldInfo.drawRect, fieldInfo.valFmt);
                }
                g.Dispose();
                this.Refresh();
            }
            catch (Exception xe)
            {
                BaseLib.GlobalFunctions.logException(xe);
            }
        }

        /// <summary>
        /// The stock name uses the button text color and the exchange name keeps the default brush.
        /// Other fields take their color from GetColorByColName, falling back to WordFontColor when
        /// that returns Color.Empty.
        /// </summary>
        private SolidBrush GetSolidBrushByItem(string itemNm, SolidBrush defaultSB)
        {
            SolidBrush sb1 = defaultSB;
            if (itemNm == "jiaoyisuo_name" || itemNm == "name")
            {
                //jiaoyisuo_name or name
                if (itemNm == "name")
                    sb1 = new SolidBrush(GlobalValues.BtnForeColor);
            }
            else
            {
                var clr = BaseLib.BusinessFunction.GetColorByColName(itemNm, stockData);
                if (clr == Color.Empty)
                    clr = WordFontColor;
                sb1 = new SolidBrush(clr);
            }

            return sb1;
        }

        /// <summary>
        /// 行情字段更新
        /// </summary>
        /// <param name="field"></param>
        private void UpdateField(string field)
        {
            // Repaints only this field's cell, skipping fields that have no cell or when there is
            // no bitmap.
            var modelVal = GetModelValue(field, stockData);
            ItemInfo fieldInfo = GetFieldInfo(field);
            if (MemBmp != null && fieldInfo != null)
            {
                SolidBrush sb = GetSolidBrushByItem(field, new SolidBrush(WordFontColor));

                Graphics g = Graphics.FromImage(MemBmp);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                //绘制值
                DrawString(g, modelVal, sb, fieldInfo.drawRect, fieldInfo.valFmt);
                g.Dispose();
                this.Refresh();
            }
        }

        private void DrawString(Graphics g, string val, SolidBrush sb, RectangleF rect, StringFormat sf)
        {
            // The cell is filled with the background first, so a shorter new value leaves no trace
            // of the old text.
            g.FillRectangle(new SolidBrush(BackColor), rect);
            g.DrawString(val, WordFont, (Brush)sb, rect, sf);
        }

        /// <summary>
        /// 获取Model的某个属性的值
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string GetModelValue(string FieldName, object obj)
        {
            try
            {
                // Reads the property by name. A missing property makes GetProperty return null,
                // the next call throws, and the catch returns null; an empty value also yields
                // null.
                System.Reflection.PropertyInfo objpropertyinfo = obj.GetType().GetProperty(FieldName);
                string strreturn = Convert.ToString(objpropertyinfo.GetValue(obj, null));
                if (string.IsNullOrEmpty(strreturn))
                    return null;
                else
                    return strreturn;
            }
            catch
            { return null; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Unsubscribing here stops the stock object from calling into a disposed control.
            if (disposing && stockData != null)
                stockData.PropertyChanged -= StockData_Change;
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZDStockInfoCtrl
            // 
            this.Name = "ZDStockInfoCtrl";
            this.Size = new System.Drawing.Size(259, 39);
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// 绘制项信息
    /// </summary>
    public class ItemInfo
    {
        /// <summary>
        /// 绘制区域
        /// </summary>
        public RectangleF drawRect;
        /// <summary>
        /// 绘制值的样式
        /// </summary>
        public StringFormat valFmt;

        /// <summary>
        /// 加载项信息
        /// </summary>
        /// <param name="rf"></param>
        /// <param name="fmt"></param>
        public ItemInfo(RectangleF rf, StringFormat fmt)
        {
            this.drawRect = rf;

            // A copy, because LoadColumn keeps changing the same StringFormat objects after
            // building each cell.
            this.valFmt = (StringFormat)fmt.Clone();
        }
    }
}
