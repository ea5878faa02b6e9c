using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BaseLib.Bean;
using CommonClassLib;

namespace BaseLib
{
    //用作存放项目中的常用函数：其它部分调用而缺少的成员
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 金额按系统金额小数位数格式化
        /// </summary>
        public static string getFormatMoney(string moneyStr)
        {
            return getFormatMoney(moneyStr, GlobalValues.moneyDotLen);
        }

        /// <summary>
        /// 金额按小数位数格式化
        /// </summary>
        public static string getFormatMoney(decimal money, int dotLen)
        {
            return getFormatMoney(money.ToString(), dotLen);
        }

        /// <summary>
        /// 买卖方向（1 买，2 卖，0 市价）转为显示文字，其它代码按买处理
        /// </summary>
        public static string getBuySaleByCode(string code)
        {
            if (nvl(code) == "2")
            {
                return GlobalConstants.TRADE_BUYSALE_SALE;
            }
            if (nvl(code) == "0")
            {
                return GlobalConstants.TRADE_BUYSALE_MARKET;
            }
            return GlobalConstants.TRADE_BUYSALE_BUY;
        }

        /// <summary>
        /// 买卖方向转换（买-》1 卖-》2 市价-》0），其它文字按买处理
        /// </summary>
        public static string getBuySaleByName(string name)
        {
            if (nvl(name) == GlobalConstants.TRADE_BUYSALE_SALE)
            {
                return "2";
            }
            if (nvl(name) == GlobalConstants.TRADE_BUYSALE_MARKET)
            {
                return "0";
            }
            return "1";
        }

        /// <summary>
        /// 期货有效期代码转文字：1 当日有效，2 永久有效，4 即成即撤，其它按当日有效
        /// </summary>
        public static string getValidateByCode(string code)
        {
            if (nvl(code) == "2")
            {
                return GlobalConstants.VALIDATE_FOREVER;
            }
            if (nvl(code) == "4")
            {
                return GlobalConstants.VALIDATE_IOC;
            }
            return GlobalConstants.VALIDATE_TODAY;
        }

        /// <summary>
        /// getValidateByCode 的反向转换，其它文字按当日有效（1）
        /// </summary>
        public static string getValidateByName(string name)
        {
            if (nvl(name) == GlobalConstants.VALIDATE_FOREVER)
            {
                return "2";
            }
            if (nvl(name) == GlobalConstants.VALIDATE_IOC)
            {
                return "4";
            }
            return "1";
        }

