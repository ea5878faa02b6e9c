/*
 * Saves strategy combinations, each with its legs in selfList, to XML files in one of two layouts,
 * client or server, then encrypts the file in place. The files are read back by element position,
 * not by name. Every loader decrypts the file, parses it and re-encrypts it on both the success
 * path and the failure path. loadSelfDefineDataList fills the shared GlobalValues lists and builds
 * contract and quote data, which deleteSelfDefineDataByKey later removes from the same globals.
 * LoadStrategyDataList and LoadStrategyDataListServer return new lists and leave global state
 * alone, and the LoadStrategySelfDefine pair reads an @-separated watchlist text file.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows;
using System.Xml;
using System.Management;
using System.Security.Cryptography;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using CommonClassLib;

namespace BaseLib
{
    
    public partial class GlobalFunctions
    {
        /// <summary>保存策略
        /// 保存文件
        /// </summary>
        public static void SaveStrategyDataList(string fileName, List<StrategyCombination> strategyList)
        {
            // The file deletion sits inside this try along with everything else, so a bad path, a
            // null list or a write error all end in the catch below.
            try
            {
                // The old file is deleted before the writer opens. If writing then fails partway,
                // neither the old content nor a complete new file remains.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                // Elements are written in a fixed order because loadSelfDefineDataList and
                // LoadStrategyDataList read them back by position. Any change to the order or to
                // the set of elements here needs the same change in both readers.
                XmlTextWriter xmlWriter = new XmlTextWriter(fileName, Encoding.UTF8);
                xmlWriter.Formatting = Formatting.Indented;
                // WriteStartDocument(false) emits an XML declaration with standalone="no", and the
                // UTF8 encoding given to the writer is named in that declaration.
                xmlWriter.WriteStartDocument(false);
                // The root name must stay Strategys, because every loader finds the list through
                // SelectSingleNode("Strategys").
                xmlWriter.WriteStartElement("Strategys");
                // An empty list writes a root with no Strategy children, which
                // LoadStrategyDataList turns into an empty list rather than null.
                foreach (StrategyCombination Strategy in strategyList)
                {
                    // One Strategy element is written per combination in list order, and the
                    // loaders return them in that same order.
                    xmlWriter.WriteStartElement("Strategy");
                    // WriteElementString writes an empty element for a null string, so a null
                    // string property reads back as an empty string, not null.
                    xmlWriter.WriteElementString("userId", Strategy.userId);
                    xmlWriter.WriteElementString("fKeyId", Strategy.fKeyId);
                    xmlWriter.WriteElementString("fName", Strategy.fName);
                    xmlWriter.WriteElementString("fCode", Strategy.fCode);
                    // The element is named priceType but holds priceTypeReal. The next element
                    // holds priceTypeDetailTypeReal, which the reader picks up as
                    // chooseSubMarketType.
                    xmlWriter.WriteElementString("priceType", Strategy.priceTypeReal.ToString());
                    xmlWriter.WriteElementString("priceTypeDetailType", Strategy.priceTypeDetailTypeReal.ToString());
                    // priceFormula is written as raw text. The writer escapes XML special
                    // characters such as < and &, and InnerText restores them on load.
                    xmlWriter.WriteElementString("priceFormula", Strategy.priceFormula);
                    // decimal.ToString() follows the current thread culture, so the decimal
                    // separator in the file depends on the culture active at save time.
                    xmlWriter.WriteElementString("minChangePrice", Strategy.minChangePrice.ToString());
                    xmlWriter.WriteElementString("maxNum", Strategy.maxNum.ToString());
                    xmlWriter.WriteElementString("triggerMethod", Strategy.triggerMethod.ToString());
                    xmlWriter.WriteElementString("slipPoint", Strategy.slipPoint.ToString());
                    xmlWriter.WriteElementString("recoverPriceMethod", Strategy.recoverPriceMethod.ToString());
                    xmlWriter.WriteElementString("recoverPriceSeconds", Strategy.recoverPriceSeconds.ToString());
                    xmlWriter.WriteElementString("SuportQuantity", Strategy.SuportQuantity.ToString());
                    xmlWriter.WriteElementString("safeDeep", Strategy.safeDeep.ToString());
                    xmlWriter.WriteElementString("mainRange", Strategy.mainRange.ToString());
                    // These two fields are strings on the model and round-trip without conversion,
                    // unlike the neighbouring numeric fields that the loaders parse with PaseInt.
                    xmlWriter.WriteElementString("manualZhuiDanBeyondNum", Strategy.manualZhuiDanBeyondNum);
                    xmlWriter.WriteElementString("manualPingZhuDongBeyondNum", Strategy.manualPingZhuDongBeyondNum);

                    // The block from autoGuaDanSeconds to autoJiaJiaNum is nine consecutive
                    // integers that the client loaders read at the same nine positions, so the
                    // group cannot be split or reordered on one side only.
                    xmlWriter.WriteElementString("autoGuaDanSeconds", Strategy.autoGuaDanSeconds.ToString());
                    xmlWriter.WriteElementString("autoZhuiBeiDongDots", Strategy.autoZhuiBeiDongDots.ToString());
                    xmlWriter.WriteElementString("autoPingZhuDongDots", Strategy.autoPingZhuDongDots.ToString());
                    xmlWriter.WriteElementString("autoZhiSunDot", Strategy.autoZhiSunDot.ToString());
                    xmlWriter.WriteElementString("autoZhiSunZhuiBeiDongDots", Strategy.autoZhiSunZhuiBeiDongDots.ToString());
                    xmlWriter.WriteElementString("autoZhiSunPingZhuDongDots", Strategy.autoZhiSunPingZhuDongDots.ToString());
                    xmlWriter.WriteElementString("autoJiaJiaSeconds", Strategy.autoJiaJiaSeconds.ToString());
                    xmlWriter.WriteElementString("autoJiaJiaDot", Strategy.autoJiaJiaDot.ToString());
                    xmlWriter.WriteElementString("autoJiaJiaNum", Strategy.autoJiaJiaNum.ToString());

                    // lastTradeDate is stored as the raw string on the model, with no date
                    // formatting on write and no date parsing on read.
                    xmlWriter.WriteElementString("lastTradeDate", Strategy.lastTradeDate);
                    xmlWriter.WriteElementString("dotLen", Strategy.dotLen.ToString());
                    // setType is the thirtieth and last scalar element, at index 29, so the
                    // loaders expect Contracts at index 30.
                    xmlWriter.WriteElementString("setType", Strategy.setType);
                    // Contracts is written even for a strategy with no legs, so the loaders still
                    // find it at its fixed position and just iterate zero children.
                    xmlWriter.WriteStartElement("Contracts");
                    foreach (var item in Strategy.selfList)
                    {
                        // One Contract element is written per leg in selfList order, and the
                        // loaders rebuild selfList in that order.
                        xmlWriter.WriteStartElement("Contract");
                        xmlWriter.WriteElementString("fKeyId", item.fKeyId);
                        // A leg's userId and fCode come from the parent strategy, not from the leg
                        // itself, so after a reload every leg carries its strategy's values.
                        xmlWriter.WriteElementString("userId", Strategy.userId);
                        xmlWriter.WriteElementString("fCode", Strategy.fCode);
                        xmlWriter.WriteElementString("indexNo", item.indexNo);
                        xmlWriter.WriteElementString("exchangeNo", item.exchangeNo);
                        xmlWriter.WriteElementString("code", item.code);
                        xmlWriter.WriteElementString("codeType", item.codeType);
                        xmlWriter.WriteElementString("direct", item.direct.ToString());
                        xmlWriter.WriteElementString("model", item.model.ToString());
                        xmlWriter.WriteElementString("priceType", item.priceType.ToString());
                        // quantity is the only decimal leg field. It is written with
                        // culture-dependent decimal.ToString and read back with PaseDecimal.
                        xmlWriter.WriteElementString("quantity", item.quantity.ToString());
                        xmlWriter.WriteElementString("priceTolerance", item.priceTolerance.ToString());
                        xmlWriter.WriteElementString("tradeUserId", item.tradeUserId);
                        // tradeUserPwd and tradeBroker go through ToString, so a null value in
                        // either throws here and the whole save ends in the catch. Null values in
                        // the string fields passed directly are written as empty elements instead.
                        xmlWriter.WriteElementString("tradeUserPwd", item.tradeUserPwd.ToString());
                        xmlWriter.WriteElementString("tradeBroker", item.tradeBroker.ToString());
                        // tradeServer is the sixteenth and last leg element. The client loaders
                        // read exactly sixteen positions, so an element appended after it is
                        // ignored, and one inserted before it shifts every later field.
                        xmlWriter.WriteElementString("tradeServer", item.tradeServer);
                        xmlWriter.WriteEndElement();
                    }
                    // This closes Contracts, and the next line closes Strategy. Each close must
                    // pair with its WriteStartElement so that the loaders see Contracts as the
                    // last child of Strategy.
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }
                // This closes the root Strategys element. Flush and Close then push the buffered
                // text to the file.
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                // The writer must be closed before EncryptFile so that all output is flushed and
                // the file is no longer held open when it is rewritten in place.
                xmlWriter.Close();

                //加密
                GlobalFunctions.EncryptFile(fileName);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller gets no signal that the save
                // did not complete.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// This writes the server layout, which differs from SaveStrategyDataList. It has a
        /// different element order, adds innerProtect and passiveFailCloseMainLeg, and stores
        /// mainRange per leg instead of per strategy. Only LoadStrategyDataListServer can read it,
        /// and reading it with the client loaders would misassign fields by position.
        /// </summary>
        public static void SaveStrategyDataListServer(string fileName, List<StrategyCombination> strategyList)
        {
            // Error handling matches the client saver: exceptions are logged and not rethrown.
            try
            {
                // As in the client saver, the existing file is deleted before the new one is
                // written.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                XmlTextWriter xmlWriter = new XmlTextWriter(fileName, Encoding.UTF8);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);
                xmlWriter.WriteStartElement("Strategys");
                // Strategies and their legs are written in list order, as in the client saver.
                foreach (StrategyCombination Strategy in strategyList)
                {
                    xmlWriter.WriteStartElement("Strategy");
                    // Strategy fields here start with userId, fCode, fKeyId, while the client
                    // layout starts with userId, fKeyId, fName, so neither layout's loader can
                    // read the other's file.
                    xmlWriter.WriteElementString("userId", Strategy.userId);
                    xmlWriter.WriteElementString("fCode", Strategy.fCode);
                    xmlWriter.WriteElementString("fKeyId", Strategy.fKeyId);
                    xmlWriter.WriteElementString("fName", Strategy.fName);
                    // innerProtect and passiveFailCloseMainLeg exist only in this layout.
                    // LoadStrategyDataListServer reads them back through PaseInt.
                    xmlWriter.WriteElementString("innerProtect", Strategy.innerProtect.ToString());
                    xmlWriter.WriteElementString("passiveFailCloseMainLeg", Strategy.passiveFailCloseMainLeg.ToString());
                    xmlWriter.WriteElementString("priceFormula", Strategy.priceFormula);
                    // As in the client layout, the element named priceType holds priceTypeReal and
                    // the element named priceTypeDetailType holds priceTypeDetailTypeReal.
                    xmlWriter.WriteElementString("priceType", Strategy.priceTypeReal.ToString());
                    xmlWriter.WriteElementString("priceTypeDetailType", Strategy.priceTypeDetailTypeReal.ToString());
                    xmlWriter.WriteElementString("triggerMethod", Strategy.triggerMethod.ToString());
                    // setType sits in the middle of this layout, at index 10, rather than just
                    // before Contracts as in the client layout.
                    xmlWriter.WriteElementString("setType", Strategy.setType);
                    xmlWriter.WriteElementString("recoverPriceMethod", Strategy.recoverPriceMethod.ToString());
                    xmlWriter.WriteElementString("recoverPriceSeconds", Strategy.recoverPriceSeconds.ToString());
                    xmlWriter.WriteElementString("slipPoint", Strategy.slipPoint.ToString());
                    xmlWriter.WriteElementString("minChangePrice", Strategy.minChangePrice.ToString());
                    xmlWriter.WriteElementString("dotLen", Strategy.dotLen.ToString());
                    // Contracts follows dotLen at index 16 here. maxNum, SuportQuantity, safeDeep,
                    // the strategy-level mainRange, the manual and auto fields and lastTradeDate
                    // are not written, so after a server round trip they keep whatever a new
                    // StrategyCombination starts with.
                    xmlWriter.WriteStartElement("Contracts");
                    foreach (var item in Strategy.selfList)
                    {
                        xmlWriter.WriteStartElement("Contract");
                        // Each leg again takes userId and fCode from its parent strategy, not from
                        // the leg.
                        xmlWriter.WriteElementString("userId", Strategy.userId);
                        xmlWriter.WriteElementString("fCode", Strategy.fCode);
                        xmlWriter.WriteElementString("fKeyId", item.fKeyId);
                        xmlWriter.WriteElementString("exchangeNo", item.exchangeNo);
                        xmlWriter.WriteElementString("code", item.code);
                        xmlWriter.WriteElementString("indexNo", item.indexNo);
                        xmlWriter.WriteElementString("direct", item.direct.ToString());
                        xmlWriter.WriteElementString("model", item.model.ToString());
                        xmlWriter.WriteElementString("priceType", item.priceType.ToString());
                        xmlWriter.WriteElementString("quantity", item.quantity.ToString());
                        // mainRange is written per leg from item.mainRange, between quantity and
                        // codeType, which is where the server loader expects it.
                        xmlWriter.WriteElementString("mainRange", item.mainRange.ToString());
                        xmlWriter.WriteElementString("codeType", item.codeType);
                        xmlWriter.WriteElementString("priceTolerance", item.priceTolerance.ToString());
                        xmlWriter.WriteElementString("tradeUserId", item.tradeUserId);
                        xmlWriter.WriteElementString("tradeUserPwd", item.tradeUserPwd.ToString());
                        xmlWriter.WriteElementString("tradeBroker", item.tradeBroker.ToString());
                        // tradeServer is the seventeenth and last server leg element, one more
                        // than in the client layout because of the per-leg mainRange.
                        xmlWriter.WriteElementString("tradeServer", item.tradeServer);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
                //加密
                GlobalFunctions.EncryptFile(fileName); 
            }
            catch (Exception ex)
            {
                // A failure anywhere, including inside EncryptFile, is only logged, so the caller
                // cannot tell whether the file was written or encrypted.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 加载自己定义的策略
        /// </summary>
        public static void loadSelfDefineDataList()
        {
            // The data directory is created even when no strategy file exists yet. The path uses
            // backslashes, so it follows Windows path rules.
            string dirFileName = GlobalValues.SelfConfigPath + "\\data\\";
            if (!Directory.Exists(dirFileName))
            {
                Directory.CreateDirectory(dirFileName);
            }
            // The file name is appended directly to the data directory, so SelfDefineStrategyFile
            // has to be a bare file name or a path relative to that directory.
            string fileName = dirFileName + GlobalValues.SelfDefineStrategyFile;
            if (!File.Exists(fileName))
            {
                // A missing file is not an error. Nothing is added and the global lists keep their
                // current contents.
                return;
            }
            //解密
            GlobalFunctions.DecryptFile(fileName);

            // DecryptFile runs before this try, so only failures that happen after decryption
            // reach the catch that re-encrypts the file.
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities referenced by
                // the file.
                doc.XmlResolver = null;
                // PreserveWhitespace defaults to false, so the indentation written by the savers
                // is not kept as text nodes. ChildNodes therefore holds only elements, and the
                // positional indexes below depend on that. A comment node in the file would shift
                // the positions and also fail the XmlElement cast.
                doc.Load(fileName);
                // If the root has a different name, this is null and the loop throws. The catch
                // then re-encrypts and logs, and the global lists are left unchanged because
                // nothing has been added yet.
                XmlNode Strategys = doc.SelectSingleNode("Strategys");
                foreach (XmlNode node in Strategys.ChildNodes)
                {
                    // A fresh model is created for each strategy because the global lists keep
                    // references to it.
                    StrategyCombination StrategyModel = new StrategyCombination();
                    XmlElement xmlElement = (XmlElement)node;
                    // postion counts through the strategy's children and restarts at zero for
                    // every strategy.
                    int postion = 0;
                    XmlNodeList listNode = xmlElement.ChildNodes;
                    // Children are read by position, not by name, so this sequence must match the
                    // element order in SaveStrategyDataList exactly. Inserting, removing or
                    // reordering an element on either side shifts every later field into the wrong
                    // property, and files already on disk keep the old order. When a strategy has
                    // fewer children than expected, Item returns null and the first InnerText on
                    // it throws. Loading then stops at that strategy, while strategies read before
                    // it stay in the global lists.
                    XmlNode node_userId = listNode.Item(postion++);                                         //userId
                    XmlNode node_fKeyId = listNode.Item(postion++);                                         //fKeyId 
                    XmlNode node_fName = listNode.Item(postion++);                                          //fName 
                    XmlNode node_fCode = listNode.Item(postion++);                                          //fCode
                    XmlNode node_priceType = listNode.Item(postion++);                                      //priceType
                    // The name differs, but this position holds the element written as
                    // priceTypeDetailType, and it fills priceTypeDetailTypeReal.
                    XmlNode node_chooseSubMarketType = listNode.Item(postion++);                            //chooseSubMarketType
                    XmlNode node_priceFormula = listNode.Item(postion++);                                   //priceFormula
                    XmlNode node_minChangePrice = listNode.Item(postion++);                                 //minChangePrice
                    XmlNode node_maxNum = listNode.Item(postion++);                                         //maxNum
                    XmlNode node_triggerMethod = listNode.Item(postion++);                                  //triggerMethod 
                    XmlNode node_slipPoint = listNode.Item(postion++);                                      //slipPoint
                    XmlNode node_recoverPriceMethod = listNode.Item(postion++);                             //recoverPriceMethod 
                    XmlNode node_recoverPriceSeconds = listNode.Item(postion++);                            //recoverPriceSeconds 
                    XmlNode node_SuportQuantity = listNode.Item(postion++);                                 //SuportQuantity 
                    XmlNode node_safeDeep = listNode.Item(postion++);                                       //safeDeep 
                    XmlNode node_mainRange = listNode.Item(postion++);                                      //mainRange
                    XmlNode node_manualZhuiDanBeyondNum = listNode.Item(postion++);                         //manualZhuiDanBeyondNum
                    XmlNode node_manualPingZhuDongBeyondNum = listNode.Item(postion++);                     //manualPingZhuDongBeyondNum
                    XmlNode node_autoGuaDanSeconds = listNode.Item(postion++);                              //autoGuaDanSeconds 
                    XmlNode node_autoZhuiBeiDongDots = listNode.Item(postion++);                            //autoZhuiBeiDongDots
                    XmlNode node_autoPingZhuDongDots = listNode.Item(postion++);                            //autoPingZhuDongDots
                    XmlNode node_autoZhiSunDot = listNode.Item(postion++);                                  //autoZhiSunDot 
                    XmlNode node_autoZhiSunZhuiBeiDongDots = listNode.Item(postion++);                      //autoZhiSunZhuiBeiDongDots
                    XmlNode node_autoZhiSunPingZhuDongDots = listNode.Item(postion++);                      //autoZhiSunPingZhuDongDots 
                    XmlNode node_autoJiaJiaSeconds = listNode.Item(postion++);                              //autoJiaJiaSeconds 
                    XmlNode node_autoJiaJiaDot = listNode.Item(postion++);                                  //autoJiaJiaDot 
                    XmlNode node_autoJiaJiaNum = listNode.Item(postion++);                                  //autoJiaJiaNum
                    XmlNode node_lastTradeDate = listNode.Item(postion++);                                  //lastTradeDate
                    XmlNode node_dotLen = listNode.Item(postion++);                                         //dotLen
                    // setType is child 29 counted from zero, so the legs container read next is
                    // child 30.
                    XmlNode node_setType = listNode.Item(postion++);                                         //setType


                    // Contracts must be the child directly after setType. Any extra element placed
                    // before it would be read as the legs, and elements after it are ignored.
                    XmlNode node_Items = listNode.Item(postion++);         //策略详细
                    StrategyModel.userId = node_userId.InnerText;
                    // fKeyId, fName and fCode are trimmed because fCode is the duplicate key below
                    // and fKeyId is the lookup key in deleteSelfDefineDataByKey. Other strings are
                    // kept as stored.
                    StrategyModel.fKeyId = node_fKeyId.InnerText.Trim();
                    StrategyModel.fName = node_fName.InnerText.Trim();
                    StrategyModel.fCode = node_fCode.InnerText.Trim();
                    StrategyModel.priceTypeReal = PaseInt(node_priceType.InnerText);
                    StrategyModel.priceTypeDetailTypeReal = PaseInt(node_chooseSubMarketType.InnerText);
                    StrategyModel.priceFormula = node_priceFormula.InnerText;
                    // The text parsed here is whatever decimal.ToString produced at save time, so
                    // it reflects the culture the saver ran under.
                    StrategyModel.minChangePrice = PaseDecimal(node_minChangePrice.InnerText);
                    StrategyModel.maxNum = PaseInt(node_maxNum.InnerText);
                    StrategyModel.triggerMethod = PaseInt(node_triggerMethod.InnerText);
                    StrategyModel.slipPoint = PaseInt(node_slipPoint.InnerText);
                    StrategyModel.recoverPriceMethod = PaseInt(node_recoverPriceMethod.InnerText);
                    StrategyModel.recoverPriceSeconds = PaseInt(node_recoverPriceSeconds.InnerText);
                    StrategyModel.SuportQuantity = PaseInt(node_SuportQuantity.InnerText);
                    StrategyModel.safeDeep = PaseInt(node_safeDeep.InnerText);
                    // In the client layout mainRange belongs to the strategy. No leg mainRange is
                    // stored, so legs read here keep the default mainRange of a new
                    // StrategyDetailDef.
                    StrategyModel.mainRange = PaseInt(node_mainRange.InnerText);
                    StrategyModel.manualZhuiDanBeyondNum = node_manualZhuiDanBeyondNum.InnerText;
                    StrategyModel.manualPingZhuDongBeyondNum = node_manualPingZhuDongBeyondNum.InnerText;
                    StrategyModel.autoGuaDanSeconds = PaseInt(node_autoGuaDanSeconds.InnerText);
                    StrategyModel.autoZhuiBeiDongDots = PaseInt(node_autoZhuiBeiDongDots.InnerText);
                    StrategyModel.autoPingZhuDongDots = PaseInt(node_autoPingZhuDongDots.InnerText);
                    StrategyModel.autoZhiSunDot = PaseInt(node_autoZhiSunDot.InnerText);
                    StrategyModel.autoZhiSunZhuiBeiDongDots = PaseInt(node_autoZhiSunZhuiBeiDongDots.InnerText);
                    StrategyModel.autoZhiSunPingZhuDongDots = PaseInt(node_autoZhiSunPingZhuDongDots.InnerText);
                    StrategyModel.autoJiaJiaSeconds = PaseInt(node_autoJiaJiaSeconds.InnerText);
                    StrategyModel.autoJiaJiaDot = PaseInt(node_autoJiaJiaDot.InnerText);
                    StrategyModel.autoJiaJiaNum = PaseInt(node_autoJiaJiaNum.InnerText);
                    StrategyModel.lastTradeDate = node_lastTradeDate.InnerText;
                    StrategyModel.dotLen = PaseInt(node_dotLen.InnerText);
                    StrategyModel.setType = node_setType.InnerText;
                    // Leg fields are also read by position and must follow the Contract element
                    // order written by SaveStrategyDataList.
                    foreach (XmlNode nodeItem in node_Items.ChildNodes)
                    {
                        // A non-element child of Contracts, such as a comment, fails this cast and
                        // stops the load in the catch.
                        XmlNodeList nodesub = ((XmlElement)nodeItem).ChildNodes;
                        // postionSub restarts at zero for every leg, which matches the fixed
                        // sixteen-element leg layout.
                        int postionSub = 0;
                        XmlNode node_Item_fKeyId = nodesub.Item(postionSub++);                         //fKeyId 
                        XmlNode node_Item_userId = nodesub.Item(postionSub++);                          //userId
                        XmlNode node_Item_fCode = nodesub.Item(postionSub++);                           //fCode
                        XmlNode node_Item_indexNo = nodesub.Item(postionSub++);                         //indexNo
                        XmlNode node_Item_exchangeNo = nodesub.Item(postionSub++);                      //exchangeNo
                        XmlNode node_Item_code = nodesub.Item(postionSub++);                            //code 
                        XmlNode node_Item_codeType = nodesub.Item(postionSub++);                        //codeType 
                        XmlNode node_Item_direct = nodesub.Item(postionSub++);                          //direct
                        XmlNode node_Item_model = nodesub.Item(postionSub++);                           //model 
                        XmlNode node_Item_priceType = nodesub.Item(postionSub++);                       //priceType 
                        XmlNode node_Item_quantity = nodesub.Item(postionSub++);                        //quantity 
                        XmlNode node_Item_priceTolerance = nodesub.Item(postionSub++);                  //priceTolerance 
                        XmlNode node_Item_tradeUserId = nodesub.Item(postionSub++);                     //tradeUserId 
                        XmlNode node_Item_tradeUserPwd = nodesub.Item(postionSub++);                    //tradeUserPwd 
                        XmlNode node_Item_tradeBroker = nodesub.Item(postionSub++);                     //tradeBroker 
                        XmlNode node_Item_tradeServer = nodesub.Item(postionSub++);                     //tradeServer
                        StrategyDetailDef StrategyDefModel = new StrategyDetailDef();
                        StrategyDefModel.fKeyId = node_Item_fKeyId.InnerText.Trim();
                        // A leg's fKeyId and fCode are trimmed but its userId is not, the same as
                        // for the strategy fields.
                        StrategyDefModel.userId = node_Item_userId.InnerText;
                        StrategyDefModel.fCode = node_Item_fCode.InnerText.Trim();
                        StrategyDefModel.indexNo = node_Item_indexNo.InnerText;
                        StrategyDefModel.exchangeNo = node_Item_exchangeNo.InnerText;
                        StrategyDefModel.code = node_Item_code.InnerText;
                        StrategyDefModel.codeType = node_Item_codeType.InnerText;
                        StrategyDefModel.direct = PaseInt(node_Item_direct.InnerText);
                        StrategyDefModel.model = PaseInt(node_Item_model.InnerText);
                        StrategyDefModel.priceType = PaseInt(node_Item_priceType.InnerText);
                        StrategyDefModel.quantity = PaseDecimal(node_Item_quantity.InnerText);
                        StrategyDefModel.priceTolerance = PaseInt(node_Item_priceTolerance.InnerText);
                        StrategyDefModel.tradeUserId = node_Item_tradeUserId.InnerText;
                        StrategyDefModel.tradeUserPwd = node_Item_tradeUserPwd.InnerText;
                        StrategyDefModel.tradeBroker = node_Item_tradeBroker.InnerText;
                        StrategyDefModel.tradeServer = node_Item_tradeServer.InnerText;
                        // The leg is attached to its strategy before the duplicate check below, so
                        // even a strategy that is later skipped has a complete selfList.
                        StrategyModel.selfList.Add(StrategyDefModel);
                        // Each leg is also registered globally by reference.
                        // deleteSelfDefineDataByKey later removes these same instances by walking
                        // the strategy's selfList.
                        GlobalValues.strategySelfDetailList.Add(StrategyDefModel);
                    }
                    // Strategies are de-duplicated by fCode, and the first one seen wins. This
                    // includes strategies already in the global list from an earlier load.
                    // Contract and quote data is generated only for strategies that are actually
                    // added.
                    if (GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fCode == StrategyModel.fCode) == null)
                    {
                        // Only a new fCode reaches this branch. For a duplicate, the legs already
                        // added to strategySelfDetailList above stay there without a definition,
                        // and deleteSelfDefineDataByKey, which starts from definitions, cannot
                        // reach them.
                        GlobalValues.strategySelfDefineList.Add(StrategyModel);
                        //为策略生成合约、行情信息
                        generateContractAndStockInfoByStrategyInfo(StrategyModel);
                    }
                }

                // The list is rebuilt from the whole definition list after all additions, so it
                // also holds keys of strategies loaded before this call.
                GlobalValues.StrategyKeyIdtList = GlobalValues.strategySelfDefineList.Select(x => x.fKeyId).ToList<string>();//始终保持跟策略定义列表同步

                //加密
                GlobalFunctions.EncryptFile(fileName);
            }
            catch (Exception ex)
            {
                //加密
                GlobalFunctions.EncryptFile(fileName);

                // The file is re-encrypted on the failure path too, so after any parse error it is
                // not left decrypted on disk.
                GlobalFunctions.logException(ex);
            }
        }
        //本机模拟用到策略定义
        public static List<StrategyCombination> LoadStrategyDataList(string fileName)
        {
            if (!File.Exists(fileName))
            {
                // A null return means the file is missing or could not be parsed. A file with an
                // empty root returns an empty list instead.
                return null;
            }
            //解密
            GlobalFunctions.DecryptFile(fileName);

            // Unlike loadSelfDefineDataList, this loader touches no GlobalValues list and
            // generates no contract or quote data. It only builds and returns a list.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileName);
                // If the root element is not named Strategys, this is null and the next line
                // throws. The exception is caught, and the method returns null.
                XmlNode Strategys = doc.SelectSingleNode("Strategys");
                XmlNodeList listStrategys = Strategys.ChildNodes;
                // The list is created only after the root is found, so a null return always means
                // a failure, and a non-null list holds every Strategy child in file order.
                List<StrategyCombination> strategyList = new List<StrategyCombination>();
                foreach (XmlNode node in listStrategys)
                {
                    StrategyCombination StrategyModel = new StrategyCombination();
                    XmlElement xmlElement = (XmlElement)node;
                    int postion = 0;
                    XmlNodeList listNode = xmlElement.ChildNodes;

                    // Positions here follow SaveStrategyDataList exactly, the same as in
                    // loadSelfDefineDataList: thirty scalar elements, then Contracts.
                    XmlNode node_userId = listNode.Item(postion++);                                         //userId
                    XmlNode node_fKeyId = listNode.Item(postion++);                                         //fKeyId
                    XmlNode node_fName = listNode.Item(postion++);                                          //fName
                    XmlNode node_fCode = listNode.Item(postion++);                                          //fCode
                    XmlNode node_priceType = listNode.Item(postion++);                                      //priceType
                    XmlNode node_chooseSubMarketType = listNode.Item(postion++);                            //chooseSubMarketType
                    XmlNode node_priceFormula = listNode.Item(postion++);                                   //priceFormula
                    XmlNode node_minChangePrice = listNode.Item(postion++);                                 //minChangePrice
                    XmlNode node_maxNum = listNode.Item(postion++);                                         //maxNum
                    XmlNode node_triggerMethod = listNode.Item(postion++);                                  //triggerMethod
                    XmlNode node_slipPoint = listNode.Item(postion++);                                      //slipPoint
                    XmlNode node_recoverPriceMethod = listNode.Item(postion++);                             //recoverPriceMethod
                    XmlNode node_recoverPriceSeconds = listNode.Item(postion++);                            //recoverPriceSeconds
                    XmlNode node_SuportQuantity = listNode.Item(postion++);                                 //SuportQuantity
                    XmlNode node_safeDeep = listNode.Item(postion++);                                       //safeDeep
                    XmlNode node_mainRange = listNode.Item(postion++);                                      //mainRange
                    XmlNode node_manualZhuiDanBeyondNum = listNode.Item(postion++);                         //manualZhuiDanBeyondNum
                    XmlNode node_manualPingZhuDongBeyondNum = listNode.Item(postion++);                     //manualPingZhuDongBeyondNum
                    XmlNode node_autoGuaDanSeconds = listNode.Item(postion++);                              //autoGuaDanSeconds
                    XmlNode node_autoZhuiBeiDongDots = listNode.Item(postion++);                            //autoZhuiBeiDongDots
                    XmlNode node_autoPingZhuDongDots = listNode.Item(postion++);                            //autoPingZhuDongDots
                    XmlNode node_autoZhiSunDot = listNode.Item(postion++);                                  //autoZhiSunDot
                    XmlNode node_autoZhiSunZhuiBeiDongDots = listNode.Item(postion++);                      //autoZhiSunZhuiBeiDongDots
                    XmlNode node_autoZhiSunPingZhuDongDots = listNode.Item(postion++);                      //autoZhiSunPingZhuDongDots
                    XmlNode node_autoJiaJiaSeconds = listNode.Item(postion++);                              //autoJiaJiaSeconds
                    XmlNode node_autoJiaJiaDot = listNode.Item(postion++);                                  //autoJiaJiaDot
                    XmlNode node_autoJiaJiaNum = listNode.Item(postion++);                                  //autoJiaJiaNum
                    XmlNode node_lastTradeDate = listNode.Item(postion++);                                  //lastTradeDate
                    XmlNode node_dotLen = listNode.Item(postion++);                                         //dotLen
                    XmlNode node_setType = listNode.Item(postion++);                                         //setType

                    // The legs container must directly follow setType, the same as in the client
                    // saver.
                    XmlNode node_Items = listNode.Item(postion++);         //策略详细
                    StrategyModel.userId = node_userId.InnerText;
                    StrategyModel.fKeyId = node_fKeyId.InnerText.Trim();
                    StrategyModel.fName = node_fName.InnerText.Trim();
                    StrategyModel.fCode = node_fCode.InnerText.Trim(); ;
                    StrategyModel.priceTypeReal = PaseInt(node_priceType.InnerText);
                    StrategyModel.priceTypeDetailTypeReal = PaseInt(node_chooseSubMarketType.InnerText);
                    StrategyModel.priceFormula = node_priceFormula.InnerText;
                    StrategyModel.minChangePrice = PaseDecimal(node_minChangePrice.InnerText);
                    StrategyModel.maxNum = PaseInt(node_maxNum.InnerText);
                    StrategyModel.triggerMethod = PaseInt(node_triggerMethod.InnerText);
                    StrategyModel.slipPoint = PaseInt(node_slipPoint.InnerText);
                    StrategyModel.recoverPriceMethod = PaseInt(node_recoverPriceMethod.InnerText);
                    StrategyModel.recoverPriceSeconds = PaseInt(node_recoverPriceSeconds.InnerText);
                    StrategyModel.SuportQuantity = PaseInt(node_SuportQuantity.InnerText);
                    StrategyModel.safeDeep = PaseInt(node_safeDeep.InnerText);
                    StrategyModel.mainRange = PaseInt(node_mainRange.InnerText);
                    StrategyModel.manualZhuiDanBeyondNum = node_manualZhuiDanBeyondNum.InnerText;
                    StrategyModel.manualPingZhuDongBeyondNum = node_manualPingZhuDongBeyondNum.InnerText;
                    StrategyModel.autoGuaDanSeconds = PaseInt(node_autoGuaDanSeconds.InnerText);
                    StrategyModel.autoZhuiBeiDongDots = PaseInt(node_autoZhuiBeiDongDots.InnerText);
                    StrategyModel.autoPingZhuDongDots = PaseInt(node_autoPingZhuDongDots.InnerText);
                    StrategyModel.autoZhiSunDot = PaseInt(node_autoZhiSunDot.InnerText);
                    StrategyModel.autoZhiSunZhuiBeiDongDots = PaseInt(node_autoZhiSunZhuiBeiDongDots.InnerText);
                    StrategyModel.autoZhiSunPingZhuDongDots = PaseInt(node_autoZhiSunPingZhuDongDots.InnerText);
                    StrategyModel.autoJiaJiaSeconds = PaseInt(node_autoJiaJiaSeconds.InnerText);
                    StrategyModel.autoJiaJiaDot = PaseInt(node_autoJiaJiaDot.InnerText);
                    StrategyModel.autoJiaJiaNum = PaseInt(node_autoJiaJiaNum.InnerText);
                    StrategyModel.lastTradeDate = node_lastTradeDate.InnerText;
                    StrategyModel.dotLen = PaseInt(node_dotLen.InnerText);
                    StrategyModel.setType = node_setType.InnerText;
                    // An empty Contracts element gives a strategy with an empty selfList.
                    foreach (XmlNode nodeItem in node_Items.ChildNodes)
                    {
                        XmlNodeList nodesub = ((XmlElement)nodeItem).ChildNodes;
                        int postionSub = 0;

                        XmlNode node_Item_fKeyId = nodesub.Item(postionSub++);                          //fKeyId 
                        XmlNode node_Item_userId = nodesub.Item(postionSub++);                          //userId
                        XmlNode node_Item_fCode = nodesub.Item(postionSub++);                           //fCode
                        XmlNode node_Item_indexNo = nodesub.Item(postionSub++);                         //indexNo
                        XmlNode node_Item_exchangeNo = nodesub.Item(postionSub++);                      //exchangeNo
                        XmlNode node_Item_code = nodesub.Item(postionSub++);                            //code 
                        XmlNode node_Item_codeType = nodesub.Item(postionSub++);                        //codeType 
                        XmlNode node_Item_direct = nodesub.Item(postionSub++);                          //direct
                        XmlNode node_Item_model = nodesub.Item(postionSub++);                           //model 
                        XmlNode node_Item_priceType = nodesub.Item(postionSub++);                       //priceType 
                        XmlNode node_Item_quantity = nodesub.Item(postionSub++);                        //quantity 
                        XmlNode node_Item_priceTolerance = nodesub.Item(postionSub++);                  //priceTolerance 
                        XmlNode node_Item_tradeUserId = nodesub.Item(postionSub++);                     //tradeUserId 
                        XmlNode node_Item_tradeUserPwd = nodesub.Item(postionSub++);                    //tradeUserPwd 
                        XmlNode node_Item_tradeBroker = nodesub.Item(postionSub++);                     //tradeBroker 
                        XmlNode node_Item_tradeServer = nodesub.Item(postionSub++);                     //tradeServer
                        StrategyDetailDef StrategyDefModel = new StrategyDetailDef();
                        StrategyDefModel.fKeyId = node_Item_fKeyId.InnerText.Trim();
                        StrategyDefModel.userId = node_Item_userId.InnerText;
                        StrategyDefModel.fCode = node_Item_fCode.InnerText.Trim();
                        StrategyDefModel.indexNo = node_Item_indexNo.InnerText;
                        StrategyDefModel.exchangeNo = node_Item_exchangeNo.InnerText;
                        StrategyDefModel.code = node_Item_code.InnerText;
                        StrategyDefModel.codeType = node_Item_codeType.InnerText;
                        StrategyDefModel.direct = PaseInt(node_Item_direct.InnerText);
                        StrategyDefModel.model = PaseInt(node_Item_model.InnerText);
                        StrategyDefModel.priceType = PaseInt(node_Item_priceType.InnerText);
                        StrategyDefModel.quantity = PaseDecimal(node_Item_quantity.InnerText);
                        StrategyDefModel.priceTolerance = PaseInt(node_Item_priceTolerance.InnerText);
                        StrategyDefModel.tradeUserId = node_Item_tradeUserId.InnerText;
                        StrategyDefModel.tradeUserPwd = node_Item_tradeUserPwd.InnerText;
                        StrategyDefModel.tradeBroker = node_Item_tradeBroker.InnerText;
                        StrategyDefModel.tradeServer = node_Item_tradeServer.InnerText;
                        // Legs are added only to their strategy, never to strategySelfDetailList.
                        StrategyModel.selfList.Add(StrategyDefModel);
                    }
                    // Strategies sharing an fCode are all kept here, because this loader does not
                    // de-duplicate.
                    strategyList.Add(StrategyModel);
                }

                //加密
                GlobalFunctions.EncryptFile(fileName);

                // Every return after DecryptFile must re-encrypt first. A new early return inside
                // the try would leave the file decrypted.
                return strategyList;
            }
            catch (Exception ex)
            {
                //加密
                GlobalFunctions.EncryptFile(fileName);
                // The error is logged after re-encrypting, and any strategies already parsed are
                // discarded in favour of a null return.
                GlobalFunctions.logException(ex);
                return null;
            }
        }
        //服务端解析策略定义
        public static List<StrategyCombination> LoadStrategyDataListServer(string fileName)
        {
            // A missing file returns null before any decryption, as in LoadStrategyDataList.
            if (!File.Exists(fileName))
            {
                return null;
            }
            //解密
            GlobalFunctions.DecryptFile(fileName);

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileName);
                // A root with another name makes this null. The next line throws, and the catch
                // re-encrypts and returns null.
                XmlNode Strategys = doc.SelectSingleNode("Strategys");
                XmlNodeList listStrategys = Strategys.ChildNodes;
                List<StrategyCombination> strategyList = new List<StrategyCombination>();
                foreach (XmlNode node in listStrategys)
                {
                    StrategyCombination StrategyModel = new StrategyCombination();
                    XmlElement xmlElement = (XmlElement)node;
                    int postion = 0;
                    XmlNodeList listNode = xmlElement.ChildNodes;
                    // This order matches SaveStrategyDataListServer, not SaveStrategyDataList.
                    // Both sides have to change together.
                    XmlNode node_userId = listNode.Item(postion++);                     //userId 
                    XmlNode node_fCode = listNode.Item(postion++);                      //fCode   
                    XmlNode node_fKeyId = listNode.Item(postion++);                     //fKeyId   
                    XmlNode node_fName = listNode.Item(postion++);                      //fName   
                    // innerProtect and passiveFailCloseMainLeg are read only by this loader. The
                    // client loaders have no position for them.
                    XmlNode node_innerProtect = listNode.Item(postion++);               //innerProtect   
                    XmlNode node_passiveFailCloseMainLeg = listNode.Item(postion++);    //passiveFailCloseMainLeg   
                    XmlNode node_priceFormula = listNode.Item(postion++);               //priceFormula   
                    XmlNode node_priceType = listNode.Item(postion++);                  //priceType   
                    XmlNode node_priceTypeDetailType = listNode.Item(postion++);        //priceTypeDetailType   
                    XmlNode node_triggerMethod = listNode.Item(postion++);              //triggerMethod   
                    XmlNode node_setType = listNode.Item(postion++);                    //setType   
                    XmlNode node_recoverPriceMethod = listNode.Item(postion++);         //recoverPriceMethod   
                    XmlNode node_recoverPriceSeconds = listNode.Item(postion++);        //recoverPriceSeconds   
                    XmlNode node_slipPoint = listNode.Item(postion++);                  //slipPoint   
                    XmlNode node_minChangePrice = listNode.Item(postion++);             //minChangePrice   
                    // dotLen is child 15, so the legs container read next is child 16 in the
                    // server layout.
                    XmlNode node_dotLen = listNode.Item(postion++);                     //dotLen   

                    // The legs container follows dotLen in the server layout.
                    XmlNode node_Items = listNode.Item(postion++);         //策略详细
                    // The same three key strings, fCode, fKeyId and fName, are trimmed here as in
                    // the client loaders, and userId is kept as stored.
                    StrategyModel.userId = node_userId.InnerText;
                    StrategyModel.fCode = node_fCode.InnerText.Trim();
                    StrategyModel.fKeyId = node_fKeyId.InnerText.Trim();
                    StrategyModel.fName = node_fName.InnerText.Trim();
                    StrategyModel.innerProtect = PaseInt(node_innerProtect.InnerText);
                    StrategyModel.passiveFailCloseMainLeg = PaseInt(node_passiveFailCloseMainLeg.InnerText);
                    StrategyModel.priceFormula = node_priceFormula.InnerText;
                    StrategyModel.priceTypeReal = PaseInt(node_priceType.InnerText);
                    StrategyModel.priceTypeDetailTypeReal = PaseInt(node_priceTypeDetailType.InnerText);
                    StrategyModel.triggerMethod = PaseInt(node_triggerMethod.InnerText);
                    StrategyModel.setType = node_setType.InnerText;
                    StrategyModel.recoverPriceMethod = PaseInt(node_recoverPriceMethod.InnerText);
                    StrategyModel.recoverPriceSeconds = PaseInt(node_recoverPriceSeconds.InnerText);
                    StrategyModel.slipPoint = PaseInt(node_slipPoint.InnerText);
                    StrategyModel.minChangePrice = PaseDecimal(node_minChangePrice.InnerText);
                    // Fields absent from the server layout, such as maxNum, safeDeep, the auto
                    // fields and the strategy-level mainRange, are never assigned and keep the
                    // values of a new StrategyCombination.
                    StrategyModel.dotLen = PaseInt(node_dotLen.InnerText);
                    foreach (XmlNode nodeItem in node_Items.ChildNodes)
                    {
                        // As in the client loaders, a non-element child of Contracts fails this
                        // cast and the whole load returns null.
                        XmlNodeList nodesub = ((XmlElement)nodeItem).ChildNodes;
                        int postionSub = 0;
                        // Leg order in the server layout includes mainRange between quantity and
                        // codeType, unlike the client layout.
                        XmlNode node_Item_userId = nodesub.Item(postionSub++);                      //userId 
                        XmlNode node_Item_fCode = nodesub.Item(postionSub++);                       //fCode 
                        XmlNode node_Item_fKeyId = nodesub.Item(postionSub++);                      //fKeyId 
                        XmlNode node_Item_exchangeNo = nodesub.Item(postionSub++);                  //exchangeNo 
                        XmlNode node_Item_code = nodesub.Item(postionSub++);                        //code 
                        XmlNode node_Item_indexNo = nodesub.Item(postionSub++);                     //indexNo 
                        XmlNode node_Item_direct = nodesub.Item(postionSub++);                      //direct 
                        XmlNode node_Item_model = nodesub.Item(postionSub++);                       //model 
                        XmlNode node_Item_priceType = nodesub.Item(postionSub++);                   //priceType 
                        XmlNode node_Item_quantity = nodesub.Item(postionSub++);                    //quantity 
                        XmlNode node_Item_mainRange = nodesub.Item(postionSub++);                   //mainRange 
                        XmlNode node_Item_codeType = nodesub.Item(postionSub++);                    //codeType 
                        XmlNode node_Item_priceTolerance = nodesub.Item(postionSub++);              //priceTolerance 
                        XmlNode node_Item_tradeUserId = nodesub.Item(postionSub++);                 //tradeUserId 
                        XmlNode node_Item_tradeUserPwd = nodesub.Item(postionSub++);                //tradeUserPwd 
                        XmlNode node_Item_tradeBroker = nodesub.Item(postionSub++);                 //tradeBroker 
                        XmlNode node_Item_tradeServer = nodesub.Item(postionSub++);                 //tradeServer

                        StrategyDetailDef StrategyDefModel = new StrategyDetailDef();
                        // A leg's userId and fCode hold the parent strategy's values, because
                        // SaveStrategyDataListServer wrote them from the strategy.
                        StrategyDefModel.userId = node_Item_userId.InnerText;
                        StrategyDefModel.fCode = node_Item_fCode.InnerText.Trim();
                        StrategyDefModel.fKeyId = node_Item_fKeyId.InnerText.Trim();
                        StrategyDefModel.exchangeNo = node_Item_exchangeNo.InnerText;
                        StrategyDefModel.code = node_Item_code.InnerText;
                        StrategyDefModel.indexNo = node_Item_indexNo.InnerText;
                        StrategyDefModel.direct = PaseInt(node_Item_direct.InnerText);
                        StrategyDefModel.model = PaseInt(node_Item_model.InnerText);
                        StrategyDefModel.priceType = PaseInt(node_Item_priceType.InnerText);
                        StrategyDefModel.quantity = PaseDecimal(node_Item_quantity.InnerText);
                        // mainRange is read per leg here, while the client loaders read it once
                        // per strategy.
                        StrategyDefModel.mainRange = PaseInt(node_Item_mainRange.InnerText);
                        StrategyDefModel.codeType = node_Item_codeType.InnerText;
                        StrategyDefModel.priceTolerance = PaseInt(node_Item_priceTolerance.InnerText);
                        StrategyDefModel.tradeUserId = node_Item_tradeUserId.InnerText;
                        StrategyDefModel.tradeUserPwd = node_Item_tradeUserPwd.InnerText;
                        StrategyDefModel.tradeBroker = node_Item_tradeBroker.InnerText;
                        StrategyDefModel.tradeServer = node_Item_tradeServer.InnerText;
                        StrategyModel.selfList.Add(StrategyDefModel);
                    }
                    // No de-duplication and no global registration happen here. Every Strategy
                    // element becomes one list entry.
                    strategyList.Add(StrategyModel);
                }
                //加密
                GlobalFunctions.EncryptFile(fileName);       
                // Re-encrypt before returning, as in the other loaders.
                return strategyList;
            }
            catch (Exception ex)
            {
                //加密
                GlobalFunctions.EncryptFile(fileName);
                GlobalFunctions.logException(ex);
                // Any failure returns null, even when some strategies were already parsed.
                return null;
            }
        }
        /// <summary>
        /// 自定义报价策略-加载所有的自定义策略
        /// </summary>
        public static void LoadStrategySelfDefine()
        {
            // A failure on any line ends the whole parse in the catch. Entries added before it
            // stay in the global list, and the later lines are lost.
            try
            {
                // The global watchlist is cleared first, so when the file is missing or unreadable
                // it ends up empty instead of keeping stale entries.
                GlobalValues.StrategySelfDefineMarketDataListAll.Clear();
                // A null result returns with the global list already cleared.
                string[] lines = GlobalFunctions.getFileContent(GlobalValues.StrategySelfDefine_FileName);
                if (lines == null)
                {
                    return;
                }
                // The first line of the file is never parsed. Entries start on the second line.
                for (int i = 1; i < lines.Length; i++)
                {
                    // Each entry has the form userId@code@tradeType. Lines that do not split into
                    // exactly three fields are skipped silently.
                    string[] field = lines[i].Split(new char[]{'@'});
                    // For example, "u1@ABC@x" has three fields but fails in Convert.ToInt32.
                    // "u1@ABC" or an empty line has fewer than three fields and is skipped.
                    if (field.Length == 3)
                    {
                        StrategyOptional mMarketInfo = new StrategyOptional();
                        // Fields are not trimmed, so spaces around an @ stay in UserId and Code.
                        // Convert.ToInt32 does accept surrounding whitespace in the third field.
                        mMarketInfo.UserId = field[0];
                        mMarketInfo.Code = field[1];
                        // Casting an int to the enum never throws, even for undefined values.
                        // Convert.ToInt32 does throw on non-numeric text, and the catch outside
                        // the loop then skips every remaining line.
                        TradeType tradeType = (TradeType)Convert.ToInt32(field[2]);
                        // marketTypeDes stays null only on the path that continues, so every entry
                        // that is added has a MarketType.
                        string marketTypeDes = null;
                        if (tradeType == TradeType.Strategy)
                        {
                            marketTypeDes = GlobalConstants.MarketType_Strategy;
                        }
                        else if(tradeType == TradeType.Futures)
                        {
                            // TradeType.Futures maps to MarketType_FuturesOut, while FuturesInner
                            // maps to its own constant below.
                            marketTypeDes = GlobalConstants.MarketType_FuturesOut;
                        }
                        else if (tradeType == TradeType.FuturesInner)
                        {
                            marketTypeDes = GlobalConstants.MarketType_FuturesInner;
                        }            
                        else if (tradeType == TradeType.Spot)
                        {
                            marketTypeDes = GlobalConstants.MarketType_Spot;
                        }
                        else
                        {
                            // KerenA and any number without a TradeType member, such as 1, have no
                            // market type and are dropped.
                            continue;
                        }
                        mMarketInfo.MarketType = marketTypeDes;
                        // Repeated lines give repeated entries, because no check on UserId or Code
                        // is made.
                        GlobalValues.StrategySelfDefineMarketDataListAll.Add(mMarketInfo);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// This uses the same parsing as the overload above but returns a new list instead of
        /// filling the global one. If a line throws, the entries parsed before it are still
        /// returned.
        /// </summary>
        public static List<StrategyOptional> LoadStrategySelfDefine(string fileName)
        {
            // The list exists before the try, so this overload never returns null, even when
            // reading fails.
            List<StrategyOptional> list = new List<StrategyOptional>();
            try
            {
                string[] lines = GlobalFunctions.getFileContent(fileName);
                if (lines == null)
                {
                    // A null result from getFileContent gives an empty list.
                    return list;
                }
                // As in the global overload, the first line is skipped and entries start at index
                // 1.
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] field = lines[i].Split(new char[]{'@'});
                    if (field.Length == 3)
                    {
                        StrategyOptional mMarketInfo = new StrategyOptional();
                        mMarketInfo.UserId = field[0];
                        mMarketInfo.Code = field[1];
                        TradeType tradeType = (TradeType)Convert.ToInt32(field[2]);
                        string marketTypeDes = null;
                        if (tradeType == TradeType.Strategy)
                        {
                            marketTypeDes = GlobalConstants.MarketType_Strategy;
                        }
                        else if (tradeType == TradeType.Futures)
                        {
                            marketTypeDes = GlobalConstants.MarketType_FuturesOut;
                        }
                        else if (tradeType == TradeType.FuturesInner)
                        {
                            marketTypeDes = GlobalConstants.MarketType_FuturesInner;
                        }
                        else if (tradeType == TradeType.Spot)
                        {
                            marketTypeDes = GlobalConstants.MarketType_Spot;
                        }
                        else
                        {
                            continue;
                        }
                        mMarketInfo.MarketType = marketTypeDes;
                        // Entries go into the local list only, so
                        // StrategySelfDefineMarketDataListAll is never touched by this overload.
                        list.Add(mMarketInfo);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return list;
        }

        /// <summary>
        /// Strategy state is removed from memory only, and no strategy file is rewritten here. An
        /// unknown key does nothing.
        /// </summary>
        public static void deleteSelfDefineDataByKey(string key)
        {
            try
            {
                // The key is compared with ==, and loaded fKeyId values are trimmed, so a key with
                // surrounding spaces finds nothing. Only the first strategy with a matching key is
                // removed.
                StrategyCombination strategyCombination = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == key);
                // The steps run in order: contract, then quote and grid rows, then legs, then the
                // definition. StrategyKeyIdtList is not changed here and keeps this fKeyId until
                // loadSelfDefineDataList rebuilds it.
                if (strategyCombination != null)
                {
                    //1、删除器合约定义
                    UseContract contract = getContractInfoStrategy(strategyCombination.fCode);
                    // A null contract skips only the list removal. The dictionary check below
                    // keyed by fCode still runs.
                    if (contract != null)
                    {
                        // The lock keeps out only other code that locks the same list instance.
                        lock (GlobalValues.ContractListStrategy)
                        {
                        GlobalValues.ContractListStrategy.Remove(contract);
                        }
                    }
                    // The entry is removed from the keyed dictionary as well as the list above, so
                    // lookups by fCode no longer find the contract.
                    if (GlobalValues.ContractDataDicStrategy.ContainsKey(strategyCombination.fCode))
                    {
                        // If the key disappears between ContainsKey and TryRemove, TryRemove
                        // returns false and ucTmp stays null, with no other effect.
                        UseContract ucTmp = null;
                        GlobalValues.ContractDataDicStrategy.TryRemove(strategyCombination.fCode, out ucTmp);
                    }
                    //2、删除器行情定义
                    //如果器股票列表不为空，则移除
                    if (GlobalValues.StockDataDicStrategy.ContainsKey(strategyCombination.fCode))
                    {
                        // Grid rows are removed only inside this branch, so a strategy with no
                        // entry in StockDataDicStrategy leaves any grid rows with its code in
                        // place.
                        StockInfo value = null;
                        // The removed quote object is reused below, so the grids drop the same
                        // instance that was in the dictionary.
                        GlobalValues.StockDataDicStrategy.TryRemove(strategyCombination.fCode, out value);
                        // value is null when TryRemove found nothing. StrategyMarketDataListAll is
                        // then left alone, but the grid removals below still run with that null
                        // value.
                        if (value != null)
                        {
                            lock (GlobalValues.StrategyMarketDataListAll)
                            {
                                GlobalValues.StrategyMarketDataListAll.Remove(value);
                            }
                        }

                        // The strategy quote grid is the entry whose exchangeNo equals
                        // STARTEGY_NAME.
                        DataGridInfo mGridInfoTmp = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.STARTEGY_NAME);

                        // When no strategy grid exists, nothing is removed from it, and the
                        // self-selected grids below are still scanned.
                        if (mGridInfoTmp != null &&
                        mGridInfoTmp.StockDataCollection.FirstOrDefault(p => p.code == strategyCombination.fCode) != null)
                        {
                            lock (mGridInfoTmp.StockDataCollection)
                            {
                                // The check above matches by code, but Remove matches by the
                                // item's Equals against the dictionary instance. A row with the
                                // same code that is a different object is not removed.
                                mGridInfoTmp.StockDataCollection.Remove(value);
                            }
                        }
                        // Every self-selected quote grid is scanned, because the strategy may
                        // appear in several of them.
                        foreach (var item in GlobalValues.hangqingSelfInfoList)
                        {
                            // Only the grids that show this code are locked and changed.
                            if (item.StockDataCollection.FirstOrDefault(p => p.code == strategyCombination.fCode) != null)
                            {
                                lock (item.StockDataCollection)
                                {
                                    item.StockDataCollection.Remove(value);
                                }
                            }
                        }
                    }
                    //3、删除器策略详细定义
                    foreach (var s in strategyCombination.selfList)
                    {
                        // Legs are removed by reference, relying on loadSelfDefineDataList having
                        // added the same instances to both lists.
                        if (GlobalValues.strategySelfDetailList.Contains(s))
                        {
                            // The Contains check runs outside the lock, and Remove inside the lock
                            // takes out the first matching reference.
                            lock (GlobalValues.strategySelfDetailList)
                            {
                                GlobalValues.strategySelfDetailList.Remove(s);
                            }
                        }
                    }
                    //4、删除器合
                    GlobalValues.strategySelfDefineList.Remove(strategyCombination);
                }
            }
            catch (Exception e)
            {
                // An exception partway leaves the earlier steps done and the later ones, including
                // removal of the definition, not done, and it is only logged.
                GlobalFunctions.logException(e);
            }

        }
        
        #region*********  金额格式化/验证 ***********
        #endregion

        
    }
}
