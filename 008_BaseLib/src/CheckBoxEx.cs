/*
 * Two CheckBox subclasses. CheckBoxEx paints the whole control itself: OnPaint lets the base class
 * paint and then covers that with the background. It gets the box and text rectangles from
 * CalculateRect, which uses CheckAlign and RightToLeft. It then draws a white box, a tick from
 * DrawCheckedFlag or a gradient dot for Indeterminate, the border, and the text using flags from
 * GetTextFormatFlags, with colours picked by Enabled. ZDCheckBox keeps the standard painting and
 * adds a ReadOnly mode that blocks mouse and click toggling, greys ForeColor, and restores the
 * colour saved on entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BaseLib {
    /// <summary>
    /// Shows the standard CheckBox icon for this control in the designer toolbox.
    /// </summary>
    [ToolboxBitmap(typeof(CheckBox))]
    public class CheckBoxEx : CheckBox
    {
        /// <summary>
        /// 检查框靠左对齐
        /// </summary>
        private static readonly ContentAlignment LeftAligbment =
            ContentAlignment.MiddleLeft | ContentAlignment.TopLeft |
            ContentAlignment.BottomLeft;

        /// <summary>
        /// 检查框靠右对齐
        /// </summary>
        private static readonly ContentAlignment RightAlignment =
            ContentAlignment.MiddleRight | ContentAlignment.TopRight |
            ContentAlignment.BottomRight;


        /// <summary>
        /// True only when the box is both checked and enabled, so a disabled but checked box reads
        /// as false.
        /// </summary>
        public bool CheckedEnable
        {
            get
            {
                return Checked && Enabled;
            }
        }

        /// <summary>
        /// 检查框大小
        /// </summary>
        protected virtual int DefaultCheckButtonWidth
        {
            // Used as both width and height of the square box, so a subclass can resize the box by
            // overriding this.
            get
            {
                return 12;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The background is painted after the base paint, covering what the standard CheckBox
            // drew, so only the drawing below stays visible.
            base.OnPaint(e);

            base.OnPaintBackground(e);
            Graphics graphics = e.Graphics;
            //计算检查框与文本区域
            Rectangle checkButtonRect, textRect;
            CalculateRect(out checkButtonRect, out textRect);


            //画检查框
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Enabled uses the main font colour for border and text with a black mark; disabled
            // passes MainMenuFontColor through ChangeColor with -0.3 for all three.
            Color borderColor;
            Color checkColor;
            Color fontColor;

            if (Enabled)
            {
                borderColor = GlobalValues.MainFontColor;
                checkColor = Color.Black;
                fontColor = GlobalValues.MainFontColor;

            }
            else
            {
                borderColor = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);
                checkColor = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);
                fontColor = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);

            }

            // The box is filled white in every state; Unchecked has no case below, so it shows
            // just this fill and the border.
            using (SolidBrush sb = new SolidBrush(Color.White))
            {
                graphics.FillRectangle(sb, checkButtonRect);
            }

            switch (CheckState)
            {
                case CheckState.Checked:
                    DrawCheckedFlag(graphics, checkButtonRect, checkColor);
                    break;
                case CheckState.Indeterminate:
                    // The box shrinks by one pixel per side so the dot stays inside the border,
                    // and it is grown back afterwards so the border is drawn at full size.
                    checkButtonRect.Inflate(-1, -1);
                    using (GraphicsPath backPath = new GraphicsPath())
                    {
                        backPath.AddEllipse(checkButtonRect);
                        using (PathGradientBrush backBrush = new PathGradientBrush(backPath))
                        {
                            backBrush.CenterColor = checkColor;
                            backBrush.SurroundColors = new Color[] { Color.White };
                            // The blend factor runs from 0 at the ellipse edge (white) to 1 at the
                            // centre (checkColor), giving a soft dot that is 30% coloured at 40%
                            // of the way in.
                            Blend blend = new Blend();
                            blend.Positions = new float[] { 0f, 0.4f, 1f };
                            blend.Factors = new float[] { 0f, 0.3f, 1f };
                            backBrush.Blend = blend;
                            graphics.FillEllipse(backBrush, checkButtonRect);
                        }
                    }
                    checkButtonRect.Inflate(1, 1);
                    break;
            }

            //框框
            using (Pen borderPen = new Pen(borderColor)) {
                // The border is drawn last so the tick or dot never paints over it.
                graphics.DrawRectangle(borderPen, checkButtonRect);
            }

            //绘制文本
            TextRenderer.DrawText(graphics, Text, Font, textRect, fontColor, GetTextFormatFlags(TextAlign, RightToLeft == RightToLeft.Yes));

        }

        /// <summary>
        /// 计算检查框与文本区域Rect
        /// </summary>
        /// <param name="checkButtonRect">检查框Rect</param>
        /// <param name="textRect">文本区域Rect</param>
        private void CalculateRect(out Rectangle checkButtonRect, out Rectangle textRect)
        {
            //矩形初始都为空
            checkButtonRect = new Rectangle(0, 0, DefaultCheckButtonWidth, DefaultCheckButtonWidth);
            textRect = Rectangle.Empty;

            // Each mask ORs the three alignments of one column, so a nonzero AND puts CheckAlign
            // in that column; the Center alignments match neither.
            bool Left = ((LeftAligbment & CheckAlign) != 0);
            bool Right = ((RightAlignment & CheckAlign) != 0);
            bool rightToLeft = (RightToLeft == RightToLeft.Yes);

            #region 检查框靠左
            // Right-to-left mirrors the layout, so a right-aligned box in RTL is laid out on the
            // left, like a left-aligned box in LTR.
            if (Left && !rightToLeft || Right && rightToLeft)
            {
                switch (CheckAlign)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopRight:
                        checkButtonRect.Y = 2;
                        break;
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.MiddleRight:
                        // Example with Height 20: Y = (20 - 12) / 2 = 4, centring the 12-pixel
                        // box.
                        checkButtonRect.Y = (Height - DefaultCheckButtonWidth) / 2;
                        break;
                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.BottomRight:
                        checkButtonRect.Y = Height - DefaultCheckButtonWidth - 2;
                        break;
                }
                checkButtonRect.X = 1;

                // Text starts 2 pixels right of the box; with Width 100 the box spans X 1 to 13,
                // so text runs from X 15 with width 83, ending at X 98.
                textRect = new Rectangle(checkButtonRect.Right + 2, 0, Width - checkButtonRect.Right - 4, Height);
                return;
            }
            #endregion

            #region 检查框靠右
            if (Right && !rightToLeft || Left && rightToLeft)
            {
                switch (CheckAlign)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopRight:
                        checkButtonRect.Y = 2;
                        break;
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.MiddleRight:
                        checkButtonRect.Y = (Height - DefaultCheckButtonWidth) / 2;
                        break;
                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.BottomRight:
                        checkButtonRect.Y = Height - DefaultCheckButtonWidth - 2;
                        break;
                }
                // With Width 100 the box starts at X 87; the text rectangle then covers X 2 to 84,
                // leaving a 3-pixel gap before the box.
                checkButtonRect.X = Width - DefaultCheckButtonWidth - 1;

                textRect = new Rectangle(2, 0, Width - DefaultCheckButtonWidth - 6, Height);
                return;
            }

            #endregion

            //列举居中的情况
            switch (CheckAlign)
            {
                // For TopCenter the text sits below the box: box Bottom is 14, so text starts at Y
                // 16, and with Height 40 its height is 22, ending at Y 38.
                case ContentAlignment.TopCenter:
                    checkButtonRect.Y = 2;
                    textRect.Y = checkButtonRect.Bottom + 2;
                    textRect.Height = Height - DefaultCheckButtonWidth - 6;
                    break;
                case ContentAlignment.MiddleCenter:
                    checkButtonRect.Y = (Height - DefaultCheckButtonWidth) / 2;
                    // MiddleCenter gives the text the full height, so the text rectangle overlaps
                    // the centred box.
                    textRect.Y = 0;
                    textRect.Height = Height;
                    break;
                case ContentAlignment.BottomCenter:
                    checkButtonRect.Y = Height - DefaultCheckButtonWidth - 2;
                    textRect.Y = 0;
                    textRect.Height = Height - DefaultCheckButtonWidth - 6;
                    break;
            }
            // In the centred cases the box is centred horizontally and the text spans the width
            // minus a 2-pixel margin on each side.
            checkButtonRect.X = (Width - DefaultCheckButtonWidth) / 2;
            textRect.X = 2;
            textRect.Width = Width - 4;
        }

        /// <summary>
        /// 画选中的勾
        /// </summary>
        /// <param name="graphics">使用的画板</param>
        /// <param name="rect">被选中显示的Rect</param>
        /// <param name="color">使用的颜色</param>
        private void DrawCheckedFlag(Graphics graphics, Rectangle rect, Color color)
        {
            PointF[] linePoint = new PointF[3];

            // The tick is placed by fractions of the box. For a 12x12 box at (1, 4), the points
            // come out near (3.7, 8.8), (5.8, 12) and (10, 6.7): a short stroke down and a longer
            // stroke up.
            linePoint[0] = new PointF(rect.X + rect.Width / 4.5f, rect.Y + rect.Height / 2.5f);
            linePoint[1] = new PointF(rect.X + rect.Width / 2.5f, rect.Bottom - rect.Height / 3f);
            linePoint[2] = new PointF(rect.Right - rect.Width / 4f, rect.Y + rect.Height / 4.5f);

            using (Pen outLine = new Pen(color, 2f))
            {
                graphics.DrawLines(outLine, linePoint);
            }
        }


        /// <summary>
        /// 取得文本显示格式
        /// </summary>
        /// <param name="alignment">ContentAlignment</param>
        /// <param name="rightToleft">是否从右到左显示</param>
        /// <returns>TextFormatFlags</returns>
        internal static TextFormatFlags GetTextFormatFlags(ContentAlignment alignment, Boolean rightToleft)
        {
            // Right-to-left adds Right before the switch, so the Left alignments, which add no
            // horizontal flag, still render right-aligned.
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.WordBreak;
            if (rightToleft)
            {
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }
            switch (alignment)
            {
                case ContentAlignment.BottomCenter:
                    flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.BottomLeft:
                    flags |= TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Bottom | TextFormatFlags.Right;
                    break;
                case ContentAlignment.MiddleCenter:
                    flags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleLeft:
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleRight:
                    flags |= TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.TopCenter:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopLeft:
                    // Top and Left are the zero-valued defaults of TextFormatFlags, so TopLeft
                    // adds nothing.
                    flags |= TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopRight:
                    flags |= TextFormatFlags.Right;
                    break;
            }
            return flags;
        }
    }


    public class ZDCheckBox : System.Windows.Forms.CheckBox {
        /// <summary>
        /// Holds the ForeColor saved on entering read-only mode, so it can be restored on leaving.
        /// </summary>
        private bool readOnly=false;
        Color color;

        public event EventHandler ReadOnlyChanged;

        /// <summary>
        /// 仅显示文本
        ///     =false则能点击进行切换选中
        /// </summary>
        public bool ReadOnly {
            get{
                return readOnly;
            }
            set {
                // The setter only acts on a real change, so setting true twice does not overwrite
                // the saved colour with the grey.
                if (ReadOnly != value) {
                    readOnly = value;
                    if (readOnly) {
                        // The current colour is saved before ForeColor is replaced; a ForeColor
                        // set while read-only is lost when the saved colour is restored.
                        color = ForeColor;
                        ForeColor = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);
                    } else {
                        ForeColor = color;
                    }
                    Invalidate();
                    if (ReadOnlyChanged != null) {
                        // ReadOnlyChanged is raised with null event args, so handlers must not
                        // dereference the args.
                        ReadOnlyChanged(this, null);
                    }
                }
            }
        }


        /// <summary>
        /// True only when checked and not read-only; Enabled is not considered here.
        /// </summary>
        public bool CheckedEnable {
            get {
                return Checked && !readOnly;
            }
        }

        /// <summary>
        /// Skipping base.OnMouseDown while read-only keeps the mouse from starting a click; any
        /// exception is logged and not rethrown.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) {
            try {
                if (ReadOnly) {
                    return;
                }
                base.OnMouseDown(e);
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// CheckBox toggles its state inside OnClick when AutoCheck is set, so returning early
        /// keeps Checked unchanged and the Click event is not raised.
        /// </summary>
        protected override void OnClick(EventArgs e) {
            // While ReadOnly, a click from the keyboard or a mnemonic does not toggle the box.
            if (ReadOnly) {
                return;
            }
            base.OnClick(e);
        }
    }
}
