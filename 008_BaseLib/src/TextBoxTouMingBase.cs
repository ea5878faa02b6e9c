/*
 * Defines a TextBox whose native window is created as a RICHEDIT50W control with the transparent
 * extended style when msftedit.dll loads, and as a normal edit box otherwise. It has the same
 * stepping settings as TextBoxBack. In this class those settings only hold values for callers to
 * read.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// TextBoxBack 的透明标题项的摘要说明。
    /// </summary>
    public class TextBoxTouMingBase : TextBox
    {

        // "kernel32" rather than "kernel32.dll", which Mono's own config sends to the runtime itself
        [DllImport("kernel32", CharSet = CharSet.Auto)]
        static extern IntPtr LoadLibrary(string lpFileName);

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Runs each time WinForms builds the window. If the library loads, the class name,
                // the transparent style 0x20 (WS_EX_TRANSPARENT) and a 16-pixel height are
                // applied. If it fails to load, the base parameters are returned unchanged.
                if (LoadLibrary("msftedit.dll") != IntPtr.Zero)
                {
                    cp.ExStyle |= 0x20;
                    cp.ClassName = "RICHEDIT50W";
                    cp.Height = 16;
                    // With UserPaint off, the native rich-edit window draws its own text. Painting
                    // in WM_PAINT and double buffering reduce flicker.
                    SetStyle(ControlStyles.UserPaint, false);
                    SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                    SetStyle(ControlStyles.DoubleBuffer, true);
                }
                return cp;
            }
        }



        private bool NeedSelectAll = false;
        public bool needSelectAll { get { return NeedSelectAll; } set { if (NeedSelectAll != value) { NeedSelectAll = value; } } }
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
        private bool mouseWheelChangeValue = false;
        private bool isIntData = true;
        private decimal minChangedValue = 0.001M;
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
        private bool canFuShu = false;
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
        /// Public field behind the stockInfo property, so both give the same reference.
        /// </summary>
        public StockInfo StockInfo;
        #region 数据区
        public StockInfo stockInfo
        {
            get { return this.StockInfo; }
            set { if (this.StockInfo != value) { this.StockInfo = value; } }
        }
        #endregion

        public TextBoxTouMingBase()
        {
        }



    }



}
