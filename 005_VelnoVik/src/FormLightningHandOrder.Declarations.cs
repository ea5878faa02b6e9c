/*
 * Adds to the form a shared, writable default width and a callback type taking a message string.
 */
using BaseLib;
using BaseLib.TelnoRio.Forms;

namespace VelnoVik
{
    public partial class FormLightningHandOrder : FormLayoutContentBase, FormInterface
    {
        public static int DefaultWidth=385;

        public delegate void ShowFailMsg(string msg);
    }
}
