using System.Drawing;

namespace BaseLib.Bean
{
    /// <summary>
    /// Login progress shown to the user. The defaults show the progress bar, use a green message
    /// and allow login.
    /// </summary>
    public partial class LoginStateInfo
    {
public int progressBarValue = 0;



        
	}
}
