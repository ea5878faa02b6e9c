using System;

namespace BaseLib
{
    /// <summary>
    /// 文件重命名事件参数
    /// </summary>
    public partial class FileRenameEventArgs : EventArgs
    {
        /// <summary>
        /// Carries both names; ScreenViewInfo raises it only after its saved files have been moved.
        /// </summary>
        public FileRenameEventArgs()
        {
        }
    }
}
