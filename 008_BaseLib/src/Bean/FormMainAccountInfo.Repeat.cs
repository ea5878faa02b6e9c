/*
 * Holds two title/value text pairs for a bound view and raises PropertyChanged when one of them
 * actually changes. Each public lower-case property wraps a private upper-case field that starts
 * as an empty string. Its setter compares the new value with the stored one, and only on a
 * difference does it store the value and report the public property's name.
 */
using System.ComponentModel;

namespace BaseLib.Bean
{
    public class FormMainAccountInfo:INotifyPropertyChanged 
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Copying the event into a local before the null test means a handler removed on
            // another thread between the test and the call cannot turn into a null invocation.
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
                // String != compares text by value, so assigning "Cash" twice raises one
                // notification, while assigning null over the initial "" counts as a change.
                if (AccountTitle1 != value)
                {
                    AccountTitle1 = value;
                    // The reported name must match the public property rather than the field, or a
                    // binding to accountTitle1 never refreshes.
                    OnPropertyChanged("accountTitle1");
                }
            }
            get { return AccountTitle1; }
        }
        private string AccountValue1 = string.Empty;
        public string accountValue1
        {
            set
            {
                if (AccountValue1 != value)
                {
                    AccountValue1 = value;
                    OnPropertyChanged("accountValue1");
                }
            }
            get { return AccountValue1; }
        }
        private string AccountTitle2 = string.Empty;
        public string accountTitle2
        {
            set
            {
                if (AccountTitle2 != value)
                {
                    AccountTitle2 = value;
                    OnPropertyChanged("accountTitle2");
                }
            }
            get { return AccountTitle2; }
        }
        private string AccountValue2 = string.Empty;
        public string accountValue2
        {
            set
            {
                if (AccountValue2 != value)
                {
                    AccountValue2 = value;
                    OnPropertyChanged("accountValue2");
                }
            }
            get { return AccountValue2; }
        }
    }
}
