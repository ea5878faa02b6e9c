/*
 * Parses '@'-separated text into a side code, a code, a flag, a count, and a ';'-separated list of
 * entries. Each entry becomes a BrokerItemInfo in BrokerItemList. BrokerList gets a display form:
 * B entries as their padded number, and S entries with a sign taken from buySale. For example,
 * "1@X@N@2@123,B;2,S" gives BrokerList "0123" and "-2", provided PaseInt reads "2" as 2.
 */
namespace BaseLib.Bean
{
    using CommonClassLib;
    using System;
    using System.Collections.Generic;

    public partial class BrokerMarketDataInfo
    {
        public List<BrokerItemInfo> BrokerItemList = new List<BrokerItemInfo>();
        public List<string> BrokerList = new List<string>();

        public string buySale { get; set; }

        public string code { get; set; }

        public string BQMoreFlag { get; set; }

        public string itemCnt { get; set; }

        public string content { get; set; }

        public void MyReadString(string content)
        {
            // Null or empty input, or fewer than five parts, leaves every field and both lists
            // untouched.
            if (!string.IsNullOrEmpty(content))
            {
                string[] strArray = content.Split(new char[]{'@'});
                if (strArray.Length >= 5)
                {
                    // Both lists are cleared so each parse starts fresh.
                    this.BrokerItemList.Clear();
                    this.BrokerList.Clear();
                    this.buySale = strArray[0];
                    this.code = strArray[1];
                    this.BQMoreFlag = strArray[2];
                    // itemCnt is stored as text and is not compared with the number of entries
                    // actually read.
                    this.itemCnt = strArray[3];
                    foreach (string str in strArray[4].Split(new char[]{';'}))
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            BrokerItemInfo item = new BrokerItemInfo();
                            item.MyReadString(str);
                            this.BrokerItemList.Add(item);
                            if (item.type == "B")
                            {
                                this.BrokerList.Add(item.item);
                            }
                            else if ((item.type == "S") && (item.item != "0"))
                            {
                                if (GlobalFunctions.PaseInt(item.item) > 10)
                                {
                                    // Ends the whole loop, so this entry and every later one are
                                    // left out of both lists.
                                    break;
                                }
                                // A buySale other than "1" or "2" adds nothing to BrokerList for S
                                // entries.
                                if (this.buySale == "1")
                                {
                                    this.BrokerList.Add("-" + item.item);
                                }
                                else if (this.buySale == "2")
                                {
                                    this.BrokerList.Add("+" + item.item);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
