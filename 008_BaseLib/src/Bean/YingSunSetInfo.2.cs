using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BaseLib.bean
{
    /// <summary>
    /// Bindable settings row for one stop-loss/take-profit order. Each setter stores the value and
    /// raises PropertyChanged only when the new value differs from the current one, so assigning
    /// the same value again never triggers a refresh.
    /// </summary>
    public partial class YingSunSetInfo : INotifyPropertyChanged
    {




























        /// <summary>
        /// Brushes are compared by reference. A new brush of the same colour still counts as a
        /// change and raises the event.
        /// </summary>
        public System.Drawing.Brush headerBackColor
        {
            get
            {
                return Headerbackcolor;
            }

            set
            {
                if (Headerbackcolor != value)
                {
                    Headerbackcolor = value;
                    OnPropertyChanged("headerBackColor");
                }
            }
        }

        public System.Drawing.Brush headerFontColor
        {
            get
            {
                return Headerfontcolor;
            }

            set
            {
                if (Headerfontcolor != value)
                {
                    Headerfontcolor = value;
                    OnPropertyChanged("headerFontColor");
                }
            }
        }
        public System.Drawing.Brush dataBackColor
        {
            get
            {
                return Databackcolor;
            }

            set
            {
                if (Databackcolor != value)
                {
                    Databackcolor = value;
                    OnPropertyChanged("dataBackColor");
                }
            }
        }

        public System.Drawing.Brush dataFontColor
        {
            get
            {
                return Datafontcolor;
            }

            set
            {
                if (Datafontcolor != value)
                {
                    Datafontcolor = value;
                    OnPropertyChanged("dataFontColor");
                }
            }
        }



        /// <summary>
        /// Only the exact string "1" gives the simple label. Null, empty or any other code falls
        /// through to the advanced label.
        /// </summary>
        public String SetTypeDisplay
        {
            get
            {
                if (setType == "1")
                {
                    return GlobalConstants.YingSunSetType_Simple;
                }
                else
                {
                    return GlobalConstants.YingSunSetType_Advanced;
                }
            }
        }
        /// <summary>
        /// Joins price and quantity with two spaces: "3500" and "2" give "3500  2". A null part is
        /// concatenated as empty, so an unset price gives "  2". No notification is raised when
        /// either source changes.
        /// </summary>
        public string DisplayLString
        {
            get
            {
                return stopLossPrice + "  " + orderQuantity;
            }

        }
        /// <summary>
        /// Same format and the same lack of notification as DisplayLString, using the take-profit
        /// price.
        /// </summary>
        public string DisplayPString
        {
            get
            {
                return stopProfitPrice + "  " + orderQuantity;
            }

        }
    }
}
