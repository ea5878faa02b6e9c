using System;

namespace BaseLib
{
    /// <summary>
    /// 文件重命名
    /// </summary>
    public delegate void FileRenameEventHandler(Object sender, FileRenameEventArgs e);
}