        /// <summary>
        /// 直接重启程序
        /// </summary>
        public static void RestartExeDirectly()
        {
            try
            {
                Application.Restart();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 自选栏名称列表（List_SelfDefine_Tab.cfg 每行一个）
        /// </summary>
        public static List<string> getSelfDefineTabNameList()
        {
            string[] content = getFileContent(GetConfigFileOrDefaultFile(GlobalValues.ListSelfDefineTab));
            return content == null ? new List<string>() : content.Where(p => !isNull(p)).ToList();
        }

        /// <summary>
        /// 主力合约对应的实际交易合约
        /// </summary>
        public static StockInfo GetMainContractTradeStockInfo(StockInfo mainStockInfo)
        {
            try
            {
                string commodityNo = mainStockInfo.code.Substring(0, mainStockInfo.code.Length - GlobalConstants.MAIN_CONTRACT_END.Length);
                MainContract main = GlobalValues.lstMainContract.Values.Where(p => p.commodityNo == commodityNo).OrderByDescending(p => p.dateFrom).FirstOrDefault();
                if (main == null)
                {
                    return null;
                }
                string contractNo = main.contractNo;
                if (isInnerContractPreCode(contractNo))
                {
                    contractNo = changeInnerContractNoFromZdToUp(contractNo, getInnerContractExchange(contractNo));
                }
                return getStockInfoFutures(contractNo);
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 日期显示格式：yyyyMMdd -> yyyy-MM-dd，其它格式原样返回
        /// </summary>
        public static string getDateDisplay(string date)
        {
            string value = nvl(date);
            return value.Length == 8 && value.All(char.IsDigit) ? value.Substring(0, 4) + "-" + value.Substring(4, 2) + "-" + value.Substring(6, 2) : value;
        }

        /// <summary>
        /// 时间显示格式：HHmm -> HH:mm，其它格式原样返回
        /// </summary>
        public static string ConvertToTime(string time)
        {
            string value = nvl(time);
            return value.Length == 4 ? value.Substring(0, 2) + ":" + value.Substring(2, 2) : value;
        }

        /// <summary>
        /// 合约价格每变动1的价值：每跳价值 / 最小变动价位
        /// </summary>
        public static decimal getRealUnitValue(UseContract contractInfo)
        {
            if (contractInfo == null || contractInfo.FUpperTick == 0)
            {
                return 0;
            }
            return contractInfo.FProductDot / contractInfo.FUpperTick;
        }

        /// <summary>
        /// 根据上手交易所代码获取内部交易所代码，没有对照的原样返回
        /// </summary>
        public static string getZdExchangeCodeByUpCode(string upCode)
        {
            string zdCode;
            return GlobalValues.Up2ZDData.TryGetValue(nvl(upCode), out zdCode) ? zdCode : nvl(upCode);
        }

        /// <summary>
        /// 获取内盘期货本地单号: preLocalNoInner、6位序号、yyMMdd, 共13位 (updateMaxLocalNo 读回序号)
        /// </summary>
        public static string getNextLocalNumberFuturesCN()
        {
            lock (GlobalValues.lockInnerLocanNo)
            {
                GlobalValues.localCurrentNumber_Inner++;
                return GlobalConstants.preLocalNoInner + GlobalValues.localCurrentNumber_Inner.ToString("D6") + DateTime.Now.ToString("yyMMdd");
            }
        }

        /// <summary>
        /// 按本地委托号的格式或前缀（期货、内盘、策略），更新对应类别的最大本地委托号
        /// </summary>
        public static void updateMaxLocalNo(string localNo)
        {
            try
            {
                string no = nvl(localNo);
                if (no.StartsWith(DateTime.Now.ToString("yyyyMMdd") + "0") && no.Length == 14)
                {
                    lock (GlobalValues.lockLocanNoFutures)
                    {
                        GlobalValues.localCurrentNumberFutures = Math.Max(GlobalValues.localCurrentNumberFutures, PaseInt(no.Substring(8)));
                    }
                }
                else if (no.StartsWith(GlobalConstants.preLocalNoInner) && no.Length == 13)
                {
                    lock (GlobalValues.lockInnerLocanNo)
                    {
                        GlobalValues.localCurrentNumber_Inner = Math.Max(GlobalValues.localCurrentNumber_Inner, PaseInt(no.Substring(1, 6)));
                    }
                }
                else if (no.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    lock (GlobalValues.lockStrategyLocanNo)
                    {
                        GlobalValues.localCurrentNumberStrategy = Math.Max(GlobalValues.localCurrentNumberStrategy, PaseInt(no.Replace(GlobalConstants.STRATEGY_ORDER_LOCALNO_START, "")));
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 由策略委托文件（StrategyOrder.xml）中一个委托的子节点生成委托信息：节点名即字段名
        /// </summary>
        public static WeiTuoInfo generateWeituoInfoByXmlData(XmlNodeList nodes)
        {
            WeiTuoInfo weituo = new WeiTuoInfo();
            foreach (XmlNode node in nodes)
            {
                try
                {
                    PropertyInfo property = typeof(WeiTuoInfo).GetProperty(node.Name);
                    FieldInfo field = property == null ? typeof(WeiTuoInfo).GetField(node.Name) : null;
                    Type type = property != null ? property.PropertyType : field?.FieldType;
                    if (type == null || (property != null && !property.CanWrite) || node.ChildNodes.OfType<XmlElement>().Any())
                    {
                        continue;
                    }
                    object value = type.IsEnum ? Enum.Parse(type, node.InnerText) : Convert.ChangeType(node.InnerText, type);
                    if (property != null)
                    {
                        property.SetValue(weituo, value, null);
                    }
                    else
                    {
                        field.SetValue(weituo, value);
                    }
                }
                catch (Exception ex)
                {
                    logException(ex);
                }
            }
            return weituo;
        }
    }
}
