using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace FileDecryptReader
{
    /// <summary>
    /// The few helpers of BaseLib's GlobalFunctions that this tool calls, with the same DES and
    /// deflate handling, so the tool reads and writes the client's files.
    /// </summary>
    public class GlobalFunctions
    {
        /**
         * 获取exe所在文件夹
         */
        public static String getCurrentDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// 加密
        /// </summary>
        public static string EncryptDES(string encryptString)
        {
            try
            {
                byte[] rgbKeys = ASCIIEncoding.UTF8.GetBytes(GlobalValues.ICrypto);
                byte[] rgbIV = GlobalValues.Keys;
                byte[] byteEncryptString = System.Text.Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, cryptoProvider.CreateEncryptor(rgbKeys, rgbIV), CryptoStreamMode.Write);
                cStream.Write(byteEncryptString, 0, byteEncryptString.Length);
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                return encryptString;
            }
        }

        /// <summary>
        /// 解密. A text that is not Base64 DES data comes back unchanged.
        /// </summary>
        public static string DecryptDES(string decryptString)
        {
            try
            {
                byte[] rgbKeys = ASCIIEncoding.UTF8.GetBytes(GlobalValues.ICrypto);
                byte[] rgbIV = GlobalValues.Keys;
                byte[] byteDecryptString = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, cryptoProvider.CreateDecryptor(rgbKeys, rgbIV), CryptoStreamMode.Write);
                cStream.Write(byteDecryptString, 0, byteDecryptString.Length);
                cStream.FlushFinalBlock();
                return System.Text.Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                return decryptString;
            }
        }

        /// <summary>
        /// 逐行加密文件, in place. Returns the error text, empty on success.
        /// </summary>
        public static string EncryptFile(string fileNm)
        {
            try
            {
                string[] lines = File.ReadAllLines(fileNm, Encoding.UTF8);
                for (int i = 0; i < lines.Length; i++)
                {
                    lines[i] = EncryptDES(lines[i]);
                }
                File.WriteAllLines(fileNm, lines, Encoding.UTF8);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return fileNm + ": " + ex.Message;
            }
        }

        /// <summary>
        /// 逐行解密文件, in place. Returns the error text, empty on success.
        /// </summary>
        public static string DecryptFile(string fileNm)
        {
            try
            {
                string[] lines = File.ReadAllLines(fileNm, Encoding.UTF8);
                for (int i = 0; i < lines.Length; i++)
                {
                    lines[i] = DecryptDES(lines[i]);
                }
                File.WriteAllLines(fileNm, lines, Encoding.UTF8);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return fileNm + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Inflates a deflate body, as the client's DataZipper does for compressed messages.
        /// </summary>
        public static int Decompress(byte[] buffer, int index, int count, out byte[] outBuffer)
        {
            using (var unCompressedStream = new MemoryStream())
            {
                using (var ds = new DeflateStream(new MemoryStream(buffer, index, count), CompressionMode.Decompress))
                {
                    ds.CopyTo(unCompressedStream);
                }
                outBuffer = unCompressedStream.ToArray();
                return outBuffer.Length;
            }
        }
    }
}
