/*
 * Carries the text fields of one not-yet-listed offering for data binding. Each public property
 * wraps a private field and raises PropertyChanged with its own name when a different value is
 * assigned. All values, including price, lot size and minimum amount, are strings, so any
 * arithmetic on them needs parsing first.
 */
using System.ComponentModel;
namespace BaseLib.Bean
{
	public class UnlistedIPOInfo : INotifyPropertyChanged
	{
		private string fCommodityNo;

		private string fName;

		private string officialDeadline;

		private string fEndTime;

		private string fListDay;

		private string fPrice;

		private string fLotSize;

		private string fMinMoney;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The handler is copied to a local first, so an unsubscribe between the null check and the
		/// call cannot leave it null.
		/// </summary>
		private void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public string FCommodityNo
		{
			get
			{
				return this.fCommodityNo;
			}
			set
			{
				// String != compares contents, so assigning an equal value raises no event, and
				// null to null counts as equal.
				if (this.fCommodityNo != value)
				{
					this.fCommodityNo = value;
					// The name passed must match the property name exactly, or bound views miss
					// the change.
					this.OnPropertyChanged("FCommodityNo");
				}
			}
		}

		public string FName
		{
			get
			{
				return this.fName;
			}
			set
			{
				if (this.fName != value)
				{
					this.fName = value;
					this.OnPropertyChanged("FName");
				}
			}
		}

		public string OfficialDeadline
		{
			get
			{
				return this.officialDeadline;
			}
			set
			{
				if (this.officialDeadline != value)
				{
					this.officialDeadline = value;
					this.OnPropertyChanged("OfficialDeadline");
				}
			}
		}

		public string FEndTime
		{
			get
			{
				return this.fEndTime;
			}
			set
			{
				if (this.fEndTime != value)
				{
					this.fEndTime = value;
					this.OnPropertyChanged("FEndTime");
				}
			}
		}

		public string FListDay
		{
			get
			{
				return this.fListDay;
			}
			set
			{
				if (this.fListDay != value)
				{
					this.fListDay = value;
					this.OnPropertyChanged("FListDay");
				}
			}
		}

		public string FPrice
		{
			get
			{
				return this.fPrice;
			}
			set
			{
				if (this.fPrice != value)
				{
					this.fPrice = value;
					this.OnPropertyChanged("FPrice");
				}
			}
		}

		public string FLotSize
		{
			get
			{
				return this.fLotSize;
			}
			set
			{
				if (this.fLotSize != value)
				{
					this.fLotSize = value;
					this.OnPropertyChanged("FLotSize");
				}
			}
		}

		public string FMinMoney
		{
			get
			{
				return this.fMinMoney;
			}
			set
			{
				if (this.fMinMoney != value)
				{
					this.fMinMoney = value;
					this.OnPropertyChanged("FMinMoney");
				}
			}
		}
	}
}
