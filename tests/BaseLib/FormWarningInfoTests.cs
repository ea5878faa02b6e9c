using System.Linq;
using System.Windows.Forms;
using BaseLib.TelnoRio.Communication;
using Xunit;

namespace Tests.BaseLib
{
    public class FormWarningInfoTests
    {
        // The server-disconnected warning that the main window starts at its load: its designer reads an image from
        // the form's resources before it puts the list of dropped servers in the window.
        [Fact]
        public void TheWarningWindowIsBuiltWithItsServerList()
        {
            Assert.NotEmpty(FormWarningInfo.Instance.Controls.OfType<DataGridView>());
        }
    }
}
