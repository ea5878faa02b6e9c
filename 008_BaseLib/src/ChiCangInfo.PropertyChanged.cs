/*
 * Gives ChiCangInfo its PropertyChanged event and a private raiser that any part of the partial
 * class can call; the raiser copies the delegate before the null check, so a concurrent
 * unsubscribe cannot break the call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using BaseLib.bean;
namespace BaseLib
{
    public partial class ChiCangInfo : INotifyPropertyChanged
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













    }
}
