/*
 * Shows one shared save dialog, which the static constructor sets up once, and returns the chosen
 * path, or an empty string on cancel or error.
 */
using System;
using System.Windows.Forms;

namespace BaseLib
{
	public class SaveFileDialogHelper
	{
		static SaveFileDialog fileDialog1 = new SaveFileDialog();
		static SaveFileDialogHelper()
		{
			fileDialog1.InitialDirectory = "C://";
			fileDialog1.FilterIndex = 1;
			fileDialog1.RestoreDirectory = true;
		}

		public static string ShowDialog(string fileName, FileType type)
		{
			try
			{
				fileDialog1.Filter = type.GetDescription(true);
				// The dialog is static, so each call overwrites the filter and file name left by
				// the previous call.
				fileDialog1.FileName = fileName;
				if (fileDialog1.ShowDialog() != DialogResult.OK) return "";
				return fileDialog1.FileName;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return "";
		}
	}
}
