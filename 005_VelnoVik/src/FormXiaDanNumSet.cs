/*
 * Lets the user edit default buy and sell order quantities per instrument, one tab each for
 * tabPage_stockHK, tabPage_stockAM and tabPage_Futures. On load, setNumTable gets six columns and
 * is filled from the "@"-separated .cfg file, and the grid is bound to it. Save, delete and
 * addListNum first copy an entry into the shared string fields tradeType, tradeCode, jiaoyisuo,
 * code, buynum and salenum. They then change GlobalValues.XiaDanNumInfo under the key
 * "tradeCode:code" and mirror the change into setNumTable through addORupdataList, which reads
 * those fields, so the fields must be set first. On closing, the file is rewritten from
 * GlobalValues.XiaDanNumInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using BaseLib.Input;
using System.IO;

namespace VelnoVik
{
    public partial class FormXiaDanNumSet : DummyDoc, FormInterface
    {
        /// <summary>
        /// Timer slot that initComboxCommodityList stops, disposes and sets to null on every call
        /// after its first.
        /// </summary>
        System.Windows.Forms.Timer ContractTimer;
        /// <summary>
        /// Backing table of dataGridView_Contractlist; code reads its columns by index: 0
        /// tradeType, 1 tradeCode, 2 jiaoyisuo_name, 3 code, 4 buynum, 5 salenum. It stays null
        /// until the Load handler creates it, which FormClosing checks for.
        /// </summary>
        public DataTable setNumTable;
        /// <summary>
        /// Backing field of winBackImage; the setter compares against it so the background is
        /// redrawn only when the image reference changes.
        /// </summary>
        private System.Drawing.Image WinBackImage;

        /// <summary>
        /// Exchange entries bound to comboBox_exchange; initExchange and the futures branch of the
        /// tab-change handler clear and refill this same list instance.
        /// </summary>
        public List<JiaoYiSuoInfo> comboxJiaoYiSuoList = new List<JiaoYiSuoInfo>();
        /// <summary>
        /// Commodity list bound to comboBox_commondity for stock branches; tmpStockHeYueList is
        /// assigned this same reference, so clearing one empties the other.
        /// </summary>
        public List<ContractStockHK> comboxCommodityList = new List<ContractStockHK>();
        /// <summary>
        /// Holds the same list object as comboxCommodityList after each fill, not a separate copy.
        /// </summary>
        public List<ContractStockHK> tmpStockHeYueList = new List<ContractStockHK>();
        /// <summary>
        /// Replaced by a new FindAll result each time a futures commodity is picked; bound to
        /// comboBox_commondity and shown by code.
        /// </summary>
        public List<UseContract> FuturesCodelist = new List<UseContract>();
        /// <summary>
        /// Replaced by a new FindAll result each time an exchange is picked in the "0" or "10"
        /// branch; bound to comboBox_ShangPin.
        /// </summary>
        public List<UseContract> FuturesShangPinlist = new List<UseContract>();
        /// <summary>
        /// Gets commodity numbers appended by the HK-stock fills; nothing in this form removes
        /// them, so entries from earlier exchange selections stay.
        /// </summary>
        public List<string> tmpStocklist = new List<string>();

        /// <summary>
        /// Makes the first call of initComboxCommodityList fill the list and later calls only
        /// release the timer; the locals named isFlag in addORupdataList and checkData hide this
        /// field.
        /// </summary>
        private bool isFlag = true;
        /// <summary>
        /// True until the Load handler starts; the exchange and ShangPin change handlers return at
        /// once while it is set, so selection changes raised while the designer code runs are
        /// ignored.
        /// </summary>
        private bool isStartFlag = true;
        /// <summary>
        /// Exchange name stored for stockAM entries; checkData overwrites it with the jiaoyisuo of
        /// the looked-up stock before btn_Save_Click uses it.
        /// </summary>
        private string exchangeStockAM = "StockAM";
        /// <summary>
        /// Result of the last stock lookup made by checkData or one of the search-box handlers;
        /// null when the code was not found.
        /// </summary>
        private StockInfo stock = null;
        /// <summary>
        /// Scratch fields shared across methods: each writer must set all six before calling
        /// addORupdataList, which copies them into a table row.
        /// </summary>
        private string tradeType = "";
        private string tradeCode = "";
        private string jiaoyisuo = "";
        private string code = "";
        private string buynum = "";
        private string salenum = "";
        /// <summary>
        /// Registration key passed to GlobalFunctions.RemoveForm on closing; stays -1 unless
        /// setAddKey is called.
        /// </summary>
        public int AddKey = -1;

        public FormXiaDanNumSet()
        {
            // InitializeComponent runs first so the controls exist before the language and
            // background setters touch the form; a failure is logged and the form object is still
            // created.
            try
            {
                this.InitializeComponent();
                this.winlanguage = GlobalValues.currentLanguage;
                // Going through the winBackImage property, not the field, triggers
                // changeFormBackGround when the global background differs from the current one.
                this.winBackImage = GlobalValues.background;
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        #region 窗体接口

        /// <summary>
        /// Interface member whose body is empty, so incoming InfoData is ignored.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        public int GetFromKey()
        {
            // Fixed form key returned for every instance.
            return 1041;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Applies the current language to the form; off the UI thread it queues
        /// ChangeLanguageDelegate with BeginInvoke and returns before the change is made.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Form background image; assigning the same reference again does nothing, while a new one
        /// is applied through changeFormBackGround.
        /// </summary>
        public System.Drawing.Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// Applies the background through GlobalFunctions; unlike changeFormDisplay it uses the
        /// blocking Invoke, so a caller on another thread waits until the UI thread has finished.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion

        #region 窗体主事件(加载、关闭)

        private void FormXiaDanNumSet_Load(object sender, EventArgs e)
        {
            try
            {
                // Cleared at the very start, so every selection event raised during the rest of
                // loading, or later, is handled by the change handlers.
                isStartFlag = false;
                btn_listSet.BackgroundImage = GlobalValues.buttonBackImage;
                // Skin number 3 gets MainFontColor for the batch button; every other skin gets
                // MainSelectForeColor.
                if (GlobalValues.currentSkinNo == 3)
                {
                    btn_listSet.ForeColor = GlobalValues.MainFontColor;
                }
                else
                {
                    btn_listSet.ForeColor = GlobalValues.MainSelectForeColor;
                }
                btn_listSet.Font = GlobalValues.MainFontBold;

                // Runs before the DataSource is set, because AutoGenerateColumns is switched off
                // and the visible columns come from the column display file.
                initDataGridContractlist();

                //绑定数据DataGridView
                setNumTable = new System.Data.DataTable();
                // Columns are added in the index order that every other method relies on, from
                // tradeType at 0 to salenum at 5.
                setNumTable.Columns.Add("tradeType");
                setNumTable.Columns.Add("tradeCode");
                setNumTable.Columns.Add("jiaoyisuo_name");
                setNumTable.Columns.Add("code");
                setNumTable.Columns.Add("buynum");
                setNumTable.Columns.Add("salenum");
                // The grid is bound before the rows are loaded, so rows added by bindDataGrid show
                // through the binding; grid row i then matches table row i, which addORupdataList
                // and the double-click handler assume.
                dataGridView_Contractlist.DataSource = setNumTable;
                bindDataGrid();

                //默认下，港/美股代码的TextBox执行搜索事件
                zdTextBox_searchStockHK.setType(1);//港股
                // Sets the search mode of each code box to 1 for the stockHK box and 2 for the
                // stockAM box.
                zdTextBox_searchStockAM.setType(2);//美股

                // TradeType "0" leaves only the futures tab and "1" leaves only the two stock
                // tabs; any other value keeps all three tabs.
                if (GlobalValues.TradeType == "0")//如果是期货，需隐藏港股和美股的tabPage
                {
                    this.tabControlEx_type.TabPages.Remove(tabPage_stockHK);
                    this.tabControlEx_type.TabPages.Remove(tabPage_stockAM);
                }
                else if (GlobalValues.TradeType == "1")//如果是港股，需隐藏国际期货的tabPage
                {
                    this.tabControlEx_type.TabPages.Remove(tabPage_Futures);
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Has an event-handler signature: the first call (isFlag true) clears the stockHK quantity
        /// boxes and adds to comboxCommodityList every contract of ContractListStockHK whose
        /// FExchangeNo passes isStockHKContract and equals the exchange combo text, then binds it.
        /// Each later call only stops and releases ContractTimer. The list is not cleared first, so
        /// the first fill adds to whatever it already holds.
        /// </summary>
        private void initComboxCommodityList(object sender, EventArgs e)
        {
            try
            {
                if (isFlag)
                {
                    #region 获取港股、美股商品，加入下单默认量全局变量
                                          
                    this.textBox_buyNum.Text = "";
                    this.textBox_saleNum.Text = "";
                    for (int i = 0; i < BaseLib.GlobalValues.ContractListStockHK.Count; i++)
                    {
                        ContractStockHK info = BaseLib.GlobalValues.ContractListStockHK[i];
                        if (GlobalFunctions.isStockHKContract(info.FExchangeNo) && comboBox_exchange.Text == info.FExchangeNo)
                        {
                            comboxCommodityList.Add(info);
                            tmpStocklist.Add(info.FCommodityNo);
                        }
                    }
                    tmpStockHeYueList = comboxCommodityList;

                    // DisplayMember is set before DataSource so the items are shown by
                    // FCommodityNo as soon as they are bound.
                    this.comboBox_commondity.DisplayMember = "FCommodityNo";
                    this.comboBox_commondity.DataSource = comboxCommodityList;
                    #endregion
                    isFlag = false;
                }
                else
                {
                    //释放计时器
                    if (ContractTimer != null)//释放计时器
                    {
                        ContractTimer.Stop();
                        ContractTimer.Dispose();
                        ContractTimer = null;
                    }
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 列表初始化
        /// </summary>
        private void initDataGridContractlist()
        {
            // Sets up the grid as read-only with no drag and drop, with columns built from the
            // xiaDanNumSet column display file; because AutoGenerateColumns is false, only those
            // configured columns are shown for setNumTable.
            try
            {
                dataGridView_Contractlist.BorderStyle = BorderStyle.None;
                dataGridView_Contractlist.ReadOnly = true;
                dataGridView_Contractlist.AllowDrop = false;
                dataGridView_Contractlist.Margin = new Padding(0, 0, 0, 0);
                dataGridView_Contractlist.InitColumns(GlobalValues.ColumnDisplayFile_xiaDanNumSet);
                dataGridView_Contractlist.AutoGenerateColumns = false;
                dataGridView_Contractlist.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGridView_Contractlist.VirtualMode = true;
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Rebuilds the exchange list: for TradeType "1" or "6" it keeps the entries of
        /// ExchangeStockList that pass isStockHKContract, otherwise the entries of ExchangeList
        /// that fail isInnerFuturesContract. The combo is unbound before the shared list is cleared
        /// and is rebound only when entries remain, selecting the first.
        /// </summary>
        private void initExchange()
        {
            try
            {
                this.comboBox_exchange.DataSource = null;
                this.comboxJiaoYiSuoList.Clear();
                if (GlobalValues.TradeType == "1" || GlobalValues.TradeType == "6")
                {
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        JiaoYiSuoInfo info = GlobalValues.ExchangeStockList[i];
                        if (GlobalFunctions.isStockHKContract(info.code))
                        {
                            this.comboxJiaoYiSuoList.Add(info);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                    {
                        JiaoYiSuoInfo info = GlobalValues.ExchangeList[i];
                        if(!GlobalFunctions.isInnerFuturesContract(info.code))//只保留国际期货的交易类型
                        {
                            this.comboxJiaoYiSuoList.Add(info);
                        }
                    }
                }
                if (this.comboxJiaoYiSuoList.Count > 0)
                {
                    this.comboBox_exchange.DisplayMember = "code";
                    this.comboBox_exchange.DataSource = this.comboxJiaoYiSuoList;
                    comboBox_exchange.SelectedIndex = 0;
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        private void bindDataGrid()
        {
            try
            {
                setNumTable.Clear();
                List<string> setNumlist = new List<string>();
                string filename = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfXiaDanNumSet + ".cfg";
                if (File.Exists(filename))
                {
                    string[] s = GlobalFunctions.getFileContent(filename);
                    //第0行是标题行
                    for (int i = 1; i < s.Length; i++)
                    {
                        string value = s[i];
                        if (!string.IsNullOrEmpty(value))
                        {
                            DataRow rows = setNumTable.NewRow();
                            string[] ss = value.Split('@');
                            // Lines with any other number of fields are in an older format and are
                            // skipped, as the empty else branch records.
                            if (ss.Count() == 6)
                            {
                                rows[0] = ss[0].Trim();
                                rows[1] = ss[1].Trim();
                                rows[2] = ss[2].Trim();
                                rows[3] = ss[3].Trim();
                                rows[4] = ss[4].Trim();
                                rows[5] = ss[5].Trim();
                                setNumTable.Rows.Add(rows);
                            }else
                            {
                                //旧版本，忽略
                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Inserts or updates the table row for the shared fields, matching on code (column 3)
        /// together with tradeCode (column 1). A match has columns 0, 1, 2, 4 and 5 overwritten,
        /// then its grid row is selected and scrolled into view, and the method returns. E.g. a row
        /// (tradeCode "1", code "C1") saved again with buy 300 is updated in place, while tradeCode
        /// "3" with code "C1" becomes a new row. Rows are appended at the end, so the new grid row
        /// is Count - 1.
        /// </summary>
        private void addORupdataList()
        {
            try
            {
                if (setNumTable.Rows.Count > 0)
                {
                    bool isFlag = false;
                    for (int i = 0; i < setNumTable.Rows.Count; i++)
                    {
                        if (setNumTable.Rows[i][3].ToString() == code && setNumTable.Rows[i][1].ToString() == tradeCode)
                        {
                            isFlag = true;
                            setNumTable.Rows[i][0] = tradeType;
                            setNumTable.Rows[i][1] = tradeCode;
                            setNumTable.Rows[i][2] = jiaoyisuo;
                            setNumTable.Rows[i][4] = buynum;
                            setNumTable.Rows[i][5] = salenum;
                            // Uses the same index for the grid and the table, which holds only
                            // while grid rows follow table order.
                            dataGridView_Contractlist.Rows[i].Selected = true;
                            GlobalFunctions.displayDataGridRow(dataGridView_Contractlist, i);
                            return;
                        }
                        
                    }
                    if (!isFlag)
                    {
                        DataRow rows = setNumTable.NewRow();
                        rows[0] = tradeType;
                        rows[1] = tradeCode;
                        rows[2] = jiaoyisuo;
                        rows[3] = code;
                        rows[4] = buynum;
                        rows[5] = salenum;
                        setNumTable.Rows.Add(rows);
                        dataGridView_Contractlist.Rows[setNumTable.Rows.Count - 1].Selected = true;
                        GlobalFunctions.displayDataGridRow(dataGridView_Contractlist, setNumTable.Rows.Count - 1);
                    }
                }
                else
                {
                    // Empty-table case: the new row becomes row 0 and is selected right away.
                    DataRow rows = setNumTable.NewRow();
                    rows[0] = tradeType;
                    rows[1] = tradeCode;
                    rows[2] = jiaoyisuo;
                    rows[3] = code;
                    rows[4] = buynum;
                    rows[5] = salenum;
                    setNumTable.Rows.Add(rows);
                    dataGridView_Contractlist.Rows[0].Selected = true;
                    GlobalFunctions.displayDataGridRow(dataGridView_Contractlist, 0);
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        #endregion
        #region 控件事件
        /// <summary>
        /// 交易类型更换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbtradeType_set_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }


        /// <summary>
        /// 交易所更换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_exchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the commodity combos for the chosen exchange, except while loading. The
            // branch comes from the string form of cmbtradeType_set.SelectedValue: "0" takes
            // commodities from CommondityListFutures, "10" takes them from ContractListFutures
            // (both for comboBox_ShangPin), and "1", "2" and "3" fill comboBox_commondity from
            // ContractListStockHK with the HK, inner or AM contract filter. Any exception is
            // logged and the combos keep the state reached so far.
            try
            {
                if (isStartFlag)
                {
                    return;//加载时不处理
                }
                GlobalFunctions.logOperation("下单默认量设置窗体交易所选择操作");

                // The reused list and both combo bindings are emptied before refilling;
                // tmpStockHeYueList refers to the same list and is emptied with it.
                comboxCommodityList.Clear();
                this.comboBox_commondity.DataSource = null;
                this.comboBox_ShangPin.DataSource = null;

                // Without a JiaoYiSuoInfo selection, nothing is loaded and both combos stay
                // unbound.
                BaseLib.Bean.JiaoYiSuoInfo info = this.comboBox_exchange.SelectedItem as BaseLib.Bean.JiaoYiSuoInfo;
                if (info != null)
                {
                    if (this.cmbtradeType_set.SelectedValue.ToString() == "0")//国际期货
                    {
                        FuturesShangPinlist = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == info.code);
                        this.comboBox_ShangPin.DisplayMember = "CommodityFName";
                        this.comboBox_ShangPin.DataSource = FuturesShangPinlist;
                    }
                    else if (this.cmbtradeType_set.SelectedValue.ToString() == "10")
                    {
                        FuturesShangPinlist = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == info.code);
                        this.comboBox_ShangPin.DisplayMember = "CommodityFName";
                        this.comboBox_ShangPin.DataSource = FuturesShangPinlist;
                    }
                    else if (this.cmbtradeType_set.SelectedValue.ToString() == "1")//港股
                    {
                        this.textBox_buyNum.Text = "";
                        this.textBox_saleNum.Text = "";
                        // Disabled for the "1" branch; only the futures path of the double-click
                        // handler enables it again.
                        this.comboBox_ShangPin.Enabled = false;
                        for (int i = 0; i < BaseLib.GlobalValues.ContractListStockHK.Count; i++)
                        {
                            ContractStockHK hkinfo = BaseLib.GlobalValues.ContractListStockHK[i];
                            if (GlobalFunctions.isStockHKContract(hkinfo.FExchangeNo) && this.comboBox_exchange.Text == hkinfo.FExchangeNo)
                            {
                                comboxCommodityList.Add(hkinfo);
                                // Only the "1" branch records commodity numbers in tmpStocklist;
                                // the "2" and "3" branches do not.
                                tmpStocklist.Add(hkinfo.FCommodityNo);
                            }
                        }
                        tmpStockHeYueList = comboxCommodityList;

                        this.comboBox_commondity.DisplayMember = "FCommodityNo";
                        this.comboBox_commondity.DataSource = comboxCommodityList;
                    }
                    else if (this.cmbtradeType_set.SelectedValue.ToString() == "2")//内盘A股
                    {
                        this.textBox_buyNum.Text = "";
                        this.textBox_saleNum.Text = "";
                        for (int i = 0; i < BaseLib.GlobalValues.ContractListStockHK.Count; i++)
                        {
                            ContractStockHK hkinfo = BaseLib.GlobalValues.ContractListStockHK[i];
                            if (GlobalFunctions.isInnerStockContract(hkinfo.FExchangeNo) && this.comboBox_exchange.Text == hkinfo.FExchangeNo)
                            {
                                comboxCommodityList.Add(hkinfo);
                            }
                        }
                        tmpStockHeYueList = comboxCommodityList;

                        this.comboBox_commondity.DisplayMember = "FCommodityNo";
                        this.comboBox_commondity.DataSource = comboxCommodityList;
                    }
                    else if (this.cmbtradeType_set.SelectedValue.ToString() == "3")//美股
                    {
                        this.textBox_buyNum.Text = "";
                        this.textBox_saleNum.Text = "";
                        for (int i = 0; i < BaseLib.GlobalValues.ContractListStockHK.Count; i++)
                        {
                            ContractStockHK hkinfo = BaseLib.GlobalValues.ContractListStockHK[i];
                            if (GlobalFunctions.isStockAMContract(hkinfo.FExchangeNo) && this.comboBox_exchange.Text == hkinfo.FExchangeNo)
                           {
                                comboxCommodityList.Add(hkinfo);
                            }
                        }
                        tmpStockHeYueList = comboxCommodityList;

                        this.comboBox_commondity.DisplayMember = "FCommodityNo";
                        this.comboBox_commondity.DataSource = comboxCommodityList;
                    }
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 商品种类更换触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShangPin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs when a futures commodity is picked, except while loading. It unbinds
            // comboBox_commondity and clears the stockHK quantity boxes. For the "0" and "10"
            // branches it then binds every ContractListFutures entry with the same FExchangeNo and
            // FCommodityNo, shown by its code. No selection, or any other branch value, leaves the
            // combo unbound.
            try
            {
                if (isStartFlag)
                {
                    return;//加载时不处理
                }
                GlobalFunctions.logOperation("下单默认量设置窗体商品选择操作");

                comboxCommodityList.Clear();
                this.comboBox_commondity.DataSource = null;
                this.textBox_buyNum.Text = "";
                this.textBox_saleNum.Text = "";
                UseContract info = comboBox_ShangPin.SelectedItem as UseContract;
                if (info != null)
                {
                    if (this.cmbtradeType_set.SelectedValue.ToString() == "0")
                    {
                        FuturesCodelist = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == info.FExchangeNo && p.FCommodityNo == info.FCommodityNo);
                        this.comboBox_commondity.DisplayMember = "code";
                        this.comboBox_commondity.DataSource = FuturesCodelist;
                    }
                    else if (this.cmbtradeType_set.SelectedValue.ToString() == "10")
                    {
                        FuturesCodelist = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == info.FExchangeNo && p.FCommodityNo == info.FCommodityNo);
                        this.comboBox_commondity.DisplayMember = "code";
                        this.comboBox_commondity.DataSource = FuturesCodelist;
                    }
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 保存、添加操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Copies the active tab into the shared fields, each tab with a fixed tradeCode:
            // stockHK "1" with exchange "HKEX", stockAM "3" with an empty exchange, futures "0"
            // with exchange and code from the combos. tradeType is the tab caption. When checkData
            // passes, the dictionary entry for the key is replaced and the table row is inserted
            // or updated.
            try
            {
                GlobalFunctions.logOperation("下单默认量设置窗体保存按钮操作");
                if (this.tabControlEx_type.SelectedTab == this.tabPage_stockHK)//港股
                {
                    tradeType = this.tabPage_stockHK.Text;
                    tradeCode = "1";
                    jiaoyisuo = "HKEX";
                    code = this.zdTextBox_searchStockHK.Text.Trim();
                    buynum = this.textBox_buyNum.Text.Trim();
                    salenum = this.textBox_saleNum.Text.Trim();
                }
                else if (this.tabControlEx_type.SelectedTab == this.tabPage_stockAM)//美股
                {
                    tradeType = this.tabPage_stockAM.Text;
                    tradeCode = "3";
                    jiaoyisuo = "";
                    code = this.zdTextBox_searchStockAM.Text.Trim();
                    buynum = this.zdTextBoxBack_stockAMbuynum.Text.Trim();
                    salenum = this.zdTextBoxBack_StockAMsalenum.Text.Trim();
                }
                else if (this.tabControlEx_type.SelectedTab == this.tabPage_Futures)//国际期货
                {
                    tradeType = this.tabPage_Futures.Text;
                    tradeCode = "0";
                    jiaoyisuo = this.comboBox_exchange.Text.Trim();
                    code = this.comboBox_commondity.Text.Trim();
                    buynum = this.zdTextBoxBack_FuturesBuynum.Text.Trim();
                    salenum = this.zdTextBoxBack_FuturesSalenum.Text.Trim();
                }
                // Validation reads the shared buynum and salenum fields set just above, so those
                // assignments must come first.
                if (checkData())
                {
                    SetXiaDanNumInfo tmpInfo = new SetXiaDanNumInfo();
                    SetXiaDanNumInfo info = new SetXiaDanNumInfo();
                    // Key format used by every reader and writer of XiaDanNumInfo, e.g. tradeCode
                    // "1" and code "C1" give "1:C1".
                    string key = tradeCode + ":" + code;

                    // Removing and then adding replaces any existing entry; the new
                    // SetXiaDanNumInfo assigned to tmpInfo is discarded, since the out parameter
                    // overwrites it.
                    GlobalValues.XiaDanNumInfo.TryRemove(key, out tmpInfo);

                    info.tradeType = this.tradeType;
                    info.tradeCode = this.tradeCode;
                    // For stockAM the exchange comes from exchangeStockAM, which checkData has
                    // just set from the stock lookup, and it is written back to jiaoyisuo so the
                    // table row gets the same value.
                    if (this.tabControlEx_type.SelectedTab != this.tabPage_stockAM)
                    {
                        info.jiaoyisuo_name = jiaoyisuo;
                    }
                    else
                    {
                        info.jiaoyisuo_name = this.exchangeStockAM;
                        this.jiaoyisuo = this.exchangeStockAM;
                    }
                    info.code = this.code;
                    info.buynum = this.buynum;
                    info.salenum = this.salenum;

                    GlobalValues.XiaDanNumInfo.TryAdd(key, info);
                    // Must follow the assignment to jiaoyisuo above so the table row shows the
                    // same exchange as the dictionary entry.
                    addORupdataList();
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            // Deletes the entry for the first selected grid row, or row 0 when none is selected,
            // after OK in the confirmation box. The table row is found by comparing column 3
            // (code) with grid cell 2 of that row, and only the first row with that code is
            // deleted. Its tradeCode and code rebuild the dictionary key. With no match the key
            // stays empty, so no entry is removed.
            try
            {
                GlobalFunctions.logOperation("下单默认量设置窗体删除按钮操作");
                string key2 = "";
                int index = 0;
                List<string> ListKey = new List<string>();

                if (this.dataGridView_Contractlist.Rows.Count > 0)
                {
                    for (int i = 0; i < this.dataGridView_Contractlist.Rows.Count; i++)
                    {
                        if (this.dataGridView_Contractlist.Rows[i].Selected)
                        {
                            index = i;
                            break;
                        }
                    }

                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                    {
                        for (int i = 0; i < setNumTable.Rows.Count; i++)
                        {
                            if (setNumTable.Rows[i][3].ToString() == this.dataGridView_Contractlist.Rows[index].Cells[2].Value.ToString())
                            {
                                key2 = setNumTable.Rows[i][1].ToString() + ":" + setNumTable.Rows[i][3].ToString();
                                this.tradeType = setNumTable.Rows[i][0].ToString();
                                this.tradeCode = setNumTable.Rows[i][1].ToString();
                                this.jiaoyisuo = setNumTable.Rows[i][2].ToString();
                                this.code = setNumTable.Rows[i][3].ToString();
                                this.buynum = setNumTable.Rows[i][4].ToString();
                                this.salenum = setNumTable.Rows[i][5].ToString();
                                // Rows here are added without AcceptChanges, so Delete takes them
                                // out of the table at once and Rows.Count drops by one.
                                setNumTable.Rows[i].Delete();
                                break;
                            }
                        }
                        SetXiaDanNumInfo tmpInfo = new SetXiaDanNumInfo();

                        GlobalValues.XiaDanNumInfo.TryRemove(key2, out tmpInfo);
                        // Reselects after the removal: when the deleted row was the last one the
                        // previous row is selected, otherwise the row that moved up into its
                        // place; e.g. with 3 rows, deleting index 2 leaves 2 rows and selects
                        // index 1.
                        if (this.dataGridView_Contractlist.Rows.Count == index)
                        {
                            this.dataGridView_Contractlist.Rows[index - 1].Selected = true;
                        }
                        else
                        {
                            this.dataGridView_Contractlist.Rows[index].Selected = true;
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("下单默认量设置窗体关闭按钮操作");
                // Close raises FormClosing, which writes the configuration file.
                this.Close();
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 校验
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            // Checks in order: buy quantity given and a positive int, sale quantity the same, then
            // for futures a non-empty exchange and code, and for both stock tabs a code that
            // getStockInfoStockHK resolves. The first failure shows its message, focuses the field
            // and returns false; an exception is logged and also gives false.
            bool isFlag = false;
            try
            {
                if (string.IsNullOrEmpty(buynum))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100190"));
                    setNumfocus(1);
                    return false;
                }
                int n;
                // TryParse fails on text such as "1.5" or values outside int range; zero and
                // negative numbers fail the second test.
                if (!int.TryParse(buynum, out n) || int.Parse(buynum) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100191"));
                    setNumfocus(1);
                    return false;
                }

                if (string.IsNullOrEmpty(salenum))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100192"));
                    setNumfocus(2);
                    return false;
                }
                if (!int.TryParse(salenum, out n) || int.Parse(salenum) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100193"));
                    setNumfocus(2);
                    return false;
                }
                if (this.tabControlEx_type.SelectedTab == this.tabPage_Futures)//如果是期货交易
                {
                    if (string.IsNullOrEmpty(this.comboBox_exchange.Text.Trim()))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100188"));
                        this.comboBox_exchange.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.comboBox_commondity.Text.Trim()))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100189"));
                        this.comboBox_commondity.Focus();
                        return false;
                    }                    
                }
                else
                {
                    // This local hides the code field, so the lookup uses the raw text of the
                    // search box rather than the value saved by btn_Save_Click.
                    string code = "";
                    if (this.tabControlEx_type.SelectedTab == this.tabPage_stockHK)//港股
                    {
                        code = this.zdTextBox_searchStockHK.Text.Trim();
                    }
                    else
                    {
                        code = this.zdTextBox_searchStockAM.Text.Trim();
                    }
                    stock = GlobalFunctions.getStockInfoStockHK(code);
                    if (stock == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                        if (this.tabControlEx_type.SelectedTab == this.tabPage_stockHK)//港股
                        {
                            this.zdTextBox_searchStockHK.Focus();
                        }
                        else
                        {
                            this.zdTextBox_searchStockAM.Focus();
                        }
                        return false;
                    }
                    // Set for both stock tabs, but btn_Save_Click uses it only for stockAM
                    // entries.
                    this.exchangeStockAM = stock.jiaoyisuo;
                    if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        // When the MarketType is StockHK and the lot size is non-zero, both
                        // quantities must be whole multiples of it; e.g. lot 100 rejects buy 250
                        // (250 % 100 = 50) and accepts buy 300 with sale 200. A lot size of 0
                        // skips the check.
                        if (GlobalFunctions.PaseInt(stock.FLotSize) != 0 && GlobalFunctions.PaseInt(buynum) % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", new string[] { stock.FLotSize }));
                            setNumfocus(1);
                            return false;
                        }
                        else if (GlobalFunctions.PaseInt(stock.FLotSize) != 0 && GlobalFunctions.PaseInt(salenum) % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", new string[] { stock.FLotSize }));
                            setNumfocus(2);
                            return false;
                        }
                    }
                }

                isFlag = true;

            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
            return isFlag;
        }

        /// <summary>
        /// Focuses a quantity box on the active tab: 1 selects the buy box and any other value the
        /// sale box.
        /// </summary>
        private void setNumfocus(int isflag)
        {
            try
            {
                if (this.tabControlEx_type.SelectedTab == this.tabPage_stockHK)//港股
                {
                    if (isflag == 1)
                    {
                        this.textBox_buyNum.Focus();
                    }
                    else
                    {
                        this.textBox_saleNum.Focus();
                    }
                }
                else if (this.tabControlEx_type.SelectedTab == this.tabPage_stockAM)//美股
                {
                    if (isflag == 1)
                    {
                        this.zdTextBoxBack_stockAMbuynum.Focus();
                    }
                    else
                    {
                        this.zdTextBoxBack_StockAMsalenum.Focus();
                    }
                }
                else if (this.tabControlEx_type.SelectedTab == this.tabPage_Futures)//国际期货
                {
                    if (isflag == 1)
                    {
                        this.zdTextBoxBack_FuturesBuynum.Focus();
                    }
                    else
                    {
                        this.zdTextBoxBack_FuturesSalenum.Focus();
                    }
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        #endregion

        /// <summary>
        /// 关闭窗体添加到配置文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormXiaDanNumSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Serialises every XiaDanNumInfo entry into the same six-field "@" line that
            // bindDataGrid reads, and saves the list to the .cfg file. The file is written when
            // the dictionary has entries, or when the table exists and is empty, so deleting all
            // rows still rewrites it. Either way the form is then unregistered with RemoveForm.
            try
            {
                GlobalFunctions.logOperation("下单默认量设置窗体关闭操作");
                List<string> xiaDanNumlist = new List<string>();
                string filename = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfXiaDanNumSet + ".cfg";
                if (GlobalValues.XiaDanNumInfo.Count > 0 || (setNumTable != null && setNumTable.Rows.Count == 0))
                {
                    foreach (string key in GlobalValues.XiaDanNumInfo.Keys)
                    {
                        BaseLib.Bean.SetXiaDanNumInfo obj = GlobalValues.XiaDanNumInfo[key];
                        // The field order here must match the column order bindDataGrid assigns,
                        // or values load into the wrong columns.
                        string xiaDanNum = obj.tradeType + "@" + obj.tradeCode + "@" + obj.jiaoyisuo_name + "@" + obj.code + "@"  + obj.buynum + "@" + obj.salenum;
                        xiaDanNumlist.Add(xiaDanNum);
                    }
                    GlobalFunctions.SaveXiaDanNumSet(xiaDanNumlist, filename);
                }
                GlobalFunctions.RemoveForm(this.AddKey);
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 列表双击，数据读取到面板控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_Contractlist_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Loads the double-clicked row back into the editing controls. CurrentRow.Index is
            // used as the table index, which assumes grid and table order match. Codes other than
            // "0", "1" and "3" change nothing.
            try
            {
                GlobalFunctions.logOperation("下单默认量设置窗体双击列表操作");
                int rowindex = this.dataGridView_Contractlist.CurrentRow.Index;
                string tradeCode = setNumTable.Rows[rowindex][1].ToString(); 
                string jiaoyisuo_name = setNumTable.Rows[rowindex][2].ToString();
                string code = setNumTable.Rows[rowindex][3].ToString();
                if (tradeCode == "0")//国际期货
                {
                    // Changing the tab runs tabControlEx_type_SelectedIndexChanged, which rebinds
                    // comboBox_exchange before the lookup below.
                    this.tabControlEx_type.SelectedTab = this.tabPage_Futures;
                    UseContract info = GlobalFunctions.getContractInfoFutures(code);
                    int index = -1;
                    // Finds the stored exchange in the bound list; when it is absent, only the
                    // combo text is set instead of a selection.
                    List<JiaoYiSuoInfo> jysList = comboBox_exchange.DataSource as List<JiaoYiSuoInfo>;
                    for (int i = 0; i < jysList.Count; i++)
                    {
                        if (jiaoyisuo_name == jysList[i].code)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        this.comboBox_exchange.Text = jiaoyisuo_name;
                    }
                    else
                    {
                        this.comboBox_exchange.SelectedIndex = index;
                    }
                        
                    // The ShangPin and commodity lookups depend on the change handlers having
                    // bound lists of UseContract. If a DataSource is null or of another type,
                    // reading Count throws and the exception is logged, so the later fields keep
                    // their old values.
                    int indexInfo = -1;
                    this.comboBox_ShangPin.Enabled = true;
                    List<UseContract> info1List = comboBox_ShangPin.DataSource as List<UseContract>;
                    for (int i = 0; i < info1List.Count; i++)
                    {
                        if (info.CommodityFName == info1List[i].CommodityFName)
                        {
                            indexInfo = i;
                            break;
                        }
                    }

                    if (indexInfo == -1)
                    {
                        this.comboBox_ShangPin.Text = info.CommodityFName;
                    }
                    else
                    {
                        this.comboBox_ShangPin.SelectedIndex = indexInfo;
                    }

                    int indexCode = -1;
                    List<UseContract> codeInfoList = comboBox_commondity.DataSource as List<UseContract>;
                    for (int i = 0; i < codeInfoList.Count; i++)
                    {
                        if (code == codeInfoList[i].code)
                        {
                            indexCode = i;
                            break;
                        }
                    }

                    if (indexCode == -1)
                    {
                        this.comboBox_commondity.Text = code;
                    }
                    else
                    {
                        this.comboBox_commondity.SelectedIndex = indexCode;
                    }

                    // Quantities are written last, because the tab change and the combo handlers
                    // above clear the quantity boxes.
                    this.zdTextBoxBack_FuturesBuynum.Text = setNumTable.Rows[rowindex][4].ToString();
                    this.zdTextBoxBack_FuturesSalenum.Text = setNumTable.Rows[rowindex][5].ToString();
                }
                else
                { 
                    if (tradeCode == "1" )//港股
                    {
                        // Selecting the tab first matters: the tab-change handler clears these
                        // boxes, so the row values must be written after it.
                        this.tabControlEx_type.SelectedTab = this.tabPage_stockHK;
                        this.zdTextBox_searchStockHK.Text = code;
                        this.textBox_buyNum.Text = setNumTable.Rows[rowindex][4].ToString();
                        this.textBox_saleNum.Text = setNumTable.Rows[rowindex][5].ToString();
                    }else  if (tradeCode == "3")//美股
                    {
                        this.tabControlEx_type.SelectedTab = this.tabPage_stockAM;
                        this.zdTextBox_searchStockAM.Text = code;
                        this.zdTextBoxBack_stockAMbuynum.Text = setNumTable.Rows[rowindex][4].ToString();
                        this.zdTextBoxBack_StockAMsalenum.Text = setNumTable.Rows[rowindex][5].ToString();
                    }
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 批量设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_listSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the batch form modally with this form as Owner, after registering it with
                // AddForm. Subscribing InfoHandler.Invoke binds the delegate that is current at
                // this moment; when nothing is subscribed to InfoHandler the access throws, the
                // exception is logged and the dialog is not shown.
                FormXiaDanNumSetList numlisFrom = new FormXiaDanNumSetList();
                numlisFrom.Owner = this;
                numlisFrom.InfoHandler += InfoHandler.Invoke;
                BaseLib.GlobalFunctions.AddForm(numlisFrom);
                numlisFrom.ShowDialog();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Gives the same buy and sell quantity to every entry of stockAddNumList. Each entry is
        /// stored with tradeCode "1", its MarketType as tradeType, and its own exchange and code,
        /// replacing the dictionary entry and updating or inserting the table row. checkData is not
        /// run on these values. With an empty list only buynum and salenum change.
        /// </summary>
        public void addListNum(string buyNum, string saleNum)
        {
            try
            {
                this.buynum = buyNum;
                this.salenum = saleNum;
                if (BaseLib.GlobalValues.stockAddNumList.Count > 0)
                {
                    for (int i = 0; i < BaseLib.GlobalValues.stockAddNumList.Count; i++)
                    {
                        this.tradeType = BaseLib.GlobalValues.stockAddNumList[i].MarketType;
                        tradeCode = "1";
                        jiaoyisuo = BaseLib.GlobalValues.stockAddNumList[i].jiaoyisuo;
                        code = BaseLib.GlobalValues.stockAddNumList[i].code;

                        SetXiaDanNumInfo tmpInfo = new SetXiaDanNumInfo();
                        SetXiaDanNumInfo info = new SetXiaDanNumInfo();
                        // Same "tradeCode:code" key as btn_Save_Click, so a batch entry replaces
                        // any earlier single setting for that code.
                        string key = tradeCode + ":" + code;

                        GlobalValues.XiaDanNumInfo.TryRemove(key, out tmpInfo);

                        info.tradeType = this.tradeType;
                        info.tradeCode = this.tradeCode;
                        info.jiaoyisuo_name = jiaoyisuo;
                        info.code = this.code;
                        info.buynum = this.buynum;
                        info.salenum = this.salenum;

                        GlobalValues.XiaDanNumInfo.TryAdd(key, info);
                        addORupdataList();
                    }
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Resets the tab being opened. The stock tabs clear their code, name and quantity boxes,
        /// and the batch button is visible only on the stockHK tab. The futures tab clears its
        /// quantities and rebuilds the exchange list with the same non-inner-futures filter that
        /// initExchange uses outside TradeType "1"/"6", selecting the first entry when any exist.
        /// </summary>
        private void tabControlEx_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.tabControlEx_type.SelectedTab == this.tabPage_stockHK)
                {
                    this.zdTextBox_searchStockHK.Text = "";
                    this.zdTextBoxBack_stockHKName.Text = "";
                    this.btn_listSet.Visible = true;
                    this.textBox_buyNum.Text = "";
                    this.textBox_saleNum.Text = "";
                }
                else if (this.tabControlEx_type.SelectedTab == this.tabPage_stockAM)
                {
                    this.zdTextBox_searchStockAM.Text = "";
                    this.zdTextBoxBack_stockAMName.Text = "";
                    this.btn_listSet.Visible = false;
                    this.zdTextBoxBack_stockAMbuynum.Text = "";
                    this.zdTextBoxBack_StockAMsalenum.Text = ""; 
                }
                else if (this.tabControlEx_type.SelectedTab == this.tabPage_Futures)
                {
                    // Unbinding before the shared list is cleared keeps the combo from showing the
                    // list while it changes.
                    this.comboBox_exchange.DataSource = null;
                    this.btn_listSet.Visible = false;
                    this.zdTextBoxBack_FuturesBuynum.Text = "";
                    this.zdTextBoxBack_FuturesSalenum.Text = "";

                    this.comboxJiaoYiSuoList.Clear();
                    for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                    {
                        JiaoYiSuoInfo info = GlobalValues.ExchangeList[i];
                        if (!GlobalFunctions.isInnerFuturesContract(info.code))
                        {
                            this.comboxJiaoYiSuoList.Add(info);
                        }
                    }
                    this.comboBox_exchange.DisplayMember = "code";
                    this.comboBox_exchange.DataSource = this.comboxJiaoYiSuoList;
                    if (this.comboBox_exchange.Items.Count > 0)
                    {
                        comboBox_exchange.SelectedIndex = 0;
                    }
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Takes the text before a full-width colon, e.g. "C1：Name" becomes "C1"; a colon at
        /// position 0 is not stripped, since the test is IndexOf &gt; 0. The name box is filled
        /// only when the lookup finds a stock and otherwise keeps its previous text. The stripped
        /// code is written back into the box.
        /// </summary>
        private void zdTextBox_searchStockHK_UserControlValueChanged(object sender, ZDTextBox.TextChangeEventArgs e)
        {
            try
            {
                string stockcode = this.zdTextBox_searchStockHK.Text;
                if (stockcode.IndexOf("：") > 0)
                {
                    stockcode = stockcode.Substring(0, stockcode.IndexOf("："));
                }
                stock = GlobalFunctions.getStockInfoStockHK(stockcode);
                if (stock != null)
                {
                    this.zdTextBoxBack_stockHKName.Text = stock.name;
                }
                this.zdTextBox_searchStockHK.Text = stockcode;
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Unlike the stockHK handler, no colon stripping is done; the raw text goes to the same
        /// getStockInfoStockHK lookup, and the name box changes only when a stock is found.
        /// </summary>
        private void zdTextBox_searchStockAM_UserControlValueChanged(object sender, ZDTextBox.TextChangeEventArgs e)
        {
            try
            {
                stock = GlobalFunctions.getStockInfoStockHK(this.zdTextBox_searchStockAM.Text);
                if (stock != null)
                {
                    this.zdTextBoxBack_stockAMName.Text = stock.name;
                }
            }
            catch (System.Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
    }
}
