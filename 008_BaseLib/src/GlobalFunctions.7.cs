using CommonClassLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Merges the in-memory strategies into the encrypted file once for each logged-in user.
        /// Every pass uses the same user list and the same file name, and each pass reloads the
        /// file the previous pass wrote. The file left after the last pass is what stays. With no
        /// logged-in users the file is not touched.
        /// </summary>
        public static void saveAccountSelfDefineDataList(string fileName)
        {
            try
            {
                foreach (LoginInfo lin in GlobalValues.LoginedUserList)
                {
                    List<StrategyCombination> OriginalList;
                    // The old content must be read before the delete, because the merge below
                    // starts from it.
                    if (File.Exists(fileName))
                    {
                        OriginalList = LoadStrategyDataList(fileName);
                        File.Delete(fileName);
                    }
                    else
                    {
                        OriginalList = new List<StrategyCombination>();
                    }
                    // Strategies of users outside this list are kept as they were loaded from the
                    // file. Only entries of these users are replaced.
                    List<string> userList = GetStrategyUserId();
                    // ToList() takes a snapshot first. Removing from OriginalList while the Where
                    // query is still enumerating it would throw InvalidOperationException.
                    foreach (StrategyCombination x in OriginalList.Where(p => userList.Contains(p.userId)).ToList())
                    {
                        OriginalList.Remove(x);
                    }
                    // Every in-memory strategy of these users is added. A strategy removed in
                    // memory therefore also drops out of the file, and one added in memory appears
                    // in it.
                    foreach (StrategyCombination x in GlobalValues.strategySelfDefineList.Where(p => userList.Contains(p.userId)).ToList())
                    {
                        OriginalList.Add(x);
                    }
                    // The element order below is the layout that loadSelfDefineDataList and
                    // LoadStrategyDataList read by position, not by name. Adding, removing or
                    // reordering an element here needs the same change in both readers.
                    XmlTextWriter xmlWriter = new XmlTextWriter(fileName, Encoding.UTF8);
                    xmlWriter.Formatting = Formatting.Indented;
                    // Passing false writes standalone="no" into the XML declaration.
                    xmlWriter.WriteStartDocument(false);

                    xmlWriter.WriteStartElement("Strategys");

                    foreach (StrategyCombination sc in OriginalList)
                    {

                        xmlWriter.WriteStartElement("Strategy");

                        xmlWriter.WriteElementString("userId", sc.userId);
                        xmlWriter.WriteElementString("fKeyId", sc.fKeyId);
                        xmlWriter.WriteElementString("fName", sc.fName);
                        xmlWriter.WriteElementString("fCode", sc.fCode);
                        // The tag is named priceType but holds priceTypeReal, and the readers put
                        // it back into priceTypeReal.
                        xmlWriter.WriteElementString("priceType", sc.priceTypeReal.ToString());
                        xmlWriter.WriteElementString("priceTypeDetailType", sc.priceTypeDetailTypeReal.ToString());
                        xmlWriter.WriteElementString("priceFormula", sc.priceFormula);
                        xmlWriter.WriteElementString("minChangePrice", sc.minChangePrice.ToString());
                        xmlWriter.WriteElementString("maxNum", sc.maxNum.ToString());
                        xmlWriter.WriteElementString("triggerMethod", sc.triggerMethod.ToString());
                        xmlWriter.WriteElementString("slipPoint", sc.slipPoint.ToString());
                        xmlWriter.WriteElementString("recoverPriceMethod", sc.recoverPriceMethod.ToString());
                        xmlWriter.WriteElementString("recoverPriceSeconds", sc.recoverPriceSeconds.ToString());
                        xmlWriter.WriteElementString("SuportQuantity", sc.SuportQuantity.ToString());
                        xmlWriter.WriteElementString("safeDeep", sc.safeDeep.ToString());
                        xmlWriter.WriteElementString("mainRange", sc.mainRange.ToString());
                        xmlWriter.WriteElementString("manualZhuiDanBeyondNum", sc.manualZhuiDanBeyondNum);
                        xmlWriter.WriteElementString("manualPingZhuDongBeyondNum", sc.manualPingZhuDongBeyondNum);
                        xmlWriter.WriteElementString("autoGuaDanSeconds", sc.autoGuaDanSeconds.ToString());
                        xmlWriter.WriteElementString("autoZhuiBeiDongDots", sc.autoZhuiBeiDongDots.ToString());
                        xmlWriter.WriteElementString("autoPingZhuDongDots", sc.autoPingZhuDongDots.ToString());
                        xmlWriter.WriteElementString("autoZhiSunDot", sc.autoZhiSunDot.ToString());
                        xmlWriter.WriteElementString("autoZhiSunZhuiBeiDongDots", sc.autoZhiSunZhuiBeiDongDots.ToString());
                        xmlWriter.WriteElementString("autoZhiSunPingZhuDongDots", sc.autoZhiSunPingZhuDongDots.ToString());
                        xmlWriter.WriteElementString("autoJiaJiaSeconds", sc.autoJiaJiaSeconds.ToString());
                        xmlWriter.WriteElementString("autoJiaJiaDot", sc.autoJiaJiaDot.ToString());
                        xmlWriter.WriteElementString("autoJiaJiaNum", sc.autoJiaJiaNum.ToString());
                        xmlWriter.WriteElementString("lastTradeDate", sc.lastTradeDate);
                        xmlWriter.WriteElementString("dotLen", sc.dotLen.ToString());
                        xmlWriter.WriteElementString("setType", sc.setType);

                        // Contracts must come directly after setType, because the readers take the
                        // element at the next index as the leg container.
                        xmlWriter.WriteStartElement("Contracts");
                        foreach (StrategyDetailDef detail in sc.selfList)
                        {

                            xmlWriter.WriteStartElement("Contract");

                            xmlWriter.WriteElementString("fKeyId", detail.fKeyId);
                            // Each leg's userId and fCode are taken from the owning strategy, not
                            // from the leg. After a reload every leg carries its strategy's userId
                            // and fCode.
                            xmlWriter.WriteElementString("userId", sc.userId);
                            xmlWriter.WriteElementString("fCode", sc.fCode);
                            xmlWriter.WriteElementString("indexNo", detail.indexNo);
                            xmlWriter.WriteElementString("exchangeNo", detail.exchangeNo);
                            xmlWriter.WriteElementString("code", detail.code);
                            xmlWriter.WriteElementString("codeType", detail.codeType);
                            xmlWriter.WriteElementString("direct", detail.direct.ToString());
                            xmlWriter.WriteElementString("model", detail.model.ToString());
                            xmlWriter.WriteElementString("priceType", detail.priceType.ToString());
                            xmlWriter.WriteElementString("quantity", detail.quantity.ToString());
                            xmlWriter.WriteElementString("priceTolerance", detail.priceTolerance.ToString());
                            xmlWriter.WriteElementString("tradeUserId", detail.tradeUserId);
                            xmlWriter.WriteElementString("tradeUserPwd", detail.tradeUserPwd.ToString());
                            xmlWriter.WriteElementString("tradeBroker", detail.tradeBroker.ToString());
                            xmlWriter.WriteElementString("tradeServer", detail.tradeServer);

                            xmlWriter.WriteEndElement();

                        }
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndElement();
                    }

                    xmlWriter.WriteEndElement();
                    xmlWriter.Flush();
                    // The writer must be closed before encryption so the file is complete and no
                    // longer held open.
                    xmlWriter.Close();

                    // The file stays encrypted at rest. LoadStrategyDataList decrypts it in place
                    // when the next pass reads it.
                    EncryptFile(fileName);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);

            }

        }

        /// <summary>
        /// Builds the data folder path under SelfConfigPath and creates the folder if it is absent.
        /// It then saves into SelfDefineStrategyFile inside it.
        /// </summary>
        public static void saveSelfDefineDataList()
        {
            try
            {
                String filePath = GlobalValues.SelfConfigPath + "\\data\\";
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                saveSelfDefineDataList(filePath + GlobalValues.SelfDefineStrategyFile);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Same merge and element layout as saveAccountSelfDefineDataList, but done once instead of
        /// once per logged-in user.
        /// </summary>
        public static void saveSelfDefineDataList(string fileName)
        {
            try
            {
                List<StrategyCombination> OriginalList;
                List<LoginInfo> loginInfoList = GlobalValues.LoginedUserList;
                if (File.Exists(fileName))
                {
                    // The old content must be read before the delete, because the merge below
                    // starts from it.
                    OriginalList = LoadStrategyDataList(fileName);
                    File.Delete(fileName);
                }
                else
                {
                    OriginalList = new List<StrategyCombination>();
                }
                // Strategies of users outside this list survive unchanged. Only entries of these
                // users are replaced by the in-memory ones.
                List<string> userList = GetStrategyUserId();
                // The snapshot via ToList() keeps the removals from breaking the enumeration of
                // OriginalList.
                foreach (StrategyCombination x in OriginalList.Where(p => userList.Contains(p.userId)).ToList())
                {
                    OriginalList.Remove(x);
                }
                foreach (StrategyCombination x in GlobalValues.strategySelfDefineList.Where(p => userList.Contains(p.userId)).ToList())
                {
                    OriginalList.Add(x);
                }
                // The element order must stay in step with the positional readers in
                // loadSelfDefineDataList and LoadStrategyDataList.
                XmlTextWriter xmlWriter = new XmlTextWriter(fileName, Encoding.UTF8);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);

                xmlWriter.WriteStartElement("Strategys");

                foreach (StrategyCombination sc in OriginalList)
                {

                    xmlWriter.WriteStartElement("Strategy");

                    xmlWriter.WriteElementString("userId", sc.userId);
                    xmlWriter.WriteElementString("fKeyId", sc.fKeyId);
                    xmlWriter.WriteElementString("fName", sc.fName);
                    xmlWriter.WriteElementString("fCode", sc.fCode);
                    xmlWriter.WriteElementString("priceType", sc.priceTypeReal.ToString());
                    xmlWriter.WriteElementString("priceTypeDetailType", sc.priceTypeDetailTypeReal.ToString());
                    xmlWriter.WriteElementString("priceFormula", sc.priceFormula);
                    xmlWriter.WriteElementString("minChangePrice", sc.minChangePrice.ToString());
                    xmlWriter.WriteElementString("maxNum", sc.maxNum.ToString());
                    xmlWriter.WriteElementString("triggerMethod", sc.triggerMethod.ToString());
                    xmlWriter.WriteElementString("slipPoint", sc.slipPoint.ToString());
                    xmlWriter.WriteElementString("recoverPriceMethod", sc.recoverPriceMethod.ToString());
                    xmlWriter.WriteElementString("recoverPriceSeconds", sc.recoverPriceSeconds.ToString());
                    xmlWriter.WriteElementString("SuportQuantity", sc.SuportQuantity.ToString());
                    xmlWriter.WriteElementString("safeDeep", sc.safeDeep.ToString());
                    xmlWriter.WriteElementString("mainRange", sc.mainRange.ToString());
                    xmlWriter.WriteElementString("manualZhuiDanBeyondNum", sc.manualZhuiDanBeyondNum);
                    xmlWriter.WriteElementString("manualPingZhuDongBeyondNum", sc.manualPingZhuDongBeyondNum);
                    xmlWriter.WriteElementString("autoGuaDanSeconds", sc.autoGuaDanSeconds.ToString());
                    xmlWriter.WriteElementString("autoZhuiBeiDongDots", sc.autoZhuiBeiDongDots.ToString());
                    xmlWriter.WriteElementString("autoPingZhuDongDots", sc.autoPingZhuDongDots.ToString());
                    xmlWriter.WriteElementString("autoZhiSunDot", sc.autoZhiSunDot.ToString());
                    xmlWriter.WriteElementString("autoZhiSunZhuiBeiDongDots", sc.autoZhiSunZhuiBeiDongDots.ToString());
                    xmlWriter.WriteElementString("autoZhiSunPingZhuDongDots", sc.autoZhiSunPingZhuDongDots.ToString());
                    xmlWriter.WriteElementString("autoJiaJiaSeconds", sc.autoJiaJiaSeconds.ToString());
                    xmlWriter.WriteElementString("autoJiaJiaDot", sc.autoJiaJiaDot.ToString());
                    xmlWriter.WriteElementString("autoJiaJiaNum", sc.autoJiaJiaNum.ToString());
                    xmlWriter.WriteElementString("lastTradeDate", sc.lastTradeDate);
                    xmlWriter.WriteElementString("dotLen", sc.dotLen.ToString());
                    xmlWriter.WriteElementString("setType", sc.setType);

                    // Contracts must directly follow setType, since the readers expect the leg
                    // container at that index.
                    xmlWriter.WriteStartElement("Contracts");
                    foreach (StrategyDetailDef detail in sc.selfList)
                    {

                        xmlWriter.WriteStartElement("Contract");

                        xmlWriter.WriteElementString("fKeyId", detail.fKeyId);
                        // userId and fCode come from the strategy, so every reloaded leg gets its
                        // strategy's values.
                        xmlWriter.WriteElementString("userId", sc.userId);
                        xmlWriter.WriteElementString("fCode", sc.fCode);
                        xmlWriter.WriteElementString("indexNo", detail.indexNo);
                        xmlWriter.WriteElementString("exchangeNo", detail.exchangeNo);
                        xmlWriter.WriteElementString("code", detail.code);
                        xmlWriter.WriteElementString("codeType", detail.codeType);
                        xmlWriter.WriteElementString("direct", detail.direct.ToString());
                        xmlWriter.WriteElementString("model", detail.model.ToString());
                        xmlWriter.WriteElementString("priceType", detail.priceType.ToString());
                        xmlWriter.WriteElementString("quantity", detail.quantity.ToString());
                        xmlWriter.WriteElementString("priceTolerance", detail.priceTolerance.ToString());
                        xmlWriter.WriteElementString("tradeUserId", detail.tradeUserId);
                        xmlWriter.WriteElementString("tradeUserPwd", detail.tradeUserPwd.ToString());
                        xmlWriter.WriteElementString("tradeBroker", detail.tradeBroker.ToString());
                        xmlWriter.WriteElementString("tradeServer", detail.tradeServer);

                        xmlWriter.WriteEndElement();

                    }
                    xmlWriter.WriteEndElement();
                    // Closes Strategy, because the previous call already closed Contracts.
                    xmlWriter.WriteEndElement();
                }

                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();

                // Encryption runs only after Close, so the whole file is encrypted and the handle
                // is released.
                EncryptFile(fileName);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);

            }
        }



    }
}
