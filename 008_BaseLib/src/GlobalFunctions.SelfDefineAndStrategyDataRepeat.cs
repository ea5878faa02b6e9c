/*
 * Stores strategy combinations and their contract legs as XML files that are encrypted at rest,
 * and reads them back. Each writer builds a Strategys root with one Strategy element per
 * combination. A Strategy element holds a fixed run of scalar child elements followed by a nested
 * Contracts list. Both loaders read those children strictly by position, so the order in which the
 * writers emit elements is itself the file format. The merge savers first read the existing file
 * through LoadStrategyDataList, then replace the entries whose userId is in GetStrategyUserId with
 * the matching entries of GlobalValues.strategySelfDefineList, and rewrite the file. Both readers
 * decrypt the file in place, parse it and call EncryptFile again, on success and on a parse
 * failure alike.
 */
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
        /// Merges the in-memory strategies of the user ids returned by GetStrategyUserId into
        /// fileName, then rewrites the file and encrypts it. The merge-and-write runs once for each
        /// entry in GlobalValues.LoginedUserList. The body reads only global state, so every pass
        /// writes the same content. With an empty LoginedUserList the file is not touched at all.
        /// Exceptions are logged and swallowed, so the caller cannot tell whether the save
        /// happened.
        /// </summary>
        public static void saveAccountSelfDefineDataList(string fileName)
        {
            try
            {
                foreach (LoginInfo lin in GlobalValues.LoginedUserList)
                {
                    List<StrategyCombination> OriginalList;
                    // The existing file is read first so that strategies of user ids outside
                    // userList survive the rewrite. LoadStrategyDataList decrypts the file, parses
                    // it and encrypts it again before returning.
                    if (File.Exists(fileName))
                    {
                        OriginalList = LoadStrategyDataList(fileName);
                        // null means the file could not be read or parsed. Returning here leaves
                        // the existing file in place instead of overwriting it with only the
                        // in-memory entries.
                        if (OriginalList == null)
                        {
                            return;
                        }
                        // The old file is removed only after its contents are held in
                        // OriginalList; the writer below recreates it at the same path.
                        File.Delete(fileName);
                    }
                    else
                    {
                        OriginalList = new List<StrategyCombination>();
                    }
                    // Worked merge: the file holds X(u1) and Y(u2), userList is {u1}, and memory
                    // holds Z(u1) and W(u3). X is dropped, Z is appended and W is ignored, so the
                    // result is Y, Z.
                    List<string> userList = GetStrategyUserId();
                    // ToList takes a snapshot, so removing from OriginalList inside the loop does
                    // not break the enumeration of a changing list.
                    foreach (StrategyCombination x in OriginalList.Where(p => userList.Contains(p.userId)).ToList())
                    {
                        OriginalList.Remove(x);
                    }
                    // Appended after the kept entries. The output therefore lists other users'
                    // strategies first, in file order, followed by the current users' strategies
                    // in strategySelfDefineList order.
                    foreach (StrategyCombination x in GlobalValues.strategySelfDefineList.Where(p => userList.Contains(p.userId)).ToList())
                    {
                        OriginalList.Add(x);
                    }
                    // Indented formatting only adds whitespace. XmlDocument drops insignificant
                    // whitespace by default, so the loaders still see only element children.
                    XmlTextWriter xmlWriter = new XmlTextWriter(fileName, Encoding.UTF8);
                    xmlWriter.Formatting = Formatting.Indented;
                    // Passing false writes standalone="no" in the XML declaration.
                    xmlWriter.WriteStartDocument(false);

                    // The root name must be exactly "Strategys", because both loaders select that
                    // node by name.
                    xmlWriter.WriteStartElement("Strategys");

                    foreach (StrategyCombination sc in OriginalList)
                    {

                        xmlWriter.WriteStartElement("Strategy");

                        // The sequence of these elements is the format. The loaders assign child i
                        // to a fixed field, so reordering, inserting or removing an element here
                        // needs the same change in both loaders. userId is child 0 and setType is
                        // child 29, which makes Contracts child 30.
                        xmlWriter.WriteElementString("userId", sc.userId);
                        xmlWriter.WriteElementString("fKeyId", sc.fKeyId);
                        xmlWriter.WriteElementString("fName", sc.fName);
                        xmlWriter.WriteElementString("fCode", sc.fCode);
                        // The priceType and priceTypeDetailType elements store the Real
                        // properties, and the loaders assign them back to those same properties.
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
                        // These two values are written as plain strings, and the loaders read them
                        // back without number parsing.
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

                        // Contracts has to follow setType; the loaders read it from the position
                        // just after the scalar fields.
                        xmlWriter.WriteStartElement("Contracts");
                        foreach (StrategyDetailDef detail in sc.selfList)
                        {

                            xmlWriter.WriteStartElement("Contract");

                            xmlWriter.WriteElementString("fKeyId", detail.fKeyId);
                            // Each Contract element carries the parent strategy's userId and
                            // fCode, not values from the detail. On load they are read into the
                            // detail's userId and fCode, so after a round trip they equal the
                            // parent's values.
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

                            // Closes one Contract. Each Contract has 16 children, at positions 0
                            // to 15, which the loaders read by index.
                            xmlWriter.WriteEndElement();

                        }
                        // The first call closes Contracts and the second closes Strategy; the
                        // nesting must balance before the next combination starts.
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndElement();
                    }

                    xmlWriter.WriteEndElement();
                    // Flush and Close release the file handle before EncryptFile rewrites the same
                    // path in place.
                    xmlWriter.Flush();
                    xmlWriter.Close();

                    // Encryption runs only when the whole document was written without an
                    // exception.
                    EncryptFile(fileName);
                }
            }
            catch (Exception exception)
            {
                // Logged only; no exception reaches the caller.
                GlobalFunctions.logException(exception);

            }

        }

        /// <summary>
        /// Saves to the fixed strategy file in a data folder under GlobalValues.SelfConfigPath,
        /// which is the same path loadSelfDefineDataList reads. The folder is created first so the
        /// writer does not fail on a missing directory.
        /// </summary>
        public static void saveSelfDefineDataList()
        {
            try
            {
                // With SelfConfigPath "X", the file path becomes "X\data\" followed by
                // GlobalValues.SelfDefineStrategyFile.
                String filePath = GlobalValues.SelfConfigPath + "\\data\\";
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                saveSelfDefineDataList(filePath + GlobalValues.SelfDefineStrategyFile);
            }
            catch (Exception exception)
            {
                // Only the directory handling can throw here; the inner call logs its own
                // exceptions.
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Performs the same merge as saveAccountSelfDefineDataList but runs it exactly once,
        /// regardless of how many users are logged in. Entries whose userId is not in
        /// GetStrategyUserId are carried over from the existing file unchanged.
        /// </summary>
        public static void saveSelfDefineDataList(string fileName)
        {
            try
            {
                List<StrategyCombination> OriginalList;
                List<LoginInfo> loginInfoList = GlobalValues.LoginedUserList;
                if (File.Exists(fileName))
                {
                    OriginalList = LoadStrategyDataList(fileName);
                    // A failed read aborts the save, so an unreadable file is never replaced by a
                    // partial list.
                    if (OriginalList == null)
                    {
                        return;
                    }
                    // Deleted only after OriginalList holds the file's contents.
                    File.Delete(fileName);
                }
                else
                {
                    OriginalList = new List<StrategyCombination>();
                }
                List<string> userList = GetStrategyUserId();
                // Removes the file's entries for the current user ids; the snapshot allows removal
                // while iterating.
                foreach (StrategyCombination x in OriginalList.Where(p => userList.Contains(p.userId)).ToList())
                {
                    OriginalList.Remove(x);
                }
                // Adds the in-memory strategies for those user ids after the surviving entries.
                foreach (StrategyCombination x in GlobalValues.strategySelfDefineList.Where(p => userList.Contains(p.userId)).ToList())
                {
                    OriginalList.Add(x);
                }
                // Indentation here does not affect the positional loaders, because they ignore
                // insignificant whitespace.
                XmlTextWriter xmlWriter = new XmlTextWriter(fileName, Encoding.UTF8);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);

                xmlWriter.WriteStartElement("Strategys");

                foreach (StrategyCombination sc in OriginalList)
                {

                    xmlWriter.WriteStartElement("Strategy");

                    // Same element order as the other merge saver; any change must match the index
                    // sequence in both loaders.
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

                    xmlWriter.WriteStartElement("Contracts");
                    // A strategy whose selfList is empty produces an empty Contracts element, and
                    // the loaders then add no details for it.
                    foreach (StrategyDetailDef detail in sc.selfList)
                    {

                        xmlWriter.WriteStartElement("Contract");

                        xmlWriter.WriteElementString("fKeyId", detail.fKeyId);
                        // The parent's userId and fCode are stored on every leg.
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
                    // Closes Contracts and then Strategy.
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }

                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                // Closing before EncryptFile matters, because the encryption step works on the
                // file at the same path.
                xmlWriter.Close();

                EncryptFile(fileName);
            }
            catch (Exception exception)
            {
                // Errors are logged only, and the file may already have been deleted by this
                // point.
                GlobalFunctions.logException(exception);

            }
        }

        /// <summary>
        /// Writes exactly strategyList to fileName in the layout the loaders expect, with no merge
        /// and no read of the old file, then encrypts it. An empty list yields a document that
        /// holds only an empty Strategys root. Exceptions, including a null list, are logged and
        /// swallowed.
        /// </summary>
        public static void SaveStrategyDataList(String fileName, List<StrategyCombination> strategyList)
        {
            try
            {
                // Any old file is removed up front; its contents are not consulted.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                XmlTextWriter xmlWriter = new XmlTextWriter(fileName, Encoding.UTF8);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);

                xmlWriter.WriteStartElement("Strategys");

                // Strategies are written in list order, and LoadStrategyDataList returns them in
                // the same order.
                foreach (StrategyCombination sc in strategyList)
                {

                    xmlWriter.WriteStartElement("Strategy");

                    // The element order matches the merge savers, so a file written here can be
                    // read back by LoadStrategyDataList or loadSelfDefineDataList.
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

                    xmlWriter.WriteStartElement("Contracts");
                    foreach (StrategyDetailDef detail in sc.selfList)
                    {

                        xmlWriter.WriteStartElement("Contract");

                        xmlWriter.WriteElementString("fKeyId", detail.fKeyId);
                        // As in the other writers, each leg records the parent's userId and fCode.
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
                    // Closes Contracts and then Strategy for this combination.
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }

                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();

                // Encryption happens only after a complete write.
                EncryptFile(fileName);
            }
            catch (Exception exception)
            {
                // Logged and swallowed.
                GlobalFunctions.logException(exception);

            }
        }

        /// <summary>
        /// Writes strategyList using its own field set and order. It adds innerProtect and
        /// passiveFailCloseMainLeg, stores mainRange per contract, and leaves out fields such as
        /// maxNum, safeDeep and the auto settings. Its output therefore does not follow the
        /// positional layout that LoadStrategyDataList and loadSelfDefineDataList read.
        /// </summary>
        public static void SaveStrategyDataListServer(String fileName, List<StrategyCombination> strategyList)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                XmlTextWriter xmlWriter = new XmlTextWriter(fileName, Encoding.UTF8);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);

                xmlWriter.WriteStartElement("Strategys");
                foreach (StrategyCombination sc in strategyList)
                {
                    xmlWriter.WriteStartElement("Strategy");

                    // In this layout fCode comes before fKeyId and fName.
                    xmlWriter.WriteElementString("userId", sc.userId);
                    xmlWriter.WriteElementString("fCode", sc.fCode);
                    xmlWriter.WriteElementString("fKeyId", sc.fKeyId);
                    xmlWriter.WriteElementString("fName", sc.fName);
                    // innerProtect and passiveFailCloseMainLeg are written only by this method.
                    xmlWriter.WriteElementString("innerProtect", sc.innerProtect.ToString());
                    xmlWriter.WriteElementString("passiveFailCloseMainLeg", sc.passiveFailCloseMainLeg.ToString());
                    xmlWriter.WriteElementString("priceFormula", sc.priceFormula);

                    xmlWriter.WriteElementString("priceType", sc.priceTypeReal.ToString());
                    xmlWriter.WriteElementString("priceTypeDetailType", sc.priceTypeDetailTypeReal.ToString());
                    xmlWriter.WriteElementString("triggerMethod", sc.triggerMethod.ToString());

                    xmlWriter.WriteElementString("setType", sc.setType);
                    xmlWriter.WriteElementString("recoverPriceMethod", sc.recoverPriceMethod.ToString());
                    xmlWriter.WriteElementString("recoverPriceSeconds", sc.recoverPriceSeconds.ToString());
                    xmlWriter.WriteElementString("slipPoint", sc.slipPoint.ToString());
                    xmlWriter.WriteElementString("minChangePrice", sc.minChangePrice.ToString());
                    // setType, the recovery settings, slipPoint, minChangePrice and dotLen follow
                    // the pricing fields; no other element of the loaders' layout appears in this
                    // writer.
                    xmlWriter.WriteElementString("dotLen", sc.dotLen.ToString());

                    xmlWriter.WriteStartElement("Contracts");

                    foreach (StrategyDetailDef detail in sc.selfList)
                    {
                        xmlWriter.WriteStartElement("Contract");
                        // Contract children start with userId and fCode taken from the parent
                        // strategy, followed by fKeyId, the reverse of the order the other writers
                        // use.
                        xmlWriter.WriteElementString("userId", sc.userId);
                        xmlWriter.WriteElementString("fCode", sc.fCode);
                        xmlWriter.WriteElementString("fKeyId", detail.fKeyId);
                        xmlWriter.WriteElementString("exchangeNo", detail.exchangeNo);
                        xmlWriter.WriteElementString("code", detail.code);
                        xmlWriter.WriteElementString("indexNo", detail.indexNo);
                        xmlWriter.WriteElementString("direct", detail.direct.ToString());
                        xmlWriter.WriteElementString("model", detail.model.ToString());
                        xmlWriter.WriteElementString("priceType", detail.priceType.ToString());
                        xmlWriter.WriteElementString("quantity", detail.quantity.ToString());
                        // mainRange here comes from the detail, whereas the other writers store
                        // mainRange on the strategy.
                        xmlWriter.WriteElementString("mainRange", detail.mainRange.ToString());
                        xmlWriter.WriteElementString("codeType", detail.codeType);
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

                // Closes the Strategys root.
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
                // Encrypted only after the writer has closed.
                EncryptFile(fileName);
            }
            catch (Exception exception)
            {
                // Logged and swallowed.
                GlobalFunctions.logException(exception);

            }
        }
        /// <summary>
        /// Loads the fixed strategy file into global state without clearing what is already there.
        /// Each contract is appended to GlobalValues.strategySelfDetailList. A strategy is added to
        /// strategySelfDefineList only when no entry with the same fCode exists yet.
        /// GlobalValues.StrategyKeyIdtList is then rebuilt from the whole list.
        /// </summary>
        public static void loadSelfDefineDataList()
        {
            String filePath = GlobalValues.SelfConfigPath + "\\data\\";
            // The data folder is created even though this method only reads.
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            String fileName = filePath + GlobalValues.SelfDefineStrategyFile;

            // With no file, nothing is loaded and the globals are left unchanged.
            if (!File.Exists(fileName))
            {
                return;
            }
            // DecryptFile runs outside the try, so an exception from it reaches the caller and the
            // file is not re-encrypted here.
            DecryptFile(fileName);
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With a null resolver the parser fetches no external DTDs or entities while
                // loading.
                xmlDoc.XmlResolver = null;

                //加载Xml文件  
                xmlDoc.Load(fileName);

                //获得XmlName节点对象  
                XmlNode rootNode = xmlDoc.SelectSingleNode("Strategys");

                // If the root is not named Strategys, rootNode is null. The resulting
                // NullReferenceException is caught below, nothing is loaded, and the file is
                // re-encrypted.
                XmlNodeList nodes = rootNode.ChildNodes;

                // Each child must be an element. Any other node, such as an XML comment, makes the
                // cast throw, which stops the load while keeping the strategies already added.
                foreach (XmlNode node in nodes)
                {
                    StrategyCombination StrategyModel = new StrategyCombination();
                    XmlElement element = (XmlElement)node;
                    // i walks the fixed positions of the writer's layout. A missing child makes
                    // Item return null, and the InnerText access then throws into the catch.
                    int i = 0;
                    XmlNodeList childNodes = element.ChildNodes;
                    // userId keeps its whitespace, while fKeyId, fName and fCode are trimmed. That
                    // affects the fCode comparison used for duplicate detection below.
                    StrategyModel.userId = childNodes.Item(i++).InnerText;
                    StrategyModel.fKeyId = childNodes.Item(i++).InnerText.Trim();
                    StrategyModel.fName = childNodes.Item(i++).InnerText.Trim();
                    StrategyModel.fCode = childNodes.Item(i++).InnerText.Trim();
                    // The number parsing is delegated to PaseInt and PaseDecimal.
                    StrategyModel.priceTypeReal = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.priceTypeDetailTypeReal = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.priceFormula = childNodes.Item(i++).InnerText;
                    StrategyModel.minChangePrice = PaseDecimal(childNodes.Item(i++).InnerText);
                    StrategyModel.maxNum = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.triggerMethod = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.slipPoint = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.recoverPriceMethod = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.recoverPriceSeconds = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.SuportQuantity = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.safeDeep = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.mainRange = PaseInt(childNodes.Item(i++).InnerText);
                    // These two values stay as strings, mirroring how they were written.
                    StrategyModel.manualZhuiDanBeyondNum = childNodes.Item(i++).InnerText;
                    StrategyModel.manualPingZhuDongBeyondNum = childNodes.Item(i++).InnerText;
                    StrategyModel.autoGuaDanSeconds = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoZhuiBeiDongDots = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoPingZhuDongDots = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoZhiSunDot = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoZhiSunZhuiBeiDongDots = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoZhiSunPingZhuDongDots = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoJiaJiaSeconds = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoJiaJiaDot = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoJiaJiaNum = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.lastTradeDate = childNodes.Item(i++).InnerText;
                    StrategyModel.dotLen = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.setType = childNodes.Item(i++).InnerText;
                    // Position 30 holds the Contracts element, immediately after the 30 scalar
                    // children.
                    XmlElement elment1 = (XmlElement)childNodes.Item(i++);
                    foreach (var n in elment1.ChildNodes)
                    {
                        // j indexes the 16 contract children in the writer's order, from fKeyId at
                        // 0 to tradeServer at 15.
                        XmlNodeList childNodes1 = ((XmlElement)n).ChildNodes;
                        int j = 0;
                        StrategyDetailDef detail = new StrategyDetailDef();
                        detail.fKeyId = childNodes1.Item(j++).InnerText.Trim();
                        // The stored value is the parent strategy's userId, because the writers
                        // put the parent's value here.
                        detail.userId = childNodes1.Item(j++).InnerText;
                        detail.fCode = childNodes1.Item(j++).InnerText.Trim();
                        detail.indexNo = childNodes1.Item(j++).InnerText;
                        detail.exchangeNo = childNodes1.Item(j++).InnerText;
                        detail.code = childNodes1.Item(j++).InnerText;
                        detail.codeType = childNodes1.Item(j++).InnerText;
                        detail.direct = PaseInt(childNodes1.Item(j++).InnerText);
                        detail.model = PaseInt(childNodes1.Item(j++).InnerText);
                        detail.priceType = PaseInt(childNodes1.Item(j++).InnerText);
                        detail.quantity = PaseDecimal(childNodes1.Item(j++).InnerText);
                        detail.priceTolerance = PaseInt(childNodes1.Item(j++).InnerText);
                        detail.tradeUserId = childNodes1.Item(j++).InnerText;
                        detail.tradeUserPwd = childNodes1.Item(j++).InnerText;
                        detail.tradeBroker = childNodes1.Item(j++).InnerText;
                        detail.tradeServer = childNodes1.Item(j++).InnerText;
                        // The detail is attached to its strategy.
                        StrategyModel.selfList.Add(detail);
                        // The detail is added to the global detail list before the duplicate check
                        // below. Contracts of a strategy that is skipped as a duplicate are still
                        // added here.
                        GlobalValues.strategySelfDetailList.Add(detail);
                    }
                    // The first strategy with a given fCode wins, whether it was loaded earlier or
                    // appears earlier in this file. Example: two Strategy elements with fCode "A"
                    // keep only the first in strategySelfDefineList, while strategySelfDetailList
                    // receives the contracts of both.
                    if (GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fCode == StrategyModel.fCode) == null)
                    {
                        GlobalValues.strategySelfDefineList.Add(StrategyModel);

                        // Called only for strategies actually added, so skipped duplicates produce
                        // no contract or stock info.
                        generateContractAndStockInfoByStrategyInfo(StrategyModel);
                    }
                }
                //将添加的StrategyCombination封转进入StrategyKeyIdtList中
                GlobalValues.StrategyKeyIdtList = GlobalValues.strategySelfDefineList.Select(x => x.fKeyId).ToList();
                // The file is re-encrypted once parsing has finished.
                EncryptFile(fileName);
            }
            catch (Exception exception)
            {
                // On failure the file is re-encrypted as well. Strategies and details added before
                // the error stay in the globals, and StrategyKeyIdtList is not rebuilt on this
                // path.
                EncryptFile(fileName);
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Reads fileName into a new list and touches no globals. It returns null when the file is
        /// missing or any parse step throws, and an empty list when the root has no children. The
        /// merge savers depend on the difference: null aborts a save, while an empty list lets it
        /// proceed.
        /// </summary>
        public static List<StrategyCombination> LoadStrategyDataList(String fileName)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            // Decryption happens outside the try; an exception from it propagates to the caller.
            DecryptFile(fileName);
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // External DTDs and entities are not resolved.
                xmlDoc.XmlResolver = null;

                //加载Xml文件  
                xmlDoc.Load(fileName);

                //获得XmlName节点对象  
                XmlNode rootNode = xmlDoc.SelectSingleNode("Strategys");

                // A missing Strategys root makes rootNode null. The access throws, the catch runs,
                // and the method returns null.
                XmlNodeList nodes = rootNode.ChildNodes;
                // Filled in file order, and only returned if every element parses.
                List<StrategyCombination> list = new List<StrategyCombination>();
                foreach (XmlNode node in nodes)
                {
                    StrategyCombination StrategyModel = new StrategyCombination();
                    XmlElement element = (XmlElement)node;
                    // Positional reading: child i must match the writers' element order exactly.
                    int i = 0;
                    XmlNodeList childNodes = element.ChildNodes;
                    StrategyModel.userId = childNodes.Item(i++).InnerText;
                    // fKeyId, fName and fCode are trimmed here just as in loadSelfDefineDataList,
                    // so both readers yield the same values.
                    StrategyModel.fKeyId = childNodes.Item(i++).InnerText.Trim();
                    StrategyModel.fName = childNodes.Item(i++).InnerText.Trim();
                    StrategyModel.fCode = childNodes.Item(i++).InnerText.Trim();
                    StrategyModel.priceTypeReal = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.priceTypeDetailTypeReal = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.priceFormula = childNodes.Item(i++).InnerText;
                    StrategyModel.minChangePrice = PaseDecimal(childNodes.Item(i++).InnerText);
                    StrategyModel.maxNum = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.triggerMethod = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.slipPoint = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.recoverPriceMethod = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.recoverPriceSeconds = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.SuportQuantity = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.safeDeep = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.mainRange = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.manualZhuiDanBeyondNum = childNodes.Item(i++).InnerText;
                    StrategyModel.manualPingZhuDongBeyondNum = childNodes.Item(i++).InnerText;
                    StrategyModel.autoGuaDanSeconds = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoZhuiBeiDongDots = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoPingZhuDongDots = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoZhiSunDot = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoZhiSunZhuiBeiDongDots = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoZhiSunPingZhuDongDots = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoJiaJiaSeconds = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoJiaJiaDot = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.autoJiaJiaNum = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.lastTradeDate = childNodes.Item(i++).InnerText;
                    StrategyModel.dotLen = PaseInt(childNodes.Item(i++).InnerText);
                    StrategyModel.setType = childNodes.Item(i++).InnerText;
                    // Position 30 is the Contracts element; a file with fewer children throws, and
                    // the method returns null.
                    XmlElement elment1 = (XmlElement)childNodes.Item(i++);
                    foreach (var n in elment1.ChildNodes)
                    {
                        // Each Contract is read by position, 0 to 15.
                        XmlNodeList childNodes1 = ((XmlElement)n).ChildNodes;
                        int j = 0;
                        StrategyDetailDef detail = new StrategyDetailDef();
                        detail.fKeyId = childNodes1.Item(j++).InnerText.Trim();
                        detail.userId = childNodes1.Item(j++).InnerText;
                        detail.fCode = childNodes1.Item(j++).InnerText.Trim();
                        detail.indexNo = childNodes1.Item(j++).InnerText;
                        detail.exchangeNo = childNodes1.Item(j++).InnerText;
                        detail.code = childNodes1.Item(j++).InnerText;
                        detail.codeType = childNodes1.Item(j++).InnerText;
                        detail.direct = PaseInt(childNodes1.Item(j++).InnerText);
                        detail.model = PaseInt(childNodes1.Item(j++).InnerText);
                        detail.priceType = PaseInt(childNodes1.Item(j++).InnerText);
                        detail.quantity = PaseDecimal(childNodes1.Item(j++).InnerText);
                        detail.priceTolerance = PaseInt(childNodes1.Item(j++).InnerText);
                        detail.tradeUserId = childNodes1.Item(j++).InnerText;
                        detail.tradeUserPwd = childNodes1.Item(j++).InnerText;
                        detail.tradeBroker = childNodes1.Item(j++).InnerText;
                        detail.tradeServer = childNodes1.Item(j++).InnerText;
                        // Details are kept only on their strategy; no global list is changed.
                        StrategyModel.selfList.Add(detail);
                    }
                    // Every strategy is kept, including ones with duplicate fCode values, unlike
                    // loadSelfDefineDataList.
                    list.Add(StrategyModel);


                }
                // Re-encrypted before the list is returned.
                EncryptFile(fileName);

                return list;
            }
            catch (Exception exception)
            {
                // The file is re-encrypted on failure as well, so a parse error does not leave it
                // decrypted.
                EncryptFile(fileName);
                GlobalFunctions.logException(exception);
                // null signals failure, and the merge savers then leave the file as it is.
                return null;
            }
        }
    }
}
