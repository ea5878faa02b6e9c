/*
 * Builds shared font sets when the type loads, picks a default family for the UI, and offers a
 * check for whether the only attached monitor is physically small. The check reads the monitor's
 * PnP device id through WMI, loads its EDID block from the registry, takes two bytes of it as
 * width and height and computes the diagonal in inches. ZDFont bundles one family at fixed point
 * sizes plus an optional Default size.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Win32;

namespace BaseLib
{
    /// <summary>
    /// 字体注册类
    /// </summary>
    public class ZDFontConfig
    {
        public ZDFontConfig()
        {
            
        }
        /// <summary>
        /// 微软雅黑字体
        /// </summary>
        public static ZDFont FontYaHei = new ZDFont("微软雅黑");
        /// <summary>
        /// 宋体
        /// </summary>
        public static ZDFont FontSongTi = new ZDFont("宋体");
        /// <summary>
        /// tahoma Font
        /// </summary>
        public static ZDFont FontTahoma = new ZDFont("Tahoma");
        /// <summary>
        /// 默认字体
        /// </summary>
        public static ZDFont FontDefault = FontSongTi;

        /// <summary>
        /// 行情字体
        /// </summary>
        public static ZDFont DefaultMarketFont = new ZDFont("Tahoma", GlobalValues.GridFontSize);

        /// <summary>
        /// Static field initializers run in text order before this body, so FontDefault starts as
        /// FontSongTi, which works only because FontSongTi is declared above it. Here an English UI
        /// switches to Tahoma, otherwise a small screen by GlobalValues.IsSmallScreen switches to
        /// YaHei, and any other case keeps SongTi.
        /// </summary>
        static ZDFontConfig()
        {
            if (GlobalValues.Language == global::TelnoRio.Common.CultureLanguage.English)
            {
                FontDefault = FontTahoma;
                return;
            }

            if (GlobalValues.IsSmallScreen == true)
            {
                FontDefault = FontYaHei;
            }
        }
        /// <summary>
        /// 判断是否小屏幕
        /// </summary>
        /// <returns></returns>
        public static bool IsSmallScreen()
        {
            // Any failure, such as no monitor returned by WMI (index 0 of an empty list) or a
            // missing registry key, is logged and reported as not small.
            try
            {
                //如果客户端有多个显示器则返回false
                if (Screen.AllScreens.Count() > 1)
                {
                    return false;
                }
                // Only the first monitor is measured, since setups with more than one screen were
                // already rejected above.
                var physicalSize = GetMonitorPhysicalSize(GetMonitorPnpDeviceId()[0]);
                // A missing or short EDID yields SizeF.Empty, a diagonal of 0, and so counts as
                // small.
                var scaler = MonitorScaler(physicalSize);
                //小于16 英寸显示器
                return scaler < 16;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// 显示器Id列表 
        /// </summary>
        /// <returns></returns>
        private static List<string> GetMonitorPnpDeviceId()
        {
            List<string> monitorsPnpDeviceIds = new List<string>();

            using (ManagementClass mgmtObj = new ManagementClass("Win32_DesktopMonitor"))
            {
                using (ManagementObjectCollection objCol = mgmtObj.GetInstances())
                {
                    foreach (ManagementObject obj in objCol)
                    {
                        // Monitors whose PNPDeviceID is null are skipped, so the list can be empty
                        // or shorter than the WMI instance count.
                        if (obj.Properties["PNPDeviceID"].Value != null)
                        {
                            var temp = obj.Properties;
                            monitorsPnpDeviceIds.Add(obj.Properties["PNPDeviceID"].Value.ToString());
                        }
                    }
                }
            }
            return monitorsPnpDeviceIds;
        }

        /// <summary>
        /// 获取显示器信息
        /// </summary>
        /// <param name="monitorPnpDevId"></param>
        /// <returns></returns>
        private static byte[] GetMonitorEdid(string monitorPnpDevId)
        {
          // The PnP id forms a registry path under the Enum key; Registry.GetValue returns the
          // empty array when the EDID value is absent and null when the key itself does not exist.
          return  (byte[])Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Enum\" + monitorPnpDevId + @"\Device Parameters", "EDID", new byte[0]);
        }

        /// <summary>
        /// 获取显示器物理尺寸
        /// </summary>
        /// <param name="monitorPnpDevId"></param>
        /// <returns></returns>
        private static SizeF GetMonitorPhysicalSize(string monitorPnpDevId)
        {
            var monEdid = GetMonitorEdid(monitorPnpDevId);

            // Bytes 21 and 22 must both exist, so a block shorter than 23 bytes yields an empty
            // size.
            if (monEdid.Length < 23)
            {
                return SizeF.Empty;
            }
            return new SizeF( monEdid[21], monEdid[22]);
        }


        /// <summary>
        /// Diagonal in inches from the two sizes, which are treated as centimetres, rounded to one
        /// decimal: 34 by 19 gives √1517 ≈ 38.95, and 38.95 / 2.54 ≈ 15.33, so 15.3.
        /// </summary>
        private  static float MonitorScaler(SizeF moniPhySize)
        {
            //开平方根. i.e. 英寸数 inch=√(长²+宽²). 且1英寸=2.54厘米[MonPhySize(x,y)].
            return (float)Math.Round((Math.Sqrt(Math.Pow(moniPhySize.Width, 2) + Math.Pow(moniPhySize.Height, 2)) / 2.54), 1);
        }

        /// <summary>
        /// 字体类型
        /// </summary>
        public class ZDFont
        {
            /// <summary>
            /// 字体构造方法
            /// </summary>
            /// <param name="familyName"></param>
            public ZDFont(string familyName)
            {
                // Each font is created in turn inside one try; if one fails, the later ones stay
                // null while the earlier ones are kept. Font10 and FontBold10 are 10.5 point.
                try
                {
                    this.Font9 = new Font(familyName, 9F, FontStyle.Regular);
                    this.Font10 = new Font(familyName, 10.5F, FontStyle.Regular);
                    this.FontBold10 = new Font(familyName, 10.5F, FontStyle.Bold);
                    this.Font12 = new Font(familyName, 12F, FontStyle.Regular);
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }

            /// <summary>
            /// 字体构造方法
            /// </summary>
            /// <param name="familyName"></param>
            /// <param name="emSize"></param>
            public ZDFont(string familyName, float emSize)
                : this(familyName)
            {
                // The chained constructor has already set the four fixed sizes; only this overload
                // sets Default, which stays null when the single-argument constructor is used.
                try
                {
                    this.Default = new Font(familyName, emSize, FontStyle.Regular);
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
            /// <summary>
            /// 默认字体
            /// </summary>
            public Font Default { get; private set; }
            /// <summary>
            /// 9号字
            /// </summary>
            public Font Font9 { get; private set; }
            /// <summary>
            /// 10号字
            /// </summary>
            public Font Font10 { get; private set; }
            /// <summary>
            /// 10号粗体
            /// </summary>
            public Font FontBold10 { get; private set; }
            /// <summary>
            /// 12号字
            /// </summary>
            public Font Font12 { get; private set; }
        }
    }
}
