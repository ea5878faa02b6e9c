/*
 * Holds one account's funds, margin and position figures as settable properties and moves them to
 * and from a single '@'-separated line of text. MyToString writes 46 values in a fixed order.
 * MyReadString splits such a line and assigns each piece back by position. MyPropToString returns
 * the property names in that same order, so the three lists must be changed together. Only the
 * first 15 positions are required when reading; later ones are read only if present, so a line
 * carrying just the leading fields still loads.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// Overrides NetParent's MyToString and MyReadString and adds no other behaviour beyond the
    /// properties. Most figures are decimal. status and the order and hold counts are int, and the
    /// identifier fields and isCanceled are strings.
    /// </summary>
    public class AccountInfo:NetParent
    {
        #region AccountInfo
        /// <summary>
        /// Declared first but written at position 14, after outMoney. Readers must follow the
        /// MyToString order, not declaration order.
        /// </summary>
        public string clientNo
        {
            get;
            set;
        }
        /// <summary>
        /// Always piece 0 of the text line, followed by currencyNo at piece 1.
        /// </summary>
        public string accountNo
        {
            get;
            set;
        }
        public string currencyNo
        {
            get;
            set;
        }
        public decimal available
        {
            get;
            set;
        }
        public decimal yAvailable
        {
            get;
            set;
        }
        public decimal canCashOut
        {
            get;
            set;
        }
        public decimal money
        {
            get;
            set;
        }
        public decimal expiredProfit
        {
            get;
            set;
        }
        public decimal frozenDeposit
        {
            get;
            set;
        }
        public decimal fee
        {
            get;
            set;
        }
        public decimal deposit
        {
            get;
            set;
        }
        public decimal keepDeposit
        {
            get;
            set;
        }
        /// <summary>
        /// Held as an int and read back at position 11 through CommonFunction.StringToInt, not
        /// StringToDecimal.
        /// </summary>
        public int status
        {
            get;
            set;
        }
        public decimal inMoney
        {
            get;
            set;
        }
        public decimal outMoney
        {
            get;
            set;
        }
        public decimal unexpiredProfit
        {
            get;
            set;
        }
        public decimal todayTotal
        {
            get;
            set;
        }
        public decimal unaccountProfit
        {
            get;
            set;
        }
        public decimal royalty
        {
            get;
            set;
        }
        public string exchangeNo
        {
            get;
            set;
        }
        public string contractNo
        {
            get;
            set;
        }
        public string orderNo
        {
            get;
            set;
        }
        public int orderNumber
        {
            get;
            set;
        }
        public int filledNumber
        {
            get;
            set;
        }
        public decimal filledAdvPrice
        {
            get;
            set;
        }
        public int buyHoldNumber
        {
            get;
            set;
        }
        public decimal buyHoldOpenPrice
        {
            get;
            set;
        }
        public decimal buyHoldPrice
        {
            get;
            set;
        }
        public int saleHoldNumber
        {
            get;
            set;
        }
        public decimal saleHoldOpenPrice
        {
            get;
            set;
        }
        public decimal saleHoldPrice
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as text and copied verbatim at position 31, with no conversion in either direction.
        /// </summary>
        public string isCanceled
        {
            get;
            set;
        }
        public decimal filledTotalFee
        {
            get;
            set;
        }
        public decimal credit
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
        public decimal FMortgageMoney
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
        #endregion

        #region 本类实现的必要方法
        /// <summary>
        /// 将本实体类转换为字符串表现形式，用于跨进程通信
        /// </summary>
        public override string MyToString()
        {
            return accountNo + "@" + currencyNo + "@" + available.ToString() + "@" + yAvailable.ToString() + "@" + canCashOut.ToString() + "@" + money.ToString()
                + "@" + expiredProfit.ToString() + "@" + frozenDeposit.ToString() + "@" + fee.ToString() + "@" + deposit.ToString() + "@" + keepDeposit.ToString()
                + "@" + status.ToString() + "@" + inMoney.ToString() + "@" + outMoney.ToString() + "@" + clientNo +
                "@" + unexpiredProfit.ToString() + "@" + todayTotal.ToString() + "@" + unaccountProfit.ToString() + "@" + royalty.ToString() + "@" + exchangeNo +
                "@" + contractNo + "@" + orderNo + "@" + orderNumber.ToString() + "@" + filledNumber.ToString() + "@" + filledAdvPrice.ToString()
                + "@" + buyHoldNumber.ToString() + "@" + buyHoldOpenPrice.ToString() + "@" + buyHoldPrice.ToString() + "@" + saleHoldNumber.ToString()
                + "@" + saleHoldOpenPrice.ToString() + "@" + saleHoldPrice.ToString() + "@" + isCanceled + "@" + filledTotalFee.ToString() + "@" + credit.ToString() + "@" + MarginLimit.ToString()
                + "@" + BorrowValue.ToString() + "@" + FMortgageMoney.ToString() + "@" + T1.ToString() + "@" + T2.ToString() + "@" + T3.ToString() + "@" + TN.ToString()
                + "@" + tradeLimit.ToString() + "@" + FCrossMax.ToString() + "@" + SellFreezenMoney.ToString() + "@" + SellInterest.ToString() + "@" + SellNeedAddMargin.ToString();
        }

        /// <summary>
        /// 根据跨进程通信的字符串表现形式实例化本实体类对象
        /// </summary>
        public override void MyReadString(string temp)
        {
            // Split keeps empty pieces, so a blank field still occupies its index, and a full line
            // gives exactly 46 entries.
            string[] outArray = temp.Split(new Char[] { '@' });

            // Positions 0 to 14 are read without any length check. A line with fewer than 15
            // pieces throws IndexOutOfRangeException partway through, and the properties assigned
            // before the throw keep their new values.
            accountNo = outArray[0]; currencyNo = outArray[1];
            // Numeric pieces are converted with CommonFunction.StringToDecimal, in the same order
            // MyToString wrote them.
            available = CommonFunction.StringToDecimal(outArray[2]); yAvailable = CommonFunction.StringToDecimal(outArray[3]); canCashOut = CommonFunction.StringToDecimal(outArray[4]);
            money = CommonFunction.StringToDecimal(outArray[5]);
            expiredProfit = CommonFunction.StringToDecimal(outArray[6]);
            frozenDeposit = CommonFunction.StringToDecimal(outArray[7]);
            fee = CommonFunction.StringToDecimal(outArray[8]);
            deposit = CommonFunction.StringToDecimal(outArray[9]);
            keepDeposit = CommonFunction.StringToDecimal(outArray[10]);
            status = CommonFunction.StringToInt(outArray[11]);
            inMoney = CommonFunction.StringToDecimal(outArray[12]); outMoney = CommonFunction.StringToDecimal(outArray[13]);
            clientNo = outArray[14];

            // From position 15 on, every field is guarded by a length check. A line of 20 pieces
            // sets unexpiredProfit through exchangeNo (indices 15 to 19). contractNo and every
            // later property keep whatever value the object already held; they are not reset to
            // zero or null.
            if (outArray.Length > 15)
            {
                unexpiredProfit = CommonFunction.StringToDecimal(outArray[15]);
            }
            if (outArray.Length > 16)
            {
                todayTotal = CommonFunction.StringToDecimal(outArray[16]);
            }
            if (outArray.Length > 17)
            {
                unaccountProfit = CommonFunction.StringToDecimal(outArray[17]);
            }
            if (outArray.Length > 18)
            {
                royalty = CommonFunction.StringToDecimal(outArray[18]);
            }
            // exchangeNo, contractNo and orderNo at 19 to 21 are text and are copied without
            // conversion.
            if (outArray.Length > 19)
            {
                exchangeNo = outArray[19];
            }
            if (outArray.Length > 20)
            {
                contractNo = outArray[20];
            }
            if (outArray.Length > 21)
            {
                orderNo = outArray[21];
            }
            // The counts at 22, 23, 25 and 28 use StringToInt, while the prices between them use
            // StringToDecimal. A new field must use the converter that matches its property type.
            if (outArray.Length > 22)
            {
                orderNumber = CommonFunction.StringToInt(outArray[22]);
            }
            if (outArray.Length > 23)
            {
                filledNumber = CommonFunction.StringToInt(outArray[23]);
            }
            if (outArray.Length > 24)
            {
                filledAdvPrice = CommonFunction.StringToDecimal(outArray[24]);
            }
            if (outArray.Length > 25)
            {
                buyHoldNumber = CommonFunction.StringToInt(outArray[25]);
            }
            if (outArray.Length > 26)
            {
                buyHoldOpenPrice = CommonFunction.StringToDecimal(outArray[26]);
            }
            if (outArray.Length > 27)
            {
                buyHoldPrice = CommonFunction.StringToDecimal(outArray[27]);
            }
            if (outArray.Length > 28)
            {
                saleHoldNumber = CommonFunction.StringToInt(outArray[28]);
            }
            if (outArray.Length > 29)
            {
                saleHoldOpenPrice = CommonFunction.StringToDecimal(outArray[29]);
            }
            if (outArray.Length > 30)
            {
                saleHoldPrice = CommonFunction.StringToDecimal(outArray[30]);
            }
            if (outArray.Length > 31)
            {
                isCanceled = outArray[31];
            }
            if (outArray.Length > 32)
            {
                filledTotalFee = CommonFunction.StringToDecimal(outArray[32]);
            }
            if (outArray.Length > 33)
            {
                credit = CommonFunction.StringToDecimal(outArray[33]);
            }
            if (outArray.Length > 34)
            {
                MarginLimit = CommonFunction.StringToDecimal(outArray[34]);
            }
            if (outArray.Length > 35)
            {
                BorrowValue = CommonFunction.StringToDecimal(outArray[35]);
            }
            if (outArray.Length > 36)
            {
                FMortgageMoney = CommonFunction.StringToDecimal(outArray[36]);
            }
            if (outArray.Length > 37)
            {
                T1 = CommonFunction.StringToDecimal(outArray[37]);
            }
            if (outArray.Length > 38)
            {
                T2 = CommonFunction.StringToDecimal(outArray[38]);
            }
            if (outArray.Length > 39)
            {
                T3 = CommonFunction.StringToDecimal(outArray[39]);
            }
            if (outArray.Length > 40)
            {
                TN = CommonFunction.StringToDecimal(outArray[40]);
            }
            if (outArray.Length > 41)
            {
                tradeLimit = CommonFunction.StringToDecimal(outArray[41]);
            }
            if (outArray.Length > 42)
            {
                FCrossMax = CommonFunction.StringToDecimal(outArray[42]);
            }
            if (outArray.Length > 43)
            {
                SellFreezenMoney = CommonFunction.StringToDecimal(outArray[43]);
            }
            if (outArray.Length > 44)
            {
                SellInterest = CommonFunction.StringToDecimal(outArray[44]);
            }
            // Index 45 is the last position MyToString writes. A field added to the format needs a
            // term at the end of MyToString, a guarded read at index 46 here, and its name
            // appended to MyPropToString.
            if (outArray.Length > 45)
            {
                SellNeedAddMargin = CommonFunction.StringToDecimal(outArray[45]);
            }
        }

        /// <summary>
        /// Gives the 46 property names in exactly the order MyToString writes values. Splitting
        /// both on '@' pairs each name with its value by index; for example, piece 14 of each is
        /// clientNo.
        /// </summary>
        public static string MyPropToString()
        {
            return "accountNo@currencyNo@available@yAvailable@canCashOut@money@expiredProfit@frozenDeposit@fee@deposit@keepDeposit@status@inMoney@outMoney@clientNo@unexpiredProfit@todayTotal@unaccountProfit@royalty@exchangeNo@contractNo@orderNo@orderNumber@filledNumber@filledAdvPrice@buyHoldNumber@buyHoldOpenPrice@buyHoldPrice@saleHoldNumber@saleHoldOpenPrice@saleHoldPrice@isCanceled@filledTotalFee@credit@MarginLimit@BorrowValue@FMortgageMoney@T1@T2@T3@TN@tradeLimit@FCrossMax@SellFreezenMoney@SellInterest@SellNeedAddMargin";
        }
        #endregion
    }
}
