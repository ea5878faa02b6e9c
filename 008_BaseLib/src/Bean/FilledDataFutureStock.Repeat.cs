/*
 * Pairs a futures fill with stock order and fill values in one change-notifying object, using the
 * same compare, store and notify setters as the row types. MyToString writes 20 of its values, in
 * a fixed order, as one line split by '@', and MyReadString rebuilds an object from such a line,
 * returning an empty object for any line without exactly 20 parts. Setting futureBuySale also
 * derives FutureBuySaleName through GlobalFunctions.getBuySaleByCode. Several members are plain
 * auto-properties or public fields that raise no notification, and the fuYing values and
 * totalProfit are not part of the saved line.
 */
namespace BaseLib.Bean
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public class FilledDataFutureStock : INotifyPropertyChanged
    {
        /// <summary>
        /// Serialized as "1" or "0" in the first position of MyToString; it is a plain field, so
        /// changing it raises no event.
        /// </summary>
        public bool matchedFlag;
        /// <summary>
        /// Read and written directly by MyToString and MyReadString, which therefore skip the
        /// filledDateTime notification.
        /// </summary>
        private string FilledDateTime;
        private string FutureCode;
        private string FutureOrderNo;
        private string FutureBuySale;
        private string futureBuySaleName;
        private string FutureFilledNo;
        private string FutureFilledPrice;
        private string FutureFilledVol;
        private string FutureFilledFee;
        private string FutureFuYing;
        private string StockLocalNo;
        private string StockFilledPriceAvg;
        private string StockFilledVol;
        private string StockFilledFee;
        private string StockFuYing;
        /// <summary>
        /// Public backing field for totalProfit; writing it directly skips the notification that
        /// the property setter raises.
        /// </summary>
        public string TotalProfit;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged through a local copy of the delegate so a concurrent unsubscribe
        /// cannot cause a null call.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string filledDateTime
        {
            get
            {
                return this.FilledDateTime;
            }
            set
            {
                if (this.FilledDateTime != value)
                {
                    this.FilledDateTime = value;
                    this.OnPropertyChanged("filledDateTime");
                }
            }
        }

        /// <summary>
        /// Auto-property with no notification; it is saved and restored in position 2 of the '@'
        /// line.
        /// </summary>
        public string futureExchange { get; set; }

        public string futureCode
        {
            get
            {
                return this.FutureCode;
            }
            set
            {
                if (this.FutureCode != value)
                {
                    this.FutureCode = value;
                    this.OnPropertyChanged("futureCode");
                }
            }
        }

        public string futureOrderNo
        {
            get
            {
                return this.FutureOrderNo;
            }
            set
            {
                if (this.FutureOrderNo != value)
                {
                    this.FutureOrderNo = value;
                    this.OnPropertyChanged("futureOrderNo");
                }
            }
        }

        public string futureBuySale
        {
            get
            {
                return this.FutureBuySale;
            }
            set
            {
                if (this.FutureBuySale != value)
                {
                    this.FutureBuySale = value;
                    // Derives the display name before raising "futureBuySale", so subscribers get
                    // "FutureBuySaleName" first, and a handler reacting to futureBuySale already
                    // sees the matching name.
                    this.FutureBuySaleName = GlobalFunctions.getBuySaleByCode(this.FutureBuySale);
                    this.OnPropertyChanged("futureBuySale");
                }
            }
        }

        /// <summary>
        /// Only this class can set it, and only the futureBuySale setter does, so it always follows
        /// the last changed futureBuySale code.
        /// </summary>
        public string FutureBuySaleName
        {
            get
            {
                return this.futureBuySaleName;
            }
            private set
            {
                if (this.futureBuySaleName != value)
                {
                    this.futureBuySaleName = value;
                    this.OnPropertyChanged("FutureBuySaleName");
                }
            }
        }

        public string futureFilledNo
        {
            get
            {
                return this.FutureFilledNo;
            }
            set
            {
                if (this.FutureFilledNo != value)
                {
                    this.FutureFilledNo = value;
                    this.OnPropertyChanged("futureFilledNo");
                }
            }
        }

        public string futureFilledPrice
        {
            get
            {
                return this.FutureFilledPrice;
            }
            set
            {
                if (this.FutureFilledPrice != value)
                {
                    this.FutureFilledPrice = value;
                    this.OnPropertyChanged("futureFilledPrice");
                }
            }
        }

        public string futureFilledVol
        {
            get
            {
                return this.FutureFilledVol;
            }
            set
            {
                if (this.FutureFilledVol != value)
                {
                    this.FutureFilledVol = value;
                    this.OnPropertyChanged("futureFilledVol");
                }
            }
        }

        public string futureFilledFee
        {
            get
            {
                return this.FutureFilledFee;
            }
            set
            {
                if (this.FutureFilledFee != value)
                {
                    this.FutureFilledFee = value;
                    this.OnPropertyChanged("futureFilledFee");
                }
            }
        }

        public string futureFuYing
        {
            get
            {
                return this.FutureFuYing;
            }
            set
            {
                if (this.FutureFuYing != value)
                {
                    this.FutureFuYing = value;
                    this.OnPropertyChanged("futureFuYing");
                }
            }
        }

        /// <summary>
        /// This auto-property and stockOrderNo, stockSystemNo, stockBuySale and stockOrderVol below
        /// raise no PropertyChanged when set.
        /// </summary>
        public string stockExchange { get; set; }

        /// <summary>
        /// Private auto-property used as the storage behind stockCode; MyToString and MyReadString
        /// use it directly and so skip the stockCode event.
        /// </summary>
        private string StockCode { get; set; }

        public string stockCode
        {
            get
            {
                return this.StockCode;
            }
            set
            {
                if (this.StockCode != value)
                {
                    this.StockCode = value;
                    this.OnPropertyChanged("stockCode");
                }
            }
        }

        public string stockOrderNo { get; set; }

        public string stockLocalNo
        {
            get
            {
                return this.StockLocalNo;
            }
            set
            {
                if (this.StockLocalNo != value)
                {
                    this.StockLocalNo = value;
                    this.OnPropertyChanged("stockLocalNo");
                }
            }
        }

        public string stockSystemNo { get; set; }

        public string stockBuySale { get; set; }

        public string stockOrderVol { get; set; }

        public string stockFilledPriceAvg
        {
            get
            {
                return this.StockFilledPriceAvg;
            }
            set
            {
                if (this.StockFilledPriceAvg != value)
                {
                    this.StockFilledPriceAvg = value;
                    this.OnPropertyChanged("stockFilledPriceAvg");
                }
            }
        }

        public string stockFilledVol
        {
            get
            {
                return this.StockFilledVol;
            }
            set
            {
                if (this.StockFilledVol != value)
                {
                    this.StockFilledVol = value;
                    this.OnPropertyChanged("stockFilledVol");
                }
            }
        }

        public string stockFilledFee
        {
            get
            {
                return this.StockFilledFee;
            }
            set
            {
                if (this.StockFilledFee != value)
                {
                    this.StockFilledFee = value;
                    this.OnPropertyChanged("stockFilledFee");
                }
            }
        }

        /// <summary>
        /// Not included in the '@' line, so after MyReadString this value stays null, as do
        /// futureFuYing and totalProfit.
        /// </summary>
        public string stockFuYing
        {
            get
            {
                return this.StockFuYing;
            }
            set
            {
                if (this.StockFuYing != value)
                {
                    this.StockFuYing = value;
                    this.OnPropertyChanged("stockFuYing");
                }
            }
        }

        /// <summary>
        /// Wraps the public TotalProfit field; only changes made through this setter are announced.
        /// </summary>
        public string totalProfit
        {
            get
            {
                return this.TotalProfit;
            }
            set
            {
                if (this.TotalProfit != value)
                {
                    this.TotalProfit = value;
                    this.OnPropertyChanged("totalProfit");
                }
            }
        }

        /// <summary>
        /// Builds the line from 20 values in a fixed order; MyReadString depends on that same order
        /// and count, so adding, removing or moving a value here needs the matching change there.
        /// </summary>
        public string MyToString()
        {
            try
            {
                List<string> list = new List<string>();
                // matchedFlag becomes "1" when true and "0" when false, which MyReadString turns
                // back into a bool.
                list.Add(this.matchedFlag ? "1" : "0");
                list.Add(this.FilledDateTime);
                list.Add(this.futureExchange);
                list.Add(this.futureCode);
                list.Add(this.futureOrderNo);
                list.Add(this.futureBuySale);
                list.Add(this.futureFilledNo);
                list.Add(this.futureFilledPrice);
                list.Add(this.futureFilledVol);
                list.Add(this.futureFilledFee);
                list.Add(this.stockExchange);
                list.Add(this.StockCode);
                list.Add(this.stockOrderNo);
                list.Add(this.StockLocalNo);
                list.Add(this.stockSystemNo);
                list.Add(this.stockBuySale);
                list.Add(this.stockOrderVol);
                list.Add(this.StockFilledPriceAvg);
                list.Add(this.StockFilledVol);
                list.Add(this.StockFilledFee);
                // string.Join writes a null element as empty, so unset values become empty slots;
                // a value that itself contains '@' adds extra parts, and MyReadString then rejects
                // the whole line.
                return string.Join("@", list);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
            // Reached only after an exception has been logged, so callers get "" instead of a
            // partial line.
            return "";
        }

        /// <summary>
        /// Rebuilds an object from a line written by MyToString; whatever happens, it returns a new
        /// object and never null.
        /// </summary>
        public static FilledDataFutureStock MyReadString(string temp)
        {
            FilledDataFutureStock stock = new FilledDataFutureStock();
            try
            {
                // A null input throws here, and the catch below logs it and returns the
                // still-empty object.
                string[] strArray = temp.Split(new char[] { '@' });
                // Exactly 20 parts are needed, meaning 19 separators; with any other count the
                // object comes back with matchedFlag false and every string null.
                if (strArray.Length != 20)
                {
                    return stock;
                }
                // Only the exact text "1" after trimming gives true; "0", "" or any other text
                // gives false.
                stock.matchedFlag = strArray[0].Trim() == "1";
                // Every part is trimmed, so spaces around a value are lost on the round trip, and
                // an empty slot comes back as "" rather than null.
                stock.FilledDateTime = strArray[1].Trim();
                stock.futureExchange = strArray[2].Trim();
                stock.futureCode = strArray[3].Trim();
                stock.futureOrderNo = strArray[4].Trim();
                // Going through the property runs getBuySaleByCode, so FutureBuySaleName is
                // rebuilt from the code rather than read from the line.
                stock.futureBuySale = strArray[5].Trim();
                stock.futureFilledNo = strArray[6].Trim();
                stock.futureFilledPrice = strArray[7].Trim();
                stock.futureFilledVol = strArray[8].Trim();
                stock.futureFilledFee = strArray[9].Trim();
                stock.stockExchange = strArray[10].Trim();
                stock.StockCode = strArray[11].Trim();
                stock.stockOrderNo = strArray[12].Trim();
                stock.StockLocalNo = strArray[13].Trim();
                stock.stockSystemNo = strArray[14].Trim();
                stock.stockBuySale = strArray[15].Trim();
                // Indexes 16 to 19 fill the last four stock values, matching the last four entries
                // written by MyToString.
                stock.stockOrderVol = strArray[0x10].Trim();
                stock.StockFilledPriceAvg = strArray[0x11].Trim();
                stock.StockFilledVol = strArray[0x12].Trim();
                stock.StockFilledFee = strArray[0x13].Trim();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
            // After a failure part way through, the values read before the exception stay set and
            // the rest stay null.
            return stock;
        }
    }
}
