/*
 * Declares a private struct whose two unsigned 32-bit fields match the Win32 LASTINPUTINFO layout.
 */
using System.Runtime.InteropServices;

namespace BaseLib
{
    /// <summary>
    /// 全局的方法体
    /// <para>凡是报价程序能使用的方法全部写入这里</para>
    /// </summary>
    public partial class GlobalFunctions
    {
        private struct LASTINPUTINFO
        {
            /// <summary>
            /// Declared as int but marshaled as an unsigned 32-bit value.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public int cbSize;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwTime;
        }
    }
}
