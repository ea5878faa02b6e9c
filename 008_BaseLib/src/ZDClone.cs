/*
 * Base class for serializable objects that gives a deep copy and a text dump of settings-like
 * properties. Clone round-trips the whole object through BinaryFormatter, so every field in the
 * object graph must itself be serializable. GetString writes one "Name = value" line per writable
 * public property of a supported type. DeserializeFont does the reverse for a single Font
 * property, reading a key with a language suffix and a value that may hold separate small-screen
 * and large-screen fonts.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using System.Globalization;

namespace BaseLib
{
    /// <summary>
    /// 用于克隆等方法
    /// </summary>
    [Serializable]
    public class ZDClone : ICloneable
    {
        #region ICloneable 成员

        /// <summary>
        /// 创建当前实例的副本。
        /// </summary>
        /// <returns>
        /// 作为此实例副本的新对象。
        /// </returns>
        public object Clone()
        {
            // Stays null if serializing or deserializing throws; the exception is logged and null
            // is returned, so callers must check.
            ZDClone retVal = null;
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(stream, this);
                    stream.Position = 0;
                    // The stream records the runtime type, so a derived instance clones as the
                    // same derived type.
                    retVal = formatter.Deserialize(stream) as ZDClone;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return retVal;
        }

        public string GetString()
        {

            try
            {
                // Only public properties are read, and those without a setter are skipped.
                PropertyInfo[] info = this.GetType().GetProperties();
                StringBuilder sb= new StringBuilder();
                for (int i = 0; i < info.Count(); i++)
                {
                    PropertyInfo pi = info[i];
                    if (pi.CanWrite)
                    {
                        string value;
                        object propertyValue = pi.GetValue(this, null);
                        if (propertyValue == null)
                        {
                            value = "";
                        }
                        else if (pi.PropertyType == typeof(System.Drawing.Color))
                        {
                            System.Drawing.Color color = (System.Drawing.Color)propertyValue;
                            value = string.Format("{0},{1},{2},{3}", color.A, color.R, color.G, color.B);
                        }
                        else if (pi.PropertyType == typeof(int)
                            || pi.PropertyType == typeof(string))
                        {
                            value = propertyValue.ToString();
                        }
                        else if (pi.PropertyType == typeof(System.Drawing.Font))
                        {
                            System.Drawing.Font f = propertyValue as System.Drawing.Font;
                            // The size uses the invariant culture, so a decimal point is written,
                            // as in Arial,9.5,Bold; DeserializeFont reads this same layout.
                            value = string.Format("{0},{1},{2}", f.Name, f.Size.ToString(CultureInfo.InvariantCulture), f.Style);
                        }
                        else if (pi.PropertyType == typeof(UpDownColorMode))
                        {
                            value = ((UpDownColorMode)propertyValue).GetValue().ToString();
                        }                        
                        else
                        {
                            continue;
                        }
                        sb.AppendFormat("{0} = {1}", pi.Name, value);
                        sb.AppendLine();
                    }
                    
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Any failure drops the partial text and yields an empty string.
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        /// <summary>
        /// Sets one Font property on obj from a text value; unknown names and properties that are
        /// not Font are ignored.
        /// </summary>
        public void DeserializeFont(Type type, object obj, string propertyName, string propertyValue)
        {
            // Removes the current language name from anywhere in the key, then trailing
            // underscores: if Language gives X, "TitleFont_X" becomes "TitleFont".
            propertyName = propertyName.Replace(GlobalValues.Language.ToString(), "").TrimEnd('_');
            PropertyInfo info = type.GetProperty(propertyName);
            if (info == null)
            {
                return;
            }
            if (info.PropertyType != typeof(System.Drawing.Font))
            {
                return;
            }
            Font font = SystemFonts.DefaultFont;
            string[] stringSplit = propertyValue.Trim().Split('|');
            string fontString = "";
            // A value split by '|' into two parts carries two fonts, the first for small screens
            // and the second otherwise, and one part is used as is. Three or more parts leave
            // fontString empty, so the default font is assigned.
            if (stringSplit.Length == 1)
            {
                fontString = stringSplit[0];
            }
            else if (stringSplit.Length == 2)
            {
                if (GlobalValues.IsSmallScreen)
                {
                    fontString = stringSplit[0];
                }
                else
                {
                    fontString = stringSplit[1];
                }
            }
            if (fontString != "")
            {
                string[] fonts = fontString.Trim().Split(',');
                // Fields after the size are joined again with commas so flag combinations parse:
                // "Arial,9.5,Bold,Italic" gives Bold|Italic. With no style field Enum.Parse gets
                // an empty string and throws, and that exception is not caught here.
                font = new System.Drawing.Font(fonts[0].Trim(), float.Parse(fonts[1].Trim(), CultureInfo.InvariantCulture), (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), string.Join(",", fonts.Skip(2)).Trim()));
            }
            info.SetValue(obj, font, null);
        }
        #endregion
    }
}
