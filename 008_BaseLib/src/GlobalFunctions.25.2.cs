using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using System.Security.Cryptography;
using WPFFiveTen;
using Microsoft.Win32;
using System.Management;
using System.Net.Sockets;

namespace BaseLib
{
    /// <summary>
    /// 全局方法类
    /// </summary>
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 获取硬盘Id
        /// </summary>
        /// <returns></returns>
        public static string GetLocalHardDiskID()
        {
            // Reads the volume serial number of logical drive C: through WMI (Win32_LogicalDisk).
            // This identifies the formatted volume, not the physical disk.
            try
            {
                ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
                return disk.Properties["VolumeSerialNumber"].Value.ToString().Trim();
            }
            catch (System.Exception ex)
            {
                // Any failure is logged and turned into an empty string. This includes a missing
                // C: drive, no WMI access, or a null VolumeSerialNumber that makes ToString throw.
                // Callers see only the empty result.
                logException(ex);
                return "";
            }

        }





    }
}
