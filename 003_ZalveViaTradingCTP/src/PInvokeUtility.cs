/*
 * Turns native data into managed values: GB2312 byte buffers become .NET strings, and unmanaged
 * pointers become structures through Marshal.PtrToStructure, with a zero pointer giving default or
 * null.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
namespace ZalveVia.Trading.CTP
{
    public class PInvokeUtility
    {
        private static Encoding encodingGB2312 = Encoding.GetEncoding(936);
        public static string GetUnicodeString(byte[] str)
        {
            if (str == null)
            {
                return "";
            }
            byte[] unicodeBytes = Encoding.Convert(encodingGB2312, Encoding.Unicode, str);
            string returnStr = Encoding.Unicode.GetString(unicodeBytes);
            // Fixed-size buffers are padded with zero bytes, so trailing NUL characters are
            // removed. For example, "ok" in an 81-byte buffer yields "ok" rather than 81
            // characters.
            return returnStr.TrimEnd(new char[]{'\0'});
        }

        internal static T GetObjectFromIntPtr<T>(IntPtr handler)
		{
			try
			{
				// For a struct T, a zero pointer returns an all-zero value instead of throwing.
				if (handler == IntPtr.Zero)
				{
					return default(T);
				}
				return (T)Marshal.PtrToStructure(handler, typeof(T));
			}
			catch (Exception ex)
			{
                
                throw ex;
			}
		}

        internal static object GetObjectFromIntPtr(Type t, IntPtr handler)
        {
            try
            {
                if (handler == IntPtr.Zero)
                {
                    return null;
                }
                return Marshal.PtrToStructure(handler, t);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

    }
}
