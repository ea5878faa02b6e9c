/*
 * Extends the WinForms TextBox into a box for quantities and prices. Up/Down keys and the mouse
 * wheel can step the value through GlobalFunctions. Clicks can select all the text or only its
 * trailing digits. A lock mode turns the box into a read-only display that is out of the tab order
 * and shows no caret. Focus changes write the shared GlobalValues.isInputMode flag. Most overrides
 * call the base handler, then Invalidate to repaint, and catch any exception into
 * GlobalFunctions.logException so it never reaches the message loop.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Tile;

namespace BaseLib
{
    public class TextBoxBack : TextBox
    {
        /// <summary>
        /// Backing field for needSelectAll. When it is true, a click on non-empty text selects all
        /// of it, as handled in OnClick.
        /// </summary>
        private bool NeedSelectAll = false;
        public bool needSelectAll { get { return NeedSelectAll; } set { if (NeedSelectAll != value) { NeedSelectAll = value; } } }
        private System.ComponentModel.Container components = null;


        /// <summary>
        /// Turns on stepping the value with the Up/Down keys and the mouse wheel.
        /// </summary>
        private bool mouseWheelChangeValue = false;
        /// <summary>
        /// Chooses the step routine. True always uses the number step. False uses the price step,
        /// but only when stockInfo is set.
        /// </summary>
        private bool isIntData = true;
        /// <summary>
        /// Step argument for the number routine. It is cast to int before use, so any fractional
        /// part is dropped.
        /// </summary>
        private decimal minChangedValue = 0.001M;
        private bool canFuShu = false;
        /// <summary>
        /// When true, OnGotFocus removes every comma from Text before the base focus handling runs.
        /// </summary>
        public bool isFocusedAutoTrimDot = false;
        private bool isLock;


        /// <summary>
        /// Public field behind the stockInfo property, so both give the same reference. A non-null
        /// value with IsIntData false makes stepping use the price routine.
        /// </summary>
        public StockInfo StockInfo;
        /// <summary>
        /// Win32 HideCaret, which OnMouseDown calls to remove the caret from a locked box.
        /// </summary>
        [DllImport("user32")]
        private static extern bool HideCaret(IntPtr hWnd);

        /// <summary>
        /// Records that the current click already made a selection. Clicks therefore alternate
        /// between selecting and leaving the caret where the base put it. OnLostFocus clears it.
        /// </summary>
        private bool selectedFlag = false;
        private bool autoSelectDigit;

        public TextBoxBack()
        {
            try
            {
                InitializeComponent();

                //解决闪烁问题
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                // With the input method editor disabled, only direct keyboard characters reach the
                // box.
                this.ImeMode = ImeMode.Disable;

                this.Font = GlobalValues.MainFontYaHeiNomal;
            }
            catch (Exception ex)
            {
                // Setup failures are logged and swallowed, so the control is still created even if
                // setup stopped part way.
                GlobalFunctions.logException(ex);
            }

        }


        protected override void OnResize(System.EventArgs e)
        {
            try
            {
                base.OnResize(e);

                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {

                // Key stepping is skipped for read-only or disabled boxes. A locked box is
                // ReadOnly, so unlike the wheel handler it gets no key steps.
                if (MouseWheelChangeValue && !this.ReadOnly && this.Enabled)
                {
                    //可以修改时才响应用上下键调节尺寸或价位
                    if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        bool isUp = false;
                        if (e.KeyCode == Keys.Up)
                        {
                            isUp = true;
                        }
                        // The price step needs stock data. Without stockInfo the number routine
                        // runs even when IsIntData is false.
                        if (!isIntData && stockInfo != null)
                        {
                            GlobalFunctions.NumericUpDownValueChangedPrice(this, isUp, stockInfo, CanFuShu);
                        }
                        else
                        {
                            // The int cast truncates toward zero, e.g. a MinChangedValue of 2.7
                            // passes a step of 2.
                            GlobalFunctions.NumericUpDownValueChangedNumber(this, isUp, (int)MinChangedValue, CanFuShu);
                        }
                    }
                }


                // The base KeyDown runs after the step, so its subscribers may already see the
                // stepped Text.
                base.OnKeyDown(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }



        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            try
            {

                base.OnKeyUp(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {

                base.OnKeyPress(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {

                base.OnMouseUp(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        public bool MouseWheelChangeValue
        {
            get { return mouseWheelChangeValue; }
            set
            {
                if (mouseWheelChangeValue != value)
                {
                    mouseWheelChangeValue = value;
                }
            }
        }

        public bool IsIntData
        {
            get { return isIntData; }
            set
            {
                if (isIntData != value)
                {
                    isIntData = value;

                }
            }
        }

        public decimal MinChangedValue
        {
            get { return minChangedValue; }
            set
            {
                if (minChangedValue != value)
                {
                    minChangedValue = value;

                }
            }
        }
        public bool CanFuShu
        {
            get { return canFuShu; }
            set
            {
                if (canFuShu != value)
                {
                    canFuShu = value;

                }
            }
        }





        /// <summary>
        /// Locking makes the box read-only and removes it from the tab order. Together with
        /// OnMouseDown, OnClick and OnGotFocus, this makes it act as a display. Unlocking sets
        /// ReadOnly to false and TabStop to true, whatever they were before locking.
        /// </summary>
        public bool IsLock
        {
            get { return isLock; }
            set
            {
                if (isLock != value)
                {
                    isLock = value;
                    ReadOnly = isLock;
                    TabStop = !isLock;
                    Invalidate();
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {

                base.OnMouseWheel(e);

                if (MouseWheelChangeValue)
                {
                    // A locked box still steps here even though it is ReadOnly. An unlocked box
                    // that is ReadOnly or disabled does not.
                    if ((!this.ReadOnly && this.Enabled) || IsLock)
                    {
                        bool isUp = false;
                        // Any positive Delta is one step up, and zero or negative is one step
                        // down, however many notches the wheel turned.
                        if (e.Delta > 0)
                        {
                            isUp = true;
                        }
                        if (!isIntData && stockInfo != null)
                        {
                            GlobalFunctions.NumericUpDownValueChangedPrice(this, isUp, stockInfo, CanFuShu);
                        }
                        else
                        {
                            GlobalFunctions.NumericUpDownValueChangedNumber(this, isUp, (int)MinChangedValue, CanFuShu);
                        }
                    }
                }
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        #region 数据区
        /// <summary>
        /// The setter assigns only when the reference differs.
        /// </summary>
        public StockInfo stockInfo
        {
            get { return this.StockInfo; }
            set { if (this.StockInfo != value) { this.StockInfo = value; } }
        }
        #endregion

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {

                base.OnMouseDown(e);
                this.Invalidate();

                if (isLock)
                {
                    // Runs after base handling, so it removes the caret this click just placed.
                    HideCaret(this.Handle);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        protected override void OnClick(EventArgs e)
        {
            try
            {

                base.OnClick(e);

                #region 不可输入模式不选中
                // A locked box leaves the selection alone, skips the repaint below and keeps
                // selectedFlag as it is.
                if (isLock)
                {
                    return;
                }
                #endregion

                #region 点击全选
                // The first click selects all and sets selectedFlag. The next click reaches the
                // final else branch and clears it.
                if (Text.Length > 0 && needSelectAll && !selectedFlag)
                {
                    SelectAll();
                    selectedFlag = true;
                }
                else if (Text.Length >= 0 && !needSelectAll && AutoSelectDigit && !selectedFlag)
                {
                    // Worked example: if WeiTuoPriceAutoSelectDigit were 2 and Text were "12.35",
                    // SelectionStart becomes 3 with length 2, which selects "35". Text no longer
                    // than that count is selected whole.
                    if (Text.Length <= GlobalValues.WeiTuoPriceAutoSelectDigit)
                    {
                        SelectAll();
                    }
                    else
                    {
                        SelectionStart = Text.Length - GlobalValues.WeiTuoPriceAutoSelectDigit;
                        SelectionLength = GlobalValues.WeiTuoPriceAutoSelectDigit;
                    }
                    selectedFlag = true;
                }
                else
                {
                    selectedFlag = false;
                }
                #endregion
                Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        protected override void OnLeave(System.EventArgs e)
        {
            try
            {


                base.OnLeave(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            try
            {

                base.OnMouseDoubleClick(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }
        protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
        {

            try
            {

                base.OnGiveFeedback(gfbevent);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {

                base.OnMouseLeave(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }
        protected override void OnChangeUICues(UICuesEventArgs e)
        {
            try
            {

                base.OnChangeUICues(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                if (isFocusedAutoTrimDot)
                {
                    // Setting Text here also raises TextChanged before the focus is handled.
                    Text = Text.Replace(",", "");
                }

                base.OnGotFocus(e);

                // A locked box does not turn on the shared input-mode flag.
                if (!IsLock)
                {
                    GlobalValues.isInputMode = true;
                }
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                base.OnLostFocus(e);

                // Cleared whatever the lock state. The selection cycle also restarts for the next
                // focus.
                GlobalValues.isInputMode = false;
                selectedFlag = false;

                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }


        }

        protected override void OnFontChanged(EventArgs e)
        {
            try
            {
                base.OnFontChanged(e);

                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }



        }



        protected override void OnTextChanged(EventArgs e)
        {
            try
            {
                base.OnTextChanged(e);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }



        }

        /// <summary>
        /// Base processing always runs first. The switch only adds repaints after scroll messages,
        /// left-button down and double-click, right-button down, and mouse moves whose wParam key
        /// flags are non-zero, such as while dragging a selection.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);

                switch (m.Msg)
                {
                    case 0xf://重画Text
                        {
                            break;
                        }

                    case 0x0114://如果是滚动消息使重画
                    case 0x0115://如果是滚动消息使重画
                        {
                            this.Invalidate();
                            break;
                        }
                    case 0x0201://如果是鼠标消息使重画   
                    case 0x0203://如果是鼠标消息使重画   
                    case 0x0204://如果是鼠标消息使重画   
                        {
                            this.Invalidate();
                            break;
                        }
                    case 0x0200:
                        if (m.WParam.ToInt32() != 0)
                        {
                            this.Invalidate();
                        }
                        break;

                    default:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // components is created in InitializeComponent and is disposed only on the managed
                // path.
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 属性
        /// <summary>
        /// 自动把光标调到后面。
        /// </summary>
        public bool AutoSelectDigit
        {
            get { return autoSelectDigit; }
            set { autoSelectDigit = value; }
        }
        /// <summary>
        /// 边框样式
        /// </summary>
        public new BorderStyle BorderStyle
        {
            // This property is declared new, so the repaint happens only through a TextBoxBack
            // reference. Through a TextBox reference the base setter runs alone.
            get { return base.BorderStyle; }
            set
            {
                base.BorderStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否多行
        /// </summary>
        public override bool Multiline
        {
            get { return base.Multiline; }
            set
            {
                base.Multiline = value;
                Invalidate();
            }
        }
        #endregion

        private int GetFontHeight()
        {
            // Measures a single "X" in the current Font with a temporary Graphics and truncates
            // the height to whole pixels.
            Graphics g = CreateGraphics();
            SizeF size = g.MeasureString("X", Font);
            g.Dispose();
            return (int)size.Height;
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
