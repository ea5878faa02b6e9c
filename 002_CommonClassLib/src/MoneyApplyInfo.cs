/*
 * Defines three '@'-delimited transfer objects built on NetParent: a deposit request, the record
 * returned for it, and a client/date-range query. Each one overrides MyToString to join its
 * properties in a fixed order and MyReadString to split the same string back by index. Each also
 * hides MyPropToString with a static list of the property names in that order. The three methods
 * of a class must stay in step, so a new field goes at the same position in all three. No value
 * may contain '@', because the reader splits on every '@' and one extra sign shifts all later
 * fields.
 */
namespace CommonClassLib
{
    /// <summary>
    /// 入金申请传送类。
    /// </summary>
    public class MoneyApplyInfo : NetParent
    {
        public string clientNo
        {
            get;set;
        }

        public string type
        {
            get;set;
        }

        public string inMethod
        {
            get;set;
        }

        public string moneyUsing
        {
            get;set;
        }

        public string currencyNo
        {
            get;set;
        }

        public decimal money
        {
            get;set;
        }

        public string memo
        {
            get;set;
        }

        public string inBankName
        {
            get;set;
        }

        public string inUserName
        {
            get;set;
        }

        public string inAccountNo
        {
            get;set;
        }

        public string outBankName
        {
            get;set;
        }

        public string outUserName
        {
            get;set;
        }

        public string outAccountNo
        {
            get;set;
        }

        public string accountType
        {
            get;set;
        }

        public string toFuturesAccountNo
        {
            get;set;
        }

        public string validDate
        {
            get;set;
        }

        public string transferMethod
        {
            get;set;
        }

        public override string MyToString()
        {
            return clientNo + "@" + type + "@" + inMethod + "@" + moneyUsing + "@" + currencyNo + "@" + money.ToString() + "@" + memo
                + "@" + inBankName + "@" + inUserName + "@" + inAccountNo + "@" + outBankName + "@" + outUserName + "@" + outAccountNo + "@" + accountType + "@" + toFuturesAccountNo + "@" + validDate + "@" + transferMethod;
        }

        public override void MyReadString(string temp)
        {
            // The first seven fields, clientNo through memo, are required, and a string with fewer
            // parts throws IndexOutOfRangeException at the first missing index.
            string[] arrayTemp = temp.Split(new char[] { '@' });

            int i = 0;
            clientNo = arrayTemp[i++];
            type = arrayTemp[i++];
            inMethod = arrayTemp[i++];
            moneyUsing = arrayTemp[i++];
            currencyNo = arrayTemp[i++];
            // money is the only non-string field, and its text goes through
            // CommonFunction.StringToDecimal.
            money = CommonFunction.StringToDecimal(arrayTemp[i++]);
            memo = arrayTemp[i++];
            // The remaining ten fields are optional and are read in order. Reading stops at the
            // first missing index and leaves later properties with their existing values, so a
            // seven-field string is accepted.
            if (arrayTemp.Length > i)
            {
                inBankName = arrayTemp[i++];
            }
            if (arrayTemp.Length > i)
            {
                inUserName = arrayTemp[i++];
            }
            if (arrayTemp.Length > i)
            {
                inAccountNo = arrayTemp[i++];
            }
            if (arrayTemp.Length > i)
            {
                outBankName = arrayTemp[i++];
            }
            if (arrayTemp.Length > i)
            {
                outUserName = arrayTemp[i++];
            }
            if (arrayTemp.Length > i)
            {
                outAccountNo = arrayTemp[i++];
            }
            if (arrayTemp.Length > i)
            {
                accountType = arrayTemp[i++];
            }
            if (arrayTemp.Length > i)
            {
                toFuturesAccountNo = arrayTemp[i++];
            }
            if (arrayTemp.Length > i)
            {
                validDate = arrayTemp[i++];
            }
            if (arrayTemp.Length > i)
            {
                transferMethod = arrayTemp[i++];
            }

        }

        /// <summary>
        /// Returns the names in exactly the order MyToString writes values, so splitting both
        /// strings on '@' pairs each name with its value by index.
        /// </summary>
        public static string MyPropToString()
        {
            return "clientNo" + "@" + "type" + "@" + "inMethod" + "@" + "moneyUsing" + "@" + "currencyNo" + "@" + "money" + "@" + "memo" + "@" + "inBankName" + "@" + "inUserName"
                + "@" + "inAccountNo" + "@" + "outBankName" + "@" + "outUserName" + "@" + "outAccountNo" + "@" + "accountType" + "@" + "toFuturesAccountNo" + "@" + "validDate" + "@" + "transferMethod";
        }
    }



    /// <summary>
    /// Response counterpart with 18 fields, and its wire order differs from the request. memo comes
    /// after outAccountNo instead of after money, and the user names, accountType and
    /// toFuturesAccountNo follow applyStatus. A request string read by this class would therefore
    /// put values into the wrong properties.
    /// </summary>
    public class MoneyApplyResponseInfo : NetParent
    {
        public string clientNo
        {
            get;set;
        }

