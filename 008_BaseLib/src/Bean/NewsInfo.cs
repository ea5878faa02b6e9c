/*
 * Holds one news item as eight strings, each raising PropertyChanged under its lower-case name
 * only when a setter receives a different value. Nothing is parsed. newsDate and newsDateTime are
 * separate texts that the class never keeps in step, and related_Stocks is one string that is
 * never split.
 */
using System.ComponentModel;

namespace BaseLib.Bean
{
	public partial class NewsInfo : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Copies the delegate to a local first, so a handler removed between the null check and
		/// the call cannot cause a null invocation; with no subscribers nothing happens.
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
		/// Fields start null, so writing null to a fresh instance raises no event, while an empty
		/// string does raise one.
		/// </summary>
		private string NewsID;
		public string newsID
		{
			set
			{
				if (this.NewsID != value)
				{
					this.NewsID
						= value;
					OnPropertyChanged("newsID");
				}
			}
			get { return this.NewsID; }
		}
		/// <summary>
		/// Stored independently of newsDateTime; writing one never updates the other.
		/// </summary>
		private string NewsDate;
		public string newsDate
		{
			set
			{
				if (this.NewsDate != value)
				{
					this.NewsDate
						= value;
					OnPropertyChanged("newsDate");
				}
			}
			get { return this.NewsDate; }
		}
		private string NewsDateTime;
		public string newsDateTime
		{
			set
			{
				if (this.NewsDateTime != value)
				{
					this.NewsDateTime
						= value;
					OnPropertyChanged("newsDateTime");
				}
			}
			get { return this.NewsDateTime; }
		}
		private string Category;
		public string category
		{
			set
			{
				if (this.Category != value)
				{
					this.Category
						= value;
					OnPropertyChanged("category");
				}
			}
			get { return this.Category; }
		}
		private string Author;
		public string author
		{
			set
			{
				if (this.Author != value)
				{
					this.Author
						= value;
					OnPropertyChanged("author");
				}
			}
			get { return this.Author; }
		}
		private string Headline;
		public string headline
		{
			set
			{
				if (this.Headline != value)
				{
					this.Headline
						= value;
					OnPropertyChanged("headline");
				}
			}
			get { return this.Headline; }
		}
		private string Content;
		/// <summary>
		/// Compared with ordinal string equality before storing, so writing the same text again,
		/// however long, raises no event.
		/// </summary>
		public string content 
		{
			set
			{
				if (this.Content != value)
				{
					this.Content
						= value;
					OnPropertyChanged("content");
				}
			}
			get { return this.Content; }
		}
		/// <summary>
		/// Kept as a single text value, and no code here splits or checks it.
		/// </summary>
		private string Related_Stocks;
		public string related_Stocks
		{
			set
			{
				if (this.Related_Stocks != value)
				{
					this.Related_Stocks
						= value;
					OnPropertyChanged("related_Stocks");
				}
			}
			get { return this.Related_Stocks; }
		}
	}



}
