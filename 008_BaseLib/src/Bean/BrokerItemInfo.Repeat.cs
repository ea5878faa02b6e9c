/*
 * Parses one "item,type" entry; when the type is B, the item is left-padded with zeros to four
 * characters.
 */
using System;

namespace BaseLib.Bean
{
    public class BrokerItemInfo
    {
        /// <summary>
        /// 券商或者价位
        /// </summary>
        public string item { get; set; }
        /// <summary>
        /// B: item 为券商代码
        /// S: item 为价格
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 读取字符串的消息
        /// </summary>
        /// <param name="content"></param>
        public void MyReadString(string content)
        {
            string[] temp = content.Split(',');
            // Input that does not split into exactly two parts leaves both properties untouched.
            // Example: "12,B" gives item "0012", while "3,S" keeps "3".
            if (temp.Length == 2)
            {
                this.item = temp[0];
                this.type = temp[1];
                string aaa = temp[0];
                if (this.type == "B" && aaa.Length < 4)
                {
                    aaa = aaa.PadLeft(4, '0');
                }
                this.item = aaa;
            }
        }
    }
}
