/*
 * Carries an account's balance summary and converts it to and from one '@'-separated line.
 * MyToString writes 41 values, MyReadString splits a line and assigns the pieces by index, and
 * MyPropToString lists the names in that order, so all three must change together. The first 17
 * pieces are required, while positions 17 to 40 are read only when present. The money values in
 * the leading block are held as strings and pass through unchanged. Most later ones are decimals
 * converted with CommonFunction.StringToDecimal.
 */
using System;

namespace CommonClassLib
{
    #region AccountResponseInfo
    /// <summary>
    /// Marked Serializable, so besides the '@' text form it can go through .NET serialization. The
    /// properties are plain auto-properties with no validation.
    /// </summary>
    [Serializable()]
    public class AccountResponseInfo : NetParent
    {
        /// <summary>
        /// Written first, at position 0, ahead of accountNo, even though accountNo is declared much
        /// later.
        /// </summary>
        public string userId
        {
            get;
            set;
        }
        /// <summary>
        /// A string here, unlike the decimal inMoney in AccountInfo. The text is copied through as
        /// received, with no numeric parsing.
        /// </summary>
        public string inMoney
        {
            get;
            set;
        }
        public string outMoney 
        {
            get;
            set;
        }
        public string todayCanUse
        {
            get;
            set;
        }
        public string todayAmount
        {
            get;
            set;
        }
        public string todayBalance
        {
            get;
            set;
        }
        public string freezenMoney
        {
            get;
            set;
        }
        public string commission
        {
            get;
            set;
        }
        public string margin
        {
            get;
            set;
        }
        /// <summary>
        /// Written at position 2, before oldBalance (3) and oldAmount (4), which differs from the
        /// declaration order of these three.
        /// </summary>
        public string oldCanUse
        {
            get;
            set;
        }
       public string oldAmount
        {
            get;
            set;
        }
       public string oldBalance
        {
            get;
            set;
        }
        public string floatingProfit
        {
            get;
            set;
        }
        public string currencyNo
        {
            get;
            set;
        }
        /// <summary>
        /// Sits at position 19, after unexpiredProfit (17) and the text field currencyNo (18), not
        /// where its declaration suggests.
        /// </summary>
        public decimal currencyRate
        {
            get;
            set;
        }
        public decimal unexpiredProfit
        {
            get;
            set;
        }
        public decimal unaccountProfit
        {
            get;
            set;
        }
        public decimal keepDeposit
        {
            get;
            set;
        }
        public decimal royalty
        {
            get;
            set;
        }
        public decimal credit
        {
            get;
            set;
        }
        public decimal FAddCapital
        {
            get;
            set;
        }
        public decimal FIniEquity
        {
            get;
            set;
        }
        public string accountNo
        {
            get;
            set;
        }
        public decimal FMortgageMoney
        {
            get;
            set;
        }
        public decimal MarginLimit
        {
            get;
            set;
        }
        public decimal BorrowValue
        {
            get;
            set;
        }
        public decimal T1
        {
            get;
            set;
        }
        public decimal T2
        {
            get;
            set;
        }
        public decimal T3
        {
            get;
            set;
        }
        public decimal TN
        {
            get;
            set;
        }
        public decimal tradeLimit
        {
            get;
            set;
        }
        public decimal FCanCashOut
        {
            get;
            set;
        }
        public decimal FAccruedCrInt
        {
            get;
            set;
        }
        public decimal FAccruedDrInt
        {
            get;
            set;
        }
        public decimal FCrossMax
        {
            get;
            set;
        }
        public decimal SellFreezenMoney
        {
            get;
            set;
        }
        public decimal SellInterest
        {
            get;
            set;
        }
        public decimal SellNeedAddMargin
        {
            get;
            set;
        }
        /// <summary>
        /// Declared near the end but written at position 14, inside the required block, together
        /// with profitRate (15) and riskRate (16).
        /// </summary>
        public string netProfit
        {
            get;
            set;
        }
        public string profitRate
        {
            get;
            set;
        }
        public string riskRate
        {
            get;
            set;
        }

        #region 本类实现的必要方法
        /// <summary>
        /// 将本实体类转换为字符串表现形式，用于跨进程通信
        /// </summary>
        public override string MyToString()
        {
            // Strings are joined as they are and decimals go through ToString, giving 40
            // separators. A null string property becomes an empty piece, so after MyReadString it
            // is "" rather than null. No value may contain '@', because the join adds no escaping
            // and a stray '@' would shift every later index.
            return userId + "@" + accountNo + "@" + oldCanUse + "@" + oldBalance + "@" + oldAmount
                + "@" + inMoney + "@" + outMoney + "@" + todayCanUse
                + "@" + todayBalance + "@" + todayAmount
                + "@" + freezenMoney + "@" + margin + "@" + commission
                + "@" + floatingProfit + "@" + netProfit + "@" + profitRate + "@" + riskRate
                + "@" + unexpiredProfit.ToString() + "@" + currencyNo + "@" + currencyRate.ToString()
                + "@" + unaccountProfit.ToString() + "@" + keepDeposit.ToString() + "@" + royalty.ToString() + "@" + credit.ToString()
                + "@" + FAddCapital.ToString() + "@" + FIniEquity.ToString() + "@" + FMortgageMoney.ToString() + "@" + MarginLimit.ToString() + "@" + BorrowValue.ToString()
                + "@" + T1.ToString() + "@" + T2.ToString() + "@" + T3.ToString() + "@" + TN.ToString() + "@" + tradeLimit.ToString() + "@" + FCanCashOut.ToString()
                + "@" + FAccruedCrInt.ToString() + "@" + FAccruedDrInt.ToString() + "@" + FCrossMax.ToString() + "@"
                + SellFreezenMoney.ToString() + "@" + SellInterest.ToString() + "@" + SellNeedAddMargin.ToString();
        }

