/*
 * Pairs one index-future fill with the matching cash-stock fill for the market-making report. Each
 * side's code, order number, direction, price, volume, fee and profit is exposed as a bindable
 * string property that raises PropertyChanged on change. Setting futureBuySale also refreshes the
 * read-only FutureBuySaleName through GlobalFunctions.getBuySaleByCode. MyToString flattens twenty
 * values, starting with matchedFlag, into one '@'-separated line for a text file, and MyReadString
 * rebuilds an object from such a line in the same order. The two must stay aligned, since only
 * position identifies each value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BaseLib.Bean
{
    /// <summary>
    /// 自动做市报表成交信息
    /// </summary>
    public partial class FilledDataFutureStock : INotifyPropertyChanged
    {
        /// <summary>
        /// 现股与期货配对状态
        /// </summary>
        public bool matchedFlag = false;
        /// <summary>
        /// 成交时间
        /// </summary>
        private string FilledDateTime;
        /// <summary>
        /// 期指交易所
        /// </summary>
        public string futureExchange { get; set; }
        /// <summary>
        /// 期指代码
        /// </summary>
        private string FutureCode;

        /// <summary>
        /// 期指申报编号
        /// </summary>
        private string FutureOrderNo;

        /// <summary>
        /// 期指买卖方向
        /// </summary>
        private string FutureBuySale;

        /// <summary>
        /// 期指方向名称
        /// </summary>
        private string futureBuySaleName;
        /// <summary>
        /// The private setter means code outside the class cannot assign the name; it follows
        /// futureBuySale and announces its own change separately.
        /// </summary>
        public string FutureBuySaleName
        {
            get { return futureBuySaleName; }
            private set
            {
                if (futureBuySaleName != value)
                {
                    futureBuySaleName = value;

                    OnPropertyChanged("FutureBuySaleName");
                }
            }
        }

        /// <summary>
        /// 期指成交编号
        /// </summary>
        private string FutureFilledNo;

        /// <summary>
        /// 期指成交价格
        /// </summary>
        private string FutureFilledPrice;

        /// <summary>
        /// 期指成交量
        /// </summary>
        private string FutureFilledVol;

        /// <summary>
        /// 期指管理费
        /// </summary>
        private string FutureFilledFee;

        /// <summary>
        /// 期指浮盈
        /// </summary>
        private string FutureFuYing;

        /// <summary>
        /// 现股交易所
        /// </summary>
        public string stockExchange { get; set; }
        /// <summary>
        /// 现股代码
        /// </summary>
        private string StockCode { get; set; }

        /// <summary>
        /// 现股申报编号（本地厅）
        /// </summary>
        public string stockOrderNo { get; set; }

        /// <summary>
        /// 保存现股申报的本地编号
        /// </summary>
        private string StockLocalNo;

        /// <summary>
        /// 保存现股申报的系统编号
        /// </summary>
        public string stockSystemNo { get; set; }

        /// <summary>
        /// 现股买卖方向
        /// </summary>
        public string stockBuySale { get; set; }

        /// <summary>
        /// 现股申报委托量
        /// </summary>
        public string stockOrderVol { get; set; }

        /// <summary>
        /// 现股平均成交价
        /// </summary>
        private string StockFilledPriceAvg;

        /// <summary>
        /// 现股成交量
        /// </summary>
        private string StockFilledVol;

        /// <summary>
        /// 现股管理费
        /// </summary>
        private string StockFilledFee;

        /// <summary>
        /// 现股浮盈
        /// </summary>
        private string StockFuYing;

        /// <summary>
        /// 成交累计盈亏
        /// </summary>
        public string TotalProfit;

        /// <summary>
        /// 成交时间
        /// </summary>
        public string filledDateTime
        {
            get { return FilledDateTime; }
            set
            {
                // Same guard as the other setters: reassigning identical text raises nothing.
                if (FilledDateTime != value)
                {
                    FilledDateTime = value;

                    OnPropertyChanged("filledDateTime");
                }
            }
        }

        /// <summary>
        /// 期指代码
        /// </summary>
        public string futureCode
        {
            get { return FutureCode; }
            set
            {
                if (FutureCode != value)
                {
                    FutureCode = value;

                    OnPropertyChanged("futureCode");
                }
            }
        }

        /// <summary>
        /// 期指申报编号
        /// </summary>
        public string futureOrderNo
        {
            get { return FutureOrderNo; }
            set
            {
                if (FutureOrderNo != value)
                {
                    FutureOrderNo = value;

                    OnPropertyChanged("futureOrderNo");
                }
            }
        }

        /// <summary>
        /// 期指买卖方向
        /// </summary>
        public string futureBuySale
        {
            get { return FutureBuySale; }
            set
            {
                if (FutureBuySale != value)
                {
                    FutureBuySale = value;

                    // 设置期指买卖方向名称
                    this.FutureBuySaleName = GlobalFunctions.getBuySaleByCode(this.FutureBuySale);

                    // futureBuySale is announced after FutureBuySaleName has been refreshed, so a
                    // handler for futureBuySale already sees the matching name.
                    OnPropertyChanged("futureBuySale");
                }
            }
        }

        /// <summary>
        /// 期指成交编号
        /// </summary>
        public string futureFilledNo
        {
            get { return FutureFilledNo; }
            set
            {
                if (FutureFilledNo != value)
                {
                    FutureFilledNo = value;

                    OnPropertyChanged("futureFilledNo");
                }
            }
        }

        /// <summary>
        /// 期指成交价格
        /// </summary>
        public string futureFilledPrice
        {
            get { return FutureFilledPrice; }
            set
            {
                if (FutureFilledPrice != value)
                {
                    FutureFilledPrice = value;

                    OnPropertyChanged("futureFilledPrice");
                }
            }
        }

        /// <summary>
        /// 期指成交量
        /// </summary>
        public string futureFilledVol
        {
            get { return FutureFilledVol; }
            set
            {
                if (FutureFilledVol != value)
                {
                    FutureFilledVol = value;

                    OnPropertyChanged("futureFilledVol");
                }
            }
        }

        /// <summary>
        /// 期指管理费
        /// </summary>
        public string futureFilledFee
        {
            get { return FutureFilledFee; }
            set
            {
                if (FutureFilledFee != value)
                {
                    FutureFilledFee = value;

                    OnPropertyChanged("futureFilledFee");
                }
            }
        }

        /// <summary>
        /// 期指浮盈
        /// </summary>
        public string futureFuYing
        {
            get { return FutureFuYing; }
            set
            {
                if (FutureFuYing != value)
                {
                    FutureFuYing = value;

                    OnPropertyChanged("futureFuYing");
                }
            }
        }

        /// <summary>
        /// 现股代码
        /// </summary>
        public string stockCode
        {
            // Wraps a private auto-property rather than a plain field. MyToString and MyReadString
            // use the private StockCode directly, so restoring a line raises no stockCode
            // notification.
            get { return StockCode; }
            set
            {
                if (StockCode != value)
                {
                    StockCode = value;

                    OnPropertyChanged("stockCode");
                }
            }
        }

        /// <summary>
        /// 现股本地申报编号
        /// </summary>
        public string stockLocalNo
        {
            get { return StockLocalNo; }
            set
            {
                if (StockLocalNo != value)
                {
                    StockLocalNo = value;

                    OnPropertyChanged("stockLocalNo");
                }
            }
        }

        /// <summary>
        /// 现股平均成交价
        /// </summary>
        public string stockFilledPriceAvg
        {
            get { return StockFilledPriceAvg; }
            set
            {
                if (StockFilledPriceAvg != value)
                {
                    StockFilledPriceAvg = value;

                    OnPropertyChanged("stockFilledPriceAvg");
                }
            }
        }

        /// <summary>
        /// 现股成交量
        /// </summary>
        public string stockFilledVol
        {
            get { return StockFilledVol; }
            set
            {
                if (StockFilledVol != value)
                {
                    StockFilledVol = value;

                    OnPropertyChanged("stockFilledVol");
                }
            }
        }

        /// <summary>
        /// 现股管理费
        /// </summary>
        public string stockFilledFee
        {
            get { return StockFilledFee; }
            set
            {
                if (StockFilledFee != value)
                {
                    StockFilledFee = value;

                    OnPropertyChanged("stockFilledFee");
                }
            }
        }

        /// <summary>
        /// 现股浮盈
        /// </summary>
        public string stockFuYing
        {
            get { return StockFuYing; }
            set
            {
                if (StockFuYing != value)
                {
                    StockFuYing = value;

                    OnPropertyChanged("stockFuYing");
                }
            }
        }

        /// <summary>
        /// 成交累计盈亏
        /// </summary>
        public string totalProfit
        {
            // TotalProfit is a public field as well as this property's store. Writing the field
            // directly bypasses the notification, and only assignments through totalProfit refresh
            // a bound view.
            get { return TotalProfit; }
            set
            {
                if (TotalProfit != value)
                {
                    TotalProfit = value;

                    OnPropertyChanged("totalProfit");
                }
            }
        }

        /// <summary>
        /// 转化数据为便于保存的数据形式
        /// </summary>
        /// <returns></returns>
        public string MyToString()
        {
            try
            {
                List<string> templist = new List<string>();
                // The pairing flag is written first as "1" or "0"; MyReadString treats only "1" as
                // true.
                templist.Add((matchedFlag ? "1" : "0"));
                templist.Add(FilledDateTime);
                templist.Add(futureExchange);
                templist.Add(futureCode);
                templist.Add(futureOrderNo);
                templist.Add(futureBuySale);
                templist.Add(futureFilledNo);
                templist.Add(futureFilledPrice);
                templist.Add(futureFilledVol);
                templist.Add(futureFilledFee);
                templist.Add(stockExchange);
                // Several stock-side values are read from backing members instead of their public
                // properties; the resulting text is the same.
                templist.Add(StockCode);
                templist.Add(stockOrderNo);
                templist.Add(StockLocalNo);
                templist.Add(stockSystemNo);
                templist.Add(stockBuySale);
                templist.Add(stockOrderVol);
                templist.Add(StockFilledPriceAvg);
                templist.Add(StockFilledVol);
                // futureFuYing, stockFuYing and totalProfit are not written, so they do not
                // survive a save and reload.
                templist.Add(StockFilledFee);
                // String.Join writes a null entry as empty, so twenty entries always produce
                // nineteen separators. A value that itself contains '@' adds extra parts, and
                // MyReadString then rejects the line.
                return String.Join("@", templist);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Any failure is logged and an empty string returned. Read back, that string
                // splits into one part and yields an empty object.
                return "";
            }
        }

        /// <summary>
        /// 从 txt 文件中读取
        /// </summary>
        /// <param name="temp"></param>
        public static FilledDataFutureStock MyReadString(string temp)
        {
            // The object is created before parsing, so every exit path returns a non-null
            // instance, including a rejected line or an exception. A failed read can be told apart
            // from a real record only by its empty fields.
            FilledDataFutureStock obj = new FilledDataFutureStock();
            try
            {
                string[] arrTemp = temp.Split('@');
                // Any line that does not split into exactly twenty parts is ignored, e.g. an empty
                // line gives one part; the untouched new object is returned.
                if (arrTemp.Length != 20)
                {
                    return obj;
                }
                // Each part is trimmed first, so surrounding spaces are dropped; only the exact
                // text "1" sets matchedFlag.
                obj.matchedFlag = (arrTemp[0].Trim() == "1");
                obj.FilledDateTime = arrTemp[1].Trim();
                obj.futureExchange = arrTemp[2].Trim();
                obj.futureCode = arrTemp[3].Trim();
                obj.futureOrderNo = arrTemp[4].Trim();
                // Assigning through futureBuySale also fills FutureBuySaleName, which is not
                // stored in the line but recomputed here.
                obj.futureBuySale = arrTemp[5].Trim();
                obj.futureFilledNo = arrTemp[6].Trim();
                obj.futureFilledPrice = arrTemp[7].Trim();
                obj.futureFilledVol = arrTemp[8].Trim();
                obj.futureFilledFee = arrTemp[9].Trim();
                obj.stockExchange = arrTemp[10].Trim();
                // Some values go straight to backing members and raise no PropertyChanged. On a
                // freshly created object nothing is subscribed yet, so this makes no difference
                // during the read.
                obj.StockCode = arrTemp[11].Trim();
                obj.stockOrderNo = arrTemp[12].Trim();
                obj.StockLocalNo = arrTemp[13].Trim();
                obj.stockSystemNo = arrTemp[14].Trim();
                obj.stockBuySale = arrTemp[15].Trim();
                obj.stockOrderVol = arrTemp[16].Trim();
                obj.StockFilledPriceAvg = arrTemp[17].Trim();
                obj.StockFilledVol = arrTemp[18].Trim();
                obj.StockFilledFee = arrTemp[19].Trim();
            }
            catch (Exception e)
            {
                // An exception partway through, such as a null input to Split, leaves the fields
                // assigned so far in place. The partly filled object is still returned.
                GlobalFunctions.logException(e);
            }
            return obj;
        }

        /// <summary>
        /// 属性值发生变化时触发
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Local copy of the delegate so the null check and the call see the same handler list.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
