/*
 * GZip-compresses and decompresses byte arrays with System.IO.Compression. The string overloads
 * encode text with Encoding.Default and carry the compressed bytes as Base64. Compress(string) and
 * Decompress(string) round-trip only when both sides share the same default encoding.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace CommonClassLib
{
    /// <summary>
    /// Zip压缩、解压
    /// </summary>
    public class ZipWrapper
    {
        #region String

        /// <summary>
        /// 压缩数据
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Compress(string str)
        {
            // The Base64 encode-then-decode step returns the same bytes, so bt equals
            // Encoding.Default.GetBytes(str).
            byte[] bt = Convert.FromBase64String(Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(str)));
            byte[] outs = Compress(bt);
            return Convert.ToBase64String(outs);
        }

        /// <summary>
        /// 解压数据
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Decompress(string str)
        {
            // The input must be Base64 of GZip data; otherwise FromBase64String throws
            // FormatException, or decompression throws InvalidDataException.
            byte[] bt = Convert.FromBase64String(str);
            byte[] outs = Decompress(bt);
            return System.Text.Encoding.Default.GetString(outs);
        }

        #endregion

        #region Bytes

        /// <summary>
        /// 压缩数据
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static byte[] Compress(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                GZipStream zipStream = new GZipStream(stream, CompressionMode.Compress);
                zipStream.Write(bytes, 0, bytes.Length);
                // Closing the GZip stream writes its final block and footer before ToArray reads
                // the buffer; MemoryStream.ToArray still works after the stream is closed.
                zipStream.Close();
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 解压数据
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] bytes)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                using (MemoryStream inStream = new MemoryStream(bytes))
                {
                    GZipStream zipStream = new GZipStream(inStream, CompressionMode.Decompress);
                    // CopyTo reads until the end of the GZip data, so the output holds the whole
                    // decompressed payload.
                    zipStream.CopyTo(outStream);
                    zipStream.Close();
                    return outStream.ToArray();
                }
            }
        }

        #endregion
    }
}
