/*
 * Keeps the machine, and on request the display, awake and switches the screen saver off through
 * Windows calls, then undoes both. The sleep pair and the screen-saver pair are separate; the
 * static screenSaverChanged flag links PreventScreenProtect to RestoreScreenProtect, so the saver
 * is switched back on only if this class switched it off. Every native call goes through Call.
 */
using System;
using System.Runtime.InteropServices;

namespace IxviVel
{
    /// <summary>
    /// 防止系统休眠与屏幕保护：程序运行期间保持系统与显示器唤醒，退出时恢复原设置。
    /// 没有这些系统接口的平台上不做任何事。
    /// </summary>
    public static class SystemSleepManagement
    {
        private const uint ES_SYSTEM_REQUIRED = 0x00000001;
        private const uint ES_DISPLAY_REQUIRED = 0x00000002;
        private const uint ES_CONTINUOUS = 0x80000000;
        private const uint SPI_GETSCREENSAVEACTIVE = 0x0010;
        private const uint SPI_SETSCREENSAVEACTIVE = 0x0011;

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        [DllImport("user32.dll")]
        private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref bool pvParam, uint fWinIni);

        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
        private static extern bool SystemParametersInfoSet(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni);

        private static bool screenSaverChanged;

        /// <summary>
        /// 阻止系统休眠；includeDisplay 为 true 时同时阻止关闭显示器
        /// </summary>
        public static void PreventSleep(bool includeDisplay)
        {
            // ES_CONTINUOUS keeps the requested state in force until the next
            // SetThreadExecutionState call, which is why ResotreSleep passes ES_CONTINUOUS alone:
            // that clears the system and display flags set here.
            uint flags = ES_CONTINUOUS | ES_SYSTEM_REQUIRED;
            if (includeDisplay)
                flags |= ES_DISPLAY_REQUIRED;
            Call(() => SetThreadExecutionState(flags));
        }

        /// <summary>
        /// 恢复系统休眠
        /// </summary>
        public static void ResotreSleep()
        {
            Call(() => SetThreadExecutionState(ES_CONTINUOUS));
        }

        /// <summary>
        /// 关闭屏幕保护，记下原来的设置
        /// </summary>
        public static void PreventScreenProtect()
        {
            Call(() =>
            {
                bool active = false;
                // Only an active saver is touched; if it was already off, or the query fails, the
                // flag stays false and a later restore does nothing.
                if (SystemParametersInfo(SPI_GETSCREENSAVEACTIVE, 0, ref active, 0) && active)
                {
                    // uiParam 0 switches the saver off; the flag records whether the call
                    // succeeded, not merely that it was tried.
                    screenSaverChanged = SystemParametersInfoSet(SPI_SETSCREENSAVEACTIVE, 0, IntPtr.Zero, 0);
                }
            });
        }

        /// <summary>
        /// 恢复屏幕保护（只在 PreventScreenProtect 关闭过它时）
        /// </summary>
        public static void RestoreScreenProtect()
        {
            if (!screenSaverChanged)
                return;
            Call(() => SystemParametersInfoSet(SPI_SETSCREENSAVEACTIVE, 1, IntPtr.Zero, 0));
            // Clearing the flag makes a second restore a no-op until the saver is switched off
            // again.
            screenSaverChanged = false;
        }

        /// <summary>
        /// Only a missing DLL or entry point is swallowed; any other exception from the action
        /// reaches the caller.
        /// </summary>
        private static void Call(Action action)
        {
            try
            {
                action();
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
