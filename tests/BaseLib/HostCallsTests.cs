/*
 * Checks the idle time from GetLastInputTime and FileHelper.IsUsed on a file that a writer holds
 * open.
 */
using System;
using System.IO;
using System.Threading;
using BaseLib;
using BaseLib.ZDHelpers;
using Xunit;

namespace Tests.BaseLib
{
    /// <summary>Jobs that rest on the user32 and kernel32 calls (stubs/User32, stubs/Kernel32).</summary>
    public class HostCallsTests
    {
        [Fact]
        public void IdleTimeGrowsWhileNoInputComes()
        {
            long before = GlobalFunctions.GetLastInputTime();
            Thread.Sleep(300);
            long after = GlobalFunctions.GetLastInputTime();

            Assert.True(before >= 0, "idle " + before);
            // No input arrives during the 300 ms sleep, so the idle time must grow by at least
            // that much; the 5000 bound allows for slow scheduling.
            Assert.InRange(after - before, 300, 5000);
        }

        [Fact]
        public void LogFileHeldByAWriterIsInUseUntilClosed()
        {
            string file = Path.Combine(Path.GetTempPath(), "bluse" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                using (var log = new FileStream(file, FileMode.Append, FileAccess.Write))
                {
                    // The open write handle makes IsUsed true. After disposal it is false, and a
                    // file that does not exist also counts as not in use.
                    Assert.True(FileHelper.IsUsed(file));
                }
                Assert.False(FileHelper.IsUsed(file));
                Assert.False(FileHelper.IsUsed(file + ".missing"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
