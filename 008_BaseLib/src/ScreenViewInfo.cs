/*
 * Tracks one saved screen by name and derives two XML paths from that name: a layout file and a
 * component-config file. Renaming the screen moves both files on disk and then raises
 * FileNameChanged, and DeleteFile removes both. A shared static BindingList holds the known
 * screens.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using BaseLib.Menu;
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 界面信息类
    /// </summary>
    public class ScreenViewInfo
    {
        private string fileName;
        public event FileRenameEventHandler FileNameChanged;
        public ScreenViewInfo(string fileName)
        {
            this.FileName = fileName;
        }
        /// <summary>
        /// 界面名称
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                if (this.fileName != value)
                {
                    // The old paths are read before the field changes because both path properties
                    // are built from the current name; read after the assignment they would
                    // already be the new paths and nothing would move. In the constructor the old
                    // name is null, so the old paths end in the bare suffix.
                    var oldName = this.fileName;
                    var oldLayoutFilePath = LayoutFilePath;
                    var oldConfigFilePath = ContentConfigFilePath;
                    //修改界面名称之后，替换文件内容
                    fileName = value;
                    if (File.Exists(oldLayoutFilePath))
                    {
                        var fileInfo = new FileInfo(oldLayoutFilePath);
                        // FileInfo.MoveTo throws if the target already exists, and nothing here
                        // catches it, so the new name stays set, the config file is not moved and
                        // no event is raised.
                        fileInfo.MoveTo(LayoutFilePath);
                    }
                    if (File.Exists(oldConfigFilePath))
                    {
                        var fileInfo = new FileInfo(oldConfigFilePath);
                        fileInfo.MoveTo(ContentConfigFilePath);
                    }
                    // Raised only after both moves, carrying the previous and the new name.
                    if(FileNameChanged != null)
                        FileNameChanged(this, new FileRenameEventArgs { NewName = this.fileName, OldName = oldName });
                }
            }
        }

        /// <summary>
        /// 保存的布局配置文件物理路径
        /// </summary>
        public string LayoutFilePath
        {
             get
             {
                 // Directory and name are joined directly with no separator added, so the name "A"
                 // gives FilePath + "A.xml".
                 return ZDScreenManagerControl.FilePath + this.FileName +".xml";
             }
        }
        /// <summary>
        /// 保存保存的界面组件初始化参数文件物理路径
        /// </summary>
        public string ContentConfigFilePath
        {
            get
            {
                return ZDScreenManagerControl.ConfigFilePath + this.FileName + ".xml";
            }
        }
        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// 删除文件
        /// </summary>
        public void DeleteFile()
        {
            // File.Delete does nothing for a missing file; if the first delete throws, the second
            // is skipped and the error is only logged.
            try
            {
                File.Delete(this.LayoutFilePath);
                File.Delete(this.ContentConfigFilePath);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shared by every caller for the life of the process; as a BindingList it notifies bound
        /// controls when items are added or removed.
        /// </summary>
        public static BindingList<ScreenViewInfo> ScreenViewList = new BindingList<ScreenViewInfo>();
    }
}
