/*
 * Carries login progress, message text and colour (green by default), plus progress-bar and
 * login-enabled flags.
 */
using System.Drawing;

namespace BaseLib.Bean
{
    public class LoginStateInfo
    {
public int progressBarValue = 0;
public string msgContent = "";


public Color msgColor = Color.Green;

public bool showProgressBarFlag = true;
public bool canLoginFlag = true;
        
	}
}
