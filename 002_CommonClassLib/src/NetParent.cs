using System;
using System.Linq;
using System.Reflection;

namespace CommonClassLib
{
    /// <summary>
    /// 网络传输对象基类
    /// </summary>
    public class NetParent
    {

        /// <summary>
        /// 将对象转为字符串
        /// </summary>
        /// <returns>对象信息</returns>
        public virtual string MyToString()
        {
            return "";
        }

        /// <summary>
        /// 从字符串读取对象
        /// </summary>
        /// <param name="temp">对象信息</param>
        public virtual void MyReadString(string temp)
        {
        }

        /// <summary>
        /// 获取属性
        /// </summary>
        /// <returns>属性</returns>
        public static string MyPropToString()
        {
            return "";
        }

        /// <summary>
        /// The named properties ('@'-separated names) as one '@'-separated line.
        /// </summary>
        protected string PropsToString(string propNames)
        {
            return string.Join("@", propNames.Split('@').Select(n => Convert.ToString(GetType().GetProperty(n).GetValue(this, null))));
        }

        /// <summary>
        /// Reads a line written by PropsToString; int and decimal fields are parsed, missing trailing fields keep
        /// their values.
        /// </summary>
        protected void ReadProps(string propNames, string line)
        {
            string[] names = propNames.Split('@'), values = line.Split('@');
            for (int i = 0; i < names.Length && i < values.Length; i++)
            {
                PropertyInfo p = GetType().GetProperty(names[i]);
                p.SetValue(this, p.PropertyType == typeof(int) ? CommonFunction.PaseInt(values[i]) : p.PropertyType == typeof(decimal) ? (object)CommonFunction.PaseDecimal(values[i]) : values[i], null);
            }
        }
    }

}
