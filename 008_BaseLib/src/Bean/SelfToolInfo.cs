/*
 * Describes one tool as six text properties and can flatten them into a single '@'-joined line.
 */
using System.ComponentModel;
namespace BaseLib.Bean
{
	public partial class SelfToolInfo : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public string toolType
		{
			get;
			set;
		}

		public string toolCode
		{
			get;
			set;
		}

		public string toolName
		{
			get;
			set;
		}

		public string isSelect
		{
			get;
			set;
		}

		public string picName
		{
			get;
			set;
		}

		public string picName_Select
		{
			get;
			set;
		}

		/// <summary>
		/// Joins in a fixed order: type, code, name, isSelect, picName, picName_Select. A value
		/// that contains '@' itself would shift the columns when the line is split.
		/// </summary>
		public string MySetToString()
		{
			return this.toolType + "@" + this.toolCode + "@" + this.toolName + "@" + this.isSelect + "@" + this.picName + "@" + this.picName_Select;
		}
	}
}
