/*
 * A text box that records a single shortcut key instead of free text. The key events run in order:
 * KeyDown clears everything on Delete, KeyPress blanks the text or rejects Shift, and KeyUp
 * assigns the pressed key to Key. The Key setter checks the key and shows its display value. A
 * rejected key leaves the previous key in place and restores its text.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 快捷键编辑框
    /// </summary>
    public class ZDQuickKeyTextEdit : ZDTextEdit
    {
        Keys key;
        /// <summary>
        /// 快捷键
        /// </summary>
        public Keys Key
        {
            get
            {
                return key;
            }
            set
            {
                // KeyPress has already blanked the text by the time KeyUp runs, so pressing
                // Backspace normally arrives here with empty text and clears the key.
                if (Text.IsNull() && value == Keys.Back)
                {
                    Text = "";
                    key = Keys.None;
                    return;
                }
                if (!value.ContainInQuickKey())
                {
                    // A key outside the quick-key set leaves key unchanged and puts its display
                    // text back.
                    Text = key.ToStringDisplayValue();
                    return;
                }
                // This is a substring test, so the single letters B, H, K and S, and any display
                // value found inside "BHKS", are refused with a message.
                if ("BHKS".Contains(value.ToStringDisplayValue()))
                {
                    Text = key.ToStringDisplayValue();
                    "Msg_Content_100862".ShowMessageBoxKey();
                    return;
                }
                key = value;
                var text = key.ToStringDisplayValue();
                // Text is only written when the display value differs, which avoids a redundant
                // text change.
                if (Text != text)
                {
                    Text = text;
                }
            }
        }

        public new string Text
        {
            get
            {
                return base.Text;
            }
            // The private setter means outside code can only change the shown text through Key.
            private set
            {
                base.Text = value;
            }
        }

        public ZDQuickKeyTextEdit()
        {
            // IME input is disabled so that key presses reach the handlers directly, not as
            // composed text.
            this.ImeMode = ImeMode.Disable;
            this.KeyUp += ZDQuickKeyTextEdit_KeyUp;
            this.KeyDown += ZDQuickKeyTextEdit_KeyDown;
            this.KeyPress += ZDQuickKeyTextEdit_KeyPress;
        }

        void ZDQuickKeyTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    Text = "";
                    key = Keys.None;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void ZDQuickKeyTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Any press made with Shift held is rejected with a message and is not inserted.
                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    "Msg_Content_100800".ShowMessageBoxKey();
                    e.Handled = true;
                    return;
                }
                if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
                {
                    e.KeyChar = Char.ToUpper(e.KeyChar);
                }
                // Blanking the text means the typed character becomes the only content, until
                // KeyUp replaces it with the key's display value.
                Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void ZDQuickKeyTextEdit_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter is ignored so that confirming a dialog does not record Return as the
                // shortcut.
                if (e.KeyCode == Keys.Return)
                {
                    return;
                }
                Key = e.KeyCode;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
