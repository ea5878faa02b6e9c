/*
 * Draws a one-line strip of stock fields onto a PictureBox through an off-screen bitmap.
 * InitialItem sets the column list; LoadColumn then lays out each column, paints the static
 * labels, stores a value rectangle and format per field in fieldDic, and sets the control width to
 * the total. DrawStockInfo fills in every value, while PropertyChanged events from the loaded
 * StockInfo go through the UI thread to UpdateField, which repaints only that field's rectangle.
 * Colors come from GlobalValues, and a change of size or color lays the columns out again.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;


namespace FenneLio.FormMarketAllCtrl
{
    public partial class ZDStockInfoCtrl : PictureBox
    {
        #region 变量

        /// <summary>
        /// Off-screen canvas with the same size as the client area. It is also set as Image, so
        /// drawing into it and then calling Refresh shows the result.
        /// </summary>
        private Bitmap MemBmp;
        /// <summary>
        /// Set after the first layout, so DrawStockInfo only lays out columns when this is still
        /// false.
        /// </summary>
        bool isLoad = false;
        public Font WordFont;
        public Color WordFontColor;
        /// <summary>
        /// Fill color that DrawString paints behind each value, so a new value hides the old one.
        /// </summary>
        public Color BackColor;
        public StringFormat valFmt;
        public StringFormat nameFmt;
        public StockInfo stockData = null;
        public List<ColumnDisplayInfo> displayItemLst;

        /// <summary>
        /// Returns null for a field that has no layout, which UpdateField uses to skip properties
        /// that are not shown as columns.
        /// </summary>
        private ItemInfo GetFieldInfo(string field)
        {
            if (fieldDic.ContainsKey(field))
            {
                return fieldDic[field];
            }
            return null;
        }
        private void SetFieldInfo(string field, ItemInfo val)
        {
            if (fieldDic.ContainsKey(field))
            {
                fieldDic[field] = val;
            }
            else
            {
                fieldDic.Add(field, val);
            }
        }

        /// <summary>
        /// Maps a property name to the rectangle and format its value is drawn with; LoadColumn
        /// fills it, and adding a field again replaces the old entry.
        /// </summary>
        Dictionary<string, ItemInfo> fieldDic = new Dictionary<string, ItemInfo>();

        public Color BorderColor = Color.Empty;

        #endregion

        #region 构造方法

        public ZDStockInfoCtrl()
        {
            InitializeComponent();
        }

        #endregion

        #region 方法

        private void StockData_Change(object sender, PropertyChangedEventArgs e)
        {
            string property = e.PropertyName;
            // PropertyChanged may come from another thread, so Invoke runs the repaint on the UI
            // thread and blocks the caller until it is done.
            this.Invoke(new Action(() =>
            {
                UpdateField(property);
            }));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Relayout waits until InitialItem has set the columns; before that, a resize does
            // nothing.
            if (this.displayItemLst != null)
            {
                LoadColumn();
                DrawStockInfo(); 
            }
        }

        public void InitialItem(List<ColumnDisplayInfo> itemLst)
        {
            // Pads shunxu to two digits so the order is numeric for values below 100: "3" becomes
            // "03" and sorts before "10", where plain string order would put "10" first.
            displayItemLst = itemLst.OrderBy(a => a.shunxu.PadLeft(2, '0')).ToList();
        }

        /// <summary>
        /// 加载指定StockInfo
        /// </summary>
        /// <param name="info"></param>
        public void LoadStockInfo(StockInfo info)
        {
            // Detaches from the previous stock so that its changes stop drawing over the new one.
            if (this.stockData != null)
            {
                stockData.PropertyChanged -= StockData_Change;
            }

            this.stockData = info;
            stockData.PropertyChanged += StockData_Change;

            DrawStockInfo();

        }

        public void RstCtrlColor()
        {
            // Reads the theme colors again and, when columns exist, repaints the labels and values
            // with them.
            WordFontColor = GlobalValues.MainFontColor;
            BackColor = GlobalValues.MainBackColor;
            if (displayItemLst != null)
            {
                LoadColumn();
                DrawStockInfo();
            }
        }
        /// <summary>
        /// 每次改变大小，重新算坐标
        /// </summary>
        private void LoadColumn()
        {
            int tempWidth = 0;
            // The old bitmap is disposed and cleared before a new one is created at the current
            // size.
            if (this.Image != null)
            {
                this.Image.Dispose();
                this.Image = null;
                MemBmp = null;
            }

            Rectangle clientRect = this.ClientRectangle;
            // A zero-size control gets no bitmap, which leaves MemBmp null, and DrawStockInfo then
            // draws nothing.
            if (clientRect.Width <= 0 || clientRect.Height <= 0) return;

            MemBmp = new Bitmap(clientRect.Width, clientRect.Height);    //创建一个和PictureBox一样大的内存画布
            Graphics g = Graphics.FromImage(MemBmp);    //根据内存画布获取GDI+画布
            g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            WordFont = GlobalValues.MainFontYaHei;                //字体
            nameFmt = new StringFormat();
            nameFmt.Trimming = StringTrimming.EllipsisCharacter;
            nameFmt.Alignment = StringAlignment.Near;   //近边距对齐 水平方向  
            nameFmt.LineAlignment = StringAlignment.Center;
            valFmt = new StringFormat();
            valFmt.Trimming = StringTrimming.EllipsisCharacter;
            valFmt.Alignment = StringAlignment.Center;   //置中对齐 水平方向  
            valFmt.LineAlignment = StringAlignment.Center;
            WordFontColor = GlobalValues.MainFontColor;
            BackColor = GlobalValues.MainBackColor;
            SolidBrush ForColor = new SolidBrush(WordFontColor);
            RectangleF drawRect;
            // Shared by the two name columns; ItemInfo clones the format, so changing Alignment
            // later does not alter a stored entry. valFmt is reused the same way below.
            StringFormat curValFmt = new StringFormat();//定义文本格式
            //对list中的标签进行计算
            foreach (ColumnDisplayInfo dr in displayItemLst)
            {
                // The width must be an integer string, or int.Parse throws.
                int width = int.Parse(dr.width);
                // Name columns have no label. The exchange name is right-aligned and the stock
                // name left-aligned, so the two meet at their shared edge.
                if (dr.@field == "jiaoyisuo_name" || dr.@field == "name")
                {
                    drawRect = new RectangleF(tempWidth, 2, width, this.Height - 4);
                    if (dr.@field == "jiaoyisuo_name")
                        curValFmt.Alignment = StringAlignment.Far;   //远边距对齐 水平方向  
                    else
                        curValFmt.Alignment = StringAlignment.Near;   //近边距对齐 水平方向  
                    SetFieldInfo(dr.@field, new ItemInfo(drawRect, curValFmt));
                    tempWidth += width;
                }
                else if (dr.@field == "upDownPercent")
                {
                    // The value is right-aligned so its digits end next to the "%" drawn after it.
                    valFmt.Alignment = StringAlignment.Far;   //远边距对齐 水平方向  
                    drawRect = new RectangleF(tempWidth, 0, width, this.Height);
                    SetFieldInfo(dr.@field, new ItemInfo(drawRect, valFmt));
                    tempWidth += width;
                    valFmt.Alignment = StringAlignment.Near;   //近边距对齐 水平方向  
                    float percentageWidth = g.MeasureString("%", WordFont).Width + 1;
                    drawRect = new RectangleF(tempWidth - 3, 2, percentageWidth, this.Height - 4);//猜测在文字框的结尾少了"3", 减少3就可以了
                    g.FillRectangle(new SolidBrush(BackColor), drawRect);
                    g.DrawString("%", WordFont, ForColor, drawRect, valFmt);
                    // For example, with a value rect ending at 150 and a "%" measuring 9.6 (10.6
                    // with the +1), the sign is drawn from 147 and the next column starts at 150 +
                    // 10 + 2 = 162.
                    tempWidth = tempWidth + (int)percentageWidth + 5-3;
                }
                else
                {
                    // Other columns draw a "name:" label and then the value cell; upDown is
                    // right-aligned, the rest centered.
                    valFmt.Alignment = StringAlignment.Center;   //置中对齐 水平方向  
                    if (dr.@field == "upDown")
                    {
                        valFmt.Alignment = StringAlignment.Far;   //远边距对齐 水平方向  
                    }
                    //计算标头的宽
                    float ColumnNameWidth = g.MeasureString(dr.getName() + ":", WordFont).Width + 1; //多加1，解决文本显示不完整的问题
                    // For example, a label measuring 30.4 becomes 31.4 wide and the cell is
                    // truncated to 31 when advancing; with a value width of 60, the next column
                    // starts 31 + 60 + 5 = 96 further on.
                    drawRect = new RectangleF(tempWidth, 2, ColumnNameWidth, this.Height - 4);
                    g.FillRectangle(new SolidBrush(BackColor), drawRect);
                    g.DrawString(dr.getName() + ":", WordFont, ForColor, drawRect, nameFmt);
                    tempWidth += (int)ColumnNameWidth;
                    //预留下来写值得宽
                    drawRect = new RectangleF(tempWidth, 0, width, this.Height);
                    //保留此行代码，是通过这句话设置文本的位置
                    SetFieldInfo(dr.@field, new ItemInfo(drawRect, valFmt));
                    // The final sum becomes the control width below, so the control grows or
                    // shrinks to fit its columns.
                    tempWidth = tempWidth + width + 5;  //加5把列与列之间距离设置间隔
                }
            }

            //重新设置宽度
            this.Width = tempWidth;

            // The bitmap is shown only after the labels are painted; the values are filled in
            // later by DrawStockInfo or UpdateField.
            this.Image = MemBmp;
            g.Dispose();
            isLoad = true;
        }

        private void DrawStockInfo(bool reDrawCol = false)
        {
            try
            {
                if (this.stockData == null)
                    return;
                Rectangle clientRect = this.ClientRectangle;
                if (clientRect.Width <= 0 || clientRect.Height <= 0) return;

                // Columns are laid out only on the first draw or when asked for with reDrawCol.
                if (!isLoad | reDrawCol)
                {
                    LoadColumn();
                }

                // MemBmp stays null when the layout found a zero-size client area.
                if (MemBmp == null)
                    return;

                Graphics g = Graphics.FromImage(MemBmp);
                g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                clientRect = new Rectangle(clientRect.X, clientRect.Y, clientRect.Width - 1, clientRect.Height - 1);

                // An empty BorderColor means no line is drawn; any other color draws a one-pixel
                // line across the bottom row.
                if (BorderColor != Color.Empty)
                {
                    //画边框 下边框
                    g.DrawLine(new Pen(BorderColor, 1), new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));
                }

                SolidBrush ForColor = new SolidBrush(WordFontColor);

                // Every displayed field is redrawn from the current stockData, even ones that have
                // not changed.
                foreach (ColumnDisplayInfo ci in displayItemLst)
                {
                    ItemInfo item = this.GetFieldInfo(ci.@field);
                    string val = GetModelValue(ci.@field, stockData);
                    SolidBrush fore = ForColor;
                    // The brush depends on the field and, for most fields, on the stock's values.
                    fore = GetSolidBrushByItem(ci.@field, fore);
                    DrawString(g, val, fore, item.drawRect, item.valFmt);
                }
                g.Dispose();

                this.Refresh();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        private SolidBrush GetSolidBrushByItem(string itemNm, SolidBrush defaultSB)
        {
            SolidBrush sb = defaultSB;
            // The stock name uses the button fore color and the exchange name the plain text
            // color; neither goes through the value-based color lookup.
            if (itemNm == "jiaoyisuo_name" || itemNm == "name")
            {
                if (itemNm == "name")
                    sb = new SolidBrush(GlobalValues.BtnForeColor);
                return sb;
            }
            // Any other field gets its color from its value through BusinessFunction, falling back
            // to the text color when the result is Color.Empty.
            var col = BusinessFunction.GetColorByColName(itemNm, this.stockData);
            if (col == Color.Empty)
                col = WordFontColor;
            sb = new SolidBrush(col);
            return sb;
        }

        private void UpdateField(string field)
        {
            string val = GetModelValue(field, stockData);
            ItemInfo itemInfo = GetFieldInfo(field);
            // Does nothing before the first layout or for a property without a column.
            if (this.MemBmp != null && itemInfo != null)
            {
                SolidBrush fore = GetSolidBrushByItem(field, new SolidBrush(WordFontColor));
                Graphics g = Graphics.FromImage(MemBmp);
                g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                DrawString(g, val, fore, itemInfo.drawRect, itemInfo.valFmt);
                g.Dispose();

                this.Refresh();
            }
        }

        private void DrawString(Graphics g, string val, SolidBrush sb, RectangleF rect, StringFormat sf)
        {
            // Clearing the cell first keeps a shorter new value from leaving pieces of the old
            // text behind.
            g.FillRectangle(new SolidBrush(BackColor), rect);
            g.DrawString(val, WordFont, sb, rect, sf);
        }

        #region 根据属性名称、实体名称，取值
        /// <summary>
        /// 根据属性名称、实体名称，取值
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string GetModelValue(string FieldName, object obj)
        {
            // Reads the property through reflection by name. A missing property or any failure
            // gives null, and so does an empty string.
            try
            {
                //这里利用反射取得需要的数据  
                string results = Convert.ToString(obj.GetType().GetProperty(FieldName).GetValue(obj, null));
                if (string.IsNullOrEmpty(results))
                    return null;
                else
                    return results;
            }
            catch
            {
                return null;
            }
        }
        #endregion
        #endregion

        #region 组建生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Releases the event subscription from LoadStockInfo, so the stock no longer calls
            // into a disposed control.
            if (disposing && this.stockData != null)
            {
                stockData.PropertyChanged -= StockData_Change;
            }
            base.Dispose(disposing);
        }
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
}
