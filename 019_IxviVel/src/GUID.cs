/*
 * Reports whether the browser's runtime is present. Non-Windows platforms pass at once. On Windows
 * the check succeeds as soon as either registry path under HKLM holds Installed equal to 1.
 */
using System;
using Microsoft.Win32;

namespace IxviVel
{
    /// <summary>
    /// 内嵌浏览器的运行库检查：Windows 上浏览器要 Visual C++ 2013 (x86) 运行库，
    /// 装了时注册表 VisualStudio\12.0\VC\Runtimes\x86 的 Installed 为 1。别的系统上没有这个运行库要装。
    /// </summary>
    public static class GUID
    {
        public static bool BrowserCheck()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return true;
            }
            // The Wow6432Node path is tried first, and a match on either path is enough.
            foreach (string key in new[] { @"SOFTWARE\Wow6432Node\Microsoft\VisualStudio\12.0\VC\Runtimes\x86", @"SOFTWARE\Microsoft\VisualStudio\12.0\VC\Runtimes\x86" })
            {
                using (RegistryKey runtime = Registry.LocalMachine.OpenSubKey(key))
                {
                    // A missing Installed value reads as 0, so an existing key alone does not
                    // count.
                    if (runtime != null && Convert.ToInt32(runtime.GetValue("Installed", 0)) == 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
