/*
 * Names the two chart buttons, Close and DayMenu.
 */
using System.Windows.Forms;

namespace Chart
{
	public enum ChartButtonType
	{
		Close,
		DayMenu,
	}

}
