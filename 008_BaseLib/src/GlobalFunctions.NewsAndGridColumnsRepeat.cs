/*
 * Helper routines that share static GlobalValues state: tracking the highest news ID, sending HTTP
 * requests, emptying cached trading data after a failed login, registering with the StockCN front
 * server, and formatting a number after scaling it to the magnitude of a contract's reference
 * price. Other routines map a bar time to its trading day while skipping weekends and holiday
 * ranges, read properties by name through reflection, size DataGridView columns to their widest
 * text, and test whether a quote time falls inside trading periods. The last pair warns when a new
 * order quantity exceeds what remains of a holding after working orders and yingsunset orders.
 * Most methods catch every exception, log it through logException and return a neutral value such
 * as "", false or the input, so callers rarely see exceptions from them. sendPost depends on
 * getUrlByParam for GET URLs and on GetResponseAsString for POST replies, and GetTextFomatting
 * depends on GetContrastValue for its reference price.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Principal;
using System.Management;
using System.Reflection;
using System.Collections.Concurrent;
using CommonClassLib;
using BaseLib.Bean;
using BaseLib.RealPriceAlert;
using BaseLib.RealPriceAlert.bean;
using WELNOTO.Yingde.Network;
using BaseLib.bean;
using WELNOTO;
using Newtonsoft.Json;
using CommonModel.ModelClient;
using CtpClient.Bean;
using GlobalTrade;
using WELNOTO.Yingde.MarketData;
using System.Media;
using BaseLib.HandleDataFunction;
using Authentication;
using Wenjuan.Bean;
using WenjuanSDKDemo;
using ZD.js.model;
using ZD_JSHandle;
using Newtonsoft.Json.Linq;
using WELNOTO.Yingde.Data;
using BaseLib.WeiXin;
using SgitTest3.Bean;
using System.Threading;
using Microsoft.Win32;
using System.Security.Cryptography;
using GlobalTrade.FuturesClientMgr.Connect;
using ShZd.Common;
using BaseLib.Shipane.SDK;
using WELNOTO.Yingde.Client;
using WELNOTO.Yingde.Configuration;
using WELNOTO.Yingde.MarketData.Packet;
using WELNOTO.Yingde.MarketData.News;
using WELNOTO.Yingde;
using WELNOTO.Common;
using BaseLib.Utils;
using BaseLib.Language;
using TradeCurrencyHandle;
using BaseLib.JZGlobal.Common;
using System.Dynamic;
using System.Data;
using DevExpress.Data;
using CommonModel;
using BaseLib.Bean.Crypto;
using GlobalTrade.CryptoClientMgr.Socket;
using GlobalTrade.CryptoClientMgr;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 最新消息
        /// <summary>
        /// 获取最新消息ID
        /// </summary>
        /// <param name="info"></param>
        private static void getMaxNewsID(NewsInfo info)
        {
            // Strips the category prefix from newsID and stores the remainder in
            // GlobalValues.islastNOWID when it is larger. Only the categories NOW, RUM, TA, HK and
            // REC are handled, and any other category leaves the stored value untouched. All five
            // branches compare against, and write to, the same islastNOWID field.
            try
            {
                if (info.category == "NOW")
                {
                    // Replace removes every "NOW." occurrence, so "NOW.0042" becomes "0042". The
                    // check below compares the PaseInt results rather than the strings themselves.
                    string id = info.newsID.Replace("NOW.", "");

                    //兼容 0000开头的ID号码
                    if (!String.IsNullOrEmpty(id) && PaseInt(id) > PaseInt(GlobalValues.islastNOWID))
                    {
                        GlobalValues.islastNOWID = id;
                    }
                }
                else if (info.category == "RUM")
                {
                    // Same steps as the NOW branch, but for "RUM." IDs. The result is written to
                    // islastNOWID, so every handled category feeds one shared highest ID.
                    string id = info.newsID.Replace("RUM.", "");
                    //兼容 0000开头的ID号码
                    if (!String.IsNullOrEmpty(id) && PaseInt(id) > PaseInt(GlobalValues.islastNOWID))
                    {
                        GlobalValues.islastNOWID = id;
                    }
                }
                else if (info.category == "TA")
                {
                    string id = info.newsID.Replace("TA.", "");
                    //兼容 0000开头的ID号码
                    if (!String.IsNullOrEmpty(id) && PaseInt(id) > PaseInt(GlobalValues.islastNOWID))
                    {
                        GlobalValues.islastNOWID = id;
                    }
                }
                else if (info.category == "HK")
                {
                    string id = info.newsID.Replace("HK.", ""); ;
                    //兼容 0000开头的ID号码
                    if (!String.IsNullOrEmpty(id) && PaseInt(id) > PaseInt(GlobalValues.islastNOWID))
                    {
                        GlobalValues.islastNOWID = id;
                    }
                }
                else if (info.category == "REC")
                {
                    string id = info.newsID.Replace("REC.", ""); ;
                    //兼容 0000开头的ID号码
                    if (!String.IsNullOrEmpty(id) && PaseInt(id) > PaseInt(GlobalValues.islastNOWID))
                    {
                        GlobalValues.islastNOWID = id;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the stored ID keeps its previous value; for example, a
                // null newsID fails at Replace.
                logException(ex);
            }
        }
        #endregion
        /**
        <summary>
        * @Method 方法名: sendPost
        * @param url 请求的URL
        * @param parameters 请求参数组
        * @param method 请求的方式 post get put
        * @Description 描述: 发送HTTP请求数据
        * @Return 返回是string类型
        </summary>
        **/
        public static string sendPost(string url, string[] parameters, string method)
        {
            // The outer catch covers the GET branch and a null method, which fails at ToLower;
            // both return "". The POST branch has its own catch.
            try
            {
                // Only a method of "post", in any letter case, takes the form-POST branch. Every
                // other value, including "put", is sent as a GET with the parameters substituted
                // into the URL.
                if (method.ToLower() == "post")       //此处我只写了2种，需要可自行更改
                {
                    HttpWebResponse response = null;
                    Stream requestStream = null;
                    try
                    {
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                        request.Method = method;  // 选择发送方式
                        // KeepAlive off and HTTP/1.0 make each call open and close its own
                        // connection. Timeout of 5000 ms bounds both GetRequestStream and
                        // GetResponse.
                        request.KeepAlive = false;
                        request.ProtocolVersion = HttpVersion.Version10;
                        request.Timeout = 5000;
                        request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";

                        //发送post请求到服务器
                        byte[] postData = System.Text.Encoding.UTF8.GetBytes(parameters == null ? "" : string.Join("&", parameters));
                        // The parameters are joined with "&" into the body, so {"a=1","b=2"} gives
                        // "a=1&b=2", and a null array sends an empty body. The entries are not
                        // URL-encoded here. ContentLength has to be set to the byte count before
                        // GetRequestStream is called.
                        request.ContentLength = postData.Length;
                        requestStream = request.GetRequestStream();
                        requestStream.Write(postData, 0, postData.Length);
                        requestStream.Close();

                        //读取服务器的返回信息
                        response = (HttpWebResponse)request.GetResponse();
                        // The charset reported by the server decides how the reply is decoded. A
                        // name that Encoding.GetEncoding does not recognise throws, lands in the
                        // catch below, and returns that message.
                        System.Text.Encoding code = System.Text.Encoding.GetEncoding(response.CharacterSet);
                        // GetResponseAsString closes the response itself, so response must not be
                        // read after this call.
                        string data = GetResponseAsString(response, code);
                        return data;
                    }
                    catch (Exception ex)
                    {
                        // A POST failure returns the exception's Message text rather than "", so
                        // the returned string is not always server content.
                        return ex.Message;
                    }
                    finally
                    {
                        //关闭连接和流
                        if (requestStream != null)
                        {
                            requestStream.Close();
                        }
                        if (response != null)
                        {
                            response.Close();
                        }
                    }
                }
                else
                {
                    // Placeholders {0}, {1} and so on in the URL are replaced by the parameters.
                    // ReadWriteTimeout limits stream reads to 5000 ms, while the wait for the
                    // response keeps the request's default Timeout.
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(getUrlByParam(url, parameters));
                    request.Method = "GET";
                    request.ReadWriteTimeout = 5000;
                    // The reply is decoded as Big5 regardless of the charset the server reports.
                    request.ContentType = "text/html;charset=big5";
                    HttpWebResponse wwww = (HttpWebResponse)request.GetResponse();
                    // The using statements dispose the reader and the response even when ReadToEnd
                    // throws.
                    using (wwww)
                    using (var dd = new StreamReader(wwww.GetResponseStream(), System.Text.Encoding.GetEncoding("big5")))
                    {
                        string s1 = dd.ReadToEnd();
                        return s1;
                    }

                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /**
     <summary>
     * @Method 方法名: getUrlByParam
     * @param url 请求的URL
     * @param param 请求参数组
     * @Description 描述: 根据参数组替换URL返回目标URL
     * @Return 返回是string类型
     </summary>
     **/
        public static string getUrlByParam(string url, String[] param = null)
        {
            // Each index i replaces every "{i}" in the URL with param[i], so "q?a={0}&b={1}" with
            // {"x","y"} gives "q?a=x&b=y". Placeholders without a matching entry stay as they are,
            // and extra entries are ignored. A null array returns url unchanged.
            try
            {
                string newurl = url;
                for (int i = 0; param != null && i < param.Length; i++)
                {
                    newurl = newurl.Replace("{" + i + "}", param[i]);
                }
                return newurl;
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /**
        <summary>
        * @Method 方法名: GetResponseAsString
        * @param rsp HTTP响应
        * @param encoding 字符编码
        * @Description 描述: 以字符流的方式读取HTTP响应
        * @Return 返回是string类型
        </summary>
        **/
        public static string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            // Reads the whole body with the given encoding. The finally block closes reader,
            // stream and rsp whether or not reading succeeds, so the response cannot be reused
            // afterwards. A read error is logged and yields "".
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);
                return reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
            finally
            {
                // 释放资源
                if (reader != null) reader.Close();
                if (stream != null) stream.Close();
                if (rsp != null) rsp.Close();
            }
        }

        #region 错误退出行情软件会清空数据
        /// <summary>
        /// 错误退出行情软件会清空数据
        /// </summary>
        /// <param name="userType"></param>
        /// <param name="userId"></param>
        /// <param name="pwd"></param>
        public static void doLoginFailClearDate(string userType, string userId, string pwd)
        {
            // Every entry in LoginedUserList with this userId and userType is removed, not only
            // the first. hasLogin is then set to false, and the cached lists in GlobalValues and
            // TradeDataManager are emptied.
            try
            {
                // The removal runs under the list's own lock. Iterating a ToList copy lets Remove
                // run without invalidating the loop. The clears further down run outside this
                // lock.
                lock (GlobalValues.LoginedUserList)
                {
                    foreach (var item in GlobalValues.LoginedUserList.ToList())
                    {
                        if (item.userId == userId && item.userType == userType)
                        {
                            GlobalValues.LoginedUserList.Remove(item);
                        }
                    }
                }
                GlobalValues.hasLogin = false;
                GlobalValues.ExchangeList.Clear();

                GlobalValues.StartegyDetailList.Clear();
                GlobalValues.plateListFutures.Clear();
                GlobalValues.plateDataDicFutures.Clear();


                GlobalValues.plateDataDicStockAM.Clear();
                GlobalValues.plateDataDicStockHK.Clear();
                GlobalValues.plateDataDicStockKRX.Clear();
                GlobalValues.plateDataDicStockSGXQ.Clear();

                GlobalValues.CurrencyList.Clear();
                GlobalValues.CurrencyListStockHK.Clear();

                GlobalValues.ZiJinDataList.Clear();
                GlobalValues.ZiJinDataListStockHK.Clear();
                GlobalValues.ZiJinDataListStockCN.Clear();
                GlobalValues.ZiJinDataListStockAM.Clear();

                GlobalValues.ChiCangDetailDataList.Clear();

                TradeDataManager.Futures.HoldDetailList.Clear();
                GlobalValues.holdDetailList.Clear();
                TradeDataManager.StockHKEX.ChiCangDataList.Clear();
                GlobalValues.ChiCangDetailDataListStockCN.Clear();
                TradeDataManager.StockNASD.ChiCangDataList.Clear();
                GlobalValues.yingsunsetDataList.Clear();
                GlobalValues.conditionDataList.Clear();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        public static bool StockCNRegister()
        {
            // Registers with the StockCN server, passing the local IP, MAC and disk ID together
            // with a server address and port read from FrontServerStockCNConfig. The port text
            // goes through PaseInt. The wrapper's result is returned, and any exception gives
            // false.
            try
            {
                bool result = true;
                string ServerIp = "";
                string ServerPort = "";
                string LocalIp = GetLocalNetIp();
                string LocalMac = GetLocalMacAdress();
                string LocalDisk = GetLocalHardDiskID();
                // IsMoNiFlag only decides which section is used when Type is not "0". With Type
                // "0", both modes take the same ServerTest branch.
                if (!GlobalValues.IsMoNiFlag)
                {
                    // Type "0" selects [ServerTest] and passes true as the final flag. Any other
                    // value selects [server] here, or [serverMoNi] in the else branch below, and
                    // passes false.
                    if (getIniValueFromDic("serverType", "Type", GlobalValues.FrontServerStockCNConfig) == "0")
                    {
                        ServerIp = getIniValueFromDic("ServerTest", "IP", GlobalValues.FrontServerStockCNConfig);
                        ServerPort = getIniValueFromDic("ServerTest", "PORT", GlobalValues.FrontServerStockCNConfig);
                        result = StockCNLib.StockCNWrapper.Register(LocalIp, LocalMac, LocalDisk, ServerIp, PaseInt(ServerPort), true);
                    }
                    else
                    {
                        ServerIp = getIniValueFromDic("server", "IP", GlobalValues.FrontServerStockCNConfig);
                        ServerPort = getIniValueFromDic("server", "PORT", GlobalValues.FrontServerStockCNConfig);
                        result = StockCNLib.StockCNWrapper.Register(LocalIp, LocalMac, LocalDisk, ServerIp, PaseInt(ServerPort), false);
                    }
                }
                else
                {
                    if (getIniValueFromDic("serverType", "Type", GlobalValues.FrontServerStockCNConfig) == "0")
                    {
                        ServerIp = getIniValueFromDic("ServerTest", "IP", GlobalValues.FrontServerStockCNConfig);
                        ServerPort = getIniValueFromDic("ServerTest", "PORT", GlobalValues.FrontServerStockCNConfig);
                        result = StockCNLib.StockCNWrapper.Register(LocalIp, LocalMac, LocalDisk, ServerIp, PaseInt(ServerPort), true);
                    }
                    else
                    {
                        ServerIp = getIniValueFromDic("serverMoNi", "IP", GlobalValues.FrontServerStockCNConfig);
                        ServerPort = getIniValueFromDic("serverMoNi", "PORT", GlobalValues.FrontServerStockCNConfig);
                        result = StockCNLib.StockCNWrapper.Register(LocalIp, LocalMac, LocalDisk, ServerIp, PaseInt(ServerPort), false);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 格式化输出
        /// 增加智能的保留小数位规则,值越大保留小数位越少.value传入的值为原始的 每点值.
        /// 范围            保留小数位       
        /// >=100            0   
        /// >=10             1
        /// >=1              2
        /// >=0.1            3
        /// >=0.01           4 
        /// 
        /// 进位规则 四舍六入五成双
        /// </summary>
        /// <param name="value">可以是小数或者价格等</param>
        /// <param name="stock">合约信息</param>
        /// <returns></returns>
        public static string GetTextFomatting(StockInfo stock, string value)
        {
            // Shifts the decimal point of value by powers of ten until it is as close as possible
            // to the contract's reference price, then formats the result with stock.dotLength
            // through getFormatMoney. A null stock or empty text gives "", and non-decimal text
            // comes back unchanged. With no usable reference price, or a reference of zero, the
            // value is formatted without scaling.
            try
            {

                if (stock == null || value == null || value.Trim() == "")
                {
                    return "";
                }
                decimal numValue;
                if (!decimal.TryParse(value, out numValue))
                {
                    return value;
                }
                //允许负值比较
                bool isNegative = numValue < 0;
                numValue = Math.Abs(numValue);
                string referValue = GetContrastValue(stock);
                // GetContrastValue returns null when none of the price fields parses.
                if (referValue == null)
                {
                    return getFormatMoney(value.ToString(), stock.dotLength);
                }


                // Convert.ToDecimal parses the raw field text. If that text cannot be converted,
                // the catch returns value unchanged.
                decimal numReferValue = Convert.ToDecimal(referValue);
                if (numReferValue == 0)
                {
                    return getFormatMoney(value.ToString(), stock.dotLength);
                }
                //如果小于1，就放大，否则就缩小,1000.00,fisrt value 转成 0.001,numReferValue 转成 10.00
                //100.00,fisrt value 转成 0.01,numReferValue 转成 1.00
                //10.00,fisrt value 转成 0.1,numReferValue 转成 1.00
                //0.10,from 0.1 to 0.01,numReferValue 转成 1.0
                //multi 转换系数
                decimal multi;
                // Values at or below the reference are multiplied by 10 at each step, and larger
                // ones by 0.1. A value equal to the reference starts with distance 0, so the first
                // step already moves away and the original value is returned.
                if (numValue <= numReferValue)
                {
                    multi = 10;
                }
                else
                {
                    multi = new decimal(0.1);
                }
                //符号
                int sign = numReferValue > 0 && !isNegative ? 1 : -1;
                numReferValue = Math.Abs(numReferValue);
                // dum holds the smallest distance found so far, starting from the unscaled value.
                decimal dum = Math.Abs(numReferValue - numValue);
                // For value "0.05" and reference 5: multi is 10 and dum starts at 4.95. Scaling
                // gives 0.5 (distance 4.5), then 5 (distance 0), then 50 (distance 45, not
                // smaller), so 50 / 10 = 5 is formatted. For "2500" against 25: multi is 0.1,
                // scaling gives 250 then 25, and 2.5 stops the loop, so 25 is returned. A zero
                // value stops on the first step and returns 0. Decimal overflow while scaling is
                // caught and returns value.
                while (true)
                {
                    //一次数据转换
                    numValue = numValue * multi;
                    decimal tmp1 = Math.Abs(numReferValue - numValue);
                    // The current step has overshot, so dividing by multi brings back the
                    // previous, closest value before formatting.
                    if (tmp1 >= dum)
                    {
                        //如果差距大于上次的则停止
                        return getFormatMoney((numValue * sign / multi).ToString(),
                                stock.dotLength);
                    }
                    else
                    {
                        //超近证明数值越来越好
                        dum = tmp1;
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                // Any exception, including a reference text that Convert.ToDecimal rejects,
                // returns the original text.
                return value;
            }

        }

        /// <summary>
        /// 获取格式化输出的参照值
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        private static string GetContrastValue(StockInfo stock)
        {
            // Returns the first price field that parses as a decimal, checked in the order
            // currPrice, buyPrice, salePrice, oldClose. buyPrice and salePrice are tested after
            // getMarketHideData but returned raw, so the caller converts the unmodified text.
            // Returns null when stock is null or no field parses.
            try
            {
                decimal numValue;
                if (stock == null)
                {
                    return null;
                }
                if (decimal.TryParse(stock.currPrice, out numValue))
                {
                    return stock.currPrice;
                }
                if (decimal.TryParse(getMarketHideData(stock.buyPrice), out numValue))
                {
                    return stock.buyPrice;
                }
                if (decimal.TryParse(getMarketHideData(stock.salePrice), out numValue))
                {
                    return stock.salePrice;
                }
                if (decimal.TryParse(stock.oldClose, out numValue))
                {
                    return stock.oldClose;
                }
                return null;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }

        }

        /// <summary>
        /// 获取本机IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetAddressIP()
        {
            // Each IPv4 ("InterNetwork") address overwrites the previous one, so the last one in
            // the host's DNS entry is returned. The result is "" when there is none or the lookup
            // fails.
            try
            {
                string AddressIP = string.Empty;
                foreach (IPAddress _IPAddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (_IPAddress.AddressFamily.ToString() == "InterNetwork")
                    {
                        AddressIP = _IPAddress.ToString();
                    }
                }
                return AddressIP;
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        #region 获取交易日
        /// <summary>
        /// Maps a bar time to the trading day it belongs to, keeping the hour and minute and
        /// dropping seconds. The first character of tradingDaySign is a digit that indexes
        /// tradePeriods to pick the deciding period; an optional second 'F' or 'f' changes how an
        /// overnight period is assigned. Times are compared on the dummy date 0001-01-01, with day
        /// 2 standing for after midnight. When the first period starts on the date the last one
        /// ends, nothing crosses midnight and the bar's own date is kept.
        /// </summary>
        public static DateTime GetTradingTime(DateTime barTime, DateTime[][] tradePeriods, string tradingDaySign, Dictionary<DateTime, DateTime[]> holidays, string commodity = "")
        {
            //入当日，bar.Time 当日 0 点，如 15-07-16 00:00
            var tradingDayStamp = barTime.Date;
            var newTime = new DateTime(1, 1, 1, barTime.Hour, barTime.Minute, 0);
            // A first character that is not a digit makes int.Parse throw. This method has no
            // catch, so the exception reaches the caller.
            var periodNum = int.Parse(tradingDaySign[0].ToString());
            var period = tradePeriods[periodNum];
            var startTime = new DateTime(1, 1, 1, period[0].Hour, period[0].Minute, 0);   //通过目标period的开始交易时间来改变的交易日
            // endTime moves to day 2 when the chosen period ends on a later date than it starts,
            // such as 21:00 to 02:30.
            var endTime = new DateTime(1, 1, period[1].Date == period[0].Date ? 1 : 2, period[1].Hour, period[1].Minute, 0);   //通过目标period的结束交易时间来改变的交易日
            var hasCross = tradePeriods[0][0].Date != tradePeriods[tradePeriods.Length - 1][1].Date;
            var overday = startTime.Date < endTime.Date ? true : false;
            // A bar earlier in the day than the first period's start counts as after midnight and
            // is placed on day 2 in tmpTime.
            var isAdd = barTime.TimeOfDay < tradePeriods[0][0].TimeOfDay;
            var tmpTime = newTime.AddDays(isAdd ? 1 : 0);
            if (hasCross)
            {
                // Example with periods [21:00 to 02:30 next day] and [09:00 to 15:00] and sign
                // "0": start is day 1 21:00, end is day 2 02:30, and overday is true. A Tuesday
                // 01:00 bar has isAdd true and tmpTime day 2 01:00, which lies in range. Without
                // an 'F' flag, the stamp becomes the previous available day, giving Monday 01:00.
                if (tmpTime >= startTime && tmpTime <= endTime)
                {
                    if (overday)  //belong to one day, do nth.
                    {
                        // With 'F', the shift is reversed. A pre-midnight bar inside the overnight
                        // period (isAdd false) moves to the next available day, while bars after
                        // midnight keep their own date.
                        var nonexistant = overday && tradingDaySign.Length > 1 && (tradingDaySign[1] == 'F' || tradingDaySign[1] == 'f') ? true : false;
                        if (!nonexistant && isAdd)  //the time does not in the day
                        {
                            tradingDayStamp = GetAvailableDate(barTime, holidays, false);
                        }
                        if (nonexistant && !isAdd)  //the time does not in the day
                        {
                            tradingDayStamp = GetAvailableDate(barTime, holidays, true);
                        }
                    }
                }
                else if (tmpTime < startTime)
                {
                    if (tmpTime.Date < startTime.Date)  //tmpTime belong to the former day
                    {
                        tradingDayStamp = GetAvailableDate(barTime, holidays, true);
                    }
                }
                else if (tmpTime > endTime && tmpTime.Date > startTime.Date)
                {
                    // A bar after midnight (day 2) that lies past the chosen period's end is
                    // assigned to the previous available day.
                    if (tmpTime.Date > startTime.Date)
                    {
                        tradingDayStamp = GetAvailableDate(barTime, holidays, false);
                    }
                }
            }
            // Only the date comes from tradingDayStamp; the hour and minute come from the bar.
            return new DateTime(tradingDayStamp.Year, tradingDayStamp.Month, tradingDayStamp.Day, newTime.Hour, newTime.Minute, 0);
        }

        public static DateTime GetAvailableDate(DateTime originalTime, Dictionary<DateTime, DateTime[]> holidays, bool isAdd)
        {
            // Steps one day at a time, forward when isAdd is true and backward otherwise, until it
            // reaches a weekday that no holiday range covers. The start day itself is never
            // returned. Going forward from a Friday skips Saturday and Sunday to Monday, and on to
            // Tuesday if Monday's entry covers it. The original time of day is kept while
            // stepping, so a holiday entry [start, end] only blocks a day when that time falls
            // between its bounds. Only the date is returned.
            var result = originalTime;
            do
            {
                result = result.AddDays(isAdd ? 1 : -1);
            }
            while (result.DayOfWeek == DayOfWeek.Saturday || result.DayOfWeek == DayOfWeek.Sunday ||  //whether is weekend
                (holidays.ContainsKey(result.Date) && result >= holidays[result.Date][0] && result <= holidays[result.Date][1]));  //whether is holiday
            return result.Date;
        }
        #endregion

        public static string GetObjValue<T>(T tObj, string propertyName)
        {
            // GetProperty finds a public property by exact name. A null object, a missing property
            // or a null value all give "", otherwise the value's ToString() is returned.
            try
            {
                if (tObj == null)
                {
                    return "";

                }
                PropertyInfo pItem = tObj.GetType().GetProperty(propertyName);
                if (pItem == null)
                {
                    return "";
                }
                object tValue = pItem.GetValue(tObj, null);
                return tValue == null ? "" : tValue.ToString();
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        public static object GetPropertyValue<T>(T tObj, string propertyName)
        {
            // Unlike GetObjValue, this returns the raw value. It gives the string "" for a null
            // object or missing property but null after an exception, so callers must handle both.
            try
            {
                if (tObj == null)
                {
                    return "";
                }
                PropertyInfo pItem = tObj.GetType().GetProperty(propertyName);
                if (pItem == null)
                {
                    return "";
                }
                return pItem.GetValue(tObj, null);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return null;
        }

        /// <param name="greaterNowWidth">大于现宽度时,true 以现宽度为准,否则以最宽数据为准</param>
        public static void ChangeGridViewColumnWidth(DataGridView view, bool greaterNowWidth = false)
        {
            // A single Graphics from the grid measures every column and is disposed after the
            // loop.
            try
            {
                if (view == null)
                {
                    return;
                }
                Graphics gs = view.CreateGraphics();
                for (int i = 0; i < view.Columns.Count; i++)
                {
                    RstDataGridViewColumnWidth(view, gs, i, greaterNowWidth);
                }
                gs.Dispose();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 重置列宽
        /// </summary>
        /// <param name="view"></param>
        /// <param name="g"></param>
        /// <param name="columnIdx"></param>
        /// <param name="greaterNowWidth">大于现宽度时,true 以现宽度为准,否则以最宽数据为准</param>
        public static void RstDataGridViewColumnWidth(DataGridView view, Graphics g, int columnIdx, bool greaterNowWidth = false)
        {
            // Columns whose DataPropertyName IsNull reports true keep their width.
            try
            {
                //隐藏列没有DataPropertyName数据时
                if (view.Columns[columnIdx].DataPropertyName.IsNull())
                {
                    return;
                }
                float maxStringWidth = 0;
                // Measures FormattedValue, the displayed text, for every row. The grid's Font is
                // used, not any per-cell style font.
                for (int rowIdx = 0; rowIdx < view.Rows.Count; rowIdx++)
                {
                    if (view.Rows[rowIdx].Cells[columnIdx].FormattedValue != null)
                    {
                        float currentStringWidth = GetStringWidth(g, view.Font, view.Rows[rowIdx].Cells[columnIdx].FormattedValue.ToString());
                        if (currentStringWidth > maxStringWidth)
                        {
                            maxStringWidth = currentStringWidth;
                        }
                    }
                }
                float headerCellStrWidth = GetStringWidth(g, view.Font, view.Columns[columnIdx].HeaderText);
                //+15 是普通列的左右边框,如果是一个认为随便定义的
                int newWidth = (int)(Math.Ceiling(Math.Max(maxStringWidth, headerCellStrWidth))) + 15;
                // With greaterNowWidth the column only grows: a current width of 80 stays 80 when
                // newWidth is 58. Without it, the column can also shrink.
                if (greaterNowWidth && newWidth < view.Columns[columnIdx].Width)
                {
                    newWidth = view.Columns[columnIdx].Width;
                }
                view.Columns[columnIdx].Width = newWidth;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #region 判断时间是在时间区间内
        /// <summary>
        /// 判断时间是在时间区间内
        /// </summary>
        /// <param name="info">行情数据</param>
        /// <param name="tradePeriods">交易时间段</param>
        /// <returns></returns>
        public static bool isInTradeTime(MarketInfo info, DateTime[][] tradePeriods)
        {
            // flag stays false for null input, an unparsable time or an exception.
            bool flag = false;
            try
            {
                if (tradePeriods == null || info == null)
                {
                    return false;
                }

                string timeStr = info.time;

                DateTime time = PaseDateTime(timeStr);

                // DateTime.MinValue from PaseDateTime is treated as an unparsable time and gives
                // false.
                if (time != DateTime.MinValue)
                {
                    // Returns false before the first start, after the last end, or strictly
                    // between one period's end and the next one's start; the bounds themselves
                    // count as inside. With 09:00–11:30 and 13:30–15:00, 12:00 gives false while
                    // 11:30 and 14:00 give true. Full DateTime values are compared, so the parsed
                    // time and the periods need the same date basis and ascending order. Entries
                    // whose length is not 2 are skipped.
                    for (int i = 0; i < tradePeriods.Length; i++)
                    {
                        DateTime[] period = tradePeriods[i];
                        if (period.Length == 2)
                        {
                            if (i == 0 && time.CompareTo(period[0]) < 0)
                            {
                                return false;
                            }
                            else if (i == tradePeriods.Length - 1 && time.CompareTo(period[1]) > 0)
                            {
                                return false;
                            }
                            else if (i < tradePeriods.Length - 1)//最后一节以外的数据
                            {
                                DateTime[] nextPeriod = tradePeriods[i + 1];
                                if (time.CompareTo(period[1]) > 0 && time.CompareTo(nextPeriod[0]) < 0)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return flag;
        }
        #endregion

        #region 获取停止盈损条件单默认数量
        public static bool YingSunSetMsg(string code, string direct, string orderNumString)
        {
            // Returns true without a prompt in four cases: Prompt_ClearHold_YS is "0", there is no
            // matching ChiCangDataList entry, no yingsunset quantity remains, or enough held
            // quantity is left. Otherwise MessageBoxEx asks the user. OK returns true, and a
            // ticked box also saves "0"; anything else returns false.
            try
            {
                if (GlobalFunctions.getIniValueFromDic("common", "Prompt_ClearHold_YS", GlobalValues.SelfParamSetConfig) == "0")
                {
                    return true;
                }
                // A direct of "1" looks for an entry with TRADE_BUYSALE_SALE, and any other value
                // looks for TRADE_BUYSALE_BUY. Only the first match is used.
                ChiCangInfo hold = GlobalValues.ChiCangDataList.Where(x => x.code == code && x.buySale == (direct == "1" ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY)).FirstOrDefault();
                if (hold == null)
                {
                    return true;
                }
                // Counts yingsunsetDataList entries with status WEICHUFA or BUFEN on this contract
                // and side. They are grouped by traceFlag and by whether stopLossPrice and
                // stopProfitPrice are above zero. Each group's remaining quantity is orderQuantity
                // minus filledQuantity.
                var groupInfo = GlobalValues.yingsunsetDataList.Where(x =>
                    (x.status == GlobalConstants.TRADE_STATUS_WEICHUFA || x.status == GlobalConstants.TRADE_STATUS_BUFEN) &&
                    x.contractNo == hold.code && x.buySale == hold.buySale
                    ).GroupBy(x => new
                    {
                        traceFlag = x.traceFlag,
                        lflag = (PaseDecimal(x.stopLossPrice) > 0 ? 1 : 0),
                        pflag = (PaseDecimal(x.stopProfitPrice) > 0 ? 1 : 0)
                    }).Select(g => new
                    {
                        g.Key.traceFlag,
                        lfalg = g.Key.lflag,
                        g.Key.pflag,
                        orderCnt = g.Sum(x => PaseInt(x.orderQuantity)) - g.Sum(x => PaseInt(x.filledQuantity))
                    });
                // The loss and profit sums are compared rather than added, so a group with both
                // prices counts once. With traceFlag "0", remaining 3 with both prices plus 2 with
                // loss only gives a loss sum of 5 and a profit sum of 3, so 5 is used. A larger
                // traceFlag "1" total replaces it.
                int addOrderCnt = Math.Max(groupInfo.Where(x => x.traceFlag == "0" && x.lfalg == 1).Sum(x => x.orderCnt), groupInfo.Where(x => x.traceFlag == "0" && x.pflag == 1).Sum(x => x.orderCnt));
                addOrderCnt = Math.Max(addOrderCnt, groupInfo.Where(x => x.traceFlag == "1").Sum(x => x.orderCnt));
                if (addOrderCnt <= 0)
                {
                    return true;
                }
                // The remaining quantity (tradeNumber minus okNumber) of GuaDanDataList orders in
                // YIPAIDUI, BUFEN or DAISONGCHU status, on the same code, with a side different
                // from the holding's.
                int jiaOrderCnt = GlobalValues.GuaDanDataList.Where(x =>
                (x.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || x.status == GlobalConstants.TRADE_STATUS_BUFEN || x.status == GlobalConstants.TRADE_STATUS_DAISONGCHU) &&
                (x.code == hold.code) &&
                (x.buySale != hold.buySale)).Sum(x => PaseInt(x.tradeNumber) - PaseInt(x.okNumber));
                // The larger of the buy and sale totals is taken as the held quantity.
                int chiCangCount = Math.Max(PaseInt(hold.totalHoldBuyNumber), PaseInt(hold.totalHoldSaleNumber));
                int IOrderNumString = PaseInt(orderNumString);
                // With 10 held, 3 working and 5 for yingsunset, an order of 2 passes silently,
                // while an order of 3 opens the prompt.
                if (chiCangCount - jiaOrderCnt - addOrderCnt >= IOrderNumString)
                {
                    return true;
                }
                string tSResult = getTxtByKey("Msg_Title_200000", null);
                string tMessage = getTxtByKey("Msg_Content_100479", null);
                string pCheckBox = getTxtByKey("tableLayoutPanel_Msg_checkBox_nitice_msg_flag", null);

                DialogResultEx result = MessageBoxEx.Show(tSResult, tMessage, pCheckBox);
                if (result.DialogResult == DialogResult.OK)
                {
                    if (result.Checked)
                    {
                        // Saving "0" makes the first check in both overloads return true from then
                        // on.
                        updateDictionaryValue("common", "Prompt_ClearHold_YS", "0", GlobalValues.SelfParamSetConfig, true);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                // An error returns false, the same result as a declined prompt.
                return false;
            }
        }

        public static bool YingSunSetMsg(string code, BuySellDirection direct, string orderNumString)
        {
            // Performs the same check as the string overload, with BuySellDirection in place of
            // the "1" string.
            try
            {
                if (GlobalFunctions.getIniValueFromDic("common", "Prompt_ClearHold_YS", GlobalValues.SelfParamSetConfig) == "0")
                {
                    return true;
                }
                // Buy looks for a TRADE_BUYSALE_SALE entry, and any other direction looks for
                // TRADE_BUYSALE_BUY.
                ChiCangInfo hold = GlobalValues.ChiCangDataList.Where(x => x.code == code && x.buySale == (direct == BuySellDirection.Buy ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY)).FirstOrDefault();
                if (hold == null)
                {
                    return true;
                }
                var groupInfo = GlobalValues.yingsunsetDataList.Where(x =>
                    (x.status == GlobalConstants.TRADE_STATUS_WEICHUFA || x.status == GlobalConstants.TRADE_STATUS_BUFEN) &&
                    x.contractNo == hold.code && x.buySale == hold.buySale
                    ).GroupBy(x => new
                    {
                        traceFlag = x.traceFlag,
                        lflag = (PaseDecimal(x.stopLossPrice) > 0 ? 1 : 0),
                        pflag = (PaseDecimal(x.stopProfitPrice) > 0 ? 1 : 0)
                    }).Select(g => new
                    {
                        g.Key.traceFlag,
                        lfalg = g.Key.lflag,
                        g.Key.pflag,
                        orderCnt = g.Sum(x => PaseInt(x.orderQuantity)) - g.Sum(x => PaseInt(x.filledQuantity))
                    });
                int addOrderCnt = Math.Max(groupInfo.Where(x => x.traceFlag == "0" && x.lfalg == 1).Sum(x => x.orderCnt), groupInfo.Where(x => x.traceFlag == "0" && x.pflag == 1).Sum(x => x.orderCnt));
                addOrderCnt = Math.Max(addOrderCnt, groupInfo.Where(x => x.traceFlag == "1").Sum(x => x.orderCnt));
                if (addOrderCnt <= 0)
                {
                    return true;
                }
                int jiaOrderCnt = GlobalValues.GuaDanDataList.Where(x =>
                (x.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || x.status == GlobalConstants.TRADE_STATUS_BUFEN || x.status == GlobalConstants.TRADE_STATUS_DAISONGCHU) &&
                (x.code == hold.code) &&
                (x.buySale != hold.buySale)).Sum(x => PaseInt(x.tradeNumber) - PaseInt(x.okNumber));
                int chiCangCount = Math.Max(PaseInt(hold.totalHoldBuyNumber), PaseInt(hold.totalHoldSaleNumber));
                int IOrderNumString = PaseInt(orderNumString);
                if (chiCangCount - jiaOrderCnt - addOrderCnt >= IOrderNumString)
                {
                    return true;
                }
                string tSResult = getTxtByKey("Msg_Title_200000", null);
                string tMessage = getTxtByKey("Msg_Content_100479", null);
                string pCheckBox = getTxtByKey("tableLayoutPanel_Msg_checkBox_nitice_msg_flag", null);

                DialogResultEx result = MessageBoxEx.Show(tSResult, tMessage, pCheckBox);
                if (result.DialogResult == DialogResult.OK)
                {
                    if (result.Checked)
                    {
                        updateDictionaryValue("common", "Prompt_ClearHold_YS", "0", GlobalValues.SelfParamSetConfig, true);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        #endregion

    }
}
