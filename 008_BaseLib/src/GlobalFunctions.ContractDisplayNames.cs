/*
 * These static helpers turn contract, commodity, exchange and currency records into display
 * strings chosen by GlobalValues.currentLanguage. For "en-US" or "zh-TW" most of them return an
 * English name, falling back to a code when that name is empty or only whitespace, while any other
 * language gets the local name field. The lookups by UseContract or ContractStockHK search the
 * shared GlobalValues lists by code, and the currency ones hand the match to
 * getCurrencyNameByCurrencyInfo. Each method returns "" for null input, and also after logging an
 * exception through logException.
 */
using System;
using CommonClassLib;
using System.Windows.Forms;
using System.Linq;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using BaseLib.Bean;

namespace BaseLib
{
    public partial class GlobalFunctions
    {





        /// <summary>
        /// 取合约名称
        /// </summary>
        public static string getContractNameByUseContract(UseContract tmp)
        {
            // Any exception is logged and turned into "", so callers cannot tell a failure from an
            // empty name.
            try
            {
                if (tmp == null) return "";
                // Both "en-US" and "zh-TW" take the English branch; every other language value
                // falls through to the local-name branch.
                if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                {
                    // The check ignores whitespace: with ContractFNameEN = "  " the trimmed value
                    // is empty, so the contract code is returned instead.
                    if (string.IsNullOrEmpty(nvl(tmp.ContractFNameEN).Trim()))
                    {
                        return tmp.code;
                    }
                    else
                    {
                        return tmp.ContractFNameEN;
                    }
                }
                else
                {
                    // The local branch has no fallback, so whatever ContractFName holds, empty
                    // included, is returned as it is.
                    return tmp.ContractFName;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 取品种名称
        /// </summary>
        public static string getCommodityNameByUseContract(UseContract tmp)
        {
            try
            {
                if (tmp == null) return "";
                if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                {
                    // This follows the contract rule but uses commodity fields, falling back to
                    // FCommodityNo when the English commodity name is blank.
                    if (string.IsNullOrEmpty(nvl(tmp.CommodityFNameEN).Trim()))
                    {
                        return tmp.FCommodityNo;
                    }
                    else
                    {
                        return tmp.CommodityFNameEN;
                    }
                }
                else
                {
                    return tmp.CommodityFName;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 取股票合约名称
        /// </summary>
        public static string getContractNameByContractStockHK(ContractStockHK tmp)
        {
            try
            {
                if (tmp == null) return "";
                if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                {
                    // For a Hong Kong stock the English commodity name is used, or FCommodityNo
                    // when that name is blank.
                    if (string.IsNullOrEmpty(nvl(tmp.CommodityFNameEN).Trim()))
                    {
                        return tmp.FCommodityNo;
                    }
                    else
                    {
                        return tmp.CommodityFNameEN;
                    }
                }
                else
                {
                    // The local branch reads FCommodityName, with no fallback.
                    return tmp.FCommodityName;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 将某交易所信息转成字符串
        /// </summary>
        public static string getExchangeNameByExchange(Exchange tmp)
        {
            try
            {
                if (tmp == null) return "";
                if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                {
                    // For an exchange, a blank FNameEN falls back to the exchange code
                    // FExchangeNo.
                    if (string.IsNullOrEmpty(nvl(tmp.FNameEN).Trim()))
                    {
                        return tmp.FExchangeNo;
                    }
                    else
                    {
                        return tmp.FNameEN;
                    }
                }
                else
                {
                    return tmp.FName;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 将某交易所信息转成字符串
        /// </summary>
        public static string getExchangeNameByUseContract(UseContract tmp)
        {
            try
            {
                if (tmp == null) return "";
                JiaoYiSuoInfo info = null;
                // Holding the lock on GlobalValues.ExchangeList keeps this search from running
                // alongside other code that locks the same list.
                lock (GlobalValues.ExchangeList)
                {
                    // The first entry whose code equals the contract's exchange number wins if
                    // codes repeat.
                    info = GlobalValues.ExchangeList.FirstOrDefault(p => { return p.code == tmp.FExchangeNo; });
                }
                if (info != null)
                {
                    if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                    {
                        // Here info.name is trimmed without nvl, so a null name throws, and the
                        // catch turns that into "".
                        if (string.IsNullOrEmpty(info.name.Trim()))
                        {
                            return tmp.FExchangeNo;
                        }
                        else
                        {
                            return info.name;
                        }
                    }
                    else
                    {
                        // Outside English the contract's own FName is returned, not the matched
                        // entry's name; the lookup only decides whether anything is returned.
                        return tmp.FName;
                    }
                }
                else
                {
                    // An exchange code missing from ExchangeList gives "" in every language.
                    return "";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }




        /// <summary>
        /// 将币种信息转成字符串
        /// </summary>
        public static string getCurrencyNameByCurrencyInfo(CurrencyInfo tmp)
        {
            try
            {
                if (tmp == null) return "";
                if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                {
                    if (string.IsNullOrEmpty(nvl(tmp.currencyNameEN).Trim()))
                    {
                        return tmp.currencyNo;
                    }
                    else
                    {
                        return tmp.currencyNameEN;
                    }
                }
                else
                {
                    return tmp.currencyName;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 将币种信息转成字符串
        /// </summary>
        public static string getCurrencyNameByUseContract(UseContract tmp)
        {
            try
            {
                if (tmp == null) return "";
                // The currency is found by the contract's CommodityFCurrencyNo, and the first
                // match wins.
                CurrencyInfo curr = GlobalValues.CurrencyList.FirstOrDefault(p => { return p.currencyNo == tmp.CommodityFCurrencyNo; });
                if (curr != null)
                {
                    // Delegating shares the language rule and the fallback to currencyNo with
                    // getCurrencyNameByCurrencyInfo.
                    return getCurrencyNameByCurrencyInfo(curr);
                }
                else
                {
                    // An unknown currency code yields "" rather than the raw code.
                    return "";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 将币种信息转成字符串
        /// </summary>
        public static string getCurrencyNameByContractStockHK(ContractStockHK tmp)
        {
            try
            {
                if (tmp == null) return "";
                // Stock contracts match on FCurrencyNo instead of a commodity currency field.
                CurrencyInfo curr = GlobalValues.CurrencyList.FirstOrDefault(p => { return p.currencyNo == tmp.FCurrencyNo; });
                if (curr != null)
                {
                    return getCurrencyNameByCurrencyInfo(curr);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 将某交易所信息转成字符串
        /// </summary>
        public static string getExchangeNameByContractStockHK(ContractStockHK tmp)
        {
            try
            {
                if (tmp == null) return "";
                // Stock exchanges come from the separate ExchangeStockList, searched by
                // FExchangeNo.
                JiaoYiSuoInfo info = GlobalValues.ExchangeStockList.FirstOrDefault(p => { return p.code == tmp.FExchangeNo; });
                if (info != null)
                {
                    // The matched name is returned whatever the language, with no fallback to the
                    // code.
                    return info.name;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }






    }
}
