namespace WpfPicture.Minute
{
    /// <summary>
    /// INPUT.type values of user32 SendInput.
    /// </summary>
    internal enum InputType { MOUSE = 0, KEYBOARD = 1, HARDWARE = 2 }

    /// <summary>
    /// KEYBDINPUT.dwFlags values of user32 SendInput.
    /// </summary>
    internal enum KEYBDINPUTFlags { KEYEVENTF_EXTENDEDKEY = 1, KEYEVENTF_KEYUP = 2, KEYEVENTF_SCANCODE = 8 }
}
