using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik
{
    public partial class FormTradeFutures : DummyDoc, FormInterface
    {
        #region 自定义变量
        #endregion

        #region 函数声明

        #region 事件
        #endregion
        #endregion
    }
}
