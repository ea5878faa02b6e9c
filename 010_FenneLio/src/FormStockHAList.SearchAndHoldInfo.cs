/*
 * Runs the search panel of the warrant tab on this quote form, plus the hold-info panel toggle,
 * the online account button and market sync. InitialSearchPnl sizes the panel, builds the code
 * autocomplete keywords and the publisher list, then resets the fields. A search click reads and
 * checks the fields into a SearchInfo through GetSearchCondition and stores it in the shared
 * condition field. ShowDataByCondition then filters the warrant collection row by row with
 * ChkStockInfo and binds the result to the grid, optionally with the underlying HKEX stock as a
 * first row. Range fields use -1 to mean "not set" throughout.
 */
using BaseLib;
using BaseLib.UITools;
using DevExpress.XtraEditors;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenneLio
{
    /// <summary>
    /// 香港股票行情窗体
    /// </summary>
    public partial class FormStockHAList : DummyDoc, FormInterface, SynchroMarketInterface
    {
        #region 搜索

        #region 初始化

        /// <summary>
        /// 初始化搜索面板
        /// </summary>
        private void InitialSearchPnl()
        {
            // Does nothing until the global flag allows form data to be set up, so none of the
            // layout or lists below exist before then.
            if (!GlobalValues.canInitFormDataFlag) { return; }
            #region 界面调整

            // Measures six wide CJK characters in the main font so every condition label gets the
            // same width, and every row panel the same height, whatever the font size.
            SizeF size = CreateGraphics().MeasureString("国国国国国国", GlobalValues.MainFontYaHeiNomal);
            int width = (int)size.Width + 5;
            int height = (int)size.Height + 7;

            lblSearchHint.Width = width;
            lblPublisher.Width = width;
            lblEndDate.Width = width;
            lblStrikePrice.Width = width;
            lblStrikeRate.Width = width;
            lblReceivePrice.Width = width;
            lblTotalNumber.Width = width;
            pnlStockCode.Height = height;
            pnlType.Height = height;
            pnlPublisher.Height = height;
            pnlEndDate.Height = height;
            pnlStrikePrice.Height = height;
            pnlStrikeRate.Height = height;
            pnlReceivePrice.Height = height;
            pnlTotalNumber.Height = height;

            // The "All" label sits over the code text box as a placeholder, so it is centred on
            // the box; the Enter and Leave handlers hide and restore it.
            SetCtrlCenter(lblStockCodeAll, txtStockCode);

            // Centres the reset button in the button panel and places search to its left and close
            // to its right, each 10 pixels apart.
            btnResetSearch.Left = (pnlBtn.Width - btnResetSearch.Width) / 2;
            btnSearch.Left = btnResetSearch.Left - btnSearch.Width - 10;
            btnCloseSearch.Left = btnResetSearch.Left + btnSearch.Width + 10;

            #endregion

            #region 联想

            // Clears the keyword dictionary first so a second initialisation does not keep keys
            // from earlier data.
            strikeCommodityDic.Clear();
            var hangqingInfoDataGridNXZ = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == GlobalValues.StockHKWLNXZCode);
            var hangqingInfoDataGridHK = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == "HKEX");
            // Joins each warrant's underlying code with the HKEX stock list, giving one code and
            // name pair per warrant. Several warrants on the same underlying give repeated pairs,
            // which the key check below drops.
            var nxzStockDic = from stockNXZ in hangqingInfoDataGridNXZ.StockDataCollection
                              join stockHK in hangqingInfoDataGridHK.StockDataCollection on stockNXZ.FStrikeCommodityNo equals stockHK.commodityNo
                              select new { commodityNo = stockHK.commodityNo, Name = stockHK.name };

            txtStockCode.textBox.type = 9;  //搜索方式
            foreach (var data in nxzStockDic)  //拆分字母
            {
                // The entry joins code and name with a full-width colon; ShowDataByCondition
                // splits on that same colon to get the code back when an entry is picked.
                string codeAndName = data.commodityNo + "：" + data.Name;
                string keyword = ChinesePY.GetPYString(codeAndName);
                // The first entry for a given keyword wins; later ones with the same keyword are
                // skipped.
                if (!strikeCommodityDic.ContainsKey(keyword))
                {
                    strikeCommodityDic.TryAdd(keyword, codeAndName);
                }
            }
            txtStockCode.textBox.customKeyWordsDic = strikeCommodityDic; //关键字列表
            txtStockCode.textBox.AutoPopupWidth = true;  //列表宽度与搜索框宽度相同
            txtStockCode.IsShowDropDownButton = true;  //显示下拉按钮

            #endregion

            #region 发行人
            // Unbinds and empties the publisher list so it can be refilled from the current
            // warrant data.
            cmbPublisher.DataSource = null;
            cmbPublisher.Items.Clear();
            // Publishers are sorted, trimmed and added once each; empty values are skipped.
            foreach (StockInfo stock in hangqingInfoDataGridNXZ.StockDataCollection.OrderBy(x => x.Fpublisher))
            {
                string fpublisher = GlobalFunctions.nvl(stock.Fpublisher).Trim();  //去空格
                if (!string.IsNullOrEmpty(fpublisher) && !cmbPublisher.Items.Contains(fpublisher)) { cmbPublisher.Items.Add(fpublisher); }
            }
            // The "All" entry goes in at index 0, and GetSearchCondition treats index 0 as no
            // publisher filter.
            cmbPublisher.Items.Insert(0, GlobalFunctions.getTxtByKey("Common_All"));
            #endregion

            #region 搜索条件初始化
            lblStockCodeAll.Text = GlobalFunctions.getTxtByKey("Common_All");
            // Must come after the publisher list is filled, because it sets the publisher
            // SelectedIndex to 0.
            ResetSearchCondition();
            #endregion

            #region 搜索条件tooltip
            // Before any search, the summary label shows the "all" text, matching what
            // GetTotalCondition returns for an empty condition.
            string str = GlobalFunctions.getTxtByKey("FormStockHAList_LblTotalCondition") + " " + GlobalFunctions.getTxtByKey("Common_All");
            lblTotalCondition.Text = str;
            #endregion

            #region 新手 界面优化
            pnlSearch.Padding = new Padding(2);
            this.btn_registerMarket.Arc = 6;
            // The show-condition button docks left and the summary label fills the rest of the
            // search bar; SetButtonRegiseterMarketVisible later sets their z-order.
            this.btnShowCondition.Dock = DockStyle.Left;
            btnShowCondition.Arc = 6;
            btnShowCondition.Left = 2;
            btnShowCondition.Top = 2;
            btnShowCondition.Height = pnlSearch.Height - 4;
            btnShowCondition.BackColor = GlobalValues.MainMouseEnterBackColor;
            lblTotalCondition.Dock = DockStyle.Fill;
            lblTotalCondition.Width = pnlSearch.Width - btnShowCondition.Width - 2;
            #endregion
        }

        #endregion

        /// <summary>
        /// 搜索按钮
        /// </summary>
        private void btnShowCondition_Click(object sender, EventArgs e)
        {
            // Toggles the condition panel, so the same button both opens and closes it.
            pnlSearchCondition.Visible = !pnlSearchCondition.Visible;
        }

        /// <summary>
        /// 搜索行情
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchInfo searchInfo = GetSearchCondition();
            // A null result means a field failed a check and a message was already shown; the last
            // good condition and grid stay unchanged.
            if (searchInfo == null) { return; }
            // The stored condition is what ShowDataByCondition reads, so it must be set before
            // that call.
            condition = searchInfo;
            ShowDataByCondition();
        }

        /// <summary>
        /// 重置搜索条件
        /// </summary>
        private void btnResetSearch_Click(object sender, EventArgs e)
        {
            // Resets only the input fields; the grid keeps its current rows until the next search.
            ResetSearchCondition();
        }

        /// <summary>
        /// 隐藏搜索条件
        /// </summary>
        private void btnCloseSearch_Click(object sender, EventArgs e)
        {
            pnlSearchCondition.Visible = false;
        }

        #region 窗体成所有

        /// <summary>
        ///证券代码：：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStockCode_Enter(object sender, EventArgs e)
        {
            // Hides the "All" placeholder while the user types a code.
            lblStockCodeAll.Visible = false;
        }

        /// <summary>
        /// 证券代码：：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblStockCodeAll_Click(object sender, EventArgs e)
        {
            // Clicking the placeholder moves focus into the code box, which in turn hides the
            // placeholder.
            this.txtStockCode.Focus();
        }

        /// <summary>
        /// 证券代码：：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStockCode_Leave(object sender, EventArgs e)
        {
            // Shows the placeholder again only if the box was left empty.
            if (string.IsNullOrEmpty(this.txtStockCode.Text)) { lblStockCodeAll.Visible = true; }
        }


        /// <summary>
        /// 根据条件显示数据
        /// </summary>
        private void ShowDataByCondition()
        {
            #region 删除指定的行  添加

            StockInfo hkEXStockInfo = null;
            // This lookup uses the form's own code field, while the warrant source below uses the
            // global code; the entry found here receives the filtered collection.
            DataGridInfo hangqingInfoDataGridHK_ = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == this.stockHKWLNXZCode);

            if (!string.IsNullOrEmpty(condition.stockCode))
            {
                // An autocomplete pick holds code, full-width colon and name; only the part before
                // the colon is kept, and the condition is changed in place.
                if (condition.stockCode.Contains('：')) { condition.stockCode = condition.stockCode.Split('：')[0]; }
                hkEXStockInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == "HKEX")
                    .StockDataCollection.Where(x => x.commodityNo == condition.stockCode).FirstOrDefault();
                // A code with no match on HKEX shows an empty grid, clears the shared collection
                // and blanks the summary, skipping the warrant filter entirely.
                if (hkEXStockInfo == null)
                {
                    dataGrid_HangQing.DataSource = new List<StockInfo>();
                    if (hangqingInfoDataGridHK_ != null) { hangqingInfoDataGridHK_.StockDataCollection = null; }
                    lblTotalCondition.Text = string.Empty;
                    return;
                }
            }
            // Keeps each warrant for which ChkStockInfo returns true, in the source order.
            var stockInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == GlobalValues.StockHKWLNXZCode).StockDataCollection.Where(x => ChkStockInfo(condition, x));
            BindingCollection<StockInfo> collection = new BindingCollection<StockInfo>();
            foreach (var info in stockInfo)
            {
                collection.Add(info);
            }
            if (hkEXStockInfo != null)
            {
                // StockInfo is a reference type (it is assigned null above), so blanking the
                // expiry here also blanks it on the object held in the HKEX collection.
                hkEXStockInfo.FExpireDate = string.Empty;
                // The underlying stock goes in at index 0, so it always heads the list of its
                // warrants.
                collection.Insert(0, hkEXStockInfo);
            }
            dataGrid_HangQing.DataSource = collection;
            // Other code reading this exchange entry now sees the same collection the grid shows.
            if (hangqingInfoDataGridHK_ != null) { hangqingInfoDataGridHK_.StockDataCollection = collection; }
            if (hkEXStockInfo != null)
            {
                // Gives the underlying row its normal market colours when selected, so it does not
                // look highlighted, and moves the selection to the first warrant if there is one.
                for (int i = 0; i < dataGrid_HangQing.ColumnCount; i++)
                {
                    dataGrid_HangQing.Rows[0].Cells[i].Style.SelectionForeColor = GlobalValues.MarketDataForeColor;
                    dataGrid_HangQing.Rows[0].Cells[i].Style.SelectionBackColor = GlobalValues.MarketBackColor;
                }
                if (dataGrid_HangQing.RowCount > 1) { dataGrid_HangQing.Rows[1].Selected = true; }
            }
            // Sorting is turned off for every column so a header click cannot move the underlying
            // stock off row 0.
            for (int i = 0; i < dataGrid_HangQing.Columns.Count; i++)
            {
                this.dataGrid_HangQing.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGrid_HangQing.Refresh();
            #endregion

            #region 搜索条件
            // The summary label reflects the condition just applied.
            lblTotalCondition.Text = GetTotalCondition(condition);
            #endregion
        }


        /// <summary>
        /// 检查输入的是否是数字
        /// </summary>
        /// <param name="inputCtrl">用户输入的输入框</param>
        /// <param name="outputStr">用户输入的数据存放的地方</param>
        /// <param name="inputName">用户输入框的文本</param>
        /// <returns>true表示输入的是数字；false表示输入的不是数字</returns>
        private bool ChkInput(ZDTextBoxBack inputCtrl, out decimal outputStr, string inputName)
        {
            // -1 is the "not set" value returned for an empty box; since negatives are rejected
            // below, user input can never produce -1.
            outputStr = -1;
            if (!string.IsNullOrEmpty(inputCtrl.Text))
            {
                // Both text that does not parse and negative numbers fail: for example "abc" or
                // "-2" show the message with the label name (trailing colon removed), focus the
                // box and return false.
                if (!decimal.TryParse(inputCtrl.Text, out outputStr) || outputStr < 0)
                {
                    MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100700"), inputName.TrimEnd('：').TrimEnd(':')));
                    inputCtrl.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查输入的范围是否正确
        /// </summary>
        /// <param name="min">小</param>
        /// <param name="max">大</param>
        /// <param name="inputName">用户输入框的文本</param>
        /// <param name="inputCtrl">用户输入框</param>
        /// <returns>true范围正常；false范围不正常</returns>
        private bool ChkRank(decimal min, decimal max, string inputName, ZDTextBoxBack inputCtrl)
        {
            // Checks order only when both ends are set; for example start 5 and end 3 fails, while
            // start 5 and an empty end passes.
            if (min != -1 && max != -1 && min > max)
            {
                MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100701"), inputName.TrimEnd('：').TrimEnd(':')));
                inputCtrl.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据条件搜索数据
        /// </summary>
        /// <param name="condition">搜索条件</param>
        /// <param name="info">一行数据</param>
        /// <returns>true表示符合,false表示不符合</returns>
        private bool ChkStockInfo(SearchInfo condition, StockInfo info)
        {
            // Null expiry and call/put values become empty strings so the comparisons below never
            // meet null.
            string expireDate = GetValue(info.FExpireDate);
            string callPut = GetValue(info.FCallPutFlag);

            //验证代码
            if (!string.IsNullOrEmpty(condition.stockCode) &&
                !(info.FStrikeCommodityNo.Contains(condition.stockCode) || info.FStrikeCommodityNo.Contains(condition.stockCode)))
            {
                return false;
            }

            //验证到期日
            if (condition.endDateKind > 0)
            {
                // Bounds are built as "yyyy-MM-dd" strings and compared as strings, so the test
                // orders correctly only while FExpireDate uses the same form. An empty expiry
                // sorts below every bound, so it passes kind 1 and fails kinds 2 to 4.
                string monthOfThree = DateTime.Now.AddMonths(3).ToString("yyyy-MM-dd");
                string monthOfSix = DateTime.Now.AddMonths(6).ToString("yyyy-MM-dd");
                string monthOfTwelve = DateTime.Now.AddMonths(12).ToString("yyyy-MM-dd");
                // Kind 1 keeps expiries before now + 3 months; kind 2 keeps [3, 6) months; kind 3
                // keeps [6, 12) months; kind 4 keeps 12 months or more. Any other kind applies no
                // date filter.
                if (condition.endDateKind == 1)  //不足三个月
                {
                    if (expireDate.CompareTo(monthOfThree) >= 0)  //ge
                    {
                        return false;
                    }
                }
                else if (condition.endDateKind == 2)
                {
                    if (expireDate.CompareTo(monthOfThree) < 0 || expireDate.CompareTo(monthOfSix) >= 0)  //less or ge
                    {
                        return false;
                    }
                }
                else if (condition.endDateKind == 3)
                {
                    if (expireDate.CompareTo(monthOfSix) < 0 || expireDate.CompareTo(monthOfTwelve) >= 0)  //less or ge
                    {
                        return false;
                    }
                }
                else if (condition.endDateKind == 4)
                {
                    if (expireDate.CompareTo(monthOfTwelve) < 0)  //less
                    {
                        return false;
                    }
                }
            }

            //验证类型
            if (!string.IsNullOrEmpty(condition.type))
            {
                // Each row gets a type digit from two facts: a zero receive price with C gives 1,
                // zero with P gives 2, non-zero with C gives 3, non-zero with P gives 4. For
                // example condition "13" keeps types 1 and 3.
                string type = "";
                if (info.FReceivePrice == 0 && callPut == "C") { type = "1"; }
                else if (info.FReceivePrice == 0 && callPut == "P") { type = "2"; }
                else if (info.FReceivePrice != 0 && callPut == "C") { type = "3"; }
                else if (info.FReceivePrice != 0 && callPut == "P") { type = "4"; }
                // A row whose flag is neither C nor P gets an empty type; since every string
                // contains "", the empty check is what rejects such rows.
                if (!condition.type.Contains(type) || string.IsNullOrEmpty(type)) { return false; }
            }

            //验证发行人
            if (!string.IsNullOrEmpty(condition.publisher) && condition.publisher != info.Fpublisher)
            {
                return false;
            }

            //执行价
            if (condition.strikePriceStart >= 0 && condition.strikePriceStart > info.FStrikePrice)
            {
                return false;
            }

            if (condition.strikePriceEnd >= 0 && condition.strikePriceEnd < info.FStrikePrice)
            {
                return false;
            }

            //行权比例
            if (condition.strikeRateStart >= 0 && condition.strikeRateStart > info.FStrikeRate)
            {
                return false;
            }

            if (condition.strikeRateEnd >= 0 && condition.strikeRateEnd < info.FStrikeRate)
            {
                return false;
            }

            //引伸波幅
            if (condition.receivePriceStart >= 0 && condition.receivePriceStart > info.FReceivePrice)
            {
                return false;
            }

            if (condition.receivePriceEnd >= 0 && condition.receivePriceEnd < info.FReceivePrice)
            {
                return false;
            }

            //上市股本
            decimal totalNumber = 0;
            // A total number that cannot be parsed is treated as 0, so those rows fail any minimum
            // above 0.
            decimal.TryParse(info.totalNumber, out totalNumber);
            // Same inclusive rule as the ranges above, applied to the parsed total number.
            if (condition.totalNumberStart >= 0 && condition.totalNumberStart > totalNumber)
            {
                return false;
            }

            if (condition.totalNumberEnd >= 0 && condition.totalNumberEnd < totalNumber)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// 获取搜索条件总条件
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns>总条件</returns>
        private string GetTotalCondition(SearchInfo condition)
        {
            string str = "";
            // Five spaces separate the parts of the summary.
            string pad = "".PadLeft(5, ' ');
            if (!string.IsNullOrEmpty(condition.stockCode)) { str += lblSearchHint.Text + condition.stockCode + pad; }

            // Uses the combo's current text, so the summary shows the date option exactly as it is
            // worded on screen.
            if (condition.endDateKind != -1) { str += lblEndDate.Text + cmbEndDate.Text + pad; }

            // Selected type box captions are joined with commas; for example type "24" gives the
            // type 2 and type 4 captions separated by a comma.
            if (!string.IsNullOrEmpty(condition.type))
            {
                string tempStr = string.Empty;
                if (condition.type.Contains("1") && string.IsNullOrEmpty(tempStr)) { tempStr = chkType1.Text; }
                if (condition.type.Contains("2"))
                {
                    if (string.IsNullOrEmpty(tempStr)) { tempStr = chkType2.Text; } else { tempStr = tempStr + "," + chkType2.Text; }
                }
                if (condition.type.Contains("3"))
                {
                    if (string.IsNullOrEmpty(tempStr)) { tempStr = chkType3.Text; } else { tempStr = tempStr + "," + chkType3.Text; }
                }
                if (condition.type.Contains("4"))
                {
                    if (string.IsNullOrEmpty(tempStr)) { tempStr = chkType4.Text; } else { tempStr = tempStr + "," + chkType4.Text; }
                }
                str += tempStr + pad;
            }

            if (!string.IsNullOrEmpty(condition.publisher)) { str += lblPublisher.Text + condition.publisher + pad; }

            string rankString = string.Empty;

            // A range is listed when either end is set; for example strike price start 10 with no
            // end gives the strike price label followed by "10～" and two spaces.
            if (condition.strikePriceStart != -1 || condition.strikePriceEnd != -1)
            {
                rankString = GetRankString(condition.strikePriceStart, condition.strikePriceEnd, lblStrikePrice.Text);
                str += rankString + pad;
            }

            if (condition.strikeRateStart != -1 || condition.strikeRateEnd != -1)
            {
                rankString = GetRankString(condition.strikeRateStart, condition.strikeRateEnd, lblStrikeRate.Text);
                str += rankString + pad;
            }

            if (condition.receivePriceStart != -1 || condition.receivePriceEnd != -1)
            {
                rankString = GetRankString(condition.receivePriceStart, condition.receivePriceEnd, lblReceivePrice.Text);
                str += rankString + pad;
            }

            if (condition.totalNumberStart != -1 || condition.totalNumberEnd != -1)
            {
                rankString = GetRankString(condition.totalNumberStart, condition.totalNumberEnd, lblTotalNumber.Text);
                str += rankString + pad;
            }

            // With no parts the summary reads as "all", otherwise the parts follow the same prefix
            // text.
            if (string.IsNullOrEmpty(str))
            {
                str = GlobalFunctions.getTxtByKey("FormStockHAList_LblTotalCondition") + " " + GlobalFunctions.getTxtByKey("Common_All");
            }
            else
            {
                str = GlobalFunctions.getTxtByKey("FormStockHAList_LblTotalCondition") + " " + str;
            }
            return str;
        }

        /// <summary>
        /// 范围文字
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="itemNm"></param>
        /// <returns></returns>
        private string GetRankString(decimal min, decimal max, string itemNm)
        {
            // An unset start shows as "0" and an unset end as two spaces, so a half-open range
            // still reads as a range.
            string minValue = min == -1 ? "0" : min.ToString();
            string maxValue = (max == -1 ? "".PadLeft(2, ' ') : max.ToString());
            return string.Format("{0}{1}～{2}", itemNm, minValue, maxValue);
        }

        /// <summary>
        /// 获取搜索条件
        /// </summary>
        /// <returns>搜索条件</returns>
        private SearchInfo GetSearchCondition()
        {
            // Each field left at its default here means "no filter" for ChkStockInfo and
            // GetTotalCondition.
            SearchInfo condition = new SearchInfo();
            //证券代码
            condition.stockCode = txtStockCode.Text;

            //到期日
            if (cmbEndDate.SelectedIndex > 0) { condition.endDateKind = cmbEndDate.SelectedIndex; }

            //类型
            condition.type = "";
            if (chkType1.Checked) { condition.type += "1"; }
            if (chkType2.Checked) { condition.type += "2"; }
            if (chkType3.Checked) { condition.type += "3"; }
            if (chkType4.Checked) { condition.type += "4"; }
            // Ticking all four types clears the filter. Ticking none also leaves it empty, so it
            // too means no type filter rather than no rows.
            if (condition.type.Length == 4) { condition.type = ""; }

            //发行人
            if (cmbPublisher.SelectedIndex > 0) { condition.publisher = cmbPublisher.Text; }

            //执行价
            if (!ChkInput(txtStrikePriceStart, out condition.strikePriceStart, lblStrikePrice.Text)) { return null; }
            if (!ChkInput(txtStrikePriceEnd, out condition.strikePriceEnd, lblStrikePrice.Text)) { return null; }
            if (!ChkRank(condition.strikePriceStart, condition.strikePriceEnd, lblStrikePrice.Text, txtStrikePriceStart)) { return null; }

            //行权比例
            if (!ChkInput(txtStrikeRateStart, out condition.strikeRateStart, lblStrikeRate.Text)) { return null; }
            if (!ChkInput(txtStrikeRateEnd, out condition.strikeRateEnd, lblStrikeRate.Text)) { return null; }
            if (!ChkRank(condition.strikeRateStart, condition.strikeRateEnd, lblStrikeRate.Text, txtStrikeRateStart)) { return null; }

            //引伸波动率
            if (!ChkInput(txtReceivePriceStart, out condition.receivePriceStart, lblReceivePrice.Text)) { return null; }
            if (!ChkInput(txtReceivePriceEnd, out condition.receivePriceEnd, lblReceivePrice.Text)) { return null; }
            if (!ChkRank(condition.receivePriceStart, condition.receivePriceEnd, lblReceivePrice.Text, txtReceivePriceStart)) { return null; }

            //上市股本
            if (!ChkInput(txtTotalNumberStart, out condition.totalNumberStart, lblTotalNumber.Text)) { return null; }
            if (!ChkInput(txtTotalNumberEnd, out condition.totalNumberEnd, lblTotalNumber.Text)) { return null; }
            if (!ChkRank(condition.totalNumberStart, condition.totalNumberEnd, lblTotalNumber.Text, txtTotalNumberStart)) { return null; }

            return condition;
        }

        /// <summary>
        /// 重置搜索条件
        /// </summary>
        private void ResetSearchCondition()
        {
            // Ticks all four types, which GetSearchCondition reads as no type filter, and selects
            // index 0 of both combos, their no-filter entries.
            this.txtStockCode.Text = "";
            chkType1.Checked = true;
            chkType2.Checked = true;
            chkType3.Checked = true;
            chkType4.Checked = true;
            cmbPublisher.SelectedIndex = 0;
            cmbEndDate.SelectedIndex = 0;
            txtStrikePriceStart.Text = string.Empty;
            txtStrikePriceEnd.Text = string.Empty;
            txtStrikeRateStart.Text = string.Empty;
            txtStrikeRateEnd.Text = string.Empty;
            txtReceivePriceStart.Text = string.Empty;
            txtReceivePriceEnd.Text = string.Empty;
            txtTotalNumberStart.Text = string.Empty;
            txtTotalNumberEnd.Text = string.Empty;
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="val">行的值</param>
        /// <returns>非空string</returns>
        private string GetValue(object val)
        {
            // Returns an empty string for null so callers can compare without null checks.
            if (val == null) { return string.Empty; }
            return val.ToString();
        }

        /// <summary>
        /// 循环集合，根据内容改变样式
        /// </summary>
        /// <param name="lst">集合</param>
        private void RefreshStockInfoStyle(BindingCollection<StockInfo> lst)
        {
            try
            {
                // For each price field that is empty or holds the placeholder string, resets its
                // colour to the default market colour, then asks the row to refresh its display
                // values.
                for (int i = 0; i < lst.Count; i++)
                {
                    StockInfo stockInfo = lst[i];
                    if (string.IsNullOrEmpty(stockInfo.currPrice) ||
                       stockInfo.currPrice == GlobalConstants.FiveMarket_SpaceString)
                    {
                        stockInfo.Color_currPrice = GlobalValues.MarketDataForeColor;
                    }
                    if (string.IsNullOrEmpty(stockInfo.buyPrice) ||
                       stockInfo.buyPrice == GlobalConstants.FiveMarket_SpaceString)
                    {
                        stockInfo.Color_buyPrice = GlobalValues.MarketDataForeColor;
                    }
                    if (string.IsNullOrEmpty(stockInfo.salePrice) ||
                       stockInfo.salePrice == GlobalConstants.FiveMarket_SpaceString)
                    {
                        stockInfo.Color_salePrice = GlobalValues.MarketDataForeColor;
                    }
                    if (string.IsNullOrEmpty(stockInfo.high) ||
                       stockInfo.high == GlobalConstants.FiveMarket_SpaceString)
                    {
                        stockInfo.Color_highPrice = GlobalValues.MarketDataForeColor;
                    }
                    if (string.IsNullOrEmpty(stockInfo.low) ||
                        stockInfo.low == GlobalConstants.FiveMarket_SpaceString)
                    {
                        stockInfo.Color_lowPrice = GlobalValues.MarketDataForeColor;
                    }
                    if (string.IsNullOrEmpty(stockInfo.open) ||
                       stockInfo.open == GlobalConstants.FiveMarket_SpaceString)
                    {
                        stockInfo.Color_openPrice = GlobalValues.MarketDataForeColor;
                    }
                    if (string.IsNullOrEmpty(stockInfo.close) ||
                       stockInfo.close == GlobalConstants.FiveMarket_SpaceString)
                    {
                        stockInfo.Color_closePrice = GlobalValues.MarketDataForeColor;
                    }
                    if (string.IsNullOrEmpty(stockInfo.upDown) ||
                       stockInfo.upDown == GlobalConstants.FiveMarket_SpaceString)
                    {
                        stockInfo.Color_upDown = GlobalValues.MarketDataForeColor;
                    }

                    stockInfo.updateMarketData();
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 将控件居中于参照控件
        /// </summary>
        /// <param name="ctrl">要居中的控件</param>
        /// <param name="parent">参照控件</param>
        private void SetCtrlCenter(Control ctrl, Control parent)
        {
            // Rounds half pixels up; for example a parent at top 10 with height 25 and a control
            // of height 14 gives 10 + ceil(5.5) = 16.
            ctrl.Top = parent.Top + (int)Math.Ceiling((parent.Height - ctrl.Height) / 2f);
            ctrl.Left = parent.Left + (int)Math.Ceiling((parent.Width - ctrl.Width) / 2f);
        }
        #endregion
        #endregion

        /// <summary>
        /// 是否显示持仓信息
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void toolStripMenuItem_ShowHoldInfo_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单是否显示持仓表示操作");
                // Copies the menu item's check state into the shared IsShow flag; the panel itself
                // is shown or hidden by ShowHoldInfo_StatusChanged, which reads that flag.
                if (toolStripMenuItem_ViewHoldInfo.Checked)
                {
                    ZDHoldInfoControl.IsShow = true;
                }
                else
                {
                    ZDHoldInfoControl.IsShow = false;
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 持仓表是否显示事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowHoldInfo_StatusChanged(object sender, EventArgs e)
        {
            // The hold panel, its splitter and the menu check all follow the one flag, so the
            // three stay in step.
            pnlHold.Visible = ZDHoldInfoControl.IsShow;
            this.splitter1.Visible = ZDHoldInfoControl.IsShow;
            this.toolStripMenuItem_ViewHoldInfo.Checked = ZDHoldInfoControl.IsShow;
        }

        #region 在线开户

        /// <summary>
        /// 是否显示开户按钮,当网上营业厅没开户时，显示开户按钮
        /// </summary>
        private void SetButtonRegiseterMarketVisible()
        {
            try
            {
                //设置港股行情按钮
                bool isShow = false;
                // No account button without a current HK stock user or online business; otherwise
                // it shows when the selected market cannot be used, and for "StockSell" only when
                // neither HK nor AM can.
                if (GlobalValues.CurrentUserStockHK.IsNull() || !GlobalValues.CanUseOnlineBusiness) { isShow = false; }
                else if (SelectedMarketType == "StockHK") { isShow = !GlobalValues.canUseStockHKMarketFlag; }
                else if (SelectedMarketType == "StockAM") { isShow = !GlobalValues.canUseStockAMMarketFlag; }
                else if (SelectedMarketType == "StockSell") { isShow = !GlobalValues.canUseStockHKMarketFlag && !GlobalValues.canUseStockAMMarketFlag; }
                else { isShow = false; }
                this.btn_registerMarket.Visible = isShow;

                // The condition button and summary only belong to the warrant tab.
                bool isWarrantTab = tabControl_Market.SelectedTab == this.tabPage_NXZ;
                this.btnShowCondition.Visible = isWarrantTab;
                this.lblTotalCondition.Visible = isWarrantTab;
                // In WinForms, docking runs from the highest child index down, so the register
                // button and condition button dock left first and the summary, at index 0, fills
                // what is left.
                if (isShow)
                {
                    this.pnlSearch.Visible = true;
                    this.pnlSearch.Controls.SetChildIndex(lblTotalCondition, 0);
                    this.pnlSearch.Controls.SetChildIndex(btnShowCondition, 1);
                    this.pnlSearch.Controls.SetChildIndex(btn_registerMarket, 2);
                }
                else { this.pnlSearch.Visible = isWarrantTab; }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 开户按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_registerMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体打开网上营业厅操作");

                // Builds an info message asking for the online business form and hands it to
                // InfoHandler with this form as sender; this method does not open the form itself.
                InfoData infodataObj = new InfoData();
                infodataObj.InfoType = InfoType.Common_OpenFormOBS;

                InfoHandler(this, new InfoEvent(infodataObj));
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion

        #region SynchroMarketInterface 接口实现
        /// <summary>
        /// 交易行情同步
        /// </summary>
        public void DoSynchroMarket()
        {
            try
            {
                // Syncs by rerunning the tab selection handler with null arguments, so that
                // handler must not rely on sender or event args.
                this.tabControl_HangQing_SelectedIndexChanged(null, null);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer pattern: the component container is disposed only on an explicit
            // dispose, before the base class cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
