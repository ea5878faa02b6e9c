using System;
using System.Runtime.InteropServices; //for Marshal classes etc

namespace ZalveVia.Trading.CTP
{
    #region function delegate
    /// <summary>
    /// Native code calls this with a text message. On .NET Framework the string parameter of a
    /// delegate marshals as ANSI by default. Any instance handed to native code must stay
    /// referenced on the managed side for as long as native code may call it, or the garbage
    /// collector can collect it.
    /// </summary>
    internal delegate void OutputCallback(String msg);
    #endregion
}
