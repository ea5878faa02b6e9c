/*
 * Translates contract codes in both directions between an upstream exchange's format and the
 * system's own zd format, and caches each successful translation. initCommuSvrSecurity first reads
 * a product-mapping file into two static maps: upper2ZDDict, keyed by upper exchange plus product,
 * and zd2UpperDict, keyed by zd product. Each lookup method splits the incoming code into a
 * product and a contract date, finds the product in those maps, and rebuilds the date in the other
 * format using CodeTransfer_RJO's month tables. The resulting CodeBean is stored in both detail
 * maps, so a later call in either direction hits the cache. Both lookup methods serialize on
 * myLock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

using CommonClassLib.Log;

namespace CommonClassLib.ContractTransfer
{
  /// <summary>
  /// Holds one product mapping or one fully translated contract. Beans loaded from the mapping file
  /// carry only the exchange and product fields plus spreadSpecialOrder. Beans built by the lookup
  /// methods add zdCode and whichever contract date fields they derive.
  /// </summary>
  public class CodeBean
  {
      /// <summary>
      /// 报文中的交易所代码与合约代码
      /// </summary>
      public string upperExchg;                           // 上级交易所代码
      public string upperProduct;                         // 上级交易所合约
      public string upperContractDate;                    // 上级交易所合约交割月

      /// <summary>
      /// 转换后的交易所代码与合约代码
      /// </summary>
      public string zdExchg;                              // 主导交易所
      public string zdProduct;                            // 主导交易所的合约代码
      public string zdContractDate;                       // 主导交易所合约交割月
      public string zdCode;                               // 交易所品种(含月份)

      /// <summary>
      /// Set from an optional third field "S" in the mapping file. For two-leg dates, it makes both
      /// lookups swap the order of the legs.
      /// </summary>
      public bool spreadSpecialOrder;                     // 是否价差组合
      public long systemTick;                             // 最后一次访问，便于清理

  }


  /// <summary>
  /// 代码转换模板，这里定义了所有不同形式的转换用到的变量;
  /// 之前根据不同交易所包括RJO做的转换里重复的变量非常多，这里整合起来之后便于处理
  /// 按照系统要求，将从外部数据源获取到的代码转换为系统使用的统一代码;
  /// </summary>
  public class CodeTransferTemplate
  {
    /// <summary>
    /// Filled only by initCommuSvrSecurity and keyed by upper exchange code plus upper product, so
    /// "X" and "AB" give "XAB". getZDCodeInfoByUpperCode looks it up with exchgCd + productCd.
    /// </summary>
    public static Dictionary<string, CodeBean> upper2ZDDict = new Dictionary<string, CodeBean>();          // #1 上级交易所和合约代码 到 #2 主导交易所
    /// <summary>
    /// Keyed by zd product, or by the part from '#' onward when '#' is not the first character.
    /// Option products are found here under "#" plus the code's prefix.
    /// </summary>
    public static Dictionary<string, CodeBean> zd2UpperDict = new Dictionary<string, CodeBean>();          // 主导交易所 到 上级交易所
    /// <summary>
    /// Cache of translated beans keyed by upper product plus upper contract date. Both lookup
    /// methods add to it, and the first entry added under a key is kept.
    /// </summary>
    public static Dictionary<string, CodeBean> upper2ZDDetailDict = new Dictionary<string, CodeBean>();          // upper CodeBean detail dict 上级交易所代码信息
    /// <summary>
    /// Cache of translated beans keyed by the full zdCode, filled by both lookup methods.
    /// </summary>
    public static Dictionary<string, CodeBean> zd2UpperDetailDict = new Dictionary<string, CodeBean>();          // zd CodeBean detail dict 主导交易所代码信息
    /// <summary>
    /// Guards the caches in both lookup methods; initCommuSvrSecurity does not take it.
    /// </summary>
    public static object myLock = new object();                                      // 同步锁

    /// <summary>
    /// 根据主导交易所的合约代码获取主导交易所的代码转换信息
    /// </summary>
    public static CodeBean getUpperCodeInfoByZDCode(string zdCode, string exchgCd)
    {
        // The cache is read inside the lock, so no other thread adds to the dictionary during
        // this read. A cache miss builds a new bean each time.
        CodeBean bean = null;
        lock (myLock)
        {
            if (zd2UpperDetailDict.ContainsKey(zdCode))  // 从缓存里获取
            {
                return zd2UpperDetailDict[zdCode];
            }
            bean = new CodeBean();

            // LME codes are translated only when they end in "3M". The suffix is stripped and the
            // rest must be a zd2UpperDict key, so "AB3M" looks up "AB" and gets "3M" as both
            // contract dates; any other LME code yields an empty bean.
            if (exchgCd == "LME")
            {
                if (zdCode.EndsWith("3M"))
                {
                    string zdShortCode = zdCode.Substring(0, zdCode.Length - 2);
                    if (zd2UpperDict.ContainsKey(zdShortCode))
                    {
                        CodeBean tempBean = zd2UpperDict[zdShortCode];
                        bean.upperExchg = tempBean.upperExchg;
                        bean.upperProduct = tempBean.upperProduct;
                        bean.upperContractDate = "3M";
                        bean.zdExchg = tempBean.zdExchg;
                        bean.zdProduct = tempBean.zdProduct;
                        bean.zdContractDate = bean.upperContractDate;
                        bean.zdCode = zdCode;
                    }
                }
            }
            else
            {
                bool isPhysical = false;
                bool isOption_C = false;
                bool isOption_P = false;
                // index stays -1 on the physical path because "_S" is tested without storing its
                // position; only the option path reads index.
                int index = -1;

                // Only the first marker found decides the kind, and a marker at position 0 is not
                // counted. A code with none of the markers is parsed as an RJO code.
                if (zdCode.IndexOf("_S") > 0)
                {
                    isPhysical = true;
                }
                else if ((index = zdCode.IndexOf("_C")) > 0)
                {
                    isOption_C = true;
                }
                else if ((index = zdCode.IndexOf("_P")) > 0)
                {
                    isOption_P = true;
                }

                if (isPhysical)  // SGX非期权代码
                {
                    // Physical codes end in a nine-character date "YYMM-YYMM". For "AB1501-1505",
                    // the prefix "AB" is the product key and "1501-1505" is the zd date. A code
                    // shorter than nine characters makes Substring throw.
                    int splitIndex = zdCode.Length - 9;
                    string zdShortCode = zdCode.Substring(0, splitIndex);
                    if (zd2UpperDict.ContainsKey(zdShortCode))
                    {
                        CodeBean tempBean = zd2UpperDict[zdShortCode];

                        bean.upperExchg = tempBean.upperExchg;
                        bean.upperProduct = tempBean.upperProduct;

                        bean.zdExchg = tempBean.zdExchg;
                        bean.zdProduct = tempBean.zdProduct;

                        bean.zdContractDate = zdCode.Substring(splitIndex);
                        bean.zdCode = zdCode;  // 运应该整体大写,01-05五位时间

                        string sgxContractNo = bean.zdContractDate;// 1501-05

                        // Each leg is rebuilt as monthDict2[two-digit month] plus its two-digit
                        // year; "1501-1505" has legs month "01" year "15" and month "05" year
                        // "15". Without the spread flag the first leg comes first; with it, the
                        // second leg is placed first.
                        if (tempBean.spreadSpecialOrder)
                        {
                            bean.upperContractDate = CodeTransfer_RJO.monthDict2[sgxContractNo.Substring(7, 2)] + sgxContractNo.Substring(5, 2)
                                                + CodeTransfer_RJO.monthDict2[sgxContractNo.Substring(2, 2)] + sgxContractNo.Substring(0, 2);
                        }
                        else
                        {
                            bean.upperContractDate = CodeTransfer_RJO.monthDict2[sgxContractNo.Substring(2, 2)] + sgxContractNo.Substring(0, 2)
                                                + CodeTransfer_RJO.monthDict2[sgxContractNo.Substring(7, 2)] + sgxContractNo.Substring(5, 2);
                        }
                    }
                }
                else if (isOption_C || isOption_P) // SGX期权代码
                {
                    // Option codes end in "_C" or "_P", a four-digit YYMM and a five-digit strike,
                    // eleven characters in all. For "AB_C170528000", the prefix is "AB", it is
                    // looked up as "#AB", and zdProduct becomes "AB_C".
                    int splitIndex = zdCode.Length - 11;
                    string zdShortCode = zdCode.Substring(0, splitIndex);
                    string transferedCode = "#" + zdShortCode;
                    if (zd2UpperDict.ContainsKey(transferedCode))
                    {
                        CodeBean tempBean = zd2UpperDict[transferedCode];

                        bean.upperExchg = tempBean.upperExchg;
                        bean.upperProduct = tempBean.upperProduct;

                        bean.zdExchg = tempBean.zdExchg;
                        bean.zdProduct = zdCode.Substring(0, index + 2);
                        bean.zdCode = zdCode; // 运应该整体大写,1705AC2800格式  ,"1705AC","2800"

                        // For "AB_C170528000", index is 2, so the month is "05", the year is "17"
                        // and the strike is "28000". The upper date is then monthDict2["05"] +
                        // "17" + "28000".
                        string tmp = zdCode.Substring(index + 4, 2);
                        string yearMonth = CodeTransfer_RJO.monthDict2[tmp];//"04";

                        string year = zdCode.Substring(index + 2, 2)/*"15"*/;
                        string day = zdCode.Substring(index + 6, 5)/*"28000"*/;
                        string sgxContractNo = yearMonth + year + day;//"1504528000"

                        // The upper form marks the option side with a space followed by C or P,
                        // which is the suffix getZDCodeInfoByUpperCode tests for.
                        if (isOption_C)
                        {
                            bean.upperContractDate = sgxContractNo + " C";
                        }
                        else if (isOption_P)
                        {
                            bean.upperContractDate = sgxContractNo + " P";
                        }
                    }
                }
                else // RJO代码
                {
                    // RJO zd codes end in a four-digit YYMM. "ABC1711" gives product key "ABC", zd
                    // date "1711" and upper date monthDict2["11"] + "17". Codes shorter than four
                    // characters make Substring throw.
                    int settlementIndex = zdCode.Length - 4;  // // 结算月份所在下标 SIN2Xmm11X
                    string zdShortCode = zdCode.Substring(0, settlementIndex);  // 从长度可以判定是从SGX获取还是RjO获取代码
                    if (zd2UpperDict.ContainsKey(zdShortCode))
                    {
                        CodeBean tempBean = zd2UpperDict[zdShortCode];
                        bean = new CodeBean();
                        bean.upperExchg = tempBean.upperExchg;
                        bean.upperProduct = tempBean.upperProduct;
                        bean.zdExchg = tempBean.zdExchg;
                        bean.zdProduct = tempBean.zdProduct;
                        bean.zdContractDate = zdCode.Substring(settlementIndex);
                        bean.zdCode = zdCode;
                        bean.upperContractDate =
                            (CodeTransfer_RJO.monthDict2[zdCode.Substring(zdCode.Length - 2)] + zdCode.Substring(settlementIndex, 2));
                    }
                }
            }

            // If no mapping matched, the empty bean is returned uncached, with null fields, so a
            // later call with the same code parses it again.
            if (string.IsNullOrEmpty(bean.upperExchg)) return bean;

            // The bean is stored under both keys so that getZDCodeInfoByUpperCode finds it by
            // upper product plus upper date without reparsing. An entry already present under
            // either key is left in place.
            string key = bean.upperProduct + bean.upperContractDate;

            if (!upper2ZDDetailDict.ContainsKey(key))
            {
                upper2ZDDetailDict.Add(key, bean);
            }
            if (!zd2UpperDetailDict.ContainsKey(zdCode))
            {
                zd2UpperDetailDict.Add(zdCode, bean);
            }
        }
        return bean;
    }

    /// <summary>
    /// 根据报文中上级交易所的合约代码，获取报文中上级交易所的合约代码信息
    /// </summary>
    public static CodeBean getZDCodeInfoByUpperCode(string upperContractNo, string productCd, string exchgCd)
    {
        // Same key form as the upper2ZDDetailDict entries, so it matches beans built by either
        // method when productCd equals the configured upper product.
        string key = productCd + upperContractNo;
        CodeBean bean;
        lock (myLock)
        {
            if (upper2ZDDetailDict.ContainsKey(key))  // 从缓存里获取
            {
                return upper2ZDDetailDict[key];
            }
            bean = new CodeBean();

            // Only the "3M" contract is translated for LME. zdCode becomes zdProduct + "3M", the
            // form the reverse method strips back to the product.
            if (exchgCd == "LME")
            {
                if (upperContractNo == "3M")
                {
                    string upperProKey = exchgCd + productCd;
                    if (upper2ZDDict.ContainsKey(upperProKey))
                    {
                        CodeBean tempBean = upper2ZDDict[upperProKey];
                        bean.upperExchg = tempBean.upperExchg;
                        bean.upperProduct = tempBean.upperProduct;
                        bean.upperContractDate = "3M";

                        bean.zdExchg = tempBean.zdExchg;
                        bean.zdProduct = tempBean.zdProduct;
                        bean.zdContractDate = bean.upperContractDate;
                        bean.zdCode = bean.zdProduct + bean.zdContractDate;
                    }
                }
            }
            else
            {
                bool isOption_C = false;
                bool isOption_P = false;

                // The assignments inside the condition record which suffix matched. When " C"
                // matches, the second test is skipped and isOption_P stays false.
                if ((isOption_C = upperContractNo.EndsWith(" C")) || (isOption_P = upperContractNo.EndsWith(" P")))  // SGX期权代码
                {
                    string upperProKey = exchgCd + productCd;
                    if (upper2ZDDict.ContainsKey(upperProKey))
                    {
                        CodeBean tempBean = upper2ZDDict[upperProKey];
                        bean.upperExchg = tempBean.upperExchg;
                        bean.upperProduct = tempBean.upperProduct;
                        bean.upperContractDate = upperContractNo;

                        bean.zdExchg = tempBean.zdExchg;

                        // The zd option product is the configured product after its '#', or the
                        // whole product when it has no '#', because IndexOf returns -1 and m
                        // becomes 0.
                        int m = tempBean.zdProduct.IndexOf('#') + 1;
                        string tempProductCode = tempBean.zdProduct.Substring(m);

                        if (isOption_C)
                        {
                            bean.zdProduct = tempProductCode + "_C";
                        }
                        else if (isOption_P)
                        {
                            bean.zdProduct = tempProductCode + "_P";
                        }

                        // Upper option dates are a three-character month code, a two-digit year
                        // and a five-digit strike. "MMM1728000 C" becomes "17" + monthDict["MMM"]
                        // + "28000", the YYMM-plus-strike form the reverse method parses.
                        bean.zdContractDate = upperContractNo.Substring(3, 2) 
                                                + CodeTransfer_RJO.monthDict[upperContractNo.Substring(0, 3)] 
                                                + upperContractNo.Substring(5, 5);
                        bean.zdCode = bean.zdProduct + bean.zdContractDate;
                    }
                }
                else if (upperContractNo.Length == 10)  // SGX非期权代码
                {
                    string upperProKey = exchgCd + productCd;
                    if (upper2ZDDict.ContainsKey(upperProKey))
                    {
                        CodeBean tempBean = upper2ZDDict[upperProKey];
                        bean.upperExchg = tempBean.upperExchg;
                        bean.upperProduct = tempBean.upperProduct;
                        bean.upperContractDate = upperContractNo;

                        bean.zdExchg = tempBean.zdExchg;
                        bean.zdProduct = tempBean.zdProduct;

                        // Each leg becomes its year + monthDict[month code], and the legs are
                        // joined by "-". The spread flag puts the second leg first, mirroring the
                        // physical branch of getUpperCodeInfoByZDCode.
                        if (tempBean.spreadSpecialOrder)
                        {
                            bean.zdContractDate = upperContractNo.Substring(8, 2)
                                                + CodeTransfer_RJO.monthDict[upperContractNo.Substring(5, 3)]
                                                + "-" + upperContractNo.Substring(3, 2)
                                                + CodeTransfer_RJO.monthDict[upperContractNo.Substring(0, 3)];
                        }
                        else
                        {
                            bean.zdContractDate = upperContractNo.Substring(3, 2)
                                                + CodeTransfer_RJO.monthDict[upperContractNo.Substring(0, 3)]
                                                + "-" + upperContractNo.Substring(8, 2)
                                                + CodeTransfer_RJO.monthDict[upperContractNo.Substring(5, 3)];
                        }

                        bean.zdCode = bean.zdProduct + bean.zdContractDate;
                    }
                }
                else // RJO代码
                {
                    string upperProKey = exchgCd + productCd;
                    if (upper2ZDDict.ContainsKey(upperProKey))
                    {
                        CodeBean tempBean = upper2ZDDict[upperProKey];
                        bean.upperExchg = tempBean.upperExchg;
                        bean.upperProduct = tempBean.upperProduct;
                        bean.upperContractDate = upperContractNo;

                        bean.zdExchg = tempBean.zdExchg;
                        bean.zdProduct = tempBean.zdProduct;

                        // RJO upper dates are a three-character month code followed by the year,
                        // so "MMM17" becomes "17" + monthDict["MMM"]. Codes of fewer than three
                        // characters make Substring throw.
                        bean.zdContractDate = upperContractNo.Substring(3) 
                                                         + CodeTransfer_RJO.monthDict[upperContractNo.Substring(0, 3)];
                        bean.zdCode = bean.zdProduct + bean.zdContractDate;
                    }
                }
            }

            // Unmatched codes return an empty bean with a null zdCode and are not cached.
            if (string.IsNullOrEmpty(bean.zdExchg)) return bean;
            if (!zd2UpperDetailDict.ContainsKey(bean.zdCode))
            {
                zd2UpperDetailDict.Add(bean.zdCode, bean);
            }

            if (!upper2ZDDetailDict.ContainsKey(key))
            {
                upper2ZDDetailDict.Add(key, bean);
            }

        }
        return bean;
    }

    /// <summary>
    /// initialize Transfer bean
    /// </summary>
    public static bool initCommuSvrSecurity(string fileName)
    {
      // Returns false without touching the maps when the file is missing; otherwise returns true
      // after reading it.
      if (File.Exists(fileName))
      {
        using (StreamReader r = new StreamReader(File.Open(fileName, FileMode.Open), Encoding.ASCII))
        {
          while (!r.EndOfStream)
          {
            // Blank lines and lines starting with '#' are skipped. Every other line must read
            // "zdExchg,zdProduct:upperExchg,upperProduct" with an optional ":S", or indexing the
            // split parts throws.
            string ln = r.ReadLine().Trim();
            if (ln.Length > 0 && !ln.StartsWith("#"))
            {
              string[] products = ln.Split(':');
              CodeBean bean = new CodeBean();

              string[] zdStrs = products[0].Split(',');
              string[] upperStrs = products[1].Split(',');

              bean.zdExchg = zdStrs[0];
              bean.zdProduct = zdStrs[1];

              bean.upperExchg = upperStrs[0];
              bean.upperProduct = upperStrs[1];

              if (products.Length == 3 && "S".Equals(products[2], StringComparison.CurrentCultureIgnoreCase))
              {
                  bean.spreadSpecialOrder = true;
              }

              // Dictionary.Add throws ArgumentException on a repeated key, so a duplicate mapping
              // line, or a second read of the file into the same static maps, raises it.
              upper2ZDDict.Add(upperStrs[0] + upperStrs[1], bean);
              // A '#' after the first character keys the bean by the part from '#' onward, so
              // "A#B" is stored as "#B". A product without '#', or one starting with it, is stored
              // whole.
              int m = bean.zdProduct.IndexOf('#');
              if (m > 0)
                  zd2UpperDict.Add(bean.zdProduct.Substring(m), bean);
              else
                  zd2UpperDict.Add(bean.zdProduct, bean);
            }
          }
        }
        return true;
      }
      return false;
    }
  }


  /// <summary>
  /// 收到的行情数据生成的代码对象。
  /// 根据不同交易所数据源类型，code对象的属性也会不同（主要是两个交易所的合约问题，除了zdxx，其他属性都是不确定的）
  /// 上游：上级交易所，相对于本系统来说的上游数据源的交易所，从该交易所接入的数据，需要获取该交易所的代码;
  /// </summary>
  public class CodeTransferInfo
  {
    /// <summary>
    /// Every field starts as an empty string rather than null.
    /// </summary>
    public string exchangeCode = "";

    public string zdCode = "";
    public string zdCommodityNo = "";
    public string zdContractNo = "";

    public string upperCode = "";
    public string upperCommodityNo = "";
    public string upperContractNo = "";
  }

  /// <summary>
  /// 品种代码对象
  /// </summary>
  public class CommodityTransferInfo
  {
    public string exchangeCode = "";
    public string zdCommodityNo = "";
    public string upperCommodityNo = "";
  }
}
