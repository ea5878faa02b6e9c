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
    public partial class ScreenViewInfo
    {

        /// <summary>
        /// 保存的布局配置文件物理路径
        /// </summary>
        public string LayoutFilePath
        {
             get
             {
                 // Directory plus name plus ".xml", e.g. name "Main" gives FilePath + "Main.xml".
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


    }
}
