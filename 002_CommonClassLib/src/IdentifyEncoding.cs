using System;
using System.IO;
using System.Text;

namespace CommonClassLib
{
    /// <summary>
    /// 识别文件编码: tells the encoding of a text file by its byte-order mark, else by whether its bytes are
    /// valid UTF-8; anything else is taken as GB2312, the encoding of the client's older files.
    /// </summary>
    public class IdentifyEncoding
    {
        public string GetEncodingName(FileInfo file)
        {
            byte[] b = File.ReadAllBytes(file.FullName);
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) return "UTF-8";
            if (b.Length >= 2 && b[0] == 0xFF && b[1] == 0xFE) return "Unicode";
            if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF) return "UnicodeFFFE";
            try
            {
                new UTF8Encoding(false, true).GetString(b);
                return "UTF-8";
            }
            catch (ArgumentException)
            {
                return "GB2312";
            }
        }

        public Encoding GetEncoding(string encodingName)
        {
            return Encoding.GetEncoding(encodingName);
        }
    }
}
