/*
 * Public fields with defaults: green colour, empty message, progress 0, progress bar shown and
 * login allowed.
 */
namespace BaseLib.Bean
{
    using System.Drawing;

    public partial class LoginStateInfo
    {
        public System.Drawing.Color msgColor = Color.Green;
        public string msgContent = "";
        public int progressBarValue;
        public bool showProgressBarFlag = true;
        public bool canLoginFlag = true;
    }
}
