/*
 * Parses one "item,type" pair into two strings.
 */
namespace BaseLib.Bean
{
    using System;

    public partial class BrokerItemInfo
    {
        public string item { get; set; }

        public string type { get; set; }

        public void MyReadString(string content)
        {
            string[] strArray = content.Split(new char[]{','});
            // Any split other than exactly two parts leaves item and type unchanged. For type "B"
            // the item is left-padded with zeros to four characters, so "12,B" gives "0012".
            if (strArray.Length == 2)
            {
                this.item = strArray[0];
                this.type = strArray[1];
                if (this.type == "B")
                {
                    string str = (strArray[0].Length < 4) ? strArray[0].PadLeft(4, '0') : strArray[0];
                    this.item = str;
                }
            }
        }
    }
}
