/*
 * Bindable row of popup data: name, price, quantity and code as strings, plus a font colour for
 * the name, price and quantity cells. Each setter stores the value and raises PropertyChanged with
 * the public property's name, but only when the value differs, so bound views refresh once per
 * real change.
 */
using System.ComponentModel;
using System.Drawing;

namespace BaseLib
{
    public class PopupInfo:INotifyPropertyChanged
    {
        /// <summary>
        /// Plain field without change notification; bound views do not see updates to it.
        /// </summary>
        public int BuyOrSale = 0;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copying the handler to a local before the null test stops a subscriber removed on
        /// another thread from causing a call on null.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        string Name;
        string Price;
        string Quantity;
        string Code;

        Color cellfontcolor_name;
        Color cellfontcolor_price;
        Color cellfontcolor_quantity;
        public string name
        {
            get
            {
                return Name;
            }
            set
            {
                // String != compares contents, so setting an equal string raises no event.
                if(Name!=value)
                {
                    Name=value;
                    OnPropertyChanged("name");
                }
            }
        }
        public string price
        {
            get
            {
                return Price;
            }
            set
            {
                if (Price != value)
                {
                    Price = value;
                    OnPropertyChanged("price");
                }
            }
        }
        public string quantity
        {
            get
            {
                return Quantity;
            }
            set
            {
                if (Quantity != value)
                {
                    Quantity = value;
                    OnPropertyChanged("quantity");
                }
            }
        }
        public string code
        {
            get
            {
                return Code;
            }
            set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged("code");
                }
            }
        }

        public Color cellFontColor_name
        {
            get
            {
                return cellfontcolor_name;
            }
            set
            {
                // Color equality also compares the known-colour identity, so Color.Red and
                // Color.FromArgb(255, 0, 0) count as different and the event still fires.
                if (cellfontcolor_name != value)
                {
                    cellfontcolor_name = value;
                    OnPropertyChanged("cellFontColor_name");
                }
            }
        }
        public Color cellFontColor_price
        {
            get
            {
                return cellfontcolor_price;
            }
            set
            {
                if (cellfontcolor_price != value)
                {
                    cellfontcolor_price = value;
                    OnPropertyChanged("cellFontColor_price");
                }
            }
        }
        public Color cellFontColor_quantity
        {
            get
            {
                return cellfontcolor_quantity;
            }
            set
            {
                if (cellfontcolor_quantity != value)
                {
                    cellfontcolor_quantity = value;
                    OnPropertyChanged("cellFontColor_quantity");
                }
            }
        }
    }
}
