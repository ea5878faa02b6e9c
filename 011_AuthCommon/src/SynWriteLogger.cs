/*
 * Writes timestamped log lines to a file opened for append with shared read/write access, so the
 * file can be read while logging runs. Every overload builds one string and ends in the
 * single-string log, so the level check, the lock and the null check on the writer all sit in one
 * place.
 */
using System;
using System.IO;
using System.Text;

namespace AuthCommon
{
    /// <summary>
    /// Appends each line to the file at once, under a lock, so lines from several threads never
    /// mix. Lines above the level set are dropped; after Dispose nothing is written.
    /// </summary>
    public class SynWriteLogger : ZDLogger
    {
        private StreamWriter writer;
        /// <summary>
        /// A line passes when its level is at most this value; setLogLevel replaces it without
        /// taking the lock.
        /// </summary>
        private int logLevel = LVL_DEBUG;

        public SynWriteLogger(string logFile)
        {
            writer = new StreamWriter(new FileStream(logFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8);
            // AutoFlush pushes each WriteLine to the file at once, so nothing waits in the buffer
            // if the process stops.
            writer.AutoFlush = true;
        }

        public override void log(int logLvl, String content)
        {
            // The level is tested before the lock, so a dropped line never waits on other writers.
            if (logLvl > logLevel) return;
            // Dispose takes the same lock, so a write can never run against a writer that is being
            // closed.
            lock (this)
            {
                if (writer != null)
                    writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + logLvl + "] " + content);
            }
        }

        public override void log(int logLvl, String classN, String method, String content)
        {
            // For example, class "Conn", method "Open" and content "failed" give the line
            // "Conn.Open: failed".
            log(logLvl, classN + "." + method + ": " + content);
        }

        public override void log(int logLvl, byte[] buffer, int offset, int count, String content)
        {
            // The level is tested here first so the hex dump is built only for lines that will be
            // kept; bytes 0x0A and 0xFF format as "0A-FF".
            if (logLvl <= logLevel) log(logLvl, content + " " + BitConverter.ToString(buffer, offset, count));
        }

        public override void log(int logLvl, byte[] buffer, int offset, int count)
        {
            log(logLvl, buffer, offset, count, "");
        }

        public override void setLogLevel(int logLvl)
        {
            logLevel = logLvl;
        }

        public override void Dispose()
        {
            lock (this)
            {
                if (writer != null) writer.Dispose();
                // Setting the field to null makes later log calls skip writing, and a second
                // Dispose finds null and does nothing.
                writer = null;
            }
        }
    }
}