        /// <summary>
        /// 根据跨进程通信的字符串表现形式实例化本实体类对象
        /// </summary>
        public override void MyReadString(string temp)
        {
            // Split keeps empty pieces, so blank fields stay in their slots. Indices 0 to 16 are
            // then read without checks. A line with fewer than 17 pieces throws
            // IndexOutOfRangeException partway through, after the earlier properties have already
            // been overwritten.
            string[] outArray = temp.Split(new Char[] { '@' });
            userId = outArray[0];
            accountNo = outArray[1];
            oldCanUse = outArray[2];
            oldBalance = outArray[3];
            oldAmount = outArray[4];
            inMoney = outArray[5];
            outMoney = outArray[6];
            todayCanUse = outArray[7];
            todayBalance = outArray[8];
            todayAmount = outArray[9];
            freezenMoney = outArray[10];
            margin = outArray[11];
            commission = outArray[12];
            floatingProfit = outArray[13];
            netProfit = outArray[14];
            profitRate = outArray[15];
            riskRate = outArray[16];
            // Every later field is guarded by a length check and converted to decimal, except
            // currencyNo at 18, which is text. With 20 pieces, for instance, unexpiredProfit,
            // currencyNo and currencyRate are set, and unaccountProfit onward keep their previous
            // values.
            if (outArray.Length > 17)
            {
                unexpiredProfit = CommonFunction.StringToDecimal(outArray[17]);
            }
            if (outArray.Length > 18)
            {
                currencyNo = outArray[18];
            }
            if (outArray.Length > 19)
            {
                currencyRate = CommonFunction.StringToDecimal(outArray[19]);
            }
            if (outArray.Length > 20)
            {
                unaccountProfit = CommonFunction.StringToDecimal(outArray[20]);
            }
            if (outArray.Length > 21)
            {
                keepDeposit = CommonFunction.StringToDecimal(outArray[21]);
            }
            if (outArray.Length > 22)
            {
                royalty = CommonFunction.StringToDecimal(outArray[22]);
            }
            if (outArray.Length > 23)
            {
                credit = CommonFunction.StringToDecimal(outArray[23]);
            }
            if (outArray.Length > 24)
            {
                FAddCapital = CommonFunction.StringToDecimal(outArray[24]);
            }
            if (outArray.Length > 25)
            {
                FIniEquity = CommonFunction.StringToDecimal(outArray[25]);
            }
            if (outArray.Length > 26)
            {
                FMortgageMoney = CommonFunction.StringToDecimal(outArray[26]);
            }
            if (outArray.Length > 27)
            {
                MarginLimit = CommonFunction.StringToDecimal(outArray[27]);
            }
            if (outArray.Length > 28)
            {
                BorrowValue = CommonFunction.StringToDecimal(outArray[28]);
            }
            if (outArray.Length > 29)
            {
                T1 = CommonFunction.StringToDecimal(outArray[29]);
            }
            if (outArray.Length > 30)
            {
                T2 = CommonFunction.StringToDecimal(outArray[30]);
            }
            if (outArray.Length > 31)
            {
                T3 = CommonFunction.StringToDecimal(outArray[31]);
            }
            if (outArray.Length > 32)
            {
                TN = CommonFunction.StringToDecimal(outArray[32]);
            }
            if (outArray.Length > 33)
            {
                tradeLimit = CommonFunction.StringToDecimal(outArray[33]);
            }
            if (outArray.Length > 34)
            {
                FCanCashOut = CommonFunction.StringToDecimal(outArray[34]);
            }
            if (outArray.Length > 35)
            {
                FAccruedCrInt = CommonFunction.StringToDecimal(outArray[35]);
            }
            if (outArray.Length > 36)
            {
                FAccruedDrInt = CommonFunction.StringToDecimal(outArray[36]);
            }
            if (outArray.Length > 37)
            {
                FCrossMax = CommonFunction.StringToDecimal(outArray[37]);
            }
            if (outArray.Length > 38)
            {
                SellFreezenMoney = CommonFunction.StringToDecimal(outArray[38]);
            }
            if (outArray.Length > 39)
            {
                SellInterest = CommonFunction.StringToDecimal(outArray[39]);
            }
            // Position 40 is the last value written. A new field needs a term at the end of
            // MyToString, a guarded read at 41 here, and a name at the end of MyPropToString.
            if (outArray.Length > 40)
            {
                SellNeedAddMargin = CommonFunction.StringToDecimal(outArray[40]);
            }
        }

        /// <summary>
        /// Returns the 41 names split across string literals. Concatenated, they match the
        /// MyToString order piece for piece; for example, piece 19 is currencyRate in both.
        /// </summary>
        public static string MyPropToString()
        {
            return "userId@accountNo@oldCanUse@oldBalance@oldAmount@inMoney@outMoney@todayCanUse@todayBalance" +
                "@todayAmount@freezenMoney@margin@commission@floatingProfit@netProfit@profitRate@riskRate" +
                "@unexpiredProfit@currencyNo@currencyRate@unaccountProfit@keepDeposit@royalty@credit" +
                "@FAddCapital@FIniEquity@FMortgageMoney@MarginLimit@BorrowValue@T1@T2@T3@TN@tradeLimit" +
                "@FCanCashOut@FAccruedCrInt@FAccruedDrInt@FCrossMax@SellFreezenMoney@SellInterest@SellNeedAddMargin";

        }
        #endregion
    }
    #endregion
}
