/*
 * Holds two title and value text pairs for account display, and raises PropertyChanged with the
 * lower-case property name whenever a setter receives a different string. All four start as
 * string.Empty, not null, so writing an empty string to a fresh instance raises nothing, while
 * writing null does raise an event.
 */
using System.ComponentModel;

namespace BaseLib.Bean
{
	public partial class FormMainAccountInfo : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Copies the delegate to a local before the null check, so a handler removed between the
		/// check and the call cannot cause a null invocation.
		/// </summary>
		private void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private string AccountTitle1 = string.Empty;
		public string accountTitle1
		{
			set
			{
				if (this.AccountTitle1 != value)
				{
					this.AccountTitle1
						= value;
					OnPropertyChanged("accountTitle1");
				}
			}
			get { return this.AccountTitle1; }
		}
		private string AccountValue1 = string.Empty;
		public string accountValue1
		{
			set
			{
				if (this.AccountValue1 != value)
				{
					this.AccountValue1
						= value;
					OnPropertyChanged("accountValue1");
				}
			}
			get { return this.AccountValue1; }
		}
		private string AccountTitle2 = string.Empty;
		public string accountTitle2
		{
			set
			{
				if (this.AccountTitle2 != value)
				{
					this.AccountTitle2
						= value;
					OnPropertyChanged("accountTitle2");
				}
			}
			get { return this.AccountTitle2; }
		}
		private string AccountValue2 = string.Empty;
		public string accountValue2
		{
			set
			{
				if (this.AccountValue2 != value)
				{
					this.AccountValue2
						= value;
					OnPropertyChanged("accountValue2");
				}
			}
			get { return this.AccountValue2; }
		}
	}
}
