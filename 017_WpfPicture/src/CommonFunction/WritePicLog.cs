/*
 * Appends timestamped lines to a log file placed in a per-day subfolder beside the given path. The
 * constructor opens the file once and keeps the stream and writer for the object's life. Each log
 * overload checks the message level against a threshold and writes one line. close releases the
 * writer and the stream. AutoFlush makes each line reach the file as soon as it is written.
 */
using System;
using System.IO;
using System.Text;

namespace WpfPicture.CommonFunction
{

	public class WritePicLog
	{
		private string logFile;
		private Stream s = null;
		private StreamWriter sw = null;
		/// <summary>
		/// With the one-argument constructor this stays 0, so the two overloads that use it only
		/// write negative levels.
		/// </summary>
		private int configLogLevel = 0;
        public WritePicLog(string logFile)
        {
            this.logFile = logFile;
            this.initFile();
        }

        public WritePicLog(string logFile,int configLevel)
		{
			this.logFile = logFile;
			this.configLogLevel = configLevel;
			this.initFile();
		}

		~WritePicLog()
		{
		}
			
		private void initFile()
		{
			try 
			{
				// If the path is empty or has no separator, sw stays null and every later log call
				// writes nothing.
				if(logFile == null || logFile == "")
                    return;
                string filePath = "";
                string fileName="";
                // Backslashes are checked first, so a path with both kinds of separator is split
                // at its last backslash.
                if (logFile.IndexOf("\\") >= 0)
                {
                    filePath = logFile.Substring(0, logFile.LastIndexOf("\\") + 1);
                    fileName = logFile.Substring(logFile.LastIndexOf("\\") + 1);
                }
                else if (logFile.IndexOf("/") >= 0)
                {
                    filePath = logFile.Substring(0, logFile.LastIndexOf("/") + 1);
                    fileName = logFile.Substring(logFile.LastIndexOf("/") + 1);
                }
                else
                { 
                    return;
                }
                string date=DateTime.Now.ToString("yyyyMMdd");
                // For example, "C:\logs\app.log" gives the folder "C:\logs\" plus today's date as
                // yyyyMMdd, with app.log inside it. The date is read only here, so an object kept
                // past midnight keeps writing to the earlier day's folder.
                filePath += date;
                if (!Directory.Exists(filePath))
                { 
                    Directory.CreateDirectory(filePath);
                }
                // The folder and name are always joined with a backslash, even when the input used
                // forward slashes.
                fileName = filePath +"\\"+ fileName;
				if(File.Exists(fileName))
				{
                    s = new FileStream(fileName,FileMode.Append,FileAccess.Write);
                }
				else
				{
					// The new file is created empty, then reopened in Append mode, so both
					// branches end with the same kind of stream.
					s = new FileStream(fileName,FileMode.CreateNew,FileAccess.Write);
					s.Flush();
					s.Close();
                    s = new FileStream(fileName, FileMode.Append, FileAccess.Write);
				}

				sw = new StreamWriter(s,Encoding.Default);
				sw.AutoFlush = true;
			}
			catch(Exception se)
			{
				throw se;
			}
		}

        public void log(int logLevel,int configLevel,string logContent)
        {
            // The test is strictly less-than: level 2 with threshold 3 is written, but level 3 is
            // not.
            if (logLevel < configLevel)
            {
                if (sw != null && s != null)
                {
                    try
                    {
                        sw.WriteLine(DateTime.Now.ToString() + "."
                                + DateTime.Now.Millisecond.ToString() + "：logLevel=" 
                                + logLevel+" ;configLevel=" 
                                + configLevel + " ;" + logContent);
                    }
                    catch (Exception e)
                    {
                        // Write failures are swallowed, so logging never throws to the caller.
                        e.ToString();
                    }
                }
            }
        }

        public void log(int logLevel,string logContent)
        {
            if(logLevel < configLogLevel)
            { 
                if( sw!=null && s!=null)
                {
                    try
                    {
                        sw.WriteLine(DateTime.Now.ToString() + "."
                                + DateTime.Now.Millisecond.ToString() + "：logLevel="
                                + logLevel+" ;configLevel=" 
                                + configLogLevel + " ;" + logContent);
                    }
                    catch(Exception e)
                    {
                        e.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Same filter as above, with the method name added as its own field in the line.
        /// </summary>
        public void log(int logLevel, string logContent,string methodName)
        {
            if (logLevel < configLogLevel)
            {
                if (sw != null && s != null)
                {
                    try
                    {
                        sw.WriteLine(DateTime.Now.ToString() + "."
                                + DateTime.Now.Millisecond.ToString() + "：logLevel="
                                + logLevel + " ;configLevel="
                                + configLogLevel + " ;method="
                                + methodName + ";content=" + logContent);
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                    }
                }
            }
        }

		/// <summary>
		/// The fields are not cleared here, so later log calls still reach the closed writer, and
		/// their failures are swallowed.
		/// </summary>
		public void close()
		{
			try 
			{
				if(sw != null)
				{
					sw.Close();
				}
				if(s != null)
				{
					s.Close();
				}
			}
			catch(Exception e)
			{
				e.ToString();
			}
		}

	}
}
