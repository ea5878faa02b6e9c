/*
 * Extracts a zip archive into a target directory with SharpZipLib's ZipInputStream, reading
 * entries in order, skipping any whose resolved path falls outside that directory, creating
 * subdirectories as met and writing each file in 2048-byte chunks. unZipFile returns the name of
 * the last file found at the archive root, a single space if there is none, or "1; " plus the
 * exception message when anything throws.
 */
using System;

using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace BaseLib
{
    public class UnZipFloClass
    {

        public string unZipFile(string TargetFile, string fileDir)
        {
            string rootFile = " ";

            try
            {
                FileStream fileStream = File.OpenRead(TargetFile.Trim());

                ZipInputStream zipInputStream = new ZipInputStream(fileStream);

                ZipEntry zipEntry;
                string strNewDir = fileDir;
                string tempDir = " ";

                //循环读出压缩文件里面的文件
                while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                {
                    //跳过解压后会落在目标目录之外的条目
                    if (!IsInsideDirectory(fileDir, zipEntry.Name))
                    {
                        continue;
                    }

                    tempDir = Path.GetDirectoryName(zipEntry.Name);
                    // tempDir keeps the directory part up to and including its first backslash; a
                    // one-level directory such as "data" has no backslash and stays "data", which
                    // makes the check further down true.
                    if (tempDir.IndexOf("\\") >= 0)
                    {
                        tempDir = tempDir.Substring(0, tempDir.IndexOf("\\") + 1);
                    } //判断 \ 在路径中是否存在

                    //获得的压缩文件中文件布局(包含文件夹)
                    string directoryName = Path.GetDirectoryName(zipEntry.Name);

                    //获得文件名
                    string fileName = Path.GetFileName(zipEntry.Name);

                    //判断路径中是否存在 \\
                    //如果这个路径仅仅是一个文件夹(此时fileName为空)
                    if (directoryName != "")
                    {
                        //目标文件目录中，如果不存在该目录，则创建
                        strNewDir = fileDir + "\\" + directoryName;
                        if (!Directory.Exists(strNewDir))
                        {
                            Directory.CreateDirectory(strNewDir);
                        }

                    }

                    //如果压缩文件中不存在文件夹，而是直接解压文件到根目录，
                    //那么就不需要在根目录创建路径了,直接创建文件
                    else if (directoryName == "" && fileName != "")
                    {
                        strNewDir = fileDir;
                        rootFile = fileName;
                    }

                    //如果压缩文件是带文件夹的，而且有文件
                    else if (directoryName != " " && fileName != "" && directoryName.IndexOf("\\") > 0)
                    {
                        strNewDir = fileDir + "\\" + directoryName;
                    }

                    // Example: entry data\a.txt gives directoryName and tempDir both "data", so
                    // the file goes to fileDir\data; for data\sub\b.txt tempDir is "data\", the
                    // check fails and the first branch's fileDir\data\sub is kept.
                    if (directoryName == tempDir)
                    {
                        strNewDir = fileDir + "\\" + tempDir;
                    }

                    //文件不为空，则进行解压文件
                    if (fileName != String.Empty)
                    {
                        // File.Create overwrites an existing file of the same name; directory-only
                        // entries have an empty fileName and write nothing.
                        FileStream streamWriter = File.Create(strNewDir + "\\" + fileName);

                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            // Read returns bytes of the current entry only and 0 at its end, which
                            // ends the copy for this entry.
                            size = zipInputStream.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                    }
                }
                zipInputStream.Close();

                return rootFile;
            }
            catch (Exception err)
            {
                return ("1; " + err.Message);                
            }
        }

        private static bool IsInsideDirectory(string baseDir, string entryName)
        {
            // A trailing separator is forced on the base so that a sibling such as C:\out2 does
            // not pass a prefix check against C:\out. Example: base C:\out and entry ..\x.txt
            // resolve to C:\x.txt, which does not start with C:\out\ and is skipped.
            string fullBase = Path.GetFullPath(baseDir + "\\");
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullBase += Path.DirectorySeparatorChar;
            }
            string fullTarget = Path.GetFullPath(Path.Combine(fullBase, entryName));
            return fullTarget.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }
    }
}
