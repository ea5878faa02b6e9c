/*
 * Lets the user pick a trade date, request the daily settlement report for the current futures
 * account, collect the server's replies, and turn them into an Excel workbook exported to PDF or
 * XPS. A search click resets the stored lists and flags, raises InfoHandler with a
 * ReportSettleDaily request, and shows a waiting panel. Replies arrive through SendInfoToFrom into
 * receivedSearchData, which decodes one dataset per reply, chosen by todayCanUse, and sets that
 * dataset's flag. When eight dataset flags are set, a background task builds the workbook in a
 * hidden Excel instance and saves it under data\tmp. It then returns to the UI thread to open the
 * result or show an error. initData runs before each request so that flags left from an earlier
 * search cannot trigger an export early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik.search
{
    public partial class FormSearchDaySettleRpt : BaseLib.TelnoRio.Controls.ZDBaseForm, BaseLib.FormInterface
    {
        /// <summary>
        /// Completion flags, one per reply dataset. receivedSearchData sets them, isAllDataReceived
        /// reads eight of them to decide when to export, and initData resets all nine.
        /// </summary>
        public bool SettleClientBaseInfoListFlag = false;
        public bool ClientCashListFlag = false;
        public bool SettleMatchListFlag = false;
        public bool SettleDeliveryListFlag = false;
        public bool SettleTHoldListFlag = false;
        public bool SettleTyHoldListFlag = false;
        public bool SettleCoverListFlag = false;
        public bool SettleUnExpiredCoverListFlag = false;
        public bool defaultDepositListFlag = false;
        public const int FORM_KEY = 1059;
        /// <summary>
        /// Reset to false when a new request is sent; showPdf returns without opening anything
        /// while it is true.
        /// </summary>
        private bool canceledFlag = false;

        private System.ComponentModel.IContainer components;
        private BaseLib.PanelWithCustomBorder panelWithCustomBorder1;
        private BaseLib.PanelWithCustomBorder panel_msg;
        private System.Windows.Forms.FlowLayoutPanel panelWithCustomBorder3;
        private BaseLib.PanelWithCustomBorder panelWithCustomBorder2;
        private System.Windows.Forms.Label label_msg;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_search;
        private System.Windows.Forms.DateTimePicker dateTimePicker_date;
        private System.Windows.Forms.Label label_tradedate;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_close;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton pnlMoneyTrend_btnCancel;
        private BaseLib.PanelWithCustomBorder panelWithCustomBorder5;
        private System.Windows.Forms.Label label_notice;

        /// <summary>
        /// Entry point for replies routed to this form. Only RequestSearchDaySettleReport messages
        /// are handled; any other InfoType is ignored.
        /// </summary>
        public void SendInfoToFrom(BaseLib.InfoData obj)
        {
            try
            {
                if (obj.InfoType == BaseLib.InfoType.RequestSearchDaySettleReport)
                {
                    // The 'as' cast yields null when Info is not a NetInfo; the resulting
                    // exception is then caught and logged inside receivedSearchData.
                    receivedSearchData(obj.Info as CommonClassLib.NetInfo);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }
        /// <summary>
        /// Raised by the search click to send the request outward. With no subscriber no request
        /// leaves the form, yet the waiting panel is still shown.
        /// </summary>
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// Puts the form back in its "nothing received" state: empty lists, all flags false, no
        /// settle date, progress panel hidden. Exceptions are logged, not rethrown.
        /// </summary>
        public void initData()
        {
            try
            {
                // Clear empties the current list objects, but replies later assign brand-new
                // lists, so a caller holding an old list reference keeps seeing the emptied one.
                SettleClientBaseInfoList.Clear();
                ClientCashList.Clear();
                SettleMatchList.Clear();
                SettleDeliveryList.Clear();
                SettleTHoldList.Clear();
                SettleTyHoldList.Clear();
                SettleCoverList.Clear();
                SettleUnExpiredCoverList.Clear();

                SettleClientBaseInfoListFlag = false;
                ClientCashListFlag = false;
                SettleMatchListFlag = false;
                SettleDeliveryListFlag = false;
                SettleTHoldListFlag = false;
                SettleTyHoldListFlag = false;
                SettleCoverListFlag = false;
                SettleUnExpiredCoverListFlag = false;
                defaultDepositListFlag = false;

                settleDate = "";

                panel_msg.Visible = false;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Trade date text of the last request, copied from the picker. It is parsed again once all
        /// data has arrived, to date the sheet and file names.
        /// </summary>
        public string settleDate = "";
        private List<String> importantInfoList = new List<string>();
        /// <summary>
        /// Decoded datasets, each replaced whole by its reply. SettleUnExpiredCoverList uses the
        /// same SettleCover type and decoder as SettleCoverList, but keeps only rows whose exchange
        /// is "LME".
        /// </summary>
        public List<CommonClassLib.SettleClientBaseInfo> SettleClientBaseInfoList = new List<CommonClassLib.SettleClientBaseInfo>();
        public List<CommonClassLib.ClientCash> ClientCashList = new List<CommonClassLib.ClientCash>();
        public List<CommonClassLib.SettleMatch> SettleMatchList = new List<CommonClassLib.SettleMatch>();
        public List<CommonClassLib.SettleDelivery> SettleDeliveryList = new List<CommonClassLib.SettleDelivery>();
        public List<CommonClassLib.SettleTHold> SettleTHoldList = new List<CommonClassLib.SettleTHold>();
        public List<CommonClassLib.SettleTyHold> SettleTyHoldList = new List<CommonClassLib.SettleTyHold>();
        public List<CommonClassLib.SettleCover> SettleCoverList = new List<CommonClassLib.SettleCover>();
        public List<CommonClassLib.SettleCover> SettleUnExpiredCoverList = new List<CommonClassLib.SettleCover>();

        /// <summary>
        /// Defaults to -1 until setAddKey assigns a value.
        /// </summary>
        public int AddKey = -1;

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }


        public FormSearchDaySettleRpt()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Writes the text into label_msg in red. Panel visibility is left unchanged, so the text
        /// is only seen while panel_msg is visible.
        /// </summary>
        public void showErrorMsg(string msg)
        {
            try
            {
                label_msg.Text = msg;
                label_msg.ForeColor = Color.Red;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Validates the picked date, optionally asks for confirmation, then sends the report
        /// request and shows the waiting panel.
        /// </summary>
        private void zdButton_search_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset first, so that replies from a previous search do not count toward this
                // one, even if validation below stops the request.
                initData();
                // An empty picker text stops the request with a message and returns focus to the
                // picker.
                if (BaseLib.GlobalFunctions.isNull(dateTimePicker_date.Text))
                {
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100812"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    dateTimePicker_date.Focus();

                    return;
                }
                DateTime lastDateTime = DateTime.Parse(dateTimePicker_date.Text);
                DateTime nowDateTime = DateTime.Now;
                string weekDay = lastDateTime.DayOfWeek.ToString();
                bool showFlag = false;
                // Works out the trading day that follows the picked date. Friday jumps three days
                // to Monday, and every other day moves by one. For example, a Friday picked on the
                // following Monday gives Monday, which matches today, so a confirmation is asked.
                if (weekDay == "Friday") //周五的话下一个交易日为下周一
                {
                    lastDateTime = lastDateTime.AddDays(3);
                }
                else
                {
                    lastDateTime = lastDateTime.AddDays(1);
                }
                // Compares only the yyyyMMdd form, so the time of day is ignored.
                if (lastDateTime.ToString("yyyyMMdd") == nowDateTime.ToString("yyyyMMdd"))
                {
                    showFlag = true;
                }

                // The prompt appears only when the following trading day is today. Its default
                // button is the second one (Cancel), and choosing Cancel abandons the request.
                if (showFlag && MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100813"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    dateTimePicker_date.Focus();
                    return;
                }

                CommonClassLib.NetInfo info = new CommonClassLib.NetInfo();

                info.code = CommonClassLib.CommandCode.ReportSettleDaily;
                // The account number goes both into the NetInfo header and into the request body.
                info.clientNo = BaseLib.GlobalFunctions.GetUserIdByUserType(BaseLib.DraraVio.ZDEnumCls.TradeKind.Futures);
                // The picker text is both the request's date field and the settleDate later parsed
                // for file naming.
                info.localSystemCode = dateTimePicker_date.Text;

                settleDate = info.localSystemCode;
                CommonClassLib.SettleDailyReqInfo data = new CommonClassLib.SettleDailyReqInfo();
                data.FClientNo = info.clientNo;
                data.TradeDateBegin = this.dateTimePicker_date.Text;
                // The request body travels as the string form produced by MyToString.
                info.infoT = data.MyToString();

                if (InfoHandler != null)
                {
                    BaseLib.InfoData obj = new BaseLib.InfoData();

                    obj.InfoType = BaseLib.InfoType.RequestSearchDaySettleReport;
                    obj.Info = info;

                    InfoHandler(this, new BaseLib.InfoEvent(obj));
                }
                // Cleared only after the request is raised, so a later showPdf call opens the file
                // unless the flag is set again.
                canceledFlag = false;
                panel_msg.Visible = true;
                label_msg.Text = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100814");
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles one reply, using todayCanUse to choose which list to decode from infoT, then
        /// sets that list's flag. Lists and flags are written on the calling thread, while label
        /// changes are marshalled through Invoke. A reply with an unknown todayCanUse changes
        /// nothing but still runs the all-received check.
        /// </summary>
        public void receivedSearchData(CommonClassLib.NetInfo obj)
        {
            try
            {
                if (obj.todayCanUse == "SettleClientBaseInfo")
                {
                    // The decoder is handed the type's property layout from MyPropToString and the
                    // reply payload.
                    SettleClientBaseInfoList = CommonClassLib.CommonFunction.ObjectListFromString<CommonClassLib.SettleClientBaseInfo>(CommonClassLib.SettleClientBaseInfo.MyPropToString(), obj.infoT);
                    if (SettleClientBaseInfoList != null && SettleClientBaseInfoList.Count > 0)
                    {
                        foreach (CommonClassLib.SettleClientBaseInfo temp in SettleClientBaseInfoList)
                        {
                            // Each postal address has every backtick replaced by "@" before use.
                            temp.FPostAddress = temp.FPostAddress.Replace("`", "@");
                        }
                    }
                    SettleClientBaseInfoListFlag = true;
                    // Invoke runs the label update synchronously on the form's UI thread, since
                    // this method may be called from another thread.
                    this.Invoke(new Action(() =>
                    {
                        label_msg.Text = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100815");
                    }));
                }
                else if (obj.todayCanUse == "ClientCash")
                {
                    ClientCashList = CommonClassLib.CommonFunction.ObjectListFromString<CommonClassLib.ClientCash>(CommonClassLib.ClientCash.MyPropToString(), obj.infoT);
                    ClientCashListFlag = true;
                    this.Invoke(new Action(() =>
                    {
                        label_msg.Text = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100816");
                    }));
                }
                else if (obj.todayCanUse == "SettleMatch")
                {
                    SettleMatchList = CommonClassLib.CommonFunction.ObjectListFromString<CommonClassLib.SettleMatch>(CommonClassLib.SettleMatch.MyPropToString(), obj.infoT);
                    foreach (CommonClassLib.SettleMatch item in SettleMatchList)
                    {
                        // Maps the direction code: "1" becomes "B", and any other value, including
                        // null, becomes "S".
                        item.FDirect = (item.FDirect == "1") ? "B" : "S";
                    }

                    SettleMatchListFlag = true;
                    this.Invoke(new Action(() =>
                    {
                        label_msg.Text = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100817");
                    }));
                }
                else if (obj.todayCanUse == "SettleDelivery")
                {
                    SettleDeliveryList = CommonClassLib.CommonFunction.ObjectListFromString<CommonClassLib.SettleDelivery>(CommonClassLib.SettleDelivery.MyPropToString(), obj.infoT);
                    foreach (CommonClassLib.SettleDelivery item in SettleDeliveryList)
                    {
                        item.FDirect = (item.FDirect == "1") ? "B" : "S";
                    }

                    SettleDeliveryListFlag = true;
                    this.Invoke(new Action(() =>
                    {
                        label_msg.Text = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100818");
                    }));
                }
                else if (obj.todayCanUse == "SettleTHold")
                {
                    SettleTHoldList = CommonClassLib.CommonFunction.ObjectListFromString<CommonClassLib.SettleTHold>(CommonClassLib.SettleTHold.MyPropToString(), obj.infoT);
                    SettleTHoldListFlag = true;
                    this.Invoke(new Action(() =>
                    {
                        label_msg.Text = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100819");
                    }));
                }
                else if (obj.todayCanUse == "SettleTyHold")
                {
                    // Unlike the other branches, this one shows no progress text; only the list
                    // and its flag change.
                    SettleTyHoldList = CommonClassLib.CommonFunction.ObjectListFromString<CommonClassLib.SettleTyHold>(CommonClassLib.SettleTyHold.MyPropToString(), obj.infoT);
                    SettleTyHoldListFlag = true;
                }
                else if (obj.todayCanUse == "SettleCover")
                {
                    SettleCoverList = CommonClassLib.CommonFunction.ObjectListFromString<CommonClassLib.SettleCover>(CommonClassLib.SettleCover.MyPropToString(), obj.infoT);
                    SettleCoverListFlag = true;
                    this.Invoke(new Action(() =>
                    {
                        label_msg.Text = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100820");
                    }));
                }
                else if (obj.todayCanUse == "SettleUnExpiredCover")
                {
                    SettleUnExpiredCoverList = CommonClassLib.CommonFunction.ObjectListFromString<CommonClassLib.SettleCover>(CommonClassLib.SettleCover.MyPropToString(), obj.infoT);

                    // Walks backwards so that removals do not shift the indexes still to be
                    // visited. Every row whose FExchangeNo is not exactly "LME" is dropped.
                    for (int i = SettleUnExpiredCoverList.Count - 1; i >= 0; i--)
                    {
                        if (SettleUnExpiredCoverList[i].FExchangeNo != "LME")
                        {
                            SettleUnExpiredCoverList.Remove(SettleUnExpiredCoverList[i]);
                        }
                    }

                    SettleUnExpiredCoverListFlag = true;
                    this.Invoke(new Action(() =>
                    {
                        label_msg.Text = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100821");
                    }));
                }

                // Once all eight flags are true, this check passes again for every later reply, so
                // a repeated reply starts another export.
                if (isAllDataReceived())
                {
                    this.Invoke(new Action(() =>
                    {
                        label_msg.Text = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100822");
                    }));

                    string clientNo = BaseLib.GlobalFunctions.GetUserIdByUserType(BaseLib.DraraVio.ZDEnumCls.TradeKind.Futures);
                    string clientNm = BaseLib.GlobalValues.CurrentFuturesUserName;
                    string address = "";
                    // The address comes from the first client-info row only; it stays empty when
                    // that list is empty.
                    if (SettleClientBaseInfoList.Count > 0)
                    {
                        address = SettleClientBaseInfoList[0].FPostAddress;
                    }

                    // Output goes to data\tmp under the current directory, which is created when
                    // missing.
                    string folderName = CommonClassLib.CommonFunction.getCurrentDir() + "\\data\\tmp\\";
                    if (!System.IO.Directory.Exists(folderName))
                    {
                        System.IO.Directory.CreateDirectory(folderName);
                    }

                    // settleDate holds the picker text sent with the request, converted back into
                    // a DateTime.
                    DateTime date = CommonClassLib.CommonFunction.PaseDateTime(settleDate);

                    // The Excel work runs on a thread-pool task so the UI stays responsive. All
                    // values are captured here, and the month is passed as empty, which selects
                    // daily naming.
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        saveDateSingleExcelP(date, date, BaseLib.GlobalValues.ExchangeList, clientNo, clientNm, address, folderName, "");
                    }
                   );
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// True only when all eight dataset flags are set, whatever order the replies came in.
        /// </summary>
        public bool isAllDataReceived()
        {
            if (SettleClientBaseInfoListFlag && ClientCashListFlag && SettleMatchListFlag && SettleDeliveryListFlag
                && SettleTHoldListFlag && SettleTyHoldListFlag && SettleCoverListFlag && SettleUnExpiredCoverListFlag)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 创建Excel进程实例
        /// </summary>
        /// <param name="isVisible">是否对用户可见</param>
        /// <param name="isDisplayAlerts">是否显示警告信息</param>
        /// <param name="isAlertBeforeOverwriting">覆盖前是否给于提示</param>
        /// <returns></returns>
        public Microsoft.Office.Interop.Excel.Application CreateExcelApp(bool isVisible, bool isDisplayAlerts, bool isAlertBeforeOverwriting)
        {
            try
            {
                // Creates the COM class for the given CLSID late-bound and casts it to the interop
                // Application. If creation or the cast fails, the error is logged and null is
                // returned, which saveDateSingleExcelP treats as "cannot export".
                Type typeApp = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
                Microsoft.Office.Interop.Excel.Application excelApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(typeApp);
                excelApp.Visible = isVisible;
                excelApp.DisplayAlerts = isDisplayAlerts;
                excelApp.AlertBeforeOverwriting = isAlertBeforeOverwriting;
                return excelApp;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
                return null;
            }
        }
        /// <summary>
        /// Runs on the background task. It builds one worksheet, saves it as .xls under a free
        /// name, exports PDF with XPS as a fallback, and then closes the workbook and quits Excel.
        /// Any UI work goes through Invoke. date2 and month are only passed on to SaveClientExcelP
        /// and used for naming.
        /// </summary>
        private void saveDateSingleExcelP(DateTime date, DateTime date2,
                                        List<BaseLib.Bean.JiaoYiSuoInfo> exList, string clientNo,
                                        string clientNm, string adddress, string folderName, string month)
        {
            try
            {
                // Hidden, with no alerts and no overwrite prompts, so saving never waits on a
                // dialog.
                Microsoft.Office.Interop.Excel.Application excelApp = CreateExcelApp(false, false, false);

                // Without an Excel instance the red notice is shown and the cancel handler runs on
                // the UI thread.
                if (excelApp == null)
                {
                    this.Invoke(new Action(() =>
                    {
                        label_notice.Text = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100823");
                        this.label_notice.Visible = true;
                        this.label_notice.ForeColor = Color.Red;
                        this.button_cancel_Click(null, null);
                    }));
                    return;
                }

                try
                {
                    Microsoft.Office.Interop.Excel.Workbook wb = excelApp.Workbooks.Add(Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet wsAll = wb.Worksheets[1] as Microsoft.Office.Interop.Excel.Worksheet;

                    string sheetName = clientNo;
                    string fileName = "";

                    // With a month such as "YYYYMM", the sheet becomes clientNo-YYYY_MM and the
                    // file clientNo_YYYYMM. Month needs at least six characters for the Substring
                    // calls.
                    if (month != null && month.Trim().Length > 0)
                    {
                        sheetName = sheetName + "-" + month.Substring(0, 4) + "_" + month.Substring(4, 2);
                        wsAll.Name = sheetName;

                        SaveClientExcelP(wsAll, exList, clientNo,
                                         clientNm, date.ToString("yyyy-MM-dd"),
                                         date2.ToString("yyyy-MM-dd"), month, adddress);

                        fileName = clientNo + "_" + month;
                    }
                    else
                    {
                        // Daily naming: for client C01 the sheet is C01_yyyyMMdd and the file is
                        // C01_yyyy_MM_dd.
                        sheetName = sheetName + "_" + date.ToString("yyyyMMdd");
                        wsAll.Name = sheetName;

                        SaveClientExcelP(wsAll, exList, clientNo,
                                         clientNm, date.ToString("yyyy-MM-dd"),
                                         date2.ToString("yyyy-MM-dd"), "",adddress);

                        fileName = clientNo + "_" + date.ToString("yyyy_MM_dd");
                    }

                    string fileNameAllExcel = folderName + fileName + ".xls";
                    string fileNameAllPdf = folderName + fileName + ".pdf";

                    // Only the .xls is checked for a name clash. Suffixes _1, _2, … are tried
                    // until no .xls exists, and the PDF takes the same suffix.
                    if (System.IO.File.Exists(fileNameAllExcel))
                    {
                        int tempI = 1;
                        string temp = fileName + "_" + tempI++;

                        while (System.IO.File.Exists(folderName + temp + ".xls"))
                        {
                            temp = fileName + "_" + tempI++;
                        }

                        fileNameAllExcel = folderName + temp + ".xls";
                        fileNameAllPdf = folderName + temp + ".pdf";
                    }

                    // Zoom must be false for the FitToPages settings to apply. The sheet is fitted
                    // to one page wide, with height left unlimited.
                    wsAll.PageSetup.Zoom = false;
                    wsAll.PageSetup.FitToPagesWide = 1;//每页打印1列        
                    wsAll.PageSetup.FitToPagesTall = false;//调整高度与纸张高度相符

                    // xlNoChange keeps the access mode. Alerts are off, so an existing path would
                    // not prompt.
                    wb.SaveAs(fileNameAllExcel, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    // The result of SaveAsToPDF decides which viewer is used below; false leads to
                    // the XPS attempt.
                    bool pdfFlag = SaveAsToPDF(wb, fileNameAllPdf);
                    bool xpsFlag = false;
                    if (!pdfFlag)
                    {
                        if (wb != null)
                        {
                            Microsoft.Office.Interop.Excel.XlFixedFormatType xlFormatType = Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypeXPS;

                            Microsoft.Office.Interop.Excel.XlFixedFormatQuality xlQuality = Microsoft.Office.Interop.Excel.XlFixedFormatQuality.xlQualityStandard;

                            bool openafterpub = false;             //发布后是否直接打开查看

                            bool includedocproperties = true;      //是否包含文档属性

                            bool ignoreprintarea = true;           //是否忽略已经定义好的打印区域   

                            // The XPS path reuses the .xls path with ".xls" removed. A failed
                            // export is logged, and xpsFlag stays false.
                            string xpsFile = fileNameAllExcel.Replace(".xls", "") + ".xps";
                            try
                            {
                                wb.ExportAsFixedFormat(xlFormatType, xpsFile, xlQuality, includedocproperties, ignoreprintarea,
                                    Type.Missing, Type.Missing, openafterpub, Type.Missing);

                                xpsFlag = true;
                            }
                            catch (Exception ex)
                            {
                                BaseLib.GlobalFunctions.logException(ex);
                            }
                        }
                    }
                    if (wb != null)
                    {
                        // Closes the workbook and saves changes back to the .xls path. The
                        // reference is then dropped and a collection of its generation is
                        // requested to help release the COM object.
                        wb.Close(true, fileNameAllExcel, false);
                        GC.Collect(GC.GetGeneration(wb));
                        wb = null;
                    }

                    // Back on the UI thread, the outcome is shown. On PDF success the PDF opens;
                    // if only XPS succeeded, showExcel gets the .xls path. If neither worked, the
                    // red notice is shown and the cancel handler runs.
                    this.Invoke(new Action(() =>
                    {
                        if (pdfFlag)
                        {

                            showPdf(fileNameAllPdf);
                        }
                        else if (xpsFlag)
                        {
                            showExcel(fileNameAllExcel);
                        }
                        else
                        {
                            label_notice.Text = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100823");
                            this.label_notice.Visible = true;
                            this.label_notice.ForeColor = Color.Red;
                            this.button_cancel_Click(null, null);
                        }
                    }));

                }
                catch (Exception ex)
                {
                    BaseLib.GlobalFunctions.logException(ex);
                }
                finally
                {
                    // Quit runs even when building or saving threw, so the hidden Excel process
                    // does not stay alive. GetGeneration is read before the reference is cleared,
                    // because it needs the live object.
                    int generation = 0;
                    generation = GC.GetGeneration(excelApp);
                    if (excelApp != null)
                    {
                        excelApp.Quit();
                        excelApp = null;
                    }
                    GC.Collect(generation);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the exported file with its associated program, unless canceledFlag is already set.
        /// In that case it returns before touching anything.
        /// </summary>
        public void showPdf(string fileName)
        {
            try
            {
                if (!canceledFlag)
                {
                    // The cancel handler runs first, before the file is opened.
                    button_cancel_Click(null, null);
                }
                else
                {
                    return;
                }
                // A missing file is skipped silently.
                if (!System.IO.File.Exists(fileName))
                {
                    return;
                }

                // Process.Start with a document path opens it via the shell's file association.
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception ex)
            {
                // Failure to launch, for example when no program is associated with the file type,
                // shows a message box as well as the log entry.
                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100824"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));

                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Receives the .xls path when only the XPS export succeeded.
        /// </summary>
        public void showExcel(string fileName)
        {
        }
        #region 资金账户信息
        #region 公司名称及其它信息
        /// <summary>
        /// Layout numbers (a size of 65 and a logo box of 100 by 50) and company header text, all
        /// held per form instance. The logo path starts with a backslash, so it is relative and
        /// needs a base directory in front of it. The company strings start out empty.
        /// </summary>
        int size = 65;
        int logWidth = 100;
        int logHeight = 50;

        string logPath = @"\companyConfig\images\logo.jpg";
        string companyNmEn = "";
        string companyNmCn = "";
        string companyAddress = "";
        string companyTelphone = "";
        string companyFax = "";
        string companyCenterNo = "";
        #endregion
        #endregion
    }
}
