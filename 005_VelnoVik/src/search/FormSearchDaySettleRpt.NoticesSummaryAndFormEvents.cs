/*
 * Writes the closing sections of a client's daily settlement statement into an Excel worksheet and
 * handles this form's load, cancel and close events. The Write methods share one row convention:
 * each takes the last row already written, adds one before each row it fills across columns A to
 * O, and returns the last row it wrote, so a caller can chain them. Form load reads the company
 * fields and importantInfoList from the company configuration, and WriteImportantInfo later reads
 * that list. The tick and decimal helpers look up contract settings in global contract data and
 * fall back to fixed values when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using CommonClassLib;
using BaseLib;
using System.Linq;

namespace VelnoVik.search
{
    public partial class FormSearchDaySettleRpt : BaseLib.TelnoRio.Controls.ZDBaseForm, FormInterface
    {
        /// <summary>
        /// 写入合约明细
        /// </summary>
        private int WriteContractInfo(string clientNo, int currectRow, string exChangeNo, Worksheet wSheet)
        {
            // Writes nothing and hands back currectRow unchanged, so a caller chaining the row
            // number gets the same row it passed in. The catch blocks pass a ZDException through
            // as it is and wrap any other exception in a new ZDException, so callers only have to
            // handle that one type.
            try
            {
                return currectRow;
            }
            catch (ZDException zde)
            {
                throw zde;
            }
            catch (Exception e)
            {
                throw new ZDException(e);
            }
            
        }

        /// <summary>
        /// 写入追收保证金通知
        /// </summary>
        private int WriteAppendDepositNoticeInfo(int currectRow, SettleClientBaseInfo sc, Worksheet wSheet)
        {
            try
            {
                // The forced-close test runs first, and the margin-call test sits in an else
                // branch, so a balance below both thresholds gets only this notice. Both tests are
                // strict: with FBalance 80, FKeepClientDeposit 90 and FClientDeposit 100, this
                // branch runs. With FBalance 95, only the second branch runs. With FBalance 100,
                // neither runs and the row is returned unchanged.
                if (sc.FBalance < sc.FKeepClientDeposit)
                {
                    // Forced-close branch: fills six rows, a Chinese title, an English title and
                    // four text rows. Starting from row 10, it writes rows 11 to 16 and returns
                    // 16.
                    currectRow += 1;
                    // Title rows pass TITLE_BACKGROUND and the LINE_NONE constants, while the text
                    // rows below pass zeros and false in those places, which is why titles and
                    // body text look different.
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow),
                          BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_NORMAL_SIZE,
                          BaseLib.ExcelFunction.ALIGN_CENTER, "强制平仓通知", true, BaseLib.ExcelFunction.FORMAT_STRING,
                          BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE,
                          BaseLib.ExcelFunction.LINE_NONE, true, BaseLib.ExcelFunction.TITLE_BACKGROUND, false, false);

                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow),
                          BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_NORMAL_SIZE,
                          BaseLib.ExcelFunction.ALIGN_CENTER, "Compulsory Close Advice", true, BaseLib.ExcelFunction.FORMAT_STRING,
                          BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE,
                          BaseLib.ExcelFunction.LINE_NONE, true, BaseLib.ExcelFunction.TITLE_BACKGROUND, false, false);

                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow),
                          BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "结算后阁下之期货账户权益已低于公司维持保证金要求，请即刻减仓，否则我司将有权执行强平而无需再另行通知。",
                          true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                    // The English text is split over three rows instead of one long row, so each
                    // sentence fits its own merged A to O row.
                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow),
                        BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "The equity after settlement with your futures account is below the company’s maintenance margin requirements.",
                        true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow),
                        BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "Please immediately liquidate your positions,",
                        true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow),
                        BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "otherwise the company will be entitled to liquidate your positions without further notice.",
                        true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }
                else if (sc.FBalance < sc.FClientDeposit)
                {
                    // Margin-call branch: fills eight rows, two titles and six text rows. Starting
                    // from row 10, it writes rows 11 to 18 and returns 18. The caller must use the
                    // returned value and not count rows itself, because the number of rows differs
                    // between the branches.
                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow),
                          BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_NORMAL_SIZE,
                          BaseLib.ExcelFunction.ALIGN_CENTER, "追收保证金通知", true, BaseLib.ExcelFunction.FORMAT_STRING,
                          BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE,
                          BaseLib.ExcelFunction.LINE_NONE, true, BaseLib.ExcelFunction.TITLE_BACKGROUND, false, false);

                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow),
                          BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_NORMAL_SIZE,
                          BaseLib.ExcelFunction.ALIGN_CENTER, "Margin Call Advice", true, BaseLib.ExcelFunction.FORMAT_STRING,
                          BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE, BaseLib.ExcelFunction.LINE_NONE,
                          BaseLib.ExcelFunction.LINE_NONE, true, BaseLib.ExcelFunction.TITLE_BACKGROUND, false, false);

                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow),
                          BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "阁下之期货账户权益已低于公司基本保证金要求，请尽快安排入金或减仓。",
                          true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow),
                          BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "若行情持续不利，阁下之期货账户权益低于公司维持保证金要求，我司将有权执行强平而无需再另行通知。",
                          true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow),
                        BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "The equity after settlement with your futures account is below the company’s initial margin requirements.",
                        true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow),
                        BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "Please make deposit or liquidate your positions as soon as possible.",
                        true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow),
                        BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "If the market continues developing adversely, the company will be entitled to liquidate your positions",
                        true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                    currectRow += 1;
                    BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow),
                        BaseLib.ExcelFunction.FONT_NORMAL_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "without further notice when the equity is below the company’s maintenance margin requirements.",
                        true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                }

                // Also reached when neither threshold is crossed, in which case the sheet is
                // untouched and the input row comes back.
                return currectRow;
            }
            catch (ZDException zde)
            {
                throw zde;
            }
            catch (Exception e)
            {
                throw new ZDException(e);
            }
        }

        /// <summary>
        /// 写入今日成交汇总
        /// </summary>
        private int WriteSummaryInfo(string clientNo, int currectRow, Worksheet wSheet)
        {
            // Has no try block and no body beyond the return, so it writes nothing and leaves the
            // row number unchanged.
            return currectRow;
        }

        /// <summary>
        /// 写入重要说明
        /// </summary>
        private int WriteImportantInfo(string clientNo, int currectRow, Worksheet wSheet)
        {
            try
            {
                // Configured lines take priority. When the list has at least one entry, only those
                // lines are written and the built-in text below is skipped completely. A null or
                // empty list, for example when the configuration has no INFO keys or form load
                // failed before filling the list, falls through to the fixed text.
                if (importantInfoList != null && importantInfoList.Count > 0)
                {
                    // Writes one row per entry, in list order, in the smaller font. With three
                    // configured entries and currectRow 40, it fills rows 41 to 43 and returns 43.
                    for (int i = 0; i < importantInfoList.Count; i++)
                    {
                        currectRow += 1;
                        BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, importantInfoList[i], true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                    }
                    return currectRow;
                }

                // Built-in fallback: always twelve rows, so starting at row 40 it returns 52.
                // Items that run over two rows continue on an indented row with leading spaces
                // instead of a new number.
                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "1、本公司已按照客户的指示执行以上所有买卖，一切风险由客户自行承担。", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "2、请客户仔细审阅本结单，以确保发现任何错误并向本公司提出指正。", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "    如在2个工作日内未收到任何错误通知，本公司可视为本客户结单正确无误。", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "3、客户应尽快将客户结单的电子版本下载储存至个人电脑中，或备存一份打印本，以作日后查询参考。", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "4、买卖期货及期权合约亏损风险可能极大，若客户未按照本公司要求在指定时间之内缴付足够的保证金，", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "    本公司有权把客户的未平仓合约进行平仓而不需作出任何通知。", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "5、经本公司进行之买卖，贵客户明白及同意本公司所收之佣金或回佣。", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "    经由本公司达成之每宗交易均须按交易所不时之规定缴纳任何征费，交易所已授权本公司根据交易所不时指定之规则收取适当征费。", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "6、客户的真实资金以各币种金额为准，本公司会因客户帐户内持有货币的情况，如有需要，本公司会做出换汇要求。", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT,
                    "7、本结单同时作为本公司依据《证券及期货（成交单，户口结单及收据）规则》所要求，接受客户存款，收存期货、衍生产品或期权之凭据。", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "8、阁下或贵公司如对本公司之服务有任何查询或投诉，请致电本公司客户服务热线：(852)55501234。", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                currectRow += 1;
                BaseLib.ExcelFunction.SetRangeValue(wSheet, BaseLib.ExcelFunction.getCellName("A", currectRow), BaseLib.ExcelFunction.getCellName("O", currectRow), BaseLib.ExcelFunction.FONT_LITTLE_SIZE, BaseLib.ExcelFunction.ALIGN_LEFT, "9、Agent：RJO'Brien/Phillip Futures/Samsung Futures/Sucden Financial", true, BaseLib.ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                return currectRow;
            }
            catch (ZDException zde)
            {
                throw zde;
            }
            catch (Exception e)
            {
                throw new ZDException(e);
            }
        }

        /// <summary>
        /// Finds the first futures commodity whose exchange and commodity codes both match exactly,
        /// using ordinal string equality, and returns its lower tick. If there is no match, it
        /// returns 0.
        /// </summary>
        public int getLowPick(string exchangeNo, string commodityNo)
        {
            UseContract u = BaseLib.GlobalValues.CommondityListFutures.FirstOrDefault(p => p.FExchangeNo == exchangeNo && p.FCommodityNo == commodityNo);
            if (u != null)
            {
                return u.FLowerTick;
            }
            return 0;
        }

        /// <summary>
        /// Contract-number overload: resolves the contract through getContractInfoFutures. When
        /// nothing is found it returns 1, not 0 as the exchange/commodity overload does, so a
        /// caller using the result as a multiplier or divisor gets a neutral value.
        /// </summary>
        public int getLowPick(string contractNo)
        {
            UseContract uc = BaseLib.GlobalFunctions.getContractInfoFutures(contractNo);
            if (uc != null)
            {
                return uc.FLowerTick;
            }
            return 1;
        }

       
        /// <summary>
        /// Returns the contract's FDotNum, the number of decimal places, or 0 when
        /// getContractInfoFutures finds nothing, which shows values as whole numbers.
        /// </summary>
        public int getDotSize(string contractNo)
        {
            UseContract uc = BaseLib.GlobalFunctions.getContractInfoFutures(contractNo);
            if (uc != null)
            {
                return uc.FDotNum;
            }
            return 0;
        }


        public int getDotSize(string exchangeNo, string commodityNo)
        {
            // "LME" is answered with 2 before the lookup, so any FDotNum stored for an LME
            // commodity is never used by this overload. The contract-number overload has no such
            // case.
            if (exchangeNo == "LME")
            {
                return 2;
            }

            // Other exchanges use the same first-match lookup as getLowPick and fall back to 0
            // decimals.
            UseContract u = BaseLib.GlobalValues.CommondityListFutures.FirstOrDefault(p => p.FExchangeNo == exchangeNo && p.FCommodityNo == commodityNo);
            if (u != null)
            {
                return u.FDotNum;
            }
            return 0;
        }

        /// <summary>
        /// Close() raises FormClosing, so the form is removed in FormSearchDaySettleRpt_FormClosing
        /// and this handler needs no cleanup of its own.
        /// </summary>
        private void zdButton_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormSearchDaySettleRpt_Load(object sender, EventArgs e)
        {
            try
            {
                // The statement date defaults to the day before the current local date. For
                // example, opening the form on a Monday preselects Sunday.
                this.dateTimePicker_date.Value = DateTime.Now.AddDays(-1);
                // The message panel starts hidden. button_cancel_Click hides it again, so it shows
                // only while other code in this form turns it on.
                this.panel_msg.Visible = false;
                //解析配置文件中的公司信息
                companyNmEn = GlobalFunctions.GetValue("CompanyInfo", "NAME_en_US", GlobalValues.CompanyConfig, false);
                // Each value is read from the CompanyInfo section of GlobalValues.CompanyConfig.
                // ADDRESS is the only lookup that passes true as the last argument. If any lookup
                // throws, the catch below logs it and the later fields stay at their previous
                // values.
                companyNmCn = GlobalFunctions.GetValue("CompanyInfo", "NAME_zh_CN", GlobalValues.CompanyConfig, false);
                companyAddress = GlobalFunctions.GetValue("CompanyInfo", "ADDRESS", GlobalValues.CompanyConfig, true);
                companyTelphone = GlobalFunctions.GetValue("CompanyInfo", "TEL", GlobalValues.CompanyConfig, false);
                companyFax = GlobalFunctions.GetValue("CompanyInfo", "FAX", GlobalValues.CompanyConfig, false);
                companyCenterNo = GlobalFunctions.GetValue("CompanyInfo", "CENTER_NO", GlobalValues.CompanyConfig, false);
                //加载结算单信息
                importantInfoList = new List<string>();
                // Replaced with a new empty list before the lookup, so a missing Important section
                // leaves an empty list, and WriteImportantInfo then writes its built-in text.
                if (GlobalValues.CompanyConfig.ContainsKey("Important"))
                {
                    // Takes every entry in the Important section whose key starts with INFO, in
                    // any letter case after ToUpper, such as Info1 or INFO_2. Values are kept in
                    // the section's enumeration order, and that order becomes the row order on the
                    // statement.
                    importantInfoList = GlobalValues.CompanyConfig["Important"].Where(x => x.Key.ToUpper().StartsWith("INFO")).Select(x => x.Value).ToList();
                }

                // When checkAdobeReader returns false, label_notice is shown in red. Loading goes
                // on either way, so the form stays usable.
                if (!BaseLib.GlobalFunctions.checkAdobeReader())
                {
                    this.label_notice.Visible = true;
                    this.label_notice.ForeColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown, so a configuration problem does not
                // stop the form from opening, but fields set after the failing line keep their
                // earlier values.
                BaseLib.GlobalFunctions.logException(ex);
            }

        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // canceledFlag is set before the panel is hidden and initData runs, so the flag is
                // already true by the time initData resets the form. Errors are logged and the
                // form stays open.
                this.canceledFlag = true;
                this.panel_msg.Visible = false;
                this.initData();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void FormSearchDaySettleRpt_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes this form's AddKey to RemoveForm on every closing path, including the close
            // button handler above.
            BaseLib.GlobalFunctions.RemoveForm(this.AddKey);
        }

        #region 自动生成
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is checked for null because it may never have been created. Managed
            // resources are freed only when disposing is true, and base.Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
