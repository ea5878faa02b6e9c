/*
 * Carries one listing record as six strings, each of which raises PropertyChanged under its
 * lower-case name only when a setter gets a different value. Values stay as text with no parsing,
 * so lotSize and issuePrice compare as strings: "100" and "100.0" count as different.
 */
using System.ComponentModel;

namespace BaseLib.Bean
{
	public partial class IPOInfo : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Reads the event into a local before testing it, so the call uses the handler list seen
		/// at the check.
		/// </summary>
		private void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// All fields start null, so the first non-null write raises an event, while writing null
		/// to a fresh instance raises none.
		/// </summary>
		private string StockID;
		public string stockID
		{
			set
			{
				if (this.StockID != value)
				{
					this.StockID
						= value;
					OnPropertyChanged("stockID");
				}
			}
			get { return this.StockID; }
		}
		private string Symbol;
		public string symbol
		{
			set
			{
				if (this.Symbol != value)
				{
					this.Symbol
						= value;
					OnPropertyChanged("symbol");
				}
			}
			get { return this.Symbol; }
		}
		private string StockName;
		public string stockName
		{
			set
			{
				if (this.StockName != value)
				{
					this.StockName
						= value;
					OnPropertyChanged("stockName");
				}
			}
			get { return this.StockName; }
		}
		private string ListingDate;
		public string listingDate
		{
			set
			{
				if (this.ListingDate != value)
				{
					this.ListingDate
						= value;
					OnPropertyChanged("listingDate");
				}
			}
			get { return this.ListingDate; }
		}
		private string LotSize;
		public string lotSize
		{
			set
			{
				if (this.LotSize != value)
				{
					this.LotSize
						= value;
					OnPropertyChanged("lotSize");
				}
			}
			get { return this.LotSize; }
		}
		private string IssuePrice;
		public string issuePrice
		{
			set
			{
				if (this.IssuePrice != value)
				{
					this.IssuePrice
						= value;
					OnPropertyChanged("issuePrice");
				}
			}
			get { return this.IssuePrice; }
		}
	}



}
