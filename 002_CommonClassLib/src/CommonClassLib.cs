/*
 * Defines the message classes used for '@'-separated wire text, a quote-snapshot parser and a
 * wrapper over a native SMS library. Most classes derive from NetParent and override MyToString
 * and MyReadString, which write and read the same fields in the same order, so a string from one
 * side rebuilds an equal object on the other. Their static MyPropToString returns the field names
 * in that same order. PriceData reads a snapshot line whose fifth character picks one of four
 * layouts, and writes one layout back. SendSms points the native library at an endpoint, then
 * sends one call per batch of numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CommonClassLib
{
   /// <summary>
   /// Order status codes in two forms. The string codes run "1" to "9" then "A". The integer codes
   /// exist only for the first seven states, and each equals 100000 plus that state's digit:
   /// OrderPartCancel "5" pairs with 100005.
   /// </summary>
   public class OrderState
   {
      /// <summary>
      /// These are mutable static fields, not constants, so any code that assigns one changes the
      /// code for every reader in the process.
      /// </summary>
      public static string OrderRequest = "1";
      public static string OrderWait = "2";
      public static string OrderPartSuccess = "3";
      public static string OrderAllSuccess = "4";
      public static string OrderPartCancel = "5";
      public static string OrderAllCancel = "6";
      public static string OrderRequestFailed = "7";
      public static string OrderWaitSend = "8";
      public static string OrderWaitModify = "9";
      public static string OrderWaitCancel = "A";
      /// <summary>
      /// No integer code is defined for OrderWaitSend, OrderWaitModify or OrderWaitCancel.
      /// </summary>
      public static int OrderRequestCd = 100001;
      public static int OrderWaitCd = 100002;
      public static int OrderPartSuccessCd = 100003;
      public static int OrderAllSuccessCd = 100004;
      public static int OrderPartCancelCd = 100005;
      public static int OrderAllCancelCd = 100006;
      public static int OrderRequestFailedCd = 100007;

      //frequest 订单请求
      //fwait    报价
      //fpartsuccess  部分成交
      //fallsuccess  全部成交
      //fpartcancel 部分撤单
      //fallcancel 完全撤单
      //frequestfailed 订单请求失败

   }




   /// <summary>
   /// Query parameters for looking up an order, carried as seven '@'-separated fields.
   /// </summary>
   [Serializable]
   public class OrderSearchInfo : NetParent
   {
      public string userId { get; set; }
      public string userType { get; set; }
      public string accountNo { get; set; }
      public string tradePwd { get; set; }
      public string isSimulation { get; set; }
      public string orderNo { get; set; }
      public string orderDateTime { get; set; }

      /// <summary>
      /// Joins the seven fields in declaration order with '@'. A null property becomes an empty
      /// field, and a value containing '@' would shift every later field when read back.
      /// </summary>
      public override string  MyToString()
      {
         return userId + "@" + userType + "@" + accountNo + "@" +
             tradePwd + "@" + isSimulation + "@" + orderNo + "@" + orderDateTime;
      }

      /// <summary>
      /// Reads fields by fixed position, so the input must hold at least seven '@'-separated parts
      /// or indexing throws IndexOutOfRangeException. Any parts past the seventh are ignored.
      /// </summary>
      public override void MyReadString(string temp)
      {
         string[] a = temp.Split('@');
         userId = a[0];
         userType = a[1];

         accountNo = a[2];
         tradePwd = a[3];
         isSimulation = a[4];
         orderNo = a[5];
         orderDateTime =a[6];

      }


      /// <summary>
      /// Field names in the exact order MyToString writes them. Keep the three methods in step when
      /// a property is added.
      /// </summary>
      public static string MyPropToString()
      {
         return "userId@userType@accountNo@tradePwd@isSimulation@orderNo@orderDateTime";
      }
   }

   /// <summary>
   /// Order status record with 37 '@'-separated fields. The first 24 must be present when reading,
   /// and the rest are optional.
   /// </summary>
   [Serializable]
   public class OrderResponseInfo : NetParent
   {
      public string userId { get; set; }
      public string accountNo { get; set; }
      public string systemNo { get; set; }
      public string localNo { get; set; }
      public string orderNo { get; set; }
      public string origOrderNo { get; set; }
      public string orderMethod { get; set; }
      public string acceptType { get; set; }
      public string exchangeCode { get; set; }
      public string code { get; set; }
      public string buySale { get; set; }
      public string orderNumber { get; set; }
      public string orderPrice { get; set; }
      public string filledNumber { get; set; }
      public string filledPrice { get; set; }
      public string tradeType { get; set; }
      public string priceType { get; set; }
      public string htsType { get; set; }
      public string orderDate { get; set; }
      public string orderTime { get; set; }
      public string errorCode { get; set; }
      public string orderState { get; set; }
      public string FIsRiskOrder { get; set; }
      public string cancelUserId { get; set; }
      public string triggerPrice { get; set; }
      public string validDate { get; set; }
      public string addReduce { get; set; }
      public string strategyId { get; set; }
      public string MaxShow { get; set; }
      public string MinQty { get; set; }
      public string exchangeTime { get; set; }
      public string cancelTime { get; set; }
      public string OrdSourceType { get; set; }
      public string Tag50 { get; set; }
      public string Box1 { get; set; }
      public string Box2 { get; set; }
      public string Box3 { get; set; }


      /// <summary>
      /// Always writes all 37 fields, from userId at index 0 to Box3 at index 36, so the result has
      /// 36 '@' separators. StringBuilder.Append of a null string appends nothing, leaving that
      /// field empty.
      /// </summary>
      public override string MyToString()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append(userId).Append("@").Append(accountNo).Append("@")
        .Append(systemNo).Append("@").Append(localNo).Append("@")
        .Append(orderNo).Append("@")
        .Append(origOrderNo).Append("@")
        .Append(orderMethod).Append("@")
        .Append(acceptType).Append("@")
        .Append(exchangeCode).Append("@")
        .Append(code).Append("@")
        .Append(buySale).Append("@")
        .Append(orderNumber).Append("@")
        .Append(orderPrice).Append("@")
        .Append(filledNumber).Append("@")
        .Append(filledPrice).Append("@")
        .Append(tradeType).Append("@")
        .Append(priceType).Append("@")
        .Append(htsType).Append("@")
        .Append(orderDate).Append("@")
        .Append(orderTime).Append("@")
        .Append(errorCode).Append("@")
        .Append(orderState).Append("@")
        .Append(FIsRiskOrder).Append("@")
        .Append(cancelUserId).Append("@")
        .Append(triggerPrice).Append("@")
        .Append(validDate).Append("@")
        .Append(addReduce).Append("@")
        .Append(strategyId).Append("@")
        .Append(MaxShow).Append("@")
        .Append(MinQty).Append("@")
        .Append(exchangeTime).Append("@")
        .Append(cancelTime).Append("@")
        .Append(OrdSourceType).Append("@")
        .Append(Tag50).Append("@")
        .Append(Box1).Append("@")
        .Append(Box2).Append("@")
        .Append(Box3);
         return sb.ToString();
      }

      /// <summary>
      /// Indices 0 to 23 are read without checks, so a string with fewer than 24 fields throws.
      /// Each later field is read only when the split is long enough. A property whose field is
      /// absent keeps its current value rather than being cleared.
      /// </summary>
      public override void MyReadString(string temp)
      {
         string[] a = temp.Split('@');
         userId = a[0];
         accountNo = a[1];
         systemNo = a[2];
         localNo = a[3];
         orderNo = a[4];
         origOrderNo = a[5];
         orderMethod = a[6];
         acceptType = a[7];
         exchangeCode = a[8];
         code = a[9];
         buySale = a[10];
         orderNumber = a[11];
         orderPrice = a[12];
         filledNumber = a[13];
         filledPrice = a[14];
         tradeType = a[15];
         priceType = a[16];
         htsType = a[17];
         orderDate = a[18];
         orderTime = a[19];
         errorCode = a[20];
         orderState = a[21];
         FIsRiskOrder = a[22];
         cancelUserId = a[23];
         // Each guard tests Length > n before reading a[n]. For example, a 26-part string sets
         // triggerPrice (24) and validDate (25), and leaves addReduce through Box3 untouched.
         if (a.Length > 24)
         {
            triggerPrice = a[24];
         }
         if (a.Length > 25)
         {
            validDate = a[25];
         }
         if (a.Length > 26)
         {
            addReduce = a[26];
         }
         if (a.Length > 27)
         {
            strategyId = a[27];
         }
         if (a.Length > 28)
         {
            MaxShow = a[28];
         }
         if (a.Length > 29)
         {
            MinQty = a[29];
         }
         if (a.Length > 30)
         {
            exchangeTime = a[30];
         }
         if (a.Length > 31)
         {
            cancelTime = a[31];
         }
         if (a.Length > 32)
         {
            OrdSourceType = a[32];
         }
         if (a.Length > 33)
         {
            Tag50 = a[33];
         }
         if (a.Length > 34)
         {
            Box1 = a[34];
         }
         if (a.Length > 35)
         {
            Box2 = a[35];
         }
         if (a.Length > 36)
         {
            Box3 = a[36];
         }
      }

      /// <summary>
      /// Names all 37 fields in the same order MyToString writes them.
      /// </summary>
      public static string MyPropToString()
      {
         return "userId@accountNo@systemNo@localNo@orderNo@origOrderNo@orderMethod@acceptType@exchangeCode@code@buySale" +
            "@orderNumber@orderPrice@filledNumber@filledPrice@tradeType@priceType@htsType@orderDate@orderTime@errorCode@orderState" +
            "@FIsRiskOrder@cancelUserId@triggerPrice@validDate@addReduce@strategyId@MaxShow@MinQty@exchangeTime@cancelTime@OrdSourceType@Tag50" +
            "@Box1@Box2@Box3";
      }

   }

   /// <summary>
   /// Request holding a single exchange number. The whole wire string is that value, with no
   /// separator.
   /// </summary>
   public class ReqExSumWin : NetParent
   {
      public string FExchangeNo { get; set; }

      public override string  MyToString()
      {
         return FExchangeNo;
      }

      /// <summary>
      /// Stores the input as it is, so an input containing '@' is kept as one value.
      /// </summary>
      public override void MyReadString(string temp)
      {
         FExchangeNo = temp;
      }

   }

   /// <summary>
   /// Request carrying an exchange number and a commodity number.
   /// </summary>
   public class ReqCommSumWin : NetParent
   {
      public string FCommodityNo { get; set; }
      public string FExchangeNo { get; set; }

      /// <summary>
      /// The exchange comes first on the wire, although the commodity property is declared first.
      /// MyReadString relies on this order.
      /// </summary>
      public override string MyToString()
      {
         return FExchangeNo + "@" + FCommodityNo;
      }

      public override void MyReadString(string temp)
      {
         // A string without '@' splits into one part, so reading a[1] throws
         // IndexOutOfRangeException.
         string[] a = temp.Split('@');
         FExchangeNo = a[0];
         FCommodityNo = a[1];
      }


   }

   /// <summary>
   /// 查询自己的策略持仓
   /// </summary>
   public class SearchStrategyHold : NetParent
   {
      public string userID { get; set; }
      public string machineID { get; set; }
      public string strategyID { get; set; }

      /// <summary>
      /// Three fields in the order user, machine, strategy. MyReadString needs all three parts
      /// present.
      /// </summary>
      public override string MyToString()
      {
         return userID + "@" + machineID + "@" + strategyID;
      }

      public override void MyReadString(string temp)
      {
         string[] a = temp.Split('@');
         userID = a[0];
         machineID = a[1];
         strategyID = a[2];
      }

      public static string MyPropToString()
      {
         return "userID@machineID@strategyID";
      }
   }

   /// <summary>
   /// 行情快照
   /// </summary>   
   class PriceItem
   {
      /// <summary>
      /// One book level on one side, with price and volume kept as unparsed strings.
      /// </summary>
      public string price;
      public string vol;
   }

   class PriceData
   {

      /// <summary>
      /// Control character 0x01 ends the header. Each book level i is then introduced by the
      /// character (char)(i + 1), so level 0 follows 0x01, level 1 follows 0x02, and so on.
      /// </summary>
      public const char BOOK_BORDER = '\u0001'; //盘口分割符 1
      public const char SPLITOR = '@';  //分割符

      public string msgVerion;
      public char priceflag = '_';//Z代表行情 Y代表成交 C代表盘口

      public string exchangeCode { get; set; }
      public string code { get; set; }
      public string currPrice { get; set; }
      public string currNumber { get; set; }
      public string high { get; set; }
      public string low { get; set; }
      public string open { get; set; }
      public string oldClose { get; set; }
      public string close { get; set; }
      public string time { get; set; }
      public string filledNum { get; set; }//成交量
      public string holdNum { get; set; }//持仓量
      public string hideBuyPrice { get; set; }
      public string hideBuyNumber { get; set; }
      public string hideSalePrice { get; set; }
      public string hideSaleNumber { get; set; }

      /// <summary>
      /// Number of book levels held. It sizes both arrays, and toStr writes exactly this many
      /// levels.
      /// </summary>
      public int lvlCount;
      public PriceItem[] buyPrxArray;
      public PriceItem[] salePrxArray;

      /// <summary>
      /// Fills both sides with empty PriceItem objects, so the parsers can assign into every slot
      /// without null checks. The default gives ten levels per side.
      /// </summary>
      public PriceData(int lvlCount = 10)
      {
         this.lvlCount = lvlCount;
         buyPrxArray = new PriceItem[lvlCount];
         salePrxArray = new PriceItem[lvlCount];
         for (int i = 0; i < lvlCount; ++i)
         {
            buyPrxArray[i] = new PriceItem();
            salePrxArray[i] = new PriceItem();
         }
      }

      /// <summary>
      /// Takes the first three characters as the version and the character at index 4 as the layout
      /// flag, which assumes character 3 is the '@' separator. An unknown flag returns after
      /// setting only those two fields, leaving all other data as it was.
      /// </summary>
      public void fromStr(string strData)
      {
         this.msgVerion = strData.Substring(0, 3);
         priceflag = strData[4];

         if (priceflag == 'Z')
         {
            parseZData(strData);
            return;
         }
         else if (priceflag == 'Y')
         {
            parseYData(strData);
            return;
         }
         else if (priceflag == 'C')
         {
            parseCData(strData);
            return;
         }
         else if (priceflag == 'I')
         {
            parseIData(strData);
            return;
         }

      }

      /// <summary>
      /// Always writes the full layout read by parseZData, whatever priceflag holds: version, flag
      /// and 16 header fields joined by '@', then the book levels.
      /// </summary>
      public string toStr()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append(msgVerion).Append(SPLITOR).Append(priceflag).Append(SPLITOR)
            .Append(exchangeCode).Append(SPLITOR).Append(code).Append(SPLITOR)
            .Append(currPrice).Append(SPLITOR)
            .Append(currNumber).Append(SPLITOR).Append(high).Append(SPLITOR)
            .Append(low).Append(SPLITOR).Append(open).Append(SPLITOR)
            .Append(oldClose).Append(SPLITOR)
            .Append(holdNum).Append(SPLITOR).Append(close).Append(SPLITOR)
            .Append(filledNum).Append(SPLITOR)
            .Append(time).Append(SPLITOR).Append(hideBuyPrice).Append(SPLITOR)
            .Append(hideBuyNumber).Append(SPLITOR).Append(hideSalePrice).Append(SPLITOR)
            .Append(hideSaleNumber);
         // Level i is written as (char)(i + 1), then buy price, buy volume, sale price and sale
         // volume joined by '@'. With ten levels this emits separators 0x01 to 0x0A, and
         // parseZData looks for exactly these to split the levels.
         for (int i = 0; i < this.lvlCount; ++i)
         {
            sb.Append((char)(i + 1)).Append(buyPrxArray[i].price).Append(SPLITOR).Append(buyPrxArray[i].vol).Append(SPLITOR)
               .Append(salePrxArray[i].price).Append(SPLITOR).Append(salePrxArray[i].vol);
         }

         return sb.ToString();
      }

      /// <summary>
      /// Header fields sit before the first 0x01. Index 0 is the version and index 1 the flag, so
      /// reading starts at 2. Fields are read in toStr's order, with holdNum before close. If there
      /// is no 0x01, IndexOf returns -1 and Substring(0, -1) throws.
      /// </summary>
      public void parseZData(string strData)
      {
         int pos = strData.IndexOf(BOOK_BORDER);
         string title = strData.Substring(0, pos);
         string[] t = title.Split(SPLITOR);
         int iSeek = 2;
         this.exchangeCode = t[iSeek++];
         this.code = t[iSeek++];
         this.currPrice = t[iSeek++];
         this.currNumber = t[iSeek++];
         this.high = t[iSeek++];
         this.low = t[iSeek++];
         this.open = t[iSeek++];
         this.oldClose = t[iSeek++];
         this.holdNum = t[iSeek++];
         this.close = t[iSeek++];
         this.filledNum = t[iSeek++];
         this.time = t[iSeek++];
         this.hideBuyPrice = t[iSeek++];
         this.hideBuyNumber = t[iSeek++];
         this.hideSalePrice = t[iSeek++];
         this.hideSaleNumber = t[iSeek++];
         // Skips past the 0x01 so that pos points at the first character of level 0.
         pos++;
         for (int level = 0; level < this.lvlCount; ++level)
         {
            string strLevel = null;
            // Level n ends where the separator of level n + 1 begins, and that separator is 0x02 +
            // n. For level 0 it searches for 0x02.
            int pos1 = strData.IndexOf((char)('\x0002' + level), pos);
            // If no next separator is found, this is the last level, so it takes the rest of the
            // string and the loop stops. Any levels beyond it keep their previous values.
            if (pos1 == -1)
            {
               strLevel = strData.Substring(pos);
            }
            else
            {
               strLevel = strData.Substring(pos, pos1 - pos);
            }
            // Each level must split into at least four parts (buy price, buy volume, sale price,
            // sale volume), or indexing throws.
            t = strLevel.Split(SPLITOR);
            buyPrxArray[level].price = t[0];
            buyPrxArray[level].vol = t[1];
            salePrxArray[level].price = t[2];
            salePrxArray[level].vol = t[3];
            if (pos1 == -1)
               break;
            pos = pos1 + 1;
         }
      }
      /// <summary>
      /// Same book layout as parseZData, but the header carries only exchange, code, filled volume,
      /// time and the four hidden bid and ask fields. Price, high, low and the other quote fields
      /// keep their previous values.
      /// </summary>
      public void parseCData(string strData)
      {
         int pos = strData.IndexOf(BOOK_BORDER);
         string title = strData.Substring(0, pos);
         string[] t = title.Split(SPLITOR);
         int iSeek = 2;
         this.exchangeCode = t[iSeek++];
         this.code = t[iSeek++];
         this.filledNum = t[iSeek++];
         this.time = t[iSeek++];
         this.hideBuyPrice = t[iSeek++];
         this.hideBuyNumber = t[iSeek++];
         this.hideSalePrice = t[iSeek++];
         this.hideSaleNumber = t[iSeek++];
         pos++;
         for (int level = 0; level < this.lvlCount; ++level)
         {
            string strLevel = null;
            int pos1 = strData.IndexOf((char)('\x0002' + level), pos);
            if (pos1 == -1)
            {
               strLevel = strData.Substring(pos);
            }
            else
            {
               strLevel = strData.Substring(pos, pos1 - pos);
            }
            t = strLevel.Split(SPLITOR);
            buyPrxArray[level].price = t[0];
            buyPrxArray[level].vol = t[1];
            salePrxArray[level].price = t[2];
            salePrxArray[level].vol = t[3];
            if (pos1 == -1)
               break;
            pos = pos1 + 1;
         }
      }
      /// <summary>
      /// Single '@'-separated line with no book section. It sets exchange, code, the four hidden
      /// bid and ask fields and time, in that order after the version and flag.
      /// </summary>
      public void parseIData(string strData)
      {
         string[] t = strData.Split(SPLITOR);
         int iSeek = 2;
         this.exchangeCode = t[iSeek++];
         this.code = t[iSeek++];
         this.hideBuyPrice = t[iSeek++];
         this.hideBuyNumber = t[iSeek++];
         this.hideSalePrice = t[iSeek++];
         this.hideSaleNumber = t[iSeek++];
         this.time = t[iSeek++];
      }
      /// <summary>
      /// Single '@'-separated line after the version and flag: exchange, code, current price,
      /// current volume, filled volume and time. The book and the other header fields are left as
      /// they were.
      /// </summary>
      public void parseYData(string strData)
      {
         string[] t = strData.Split(SPLITOR);
         int iSeek = 2;
         this.exchangeCode = t[iSeek++];
         this.code = t[iSeek++];
         this.currPrice = t[iSeek++];
         this.currNumber = t[iSeek++];
         this.filledNum = t[iSeek++];
         this.time = t[iSeek++];
      }
   }

   /// <summary>
   /// 取得版块商品信息
   /// </summary>
   [Serializable]
   public class PlateCommodityInfo : NetParent
   {
      /// <summary>
      /// Twelve properties, but MyToString and MyReadString carry only the first ten. The two
      /// Display properties never travel in this string.
      /// </summary>
      public string FPlateGroupId { get; set; }
      public string FPlateGroupName { get; set; }
      public string FPlateId { get; set; }
      public string FPlateName { get; set; }
      public string FExchangeNo { get; set; }
      public string FComodityNo { get; set; }
      public string FPlateGroupNameEN { get; set; }
      public string FPlateNameEN { get; set; }
      public string ModifyDate { get; set; }
      public string LastValidDate { get; set; }
      public string FPlateNameDisplay { get; set; }
      public string FPlateGroupNameDisplay { get; set; }
   
      /// <summary>
      /// Writes ten '@'-separated fields in declaration order, ending with LastValidDate.
      /// </summary>
      public override string MyToString()
      {
         return FPlateGroupId + "@" + FPlateGroupName +
                "@" + FPlateId + "@" + FPlateName + "@" + FExchangeNo +
                "@" + FComodityNo + "@" + FPlateGroupNameEN + "@" + FPlateNameEN + "@" + ModifyDate + "@" + LastValidDate;
      }

      public override void MyReadString(string temp)
      {
         string[] a = temp.Split('@');
         FPlateGroupId = a[0];
         FPlateGroupName = a[1];
         FPlateId = a[2];
         FPlateName = a[3];
         FExchangeNo = a[4];
         FComodityNo = a[5];

         // Parts 0 to 5 are required. Parts 6 to 9 are read only when present, and any that are
         // absent keep the property's current value.
         if (a.Length > 6)
         {
            FPlateGroupNameEN = a[6];
         }
         if (a.Length > 7)
         {
            FPlateNameEN = a[7];
         }
         if (a.Length > 8)
         {
            ModifyDate = a[8];
         }
         if (a.Length > 9)
         {
            LastValidDate = a[9];
         }
      }


      public static string MyPropToString()
      {
         return "FPlateGroupId@FPlateGroupName@FPlateId@FPlateName@FExchangeNo@FComodityNo@FPlateGroupNameEN@FPlateNameEN@ModifyDate@LastValidDate";
      }
   }

   /// <summary>
   /// 服务器承载的响应信息
   /// </summary>
   [Serializable]
   public class ServerResponseInfo : NetParent
   {
      /// <summary>
      /// Port is carried as text, while connectedCount, status and type are integers, converted
      /// with ToString on write and with CommonFunction.PaseInt on read.
      /// </summary>
      public string serverIp { get; set; }
      public string serverPort { get; set; }
      public int connectedCount { get; set; }
      public int status { get; set; }
      public int type { get; set; }
      public string serverNameCN { get; set; }
      public string serverNameTW { get; set; }
      public string serverNameEN { get; set; }

      public override string MyToString()
      {
         // Eight fields in declaration order. The three integers are written as decimal text.
         return serverIp + "@" + serverPort + "@" + connectedCount.ToString() + "@" + status.ToString() + "@" + type.ToString() +  "@"
            + serverNameCN + "@" + serverNameTW + "@" +serverNameEN;
      }

      public override void MyReadString(string temp)
      {
         string[] a = temp.Split('@');
         serverIp = a[0];
         serverPort = a[1];
         // Reads by fixed position, so at least eight parts are needed.
         connectedCount = CommonFunction.PaseInt(a[2]);
         status = CommonFunction.PaseInt(a[3]);
         type = CommonFunction.PaseInt(a[4]);
         serverNameCN = a[5];
         serverNameTW = a[6];
         serverNameEN = a[7];
      }

      public static string MyPropToString()
      {
         return "serverIp@serverPort@connectedCount@status@type@serverNameCN@serverNameTW@serverNameEN";
      }
   }

   /// <summary>
   /// 询问的问题
   /// </summary>
   public class QuestionInfo : NetParent
   {
      public string type { get; set; }
      public string id { get; set; }
      public string question { get; set; }
      public string question_en { get; set;}

      /// <summary>
      /// Four fields. A question text containing '@' would split into extra parts and shift
      /// question_en.
      /// </summary>
      public override string MyToString()
      {
         return type+"@"+id+"@"+question+"@"+question_en ;
      }

      /// <summary>
      /// Reads exactly parts 0 to 3. Parts beyond the fourth are ignored, and fewer than four
      /// throws.
      /// </summary>
      public override void MyReadString(string temp)
      {
         string[] a = temp.Split('@');
         type = a[0];
         id = a[1];
         question = a[2];
         question_en = a[3];
      }

      public static string MyPropToString()
      {
         return "type@id@question@question_en";
      }
   }

   /// <summary>
   /// 请求消息体
   /// </summary>
   [Serializable]
   public class RequestMsgInfo : NetParent
   {
      public string beginDate { get; set; }
      public string endDate { get; set; }
      public string msgType { get; set; }

      /// <summary>
      /// Date range and message type, in that order. The dates are passed on as text without any
      /// format check here.
      /// </summary>
      public override string MyToString()
      {
         return beginDate + "@" + endDate + "@" + msgType;
      }

      public override void MyReadString(string temp)
      {
         string[] a = temp.Split('@');
         beginDate = a[0];
         endDate = a[1];
         msgType = a[2];
      }

      public static string MyPropToString()
      {
         return "beginDate@endDate@msgType";
      }
   }

   /// <summary>
   /// A message the server sends back (type, title, content): FormMsgWithCheckBox shows one.
   /// </summary>
   [Serializable]
   public class ResponseMsgInfo
   {
      /// <summary>
      /// Plain holder with no wire methods and no NetParent base, unlike the classes above.
      /// </summary>
      public string msgType { get; set; }
      public string msgTitle { get; set; }
      public string msgContent { get; set; }
   }

   /// <summary>
   /// 短信
   /// </summary>
   public static class SendSms
   {
      /// <summary>
      /// Entry points of a native SMS library, bound by name through DllImport. The library file
      /// must be loadable by the process when one of them is first called.
      /// </summary>
      [DllImport("NOSms.dll")]
      private static extern int setWebService(string endpoint);

      [DllImport("NOSms.dll")]
      private static extern int setProxy(string proxy_host, int proxy_port, string proxy_userid, string proxy_passwd);

      [DllImport("NOSms.dll")]
      private static extern int validateUser(string UserName, string Password);

      [DllImport("NOSms.dll")]
      private static extern int sendMessage(string UserName, string Password, string destMobile, string msgText);

      [DllImport("NOSms.dll")]
      private static extern int sendBatchMessage(string UserName, string Password, string destMobile, string msgText);

      /// <summary>
      /// Sends one text to the given number or numbers through the batch entry point and returns
      /// the native call's integer result unchanged. A null or empty url is replaced by a built-in
      /// endpoint.
      /// </summary>
      public static int sendSingleMessage(string url, string username, string password, string targetMobile, string targetContent)
      {
         if (string.IsNullOrEmpty(url))
         {
            url = "http://ws.9orange.net:8080/NOSmsPlatform/services/BusinessService";
         }

         // The endpoint and proxy are set before every send, so each call takes effect with the
         // url passed to this method. The return values of these two calls are not checked.
         setWebService(url);
         // Passes an empty proxy host, user and password, and port 0.
         setProxy("", 0, "", "");

         return sendBatchMessage(username, password, targetMobile, targetContent);
      }


      /// <summary>
      /// Joins the numbers into ';'-terminated lists and sends a batch after every 1000 numbers and
      /// after the last one. For 2500 numbers that is three calls of 1000, 1000 and 500 numbers. An
      /// empty list makes no send and returns 0.
      /// </summary>
      public static int sendMultiMessages(string url, string username, string password, List<string > targetMobiles, string targetContent)
      {
         StringBuilder sb = new StringBuilder("");
         int c = 0;
         int rest = 0;
         if (string.IsNullOrEmpty(url))
         {
            url = "http://ws.9orange.net:8080/NOSmsPlatform/services/BusinessService";
         }
         setWebService(url);
         setProxy("", 0, "", "");
         // Duplicate numbers are not removed, so each copy is included in its batch.
         foreach (var v in targetMobiles)
         {
            sb.Append(v);
            sb.Append(";");
            c++;
            // The c == Count test flushes the final partial batch. When the count is an exact
            // multiple of 1000, both conditions hit on the last number and only one call is made.
            if (c % 1000 == 0 || c == targetMobiles.Count())
            {
               rest = sendBatchMessage(username, password, sb.ToString(), targetContent);
               sb.Clear();
               // A result of zero or less stops at once and returns that result, so later batches
               // are never sent. Batches already sent are not undone.
               if (rest <= 0)
               {
                  return rest;
               }
            }
         }
         // Returns the result of the last batch sent, which is positive whenever at least one
         // batch was sent.
         return rest;
      }

   }

}
