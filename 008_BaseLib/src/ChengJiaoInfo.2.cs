using System.ComponentModel;
using System.Windows.Media;
namespace BaseLib
{
    /// <summary>
    /// Bindable row for one executed trade. Every value is display text, and each setter raises
    /// PropertyChanged only when the new value differs from the stored one. Null and "" count as
    /// different.
    /// </summary>
    public partial class ChengJiaoInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// The name passed must match the public property name exactly, case included, or bound
        /// cells do not refresh. The handler is copied to a local so that a subscriber removed
        /// between the check and the call cannot cause a NullReferenceException.
        /// </summary>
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
