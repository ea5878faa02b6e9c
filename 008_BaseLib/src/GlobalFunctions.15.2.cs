using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib
{
    //实用函数
    public partial class GlobalFunctions
    {
        #region change skin
        #endregion change skin


        #region multi-language

        /// <summary>
        /// Prepares a DummyDoc for restyling. It stops automatic scaling, keeps the current font
        /// family and size with regular style, then applies the main skin colours to the whole
        /// tree.
        /// </summary>
        public static void changeFormSkinNo(BaseLib.DummyDoc control)
        {
            try
            {
                // Scaling is turned off before the font is replaced so the new font does not
                // resize the form's layout.
                control.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                control.AutoSize = false;
                // The family and size are kept from the current font, the style is forced to
                // Regular, the unit is set to points and the charset byte is passed as shown.
                control.Font = new System.Drawing.Font(control.Font.FontFamily, control.Font.Size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                ChangeControlColor(control as Control);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        #endregion change language
    }
}
