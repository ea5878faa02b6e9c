/*
 * Zips a single file or a whole directory tree into one zip archive using SharpZipLib. ZipFile
 * opens the output stream at compression level 6 and passes it, with the source path, to the
 * recursive zip helper. It then finishes and closes the archive. The helper reads each file fully
 * into memory, computes its CRC-32 and writes it as an entry named relative to the folder that
 * contains the source path.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;

namespace BaseLib
{
    public partial class ZipFloClass
    {

        //压缩 
        /// <summary>       
        /// 生成指定的文件压缩文件(zip)   
        /// </summary>       
        /// <param name="strFile">原文件名</param>       
        /// <param name="strZip">目的文件名</param>       
        public void ZipFile(string strFile, string strZip)
        {
            try
            {
                // File.Create replaces any existing file at strZip. Finish writes the archive's
                // central directory before Close, and exceptions are rethrown to the caller.
                ZipOutputStream s = new ZipOutputStream(File.Create(strZip));
                s.SetLevel(6);
                // The source path is passed twice; the second copy stays fixed through the
                // recursion and sets the root for entry names.
                zip(strFile, s, strFile);
                s.Finish();
                s.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>       
        /// 递归添加文件到压缩文件   
        /// </summary>       
        /// <param name="strFile">原文件名</param>       
        /// <param name="s">流</param>       
        /// <param name="staticFile">静态文件名</param>       
        private void zip(string strFile, ZipOutputStream s, string staticFile)
        {
            try
            {
                ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
                // A path that is neither a file nor a directory writes nothing and raises no
                // error.
                if (File.Exists(strFile))
                {
                    FileStream fileStream = File.OpenRead(strFile);
                    byte[] buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);
                    // The entry name drops everything up to the last backslash of the root path. A
                    // root of C:\data\logs gives entries such as logs\a.txt, and a single file
                    // C:\data\b.txt gives b.txt.
                    ZipEntry entry = new ZipEntry(strFile.Substring(staticFile.LastIndexOf("\\") + 1));
                    // Entries are stamped with the current time, not with the file's own
                    // timestamp.
                    entry.DateTime = DateTime.Now;
                    entry.Size = fileStream.Length;
                    fileStream.Close();
                    // One CRC object serves the whole call and is reset before each file, so its
                    // value covers only that file's buffer.
                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;
                    s.PutNextEntry(entry);
                    s.Write(buffer, 0, buffer.Length);
                }
                else
                {
                    // Adds a separator if one is missing before the path is treated as a folder;
                    // staticFile is unchanged, so entry names are not affected.
                    if (strFile[strFile.Length - 1] != Path.DirectorySeparatorChar)
                        strFile += Path.DirectorySeparatorChar;
                    if (Directory.Exists(strFile))
                    {
                        // Subfolders recurse with the same root; an empty folder produces no entry
                        // of its own.
                        foreach (string file in Directory.GetFileSystemEntries(strFile))
                        {
                            if (Directory.Exists(file))
                            {
                                zip(file, s, staticFile);
                            }
                            else
                            {
                                FileStream fileStream = File.OpenRead(file);
                                byte[] buffer = new byte[fileStream.Length];
                                fileStream.Read(buffer, 0, buffer.Length);
                                ZipEntry entry = new ZipEntry(file.Substring(staticFile.LastIndexOf("\\") + 1));
                                entry.DateTime = DateTime.Now;
                                entry.Size = fileStream.Length;
                                fileStream.Close();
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
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
