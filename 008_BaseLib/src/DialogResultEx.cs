/*
 * Bundles a Windows Forms DialogResult with a separate boolean Checked flag.
 */
using System.Windows.Forms;

namespace BaseLib
{
    public class DialogResultEx
    {
        public  DialogResult DialogResult { get; set; }
        public  bool Checked { get; set; }
    }
}
