/*
 * AlarmInfo holds one price-alert record: the security, its alert condition, comparison values,
 * set and trigger times, and the monitoring user. Five of its properties sit on private fields and
 * raise PropertyChanged when assigned a different value; the rest are auto-properties that raise
 * nothing. Two methods flatten the record into '@'-separated text, one for the alert's settings
 * and one for its triggered history.
 */
using StockCM.Domain;
using System.ComponentModel;

namespace BaseLib.Bean
{
    public class AlarmInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is copied to a local before the null check so that a subscriber detaching
        /// between the check and the call cannot leave a null delegate to invoke.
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
        /// These backing fields store the five notifying properties; the event is raised with these
        /// capitalised field names as the property name.
        /// </summary>
        private string AlarmCondition;
        /// <summary>
        /// Both int fields start at 0, so an unset comparison price or flag serialises as "0"
        /// rather than as an empty field.
        /// </summary>
        private int AlarmConparePrice;
        private int AlarmConpareFlag;
        private string AlarmSetPrice;
        private string AlarmSetTime;

        /// <summary>
        /// 预警信号编号
        /// </summary>
        public string alarmNo { get; set; }
        public TradeType TradeType { get; set; }
        /// <summary>
        /// 证券代码
        /// </summary>
        public string alarmCode { get; set; }
        /// <summary>
        /// 证券名称
        /// </summary>
        public string alarmName { get; set; }
        /// <summary>
        /// 预警类型
        /// </summary>
        public string alarmCondition
        {
            set
            {
                // Assigning the current value raises no event; strings compare by content, so an
                // equal but separate string is ignored too.
                if (AlarmCondition != value)
                {
                    AlarmCondition = value;
                    OnPropertyChanged("AlarmCondition");
                }
            }
            get { return AlarmCondition; }

        }
        /// <summary>
        /// 比较价格
        /// </summary>
        public int alarmConparePrice
        {
            set
            {
                if (AlarmConparePrice != value)
                {
                    AlarmConparePrice = value;
                    OnPropertyChanged("AlarmConparePrice");
                }
            }
            get { return AlarmConparePrice; }
        }
        /// <summary>
        /// 比较标志
        /// </summary>
        public int alarmConpareFlag
        {
            set
            {
                if (AlarmConpareFlag != value)
                {
                    AlarmConpareFlag = value;
                    OnPropertyChanged("AlarmConpareFlag");
                }
            }
            get { return AlarmConpareFlag; }
        }
        /// <summary>
        /// 设置价格
        /// </summary>
        public string alarmSetPrice
        {
            set
            {
                if (AlarmSetPrice != value)
                {
                    AlarmSetPrice = value;
                    OnPropertyChanged("AlarmSetPrice");
                }
            }
            get { return AlarmSetPrice; }
        }
        /// <summary>
        /// 预警产生状态
        /// </summary>
        public string alarmStatus { get; set; }
        /// <summary>
        /// 设置时间
        /// </summary>
        public string alarmSetTime
        {
            set
            {
                if (AlarmSetTime != value)
                {
                    AlarmSetTime = value;
                    OnPropertyChanged("AlarmSetTime");
                }
            }
            get { return AlarmSetTime; }
        }
        /// <summary>
        /// 提示时间
        /// </summary>
        public string alarmTime { get; set; }
        /// <summary>
        /// 预警价格
        /// </summary>
        public string alarmPrice { get; set; }
        /// <summary>
        /// 提示说明
        /// </summary>
        public string alarmReason { get; set; }
        /// <summary>
        /// 监控者
        /// </summary>
        public string alarmUserID { get; set; }
        /// <summary>
        /// 预警设置更新状态
        /// </summary>
        public string alarmModifyStatus = "0";

        /// <summary>
        /// 对象组成字符串
        /// </summary>
        /// <returns></returns>
        public string MySetToString()
        {
            // Joins eleven values in fixed order with ten '@' separators. Null strings become
            // empty fields, and the ints and TradeType are written as text. A value that itself
            // contains '@' adds a field and shifts every later position.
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
            // Nine values and eight separators. Unlike the settings string, it carries the trigger
            // time, trigger price and reason, and it leaves out the comparison price, flag, set
            // price, status and set time.
            return alarmNo + "@" + alarmCode + "@" + alarmName + "@" + alarmTime + "@" +
                alarmPrice + "@" + alarmCondition + "@" + alarmReason + "@" + alarmUserID + "@" + this.TradeType;

        }

    }
}
