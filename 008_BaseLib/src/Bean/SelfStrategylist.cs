using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BaseLib.Bean
{
    /// <summary>
    /// 自定义交互生成的历史策略
    /// </summary>
    public class SelfStrategylist : INotifyPropertyChanged
    {
        /// <summary>
        /// 当属性发生变化时触发
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// None of the auto-properties below call this, so changing them raises no PropertyChanged.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 策略类型
        /// </summary>
        public string StrategyType { get; set; }
        /// <summary>
        /// 策略编号（代码）
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 折叠展示
        /// </summary>
        public string IsShow { get; set; }
        /// <summary>
        /// 策略名称
        /// </summary>
        public string StrategyName { get; set; }
        /// <summary>
        /// 默认标识
        /// </summary>
        public string DefaultFlag { get; set; }
        /// <summary>
        /// 选中标识
        /// </summary>
        public string SelFlag { get; set; }

        /// <summary>
        /// 将对象转换为 String 类型
        /// </summary>
        /// <returns></returns>
        public string MyToString()
        {
            // Joins four fields with '@': StrategyType, Code, IsShow, StrategyName. DefaultFlag
            // and SelFlag are not included. Null parts become empty text, and an '@' inside a
            // value adds a field.
            return StrategyType + "@" + Code + "@" + IsShow + "@" + StrategyName;
        }
        /// <summary>
        /// 将对象转换为 String 类型
        /// </summary>
        /// <returns></returns>
        public string MyPOPToString()
        {
            // Currently produces exactly the same text as MyToString.
            return StrategyType + "@" + Code + "@" + IsShow + "@" + StrategyName;
        }
    }
}
