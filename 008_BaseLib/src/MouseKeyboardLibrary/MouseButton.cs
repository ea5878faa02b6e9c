#pragma warning disable 1591

namespace BaseLib.MouseKeyboardLibrary
{
    #region Enums

    /// <summary>
    /// Describes which mouse button.
    /// </summary>
    public enum MouseButton
    {
        /// <summary>
        /// Each button is a separate bit (2, 8, 32), so values can combine.
        /// </summary>
        Left = 2,
        Right = 8,
        Middle = 32
    }
    #endregion
}
