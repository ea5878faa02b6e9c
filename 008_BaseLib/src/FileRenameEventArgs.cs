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
        /// <summary>
        /// 新名称
        /// </summary>
        public string NewName { get; set; }
        /// <summary>
        /// 旧名称
        /// </summary>
        public string OldName { get; set; }
    }
}
