/*
 * Describes one strategy group with its numeric key, strategy type and group names in three
 * languages. MyToString writes these five values in order separated by '@', e.g. key 2, type "A"
 * and names "x", "y", "z" become "2@A@x@y@z"; a null name contributes an empty segment.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BaseLib.Bean
{
    /// <summary>
    /// 自定义交互生成的策略分组
    /// </summary>
    public class StrategyStyle : INotifyPropertyChanged
    {
        /// <summary>
        /// 当属性发生变化时触发
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// 策略分组ID
        /// </summary>
        public int StrategyGroupKey { get; set; }
        /// <summary>
        /// 策略类型
        /// </summary>
        public string StrategyType { get; set; }
        /// <summary>
        /// 策略分组名称中文
        /// </summary>
        public string StrategyGroupZH { get; set; }
        /// <summary>
        /// 策略分组名称繁体
        /// </summary>
        public string StrategyGroupTW { get; set; }
        /// <summary>
        /// 策略分组名称英文
        /// </summary>
        public string StrategyGroupEN { get; set; }

        /// <summary>
        /// 将对象转换为 String 类型
        /// </summary>
        /// <returns></returns>
        public string MyToString()
        {
            // Field order here defines the saved layout, so a reader must split on '@' and expect
            // five parts in this order.
            return StrategyGroupKey + "@" + StrategyType + "@" + StrategyGroupZH + "@"
                 + StrategyGroupTW + "@" + StrategyGroupEN;
        }
    }
}
