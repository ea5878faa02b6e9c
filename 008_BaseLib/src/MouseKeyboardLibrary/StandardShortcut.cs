using System;

#pragma warning disable 1591

namespace BaseLib.MouseKeyboardLibrary
{
    #region Enums

    /// <summary>
    /// Enum representing Ctrl+ Some Key
    /// </summary>
    public enum StandardShortcut
    {
        /// <summary>
        /// Ctrl+C
        /// </summary>
        Copy,
        /// <summary>
        /// Ctrl+X
        /// </summary>
        Cut,
        /// <summary>
        /// Ctrl+V
        /// </summary>
        Paste,
        /// <summary>
        /// Ctrl+A
        /// </summary>
        SelectAll,
        /// <summary>
        /// Ctrl+S
        /// </summary>
        Save,
        /// <summary>
        /// Ctrl+O
        /// </summary>
        Open,
        /// <summary>
        /// Ctrl+N
        /// </summary>
        New,
        /// <summary>
        /// Ctrl+W
        /// </summary>
        Close,
        /// <summary>
        /// Ctrl+P
        /// </summary>
        Print
    }

    #endregion
}
