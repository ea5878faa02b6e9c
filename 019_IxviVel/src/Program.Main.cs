/*
 * Starts the WinForms application. On Unix, when config/fonts.conf exists and FONTCONFIG_FILE is
 * unset, it points fontconfig at that file. It marks the process DPI-aware on OS major version 6
 * or later, sends unhandled UI-thread and AppDomain exceptions to the log, and keeps the system
 * and screen from sleeping. It then registers the DevExpress skin assembly, runs FormMain, and
 * restores the sleep settings once that form closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using BaseLib;
using CommonClassLib;
using DevExpress.UserSkins;

using System.Reflection;

namespace IxviVel
{
    /// <summary>
    /// 应用程序的主入口点。
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Under Mono, fontconfig picks the fonts: config/fonts.conf gives 宋体 and the grids' Tahoma fonts no taller than on Windows.
                string fontsConf = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "fonts.conf");
                // A FONTCONFIG_FILE that is already set is left alone, and nothing changes when
                // the file is absent.
                if (Environment.OSVersion.Platform == PlatformID.Unix && Environment.GetEnvironmentVariable("FONTCONFIG_FILE") == null && System.IO.File.Exists(fontsConf))
                    Environment.SetEnvironmentVariable("FONTCONFIG_FILE", fontsConf);

                if (Environment.OSVersion.Version.Major >= 6)
                    SystemDPI.SetProcessDPIAware();

                #region 崩溃问题
                // CatchException has to be set before any window is created. It sends UI-thread
                // exceptions to Application_ThreadException, which only logs them, so the message
                // loop keeps running.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                #endregion

                // 必须放在所有窗体创建之前
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                #region 防止系统休眠
                SystemSleepManagement.PreventSleep(true);
                SystemSleepManagement.PreventScreenProtect();
                #endregion

                #region 皮肤与主题
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.ZDSkinManager.ZDSkinManager).Assembly);
                #endregion

                // 启动主窗体
                Application.Run(new FormMain());

                #region 防止系统休眠
                // These restore calls run only when Application.Run returns normally. If Main's
                // catch is reached, sleep settings are not restored here.
                SystemSleepManagement.ResotreSleep();
                SystemSleepManagement.RestoreScreenProtect();
                #endregion
            }
            catch (Exception)
            {
                Application.Exit();
            }
        }
        #region 崩溃问题
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            GlobalFunctions.logException(e.ExceptionObject as Exception);
        }
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            GlobalFunctions.logException(e.Exception);
        }
        #endregion
    }
}
