/*
 * Describes saved screen layouts and window setup options. A ScreenViewInfo is identified by
 * FileName, from which it derives a layout XML path and a content configuration XML path. Renaming
 * moves both files on disk and raises FileNameChanged, and DeleteFile removes both. The static
 * ScreenViewList is shared by all code using the class. The remaining classes carry dock panel
 * sizing, login window options and chart drag direction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib.Menu;

namespace BaseLib
{

    public partial class ScreenViewInfo
    {
        /// <summary>
        /// Static and shared across the application; a BindingList raises ListChanged on add and
        /// remove, which bound controls can follow.
        /// </summary>
        public static BindingList<ScreenViewInfo> ScreenViewList = new BindingList<ScreenViewInfo>();

        private string fileName;

        public event FileRenameEventHandler FileNameChanged;

        /// <summary>
        /// Goes through the FileName setter, so the rename logic runs with a null old name.
        /// </summary>
        public ScreenViewInfo(string fileName)
        {
            this.FileName = fileName;
        }

        public string FileName
        {
            get => fileName;
            set
            {
                if (this.fileName == value)
                {
                    return;
                }
                // The old paths must be read before fileName changes, because both path properties
                // are computed from FileName.
                string oldname = this.fileName;
                string oldLayoutFilePath = this.LayoutFilePath;
                string oldContentConfigFilePath = this.ContentConfigFilePath;

                this.fileName = value;
                // Only files that exist are moved. FileInfo.MoveTo throws if a file already sits
                // at the new path, and the setter does not catch that.
                if (System.IO.File.Exists(oldLayoutFilePath))
                {
                    System.IO.FileInfo file = new System.IO.FileInfo(oldLayoutFilePath);
                    file.MoveTo(this.LayoutFilePath);
                }
                if (System.IO.File.Exists(oldContentConfigFilePath))
                {
                    System.IO.FileInfo file = new System.IO.FileInfo(oldContentConfigFilePath);
                    file.MoveTo(this.ContentConfigFilePath);
                }

                if(this.FileNameChanged != null)
                {
                    this.FileNameChanged(this, new FileRenameEventArgs() { NewName = this.fileName, OldName = oldname });
                }
                
            }
        }

        public string LayoutFilePath
        {
            // For FileName "Trade1" this is ZDScreenManagerControl.FilePath + "Trade1.xml"; no
            // separator is inserted between them.
            get => ZDScreenManagerControl.FilePath + this.FileName + ".xml";
        }

        public string ContentConfigFilePath
        {
            get => ZDScreenManagerControl.ConfigFilePath + this.FileName + ".xml";
        }

        public bool Selected { get; set; }

        public void DeleteFile()
        {
            // File.Delete does nothing for a missing file. If the first delete throws, the second
            // is skipped and the error is only logged.
            try
            {
                System.IO.File.Delete(this.LayoutFilePath);
                System.IO.File.Delete(this.ContentConfigFilePath);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            
        }
    }

    public partial class DockPanelContentInitConfig
    {
        public DockPanelContentInitConfig()
        {
            
        }

        public Type FormType { get; set; }

        public MenuOption MenuOption { get; set; }

        public int Width { get; set; }

        public decimal WidthRate { get; set; }

        public int Height { get; set; }

        public decimal HeightRate { get; set; }
    }

    public class OpenLoginFormArgs
    {
        public TradeType TradeType { get; set; }

        public LoginUserTypeSelectMode LoginUserTypeSelectMode { get; set; } = LoginUserTypeSelectMode.TradeType;

        public Bean.HistoryLoginInfo DefaultUser { get; set; }

        public bool IsNeedClear { get; set; }

        public bool AutoLogin { get; set; }
    }

    public class ChartDragEventArgs : EventArgs
    {
        public ChartDragEventArgs(bool isUp)
        {
            this.IsUp = isUp;
        }

        public bool IsUp { get; set; }
    }
}
