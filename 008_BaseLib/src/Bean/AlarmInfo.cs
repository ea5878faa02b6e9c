using System.ComponentModel;

namespace BaseLib.Bean
{
    /// <summary>
    /// Only the condition, compare price, compare flag, set price and set time raise change
    /// notifications; the other members change silently.
    /// </summary>
    public partial class AlarmInfo : INotifyPropertyChanged
    {
        private void OnPropertyChanged(string propertyName)
        {
            // Copying to a local means a handler removed between the null check and the call
            // cannot cause a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }




        /// <summary>
        /// 对象组成字符串
        /// </summary>
        /// <returns></returns>
        public string MySetToString()
        {
            // Eleven fields in a fixed order, joined by ten "@". Any reader splitting this line
            // depends on that order. A value containing "@" adds fields. Null strings become
            // empty, ints always print (0 gives "0"), and TradeType prints as its enum name.
            // alarmModifyStatus is not included.
            return alarmNo + "@" + alarmCode + "@" + alarmName + "@" + alarmCondition + "@" +
                    alarmConparePrice + "@" + alarmConpareFlag + "@" + alarmSetPrice
                    + "@" + alarmStatus + "@" + alarmSetTime + "@" + alarmUserID+"@"+this.TradeType;
        }
        /// <summary>
        /// 对象组成字符串
        /// </summary>
        /// <returns></returns>
        public string MyHistoryToString()
        {
            // Nine fields, a different layout from MySetToString: time, price and reason replace
            // the setting fields.
            return alarmNo + "@" + alarmCode + "@" + alarmName + "@" + alarmTime + "@" +
                alarmPrice + "@" + alarmCondition + "@" + alarmReason + "@" + alarmUserID + "@" + this.TradeType;

        }

    }
}
