using System;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 官方的TextEdit控件,加入文件自身样式
    /// </summary>
    public partial class ZDTextEdit : DevExpress.XtraEditors.TextEdit, IRefreshStyle,IResetSize
    {







        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                base.OnGotFocus(e);
                // Read-only boxes do not switch on input mode. Losing focus always switches it
                // off.
                if (!this.ReadOnly)
                {
                    GlobalValues.isInputMode = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



    }
}
