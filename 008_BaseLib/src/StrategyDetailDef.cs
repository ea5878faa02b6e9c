/*
 * Holds one strategy detail: its contract, order settings, trade account fields and latest quote
 * values, mostly as plain settable members. Contract codes can be converted between two forms. The
 * instance property ConversionCode maps the stored code one way. The static GetCode maps a given
 * code the other way. Both convert only for inner futures exchanges while the global change-code
 * flag is set; otherwise the code passes through unchanged.
 */
using System;

namespace BaseLib
{
    /// <summary>
    /// 策略明细定义类
    /// </summary>
    public class StrategyDetailDef
    {
        public string fKeyId { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// 主连约
        /// </summary>
        public string fCode { get; set; }

        public string indexNo { get; set; }

        /// <summary>
        /// 交易所
        /// </summary>
        public string exchangeNo { get; set; }

        /// <summary>
        /// 合约代码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 合约代码
        /// </summary>
        public string ConversionCode
        {
            // Computed on every read and never stored, so changing exchangeNo, code or the global
            // flag changes the result at once. Unlike GetCode, this getter has no try/catch, so an
            // exception from the conversion reaches the caller.
            get
            {
                // Both conditions must hold. For example, an exchange that isInnerFuturesContract
                // rejects returns code as is, whatever the flag says.
                if (GlobalFunctions.isInnerFuturesContract(exchangeNo) && GlobalValues.IsFuturesInnerRequestMarketNeedChangeCodeFlag)
                {
                    return GlobalFunctions.getFuturesInnerZdCodeByUpCode(code);
                }
                return code;
            }
        }

        /// <summary>
        /// 合约类型
        /// </summary>
        public string codeType { get; set; }

        /// <summary>
        /// 方向 0:买入 1:卖出
        /// </summary>
        public int direct { get; set; }

        /// <summary>
        /// 开平类型 0:开仓 1:平仓
        /// </summary>
        public int model { get; set; }

        /// <summary>
        /// 价格类型 0:市价 1:对方价 2:本方价 3:指定价
        /// </summary>
        public int priceType { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal quantity { get; set; }

        /// <summary>
        /// 超价
        /// </summary>
        public decimal priceTolerance{ get; set; }
        /// <summary>
        /// 超价参数
        /// </summary>
        public decimal priceParam = 1;

        /// <summary>
        /// 买价
        /// </summary>
        public string buyPrice { get; set; }

        /// <summary>
        /// 卖价
        /// </summary>
        public string salePrice { get; set; }

        public string tradeUserId { get; set; }

        public string tradeUserPwd { get; set; }

        public string tradeBroker { get; set; }

        public string tradeServer { get; set; }

        public int mainRangeReal { get; set; }

        #region 行情接收相关变更字段
        public string codeName { get; set; }
        public string codeHandler { get; set; }
        #endregion

        /// <summary>
        /// These quote and order values are kept as strings, so a caller doing arithmetic on them
        /// must parse them first.
        /// </summary>
        public string SaleBuy { get; set; }
        public string orderType { get; set; }
        public string orderIf { get; set; }
        public string otherMedth { get; set; }
        public string newPrice { get; set; }
        public string newNum { get; set; }
        public string buyNum { get; set; }
        public string saleNum { get; set; }
        public string yClosePrice { get; set; }
        public string openPrice { get; set; }
        public string closePrice { get; set; }
        public string strategyNo { get; set; }
        public string orderMethod { get; set; }
        public int SuportQuantity { get; set; }
        public int MinMove { get; set; }
        public int TimerOrder { get; set; }
        public int TimerOrderPrice { get; set; }
        public int ZhiSunOrder { get; set; }
        public int TimerPingCang { get; set; }

        /// <summary>
        /// These five are public fields rather than properties, and they start as empty strings
        /// rather than null, unlike the string properties above.
        /// </summary>
        public string TimerOrderBeyondNum = "";
        public string TimerOrderPriceBeyondNum = "";
        public string TimerOrderPriceTriggerNum = "";
        public string ZhiSunOrderBeyondNum = "";
        public string TimerPingCangBeyondNum = "";
        public int safeDeep { get; set; }
        public int mainRange { get; set; }

        #region 静态方法
        /// <summary>
        /// Maps the opposite way to ConversionCode, from the Zd form to the Up form, under the same
        /// exchange and flag test. The parameter is reassigned only after the conversion call
        /// returns, so if anything throws, code still holds the caller's input.
        /// </summary>
        public static string GetCode(string exchangeCode, string code)
        {
            try
            {
                if (GlobalFunctions.isInnerFuturesContract(exchangeCode) && GlobalValues.IsFuturesInnerRequestMarketNeedChangeCodeFlag)
                {
                    code = GlobalFunctions.getFuturesInnerUpCodeByZdCode(code);
                }
                return code;
            }
            catch (Exception ex)
            {
                // Logs the exception and then falls back to the unconverted input instead of
                // throwing, so callers always get a code back.
                GlobalFunctions.logException(ex);
                return code;
            }
        }
        #endregion
    }
}
