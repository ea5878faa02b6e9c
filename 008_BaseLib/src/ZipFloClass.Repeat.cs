/*
 * Compresses one file or a whole directory tree into a new zip archive at compression level 6
 * using SharpZipLib. ZipFile creates the archive stream and hands it to the recursive zip helper.
 * The helper reads each file fully into memory, computes its CRC-32, and writes it as an entry
 * stamped with the current time. Each entry name drops everything up to the last backslash of the
 * original root path, so a zipped folder's own name stays as the leading directory.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace BaseLib
{
    public class ZipFloClass
    {
        public void ZipFile(string strFile, string strZip)
        {
            try
            {
                ZipOutputStream s = new ZipOutputStream(File.Create(strZip));
                s.SetLevel(6);
                zip(strFile, s, strFile);
                // Finish must run before Close so the archive's central directory gets written.
                s.Finish();
                s.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void zip(string strFile, ZipOutputStream s, string staticFile)
        {
            try
            {
                // A single CRC instance is reset before each entry in this call.
                ICSharpCode.SharpZipLib.Checksums.Crc32 crc = new ICSharpCode.SharpZipLib.Checksums.Crc32();

                if (File.Exists(strFile))//判断是否为文件
                {
                    FileStream fs = File.OpenRead(strFile);
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    // For example, root C:\data\a.txt yields the entry name a.txt.
                    ZipEntry entry = new ZipEntry(strFile.Substring(staticFile.LastIndexOf("\\") + 1));
                    entry.DateTime = DateTime.Now;
                    entry.Size = fs.Length;
                    fs.Close();
                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;
                    s.PutNextEntry(entry);
                    s.Write(buffer, 0, buffer.Length);
                }
                else//否则就是文件夹
                {
                    // A trailing separator is added before the directory test. If the path is
                    // neither a file nor a directory, nothing is written.
                    if (strFile[strFile.Length - 1] != Path.DirectorySeparatorChar)
                        strFile += Path.DirectorySeparatorChar;
                    if (Directory.Exists(strFile))
                    {
                        foreach (string file in Directory.GetFileSystemEntries(strFile))
                        {
                            // Subdirectories recurse with the same root, so their entries keep
                            // their relative path. Empty directories add no entry.
                            if (Directory.Exists(file))
                            {
                                zip(file, s, staticFile);
                            }
                            else
                            {
                                FileStream fs = File.OpenRead(file);
                                byte[] buffer = new byte[fs.Length];
                                fs.Read(buffer, 0, buffer.Length);
                                // For example, with root C:\data\logs, the file
                                // C:\data\logs\sub\a.txt becomes logs\sub\a.txt.
                                ZipEntry entry = new ZipEntry(file.Substring(staticFile.LastIndexOf("\\") + 1));
                                entry.DateTime = DateTime.Now;
                                entry.Size = fs.Length;
                                fs.Close();
                                crc.Reset();
                                crc.Update(buffer);
                                entry.Crc = crc.Value;
                                s.PutNextEntry(entry);
                                s.Write(buffer, 0, buffer.Length);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
