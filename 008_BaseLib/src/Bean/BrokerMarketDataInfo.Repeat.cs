/*
 * Parses an @-separated message whose first four fields fill buySale, code, BQMoreFlag and
 * itemCnt, and whose fifth field is a ;-separated list of entries, each read by
 * BrokerItemInfo.MyReadString. Every non-empty entry goes into BrokerItemList. BrokerList gets a
 * flattened view: broker codes as they are, and non-zero S entries prefixed with "-" when buySale
 * is "1" or "+" when it is "2". Any other buySale adds no S entries to BrokerList.
 */
using System;
using System.Collections.Generic;

namespace BaseLib.Bean
{
    public class BrokerMarketDataInfo
    {

        /// <summary>
        /// 券商信息列表
        /// </summary>
        public List<BrokerItemInfo> BrokerItemList = new List<BrokerItemInfo>();

        public List<string> BrokerList = new List<string>();

        /// <summary>
        /// 1: 买
        /// 2: 卖
        /// </summary>
        public string buySale { get; set; }

        public string code { get; set; }

        public string BQMoreFlag { get; set; }

        /// <summary>
        /// 包含券商数量
        /// </summary>
        public string itemCnt { get; set; }

        public string content { get; set; }

        /// <summary>
        /// 读取字符串的消息
        /// </summary>
        /// <param name="content"></param>
        public void MyReadString(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return;
            }
            //分割标志@
            string[] temp1 = content.Split('@');
            //至少5个分割的项
            if (temp1.Length < 5)
            {
                return;
            }
            // Both lists are cleared only after the field-count check passes, so a null, empty or
            // short message keeps the previous result.
            BrokerItemList.Clear();
            BrokerList.Clear();
            this.buySale = temp1[0];
            this.code = temp1[1];


            this.BQMoreFlag = temp1[2];
            // itemCnt is stored as text only and is not checked against the number of entries
            // parsed.
            this.itemCnt = temp1[3];
            string[] itemStrArr = temp1[4].Split(';');
            for (int i = 0; i < itemStrArr.Length; i++)
            {
                if (!string.IsNullOrEmpty(itemStrArr[i]))
                {
                    BrokerItemInfo b = new BrokerItemInfo();
                    b.MyReadString(itemStrArr[i]);

                    this.BrokerItemList.Add(b);

                    if (b.type == "B")
                    {
                        this.BrokerList.Add(b.item);
                    }
                    else if (b.type == "S" && b.item != "0")
                    {
                        // Parsing stops at the first S entry whose value, as read by
                        // GlobalFunctions.PaseInt, exceeds 10. Earlier entries stay, and this
                        // entry is already in BrokerItemList but not in BrokerList.
                        if (GlobalFunctions.PaseInt(b.item) > 10)
                        {
                            break;
                        }
                        if (this.buySale == "1")
                        {
                            this.BrokerList.Add("-" + b.item);
                        }
                        else if (this.buySale == "2")
                        {
                            this.BrokerList.Add("+" + b.item);
                        }
                    }

                }
            }


        }


    }
}
