using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace BaseLib.ZDScrollBar
{
    public partial class ColoredVScrollBar : UserControl
    {
        public delegate void ValueChangeHandle(object sender, EventArgs e);

        public event ValueChangeHandle ValueChanged;
        public delegate void DownButtonClickHandle(object sender, EventArgs e);

        public event DownButtonClickHandle DownBtnClick;
        public delegate void UpButtonClickHandle(object sender, EventArgs e);

        public event UpButtonClickHandle UpBtnClick;
        private bool isValueChanging = false;

        private Color selForeColor = GlobalValues.MainMouseEnterBackColor; //鼠标悬浮按钮时的前景色
        //控件渐变比例
        public float ScaleRate = 1f;


        #region 变量

        private int status = 1; 


        private int min;






        private int max;

        private int lChg;

        private int sChg;


        private int val;
        #endregion


        #region 其他方法



        private void lblUp_Click(object sender, EventArgs e)
        {
            UpBtnClick(this, new EventArgs());
        }


        private void lblDown_Click(object sender, EventArgs e)
        {
            DownBtnClick(this, new EventArgs());
        }
        private void btnUp_LocationChanged(object sender, EventArgs e)
        {
            // Keeps the label 1px below the button it covers.
            lblUp.Top = btnUp.Top + 1;
            lblUp.Left = 0;
        }

        private void btnDown_LocationChanged(object sender, EventArgs e)
        {
            lblDown.Top = this.Height - lblDown.Height - 1;
            lblDown.Left = 0;
        }

        private void lblUp_MouseEnter(object sender, EventArgs e)
        {
            SetBtnShow(true, -1);
        }

        private void lblUp_MouseLeave(object sender, EventArgs e)
        {
            SetBtnShow(false, -1);
        }

        private void lblDown_MouseEnter(object sender, EventArgs e)
        {
            SetBtnShow(true, 1);
        }

        private void lblDown_MouseLeave(object sender, EventArgs e)
        {
            SetBtnShow(false, 1);
        }

        private void btnDrag_MouseEnter(object sender, EventArgs e)
        {

        }



        private void btnDrag_MouseLeave(object sender, EventArgs e)
        {

        }


        //向上状态
        private void btnUp_MouseDown(object sender, MouseEventArgs e)
        {
            BtnStatus = -1;
        }

        private void btnUp_MouseUp(object sender, MouseEventArgs e)
        {
            BtnStatus = 0;
        }

        private void btnDown_MouseDown(object sender, MouseEventArgs e)
        {
            BtnStatus = 1;
        }

        private void btnDown_MouseUp(object sender, MouseEventArgs e)
        {
            BtnStatus = 0;
        }



        private int channelHeight;//导轨高度

        #endregion

    }


}
