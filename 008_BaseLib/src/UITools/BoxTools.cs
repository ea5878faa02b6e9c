using System.Windows.Forms;

namespace BaseLib.UITools
{
    /// <summary>
    /// 弹出信息框类
    /// </summary>
    public static class BoxTools
    {
        #region 信息框

        /// <summary>
        /// 弹出信息框
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static DialogResult ShowInfo(string txt, string title)
        {
            // OK button only, with the Asterisk (information) icon. The result is always OK.
            return MessageBox.Show(txt, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 弹出选择框
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static DialogResult ShowChoose(string txt, string title)
        {
            // Returns OK or Cancel. Closing the box also returns Cancel, so callers should test
            // for OK.
            return MessageBox.Show(txt, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 弹出警告框
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static DialogResult ShowWarning(string txt, string title)
        {
            // Exclamation is the warning icon. OK is the only button.
            return MessageBox.Show(txt, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #endregion                     
    }
}
