/*
 * Run compares the working directory with the application base directory, with any trailing
 * separator trimmed from both and case ignored. It switches to the base directory only when they
 * differ, and any exception is logged and swallowed, so start-up continues.
 */
using System;
using System.IO;
using BaseLib;

namespace IxviVel
{
    /// <summary>
    /// 运行环境检查：程序以自己的目录为工作目录（从快捷方式或其他目录启动时，
    /// 相对路径如 vcredist_x86.exe 才能找到）。
    /// </summary>
    public static class EnvironmentCheck
    {
        public static void Run()
        {
            try
            {
                string baseDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
                if (!string.Equals(Environment.CurrentDirectory.TrimEnd(Path.DirectorySeparatorChar), baseDir, StringComparison.OrdinalIgnoreCase))
                    Environment.CurrentDirectory = baseDir;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