        public string type
        {
            get;set;
        }

        public string inMethod
        {
            get;set;
        }

        public string moneyUsing
        {
            get;set;
        }

        public string currencyNo
        {
            get;set;
        }

        public decimal money
        {
            get;set;
        }

        public string inBankName
        {
            get;set;
        }

        public string inAccountNo
        {
            get;set;
        }

        public string outBankName
        {
            get;set;
        }

        public string outAccountNo
        {
            get;set;
        }

        public string memo
        {
            get;set;
        }

        public string sequenceNo
        {
            get;set;
        }

        public string applyDateTime
        {
            get;set;
        }

        public string applyStatus
        {
            get;set;
        }

        public string inUserName
        {
            get;set;
        }

        public string outUserName
        {
            get;set;
        }

        public string accountType
        {
            get;set;
        }

        public string toFuturesAccountNo
        {
            get;set;
        }

        public override string MyToString()
        {
            // Writes 18 fields joined by 17 '@' signs, and null properties become empty fields.
            return clientNo + "@" + type + "@" + inMethod + "@" + moneyUsing + "@" + currencyNo + "@" + money.ToString() + "@" + inBankName
                 + "@" + inAccountNo + "@" + outBankName + "@" + outAccountNo + "@" + memo + "@" + sequenceNo
                 + "@" + applyDateTime + "@" + applyStatus + "@" + inUserName + "@" + outUserName + "@" + accountType
                 + "@" + toFuturesAccountNo;
        }

        public override void MyReadString(string temp)
        {
            string[] arrayTemp = temp.Split(new char[] { '@' });

            // The first fourteen fields, clientNo through applyStatus, are required, and fewer
            // parts throws IndexOutOfRangeException.
            int i = 0;
            clientNo = arrayTemp[i++];
            type = arrayTemp[i++];
            inMethod = arrayTemp[i++];
            moneyUsing = arrayTemp[i++];
            currencyNo = arrayTemp[i++];
            money = CommonFunction.StringToDecimal(arrayTemp[i++]);
            inBankName = arrayTemp[i++];
            inAccountNo = arrayTemp[i++];
            outBankName = arrayTemp[i++];
            outAccountNo = arrayTemp[i++];
            memo = arrayTemp[i++];
            sequenceNo = arrayTemp[i++];
            applyDateTime = arrayTemp[i++];
            applyStatus = arrayTemp[i++];
            // The last four fields are optional and keep their previous values when absent.
            // Example: a 16-part string sets inUserName and outUserName but leaves accountType and
            // toFuturesAccountNo unchanged.
            if (arrayTemp.Length > i)
            {
                inUserName = arrayTemp[i++];

            }
            if (arrayTemp.Length > i)
            {
                outUserName = arrayTemp[i++];

            }
            if (arrayTemp.Length > i)
            {
                accountType = arrayTemp[i++];

            }
            if (arrayTemp.Length > i)
            {
                toFuturesAccountNo = arrayTemp[i++];

            }
        }

        /// <summary>
        /// Must list names in the same order as MyToString above, which is not the request class's
        /// order.
        /// </summary>
        public static string MyPropToString()
        {
            return "clientNo"
                 + "@" + "type"
                 + "@" + "inMethod"
                 + "@" + "moneyUsing"
                 + "@" + "currencyNo"
                 + "@" + "money"
                 + "@" + "inBankName"
                 + "@" + "inAccountNo"
                 + "@" + "outBankName"
                 + "@" + "outAccountNo"
                 + "@" + "memo"
                 + "@" + "sequenceNo"
                 + "@" + "applyDateTime"
                 + "@" + "applyStatus"
                 + "@" + "inUserName"
                 + "@" + "outUserName"
                 + "@" + "accountType"
                 + "@" + "toFuturesAccountNo";
        }
    }

    /// <summary>
    /// 入金申请查询传送类。
    /// </summary>
    public class MoneyApplySearchInfo : NetParent
    {
        public string clientNo
        {
            get;set;
        }

        public string beginDate
        {
            get;set;
        }

        public string endDate
        {
            get;set;
        }

        public override string MyToString()
        {
            return clientNo + "@" + beginDate + "@" + endDate;
        }

        public override void MyReadString(string temp)
        {
            // Exactly three fields are expected: fewer than three parts throws
            // IndexOutOfRangeException, and anything after the third is ignored. The dates stay
            // text and are not format-checked here.
            string[] arrayTemp = temp.Split(new char[] { '@' });
            clientNo = arrayTemp[0];
            beginDate = arrayTemp[1];
            endDate = arrayTemp[2];
        }

        /// <summary>
        /// getPropString
        /// </summary>
        /// <returns>属性</returns>
        public static string MyPropToString()
        {
            return "clientNo" + "@" + "beginDate" + "@" + "endDate";
        }
    }
}
