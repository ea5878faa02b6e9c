/*
 * Dialog that creates a new price alarm for a stock or edits an existing one, storing the result
 * in the shared GlobalValues.AlarmSetListALL and AlarmSetList collections. The constructor used
 * sets the mode: an AlarmInfo puts the form in edit mode through alarmSetInfo, while a StockInfo
 * or a contract-changed notification preselects a stock. Load builds the comparison choices and
 * splits the trigger lookup's existing items into two lists: the HK list keeps every item, and the
 * AM list drops the first. Later stock changes rebind the lookup to the list for the stock's
 * market. Whenever the stock or the trigger changes, FillPrice or SetPrice prefills the threshold
 * from the matching quote field. OK checks the inputs, then adds or updates the alarm and closes.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.DraraVio;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenneLio
{
    /// <summary>
    /// Implements FormInterface so the host can register the form under AddKey, push contract
    /// changes through SendInfoToFrom, and read GetFromKey and TradeType.
    /// </summary>
    public class FormAlarmSet : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Trigger items used when the stock's MarketType is MarketType_StockHK; Load fills it with
        /// every item the trigger lookup held at that moment.
        /// </summary>
        List<ComboboxInfo> triggerPricelistHK = new List<ComboboxInfo>();
        /// <summary>
        /// Trigger items for every other market: the same items minus the first, so each entry sits
        /// one index lower than in triggerPricelistHK, which is why SetPrice uses indices shifted
        /// by one from FillPrice.
        /// </summary>
        List<ComboboxInfo> triggerPricelistAM = new List<ComboboxInfo>();
        /// <summary>
        /// Stock the alarm is for; OK reads its code and TradeType, so it must already be set by a
        /// constructor, the code box, SendInfoToFrom or getSockInfo before saving.
        /// </summary>
        public StockInfo stockInfo;
        /// <summary>
        /// Registration key set through setAddKey and handed to GlobalFunctions.RemoveForm when the
        /// form closes; stays -1 if never set.
        /// </summary>
        public int AddKey = -1;
        private ZDEnumCls.TradeKind frmMode = ZDEnumCls.TradeKind.Paper;
        /// <summary>
        /// Non-null means edit mode: Load copies its saved choices into the controls, and OK
        /// updates the stored alarm with the same alarmNo instead of adding a new one.
        /// </summary>
        public AlarmInfo alarmSetInfo = null;

        #region 窗体背景图片变化

        private Image WinBackImage;
        /// <summary>
        /// Setting a different image repaints the background; assigning the same reference again
        /// does nothing.
        /// </summary>
        public Image winBackImage
        {
            get { return this.WinBackImage; }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// Can be reached from a non-UI thread, so it runs the update on the form's thread through
        /// Invoke and returns, which keeps the update from running twice.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                } ));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }
        #endregion

        #region FormInterface 接口实现
        /// <summary>
        /// Returns a fixed key for this form type.
        /// </summary>
        public int GetFromKey()
        {
            return 2018;
        }
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        /***** 外部通知窗体更新数据  *****/
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Only InfoType_ContractChanged is handled, and other notifications are ignored.
                // The stock, code, name and threshold are refreshed, but the trigger lookup is not
                // rebound, so FillPrice reads the current index against whichever list is bound.
                if (obj.InfoType == GlobalConstants.InfoType_ContractChanged)
                {
                    stockInfo = obj.Info as StockInfo;
                    if (stockInfo != null)
                    {
                        txtStockCd.Text = stockInfo.code;
                        textBox_Name.Text = stockInfo.name;
                        textBox_alarmPrice.StockInfo = stockInfo;
                        FillPrice();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// Base constructor that builds the controls and applies the shared background; the
        /// StockInfo overload chains to it.
        /// </summary>
        public FormAlarmSet()
        {
            try
            {
                InitializeComponent();
                // Assigning through the property rather than the field is what triggers the
                // background repaint.
                this.winBackImage = GlobalValues.background;
                stockInfo = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Edit-mode constructor: resolves the stock from the alarm's code and TradeType so the
        /// threshold editor has its quote. A null info makes the lookup throw, and the exception is
        /// only logged.
        /// </summary>
        public FormAlarmSet(AlarmInfo info)
        {
            try
            {
                InitializeComponent();
                this.winBackImage = GlobalValues.background;
                alarmSetInfo = info;
                var _stock = GlobalFunctions.GetStockInfo(alarmSetInfo.alarmCode, alarmSetInfo.TradeType);
                stockInfo = _stock;
                textBox_alarmPrice.StockInfo = _stock;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Runs the base constructor first and then stores the stock; Load later writes its code
        /// into the code box.
        /// </summary>
        public FormAlarmSet(StockInfo stock)
            : this()
        {
            stockInfo = stock;
        }

        #endregion

        #region form基本事件

        /// <summary>
        /// Order matters here. The HK and AM lists must be captured from the lookup's current data
        /// source before edit mode rebinds it, and the saved indices are applied only after the
        /// right list is bound.
        /// </summary>
        private void FormAlarmSet_Load(object sender, EventArgs e)
        {
            try
            {
                linkLabel_selectCode.LinkColor = Color.Black;

                ///触发条件
                BindingList<ComboboxInfo> triggerCondition = new BindingList<ComboboxInfo>();
                // The display text is the key. The value strings are not read in this form because
                // OK stores SelectedIndex, so a saved alarmConpareFlag of 0 means >= and 1 means
                // <=.
                ComboboxInfo cond1 = new ComboboxInfo();
                cond1.key = ">=";
                cond1.value = "1";
                triggerCondition.Add(cond1);
                ComboboxInfo cond2 = new ComboboxInfo();
                cond2.key = "<=";
                cond2.value = "2";
                triggerCondition.Add(cond2);
                comboBox_compare.DataSource = triggerCondition;
                comboBox_compare.DisplayMember = "key";

                if (this.comboBox_triggerMethodAl_1 != null)
                {
                    //港股
                    this.triggerPricelistHK = new List<ComboboxInfo>();
                    //A股，窝轮
                    this.triggerPricelistAM = new List<ComboboxInfo>();
                    // Items are copied from the lookup's current DataSource. If it is not a
                    // BindingList<ComboboxInfo>, the cast gives null, Count throws, and the catch
                    // ends Load at this point.
                    BindingList<ComboboxInfo> _comboBox_triggerMethodAl_1_ds = this.comboBox_triggerMethodAl_1.DataSource as BindingList<ComboboxInfo>;
                    for (int i = 0; i < _comboBox_triggerMethodAl_1_ds.Count; i++)
                    {
                        this.triggerPricelistHK.Add(_comboBox_triggerMethodAl_1_ds[i]);
                        // Index 0 goes only to the HK list. For example, with five items the HK
                        // list gets indices 0–4, and the AM list gets the original 1–4 as its 0–3.
                        if (i != 0)
                        {
                            this.triggerPricelistAM.Add(_comboBox_triggerMethodAl_1_ds[i]);
                        }
                    }
                }

                if (alarmSetInfo != null)
                {
                    // Saved choices are restored only when the alarm's stock still resolves;
                    // otherwise no index is selected here.
                    if (GlobalFunctions.GetStockInfo(alarmSetInfo.alarmCode, alarmSetInfo.TradeType) != null)
                    {
                        linkLabel_selectCode.Visible = false;
                        this.txtStockCd.Text = alarmSetInfo.alarmCode;
                        this.textBox_Name.Text = alarmSetInfo.alarmName;
                        // For non-HK stocks the AM list is bound before the index is set, because
                        // alarmConparePrice was saved as an index into the list shown for that
                        // market.
                        if (stockInfo != null && stockInfo.MarketType != GlobalConstants.MarketType_StockHK)
                        {
                            comboBox_triggerMethodAl_1.DataSource = null;
                            comboBox_triggerMethodAl_1.DataSource = triggerPricelistAM;
                        }
                        comboBox_triggerMethodAl_1.SelectedIndex = alarmSetInfo.alarmConparePrice;
                        comboBox_compare.SelectedIndex = alarmSetInfo.alarmConpareFlag;
                        this.textBox_alarmPrice.Text = alarmSetInfo.alarmSetPrice;
                    }
                }
                else
                {
                    // New alarm: defaults to the first trigger and to >=.
                    comboBox_triggerMethodAl_1.SelectedIndex = 0;
                    comboBox_compare.SelectedIndex = 0;
                }

                // Covers both the StockInfo constructor and edit mode. Only the code is written
                // here, so on the StockInfo path the name box keeps its previous text.
                if (stockInfo != null)
                {
                    this.txtStockCd.Text = stockInfo.code;
                }
                // Adds a dropdown column bound to each lookup's DisplayMember; this runs on every
                // Load.
                comboBox_triggerMethodAl_1.Properties.Columns.Add(new LookUpColumnInfo(comboBox_triggerMethodAl_1.DisplayMember));
                comboBox_compare.Properties.Columns.Add(new LookUpColumnInfo(comboBox_compare.DisplayMember));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void linkLabel_selectCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens a modal contract picker owned by this form, after registering it with
                // GlobalFunctions.AddForm.
                FormSelectContract fsc = new FormSelectContract();
                GlobalFunctions.AddForm(fsc);
                fsc.Owner = this;
                fsc.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        // 确认增加预警信息
        private void button_OK_Click(object sender, EventArgs e)
        {
            //预警编号
            try
            {
                // Checks run in order and stop at the first failure, showing the text for that
                // message key and focusing the control at fault.
                if (string.IsNullOrEmpty(this.txtStockCd.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100404"));
                    linkLabel_selectCode.Focus();
                    return;
                }
                if (comboBox_triggerMethodAl_1.SelectedIndex < 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100132"));
                    comboBox_triggerMethodAl_1.Focus();
                    return;
                }
                if (comboBox_compare.SelectedIndex < 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100133"));
                    comboBox_compare.Focus();
                    return;
                }
                if (GlobalFunctions.isNull(this.textBox_alarmPrice.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100134"));
                    this.textBox_alarmPrice.Focus();
                    return;
                }

                decimal dTemp = 0.0M;
                // The price must parse as a decimal in the current culture, but the text is what
                // gets stored, not the parsed value.
                if (!decimal.TryParse(this.textBox_alarmPrice.Text, out dTemp))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100135"));
                    this.textBox_alarmPrice.Focus();
                    return;
                }

                // New alarm: alarmNo is built from the current time with the format
                // yyyyMMddhhmmss, and edit mode later finds the alarm by this value.
                if (alarmSetInfo == null)
                {
                    AlarmInfo info = new AlarmInfo();
                    info.alarmNo = DateTime.Now.ToString("yyyyMMddhhmmss");
                    info.alarmCode = stockInfo.code;
                    info.alarmName = this.textBox_Name.Text;
                    // The condition joins the three display texts. For example, a trigger text
                    // followed by >= and 12.5 becomes that trigger text plus ">=12.5".
                    info.alarmCondition = this.comboBox_triggerMethodAl_1.Text + this.comboBox_compare.Text + this.textBox_alarmPrice.Text;
                    // Indices rather than item values are saved, so Load can restore the
                    // selections by index.
                    info.alarmConparePrice = comboBox_triggerMethodAl_1.SelectedIndex;
                    info.alarmConpareFlag = comboBox_compare.SelectedIndex;
                    info.alarmSetPrice = this.textBox_alarmPrice.Text;
                    info.alarmStatus = GlobalFunctions.getTxtByKey("FormAlarmSet_alarmStatus");
                    info.alarmSetTime = DateTime.Now.ToString();
                    info.alarmUserID = GlobalValues.CurrentUserStockHK;
                    info.TradeType = this.stockInfo.TradeType;
                    // The alarm is appended to the full list but inserted at the front of
                    // AlarmSetList, so the newest alarm comes first there.
                    GlobalValues.AlarmSetListALL.Add(info);
                    GlobalValues.AlarmSetList.Insert(0, info);
                }
                else
                {
                    // Edit path: the stored alarm is found in AlarmSetList by alarmNo, removed
                    // from AlarmSetListALL, updated and appended again. It therefore moves to the
                    // end of AlarmSetListALL while AlarmSetList keeps its order. alarmNo,
                    // alarmUserID and TradeType are not changed.
                    AlarmInfo newAlarmInfo = GlobalValues.AlarmSetList.FirstOrDefault(p => p.alarmNo == alarmSetInfo.alarmNo);
                    string newAlarmCode = stockInfo.code;
                    GlobalValues.AlarmSetListALL.Remove(newAlarmInfo);
                    newAlarmInfo.alarmCode = newAlarmCode;
                    newAlarmInfo.alarmName = this.textBox_Name.Text;
                    newAlarmInfo.alarmCondition = this.comboBox_triggerMethodAl_1.Text + this.comboBox_compare.Text + this.textBox_alarmPrice.Text;
                    newAlarmInfo.alarmConparePrice = comboBox_triggerMethodAl_1.SelectedIndex;
                    newAlarmInfo.alarmConpareFlag = comboBox_compare.SelectedIndex;
                    newAlarmInfo.alarmSetPrice = this.textBox_alarmPrice.Text;
                    newAlarmInfo.alarmStatus = GlobalFunctions.getTxtByKey("FormAlarmSet_alarmStatus");
                    newAlarmInfo.alarmSetTime = DateTime.Now.ToString();
                    newAlarmInfo.alarmModifyStatus = "0";
                    GlobalValues.AlarmSetListALL.Add(newAlarmInfo);
                    // Leaves edit mode after the update.
                    alarmSetInfo = null;
                }
                // The form closes only after a successful save; an exception above is logged and
                // leaves the dialog open.
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets the stock and writes its code and name without rebinding the trigger list or
        /// refreshing the threshold.
        /// </summary>
        public void getSockInfo(StockInfo info)
        {
            try
            {
                stockInfo = info;
                this.txtStockCd.Text = stockInfo.code;
                this.textBox_Name.Text = stockInfo.name;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormAlarmSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unregisters the form with the key from setAddKey; every close path, including OK
                // and the close button, passes through here.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 控件事件
        /// <summary>
        /// Wired to the trigger lookup's EditValueChanged. Without a stock there is no quote to
        /// prefill.
        /// </summary>
        private void comboBox_triggerMethod_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (stockInfo != null)
                {
                    this.FillPrice();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void InitComboBoxTriggerMethod(string marketType)
        {
            try
            {
                if ((marketType == GlobalConstants.MarketType_StockHK && comboBox_triggerMethodAl_1.Count == 4) ||
                    (marketType == GlobalConstants.MarketType_StockAM && comboBox_triggerMethodAl_1.Count == 3))
                {
                    return;
                }
                comboBox_triggerMethodAl_1.DataSource = null;
                if (marketType == GlobalConstants.MarketType_StockHK)
                {
                    comboBox_triggerMethodAl_1.DataSource = triggerPricelistHK;
                }
                else if (marketType == GlobalConstants.MarketType_StockAM)
                {
                    comboBox_triggerMethodAl_1.DataSource = triggerPricelistAM;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Prefills the threshold for HK stocks, whose list keeps item 0; other markets go to
        /// SetPrice, whose indices are one lower. Each branch blanks the box when the quote field
        /// it checks equals GlobalConstants.Market_Space_Char. Price triggers set the spin to Price
        /// with no negatives, while the change triggers set it to Normal, allow negatives, step by
        /// 0.01 and clear the edit mask.
        /// </summary>
        private void FillPrice()
        {
            try
            {
                // Index map: 1 is currPrice, 2 buyPrice, 3 salePrice, 4 upDownPercent, 5 upDown,
                // and any other index, including 0, is nominalPrice.
                if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    if (comboBox_triggerMethodAl_1.SelectedIndex == 1)
                    {
                        if (stockInfo.buyPrice == GlobalConstants.Market_Space_Char)
                        {
                            this.textBox_alarmPrice.Text = "";
                        }
                        else
                        {
                            this.textBox_alarmPrice.Text = stockInfo.currPrice;
                            textBox_alarmPrice.CanFuShu = false;
                            textBox_alarmPrice.SpinEditType = SpinEditType.Price;
                        }
                    }
                    else if (comboBox_triggerMethodAl_1.SelectedIndex == 2)
                    {
                        if (stockInfo.salePrice == GlobalConstants.Market_Space_Char)
                        {
                            this.textBox_alarmPrice.Text = "";
                        }
                        else
                        {
                            this.textBox_alarmPrice.Text = stockInfo.buyPrice;
                            textBox_alarmPrice.CanFuShu = false;
                            textBox_alarmPrice.SpinEditType = SpinEditType.Price;
                        }
                    }
                    else if (comboBox_triggerMethodAl_1.SelectedIndex == 3)
                    {
                        if (stockInfo.salePrice == GlobalConstants.Market_Space_Char)
                        {
                            this.textBox_alarmPrice.Text = "";
                        }
                        else
                        {
                            this.textBox_alarmPrice.Text = stockInfo.salePrice;
                            textBox_alarmPrice.CanFuShu = false;
                            textBox_alarmPrice.SpinEditType = SpinEditType.Price;
                        }
                    }
                    else if (comboBox_triggerMethodAl_1.SelectedIndex == 4)
                    {
                        if (stockInfo.salePrice == GlobalConstants.Market_Space_Char)
                        {
                            this.textBox_alarmPrice.Text = "";
                        }
                        else
                        {
                            this.textBox_alarmPrice.Text = stockInfo.upDownPercent;
                            textBox_alarmPrice.SpinEditType = SpinEditType.Normal;
                            textBox_alarmPrice.CanFuShu = true;
                            textBox_alarmPrice.Properties.IsFloatValue = true;
                            textBox_alarmPrice.Properties.Increment = 0.01M;
                            ((RepositoryItemTextEdit)(textBox_alarmPrice.Properties)).Mask.EditMask = "";
                        }
                    }
                    else if (comboBox_triggerMethodAl_1.SelectedIndex == 5)
                    {
                        if (stockInfo.salePrice == GlobalConstants.Market_Space_Char)
                        {
                            this.textBox_alarmPrice.Text = "";
                        }
                        else
                        {
                            this.textBox_alarmPrice.Text = stockInfo.upDown;
                            textBox_alarmPrice.CanFuShu = true;
                            textBox_alarmPrice.Properties.IsFloatValue = true;
                            textBox_alarmPrice.Properties.Increment = 0.01M;
                            ((RepositoryItemTextEdit)(textBox_alarmPrice.Properties)).Mask.EditMask = "";
                            textBox_alarmPrice.SpinEditType = SpinEditType.Normal;
                        }
                    }
                    else
                    {
                        if (stockInfo.salePrice == GlobalConstants.Market_Space_Char)
                        {
                            this.textBox_alarmPrice.Text = "";
                        }
                        else
                        {
                            // Fills nominalPrice but keeps whatever spin settings the previous
                            // trigger left in place.
                            this.textBox_alarmPrice.Text = stockInfo.nominalPrice;
                        }
                    }
                }
                else
                {
                    SetPrice();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置价格
        /// </summary>
        private void SetPrice()
        {
            try
            {
                // Same mapping as FillPrice, shifted down by one because the AM list lacks HK item
                // 0: 0 is currPrice, 1 buyPrice, 2 salePrice, 3 upDownPercent, 4 upDown. For
                // example, HK index 3 and AM index 2 both fill salePrice. Any other index,
                // including -1, blanks the box.
                if (comboBox_triggerMethodAl_1.SelectedIndex == 0)
                {
                    if (stockInfo.buyPrice == GlobalConstants.Market_Space_Char)
                    {
                        this.textBox_alarmPrice.Text = "";
                    }
                    else
                    {
                        this.textBox_alarmPrice.Text = stockInfo.currPrice;
                        textBox_alarmPrice.CanFuShu = false;
                        textBox_alarmPrice.SpinEditType = SpinEditType.Price;
                    }
                }
                else if (comboBox_triggerMethodAl_1.SelectedIndex == 1)
                {
                    if (stockInfo.salePrice == GlobalConstants.Market_Space_Char)
                    {
                        this.textBox_alarmPrice.Text = "";
                    }
                    else
                    {
                        this.textBox_alarmPrice.Text = stockInfo.buyPrice;
                        textBox_alarmPrice.CanFuShu = false;
                        textBox_alarmPrice.SpinEditType = SpinEditType.Price;
                    }
                }
                else if (comboBox_triggerMethodAl_1.SelectedIndex == 2)
                {
                    if (stockInfo.salePrice == GlobalConstants.Market_Space_Char)
                    {
                        this.textBox_alarmPrice.Text = "";
                    }
                    else
                    {
                        this.textBox_alarmPrice.Text = stockInfo.salePrice;
                        textBox_alarmPrice.CanFuShu = false;
                        textBox_alarmPrice.SpinEditType = SpinEditType.Price;
                    }
                }
                else if (comboBox_triggerMethodAl_1.SelectedIndex == 3)
                {
                    if (stockInfo.salePrice == GlobalConstants.Market_Space_Char)
                    {
                        this.textBox_alarmPrice.Text = "";
                    }
                    else
                    {
                        this.textBox_alarmPrice.Text = stockInfo.upDownPercent;
                        textBox_alarmPrice.SpinEditType = SpinEditType.Normal;
                        textBox_alarmPrice.CanFuShu = true;
                        textBox_alarmPrice.Properties.IsFloatValue = true;
                        textBox_alarmPrice.Properties.Increment = 0.01M;
                        ((RepositoryItemTextEdit)(textBox_alarmPrice.Properties)).Mask.EditMask = "";
                    }
                }
                else if (comboBox_triggerMethodAl_1.SelectedIndex == 4)
                {
                    if (stockInfo.salePrice == GlobalConstants.Market_Space_Char)
                    {
                        this.textBox_alarmPrice.Text = "";
                    }
                    else
                    {
                        this.textBox_alarmPrice.Text = stockInfo.upDown;
                        textBox_alarmPrice.SpinEditType = SpinEditType.Normal;
                        textBox_alarmPrice.CanFuShu = true;
                        textBox_alarmPrice.Properties.IsFloatValue = true;
                        textBox_alarmPrice.Properties.Increment = 0.01M;
                        ((RepositoryItemTextEdit)(textBox_alarmPrice.Properties)).Mask.EditMask = "";
                    }
                }
                else
                {
                    this.textBox_alarmPrice.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SetFormColor()
        {
            try
            {
                this.panel_buttons.BackColor = GlobalValues.MainFontColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 接口
        /// <summary>
        /// The getter returns frmMode, which nothing in this form reassigns, so it reports Paper.
        /// </summary>
        public ZDEnumCls.TradeKind TradeType
        {
            get { return frmMode; }
            set
            {
            }
        }
        #endregion

        /// <summary>
        /// 添加合约代码改变事件
        /// </summary>
        private void txtStockCd_UserControlValueChanged(object sender, StockInfo e)
        {
            try
            {
                StockInfo info = e;
                // A resolved stock rebinds the trigger lookup to its market's list, resets to the
                // first trigger and prefills the threshold. A null value only clears the name and
                // leaves stockInfo as the previous stock.
                if (info != null)
                {
                    stockInfo = info;
                    textBox_alarmPrice.StockInfo = info;
                    this.txtStockCd.Text = info.code;
                    this.textBox_Name.Text = info.name;
                    comboBox_triggerMethodAl_1.DataSource = null;
                    if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        comboBox_triggerMethodAl_1.DataSource = triggerPricelistHK;
                    }
                    else
                    {
                        comboBox_triggerMethodAl_1.DataSource = triggerPricelistAM;
                    }
                    comboBox_triggerMethodAl_1.SelectedIndex = 0;
                    FillPrice();
                }
                else
                {
                    this.textBox_Name.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Container for designer components, disposed together with the form.
        /// </summary>
        private IContainer components = null;

        private Panel panel_alarm;
        private Label label_alarm_title;
        private TableLayoutPanel tableLayoutPanel_condition;
        private Label label_alarm_trigger;
        private Label label_contract;
        private Panel panel_conditionPrice;
        private LinkLabel linkLabel_selectCode;
        private Panel panel_buttons;
        private ZDSimpleButton button_OK;
        private ZDSimpleButton button_cancel;
        /// <summary>
        /// Trigger lookup; its data source switches between triggerPricelistHK and
        /// triggerPricelistAM depending on the stock's market.
        /// </summary>
        private ZDLookUpEdit comboBox_triggerMethodAl_1;
        /// <summary>
        /// Comparison lookup, bound in Load to the &gt;= and &lt;= items.
        /// </summary>
        private ZDLookUpEdit comboBox_compare;
        private ZDTextEdit textBox_Name;
        /// <summary>
        /// Threshold editor; FillPrice and SetPrice change its spin mode, sign rule, increment and
        /// mask for each trigger.
        /// </summary>
        private ZDSpinEdit textBox_alarmPrice;
        /// <summary>
        /// Stock code box with auto-match; its ValueChanged event drives
        /// txtStockCd_UserControlValueChanged.
        /// </summary>
        private ZDAutoMatchTextEdit txtStockCd;

        /// <summary>
        /// Disposes the designer container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a seven-column, six-row table. Row 1 holds the code and name, row 3 holds the
        /// trigger, the comparison and the threshold, and row 5 holds the button panel across all
        /// columns. It also wires the Load, FormClosing, button, trigger lookup and code box
        /// events.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_alarm = new Panel();
            this.tableLayoutPanel_condition = new TableLayoutPanel();
            this.txtStockCd = new ZDAutoMatchTextEdit();
            this.label_alarm_trigger = new Label();
            this.label_contract = new Label();
            this.panel_conditionPrice = new Panel();
            this.textBox_alarmPrice = new ZDSpinEdit();
            this.linkLabel_selectCode = new LinkLabel();
            this.panel_buttons = new Panel();
            this.button_cancel = new ZDSimpleButton();
            this.button_OK = new ZDSimpleButton();
            this.comboBox_triggerMethodAl_1 = new ZDLookUpEdit();
            this.comboBox_compare = new ZDLookUpEdit();
            this.textBox_Name = new ZDTextEdit();
            this.label_alarm_title = new Label();
            this.panel_alarm.SuspendLayout();
            this.tableLayoutPanel_condition.SuspendLayout();
            ((ISupportInitialize)(this.txtStockCd.Properties)).BeginInit();
            this.panel_conditionPrice.SuspendLayout();
            ((ISupportInitialize)(this.textBox_alarmPrice.Properties)).BeginInit();
            this.panel_buttons.SuspendLayout();
            ((ISupportInitialize)(this.comboBox_triggerMethodAl_1.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBox_compare.Properties)).BeginInit();
            ((ISupportInitialize)(this.textBox_Name.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_alarm
            // 
            this.panel_alarm.BackColor = Color.Transparent;
            this.panel_alarm.Controls.Add(this.tableLayoutPanel_condition);
            this.panel_alarm.Controls.Add(this.label_alarm_title);
            this.panel_alarm.Dock = DockStyle.Fill;
            this.panel_alarm.Location = new Point(0, 0);
            this.panel_alarm.Margin = new Padding(0);
            this.panel_alarm.Name = "panel_alarm";
            this.panel_alarm.Size = new Size(399, 123);
            this.panel_alarm.TabIndex = 2;
            // 
            // tableLayoutPanel_condition
            // 
            this.tableLayoutPanel_condition.BackColor = Color.Transparent;
            this.tableLayoutPanel_condition.ColumnCount = 7;
            this.tableLayoutPanel_condition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel_condition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 117F));
            this.tableLayoutPanel_condition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 7F));
            this.tableLayoutPanel_condition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel_condition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 7F));
            this.tableLayoutPanel_condition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 107F));
            this.tableLayoutPanel_condition.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_condition.Controls.Add(this.txtStockCd, 1, 1);
            this.tableLayoutPanel_condition.Controls.Add(this.label_alarm_trigger, 0, 3);
            this.tableLayoutPanel_condition.Controls.Add(this.label_contract, 0, 1);
            this.tableLayoutPanel_condition.Controls.Add(this.panel_conditionPrice, 5, 3);
            this.tableLayoutPanel_condition.Controls.Add(this.linkLabel_selectCode, 6, 1);
            this.tableLayoutPanel_condition.Controls.Add(this.panel_buttons, 0, 5);
            this.tableLayoutPanel_condition.Controls.Add(this.comboBox_triggerMethodAl_1, 1, 3);
            this.tableLayoutPanel_condition.Controls.Add(this.comboBox_compare, 3, 3);
            this.tableLayoutPanel_condition.Controls.Add(this.textBox_Name, 3, 1);
            this.tableLayoutPanel_condition.Dock = DockStyle.Fill;
            this.tableLayoutPanel_condition.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel_condition.Location = new Point(0, 18);
            this.tableLayoutPanel_condition.Margin = new Padding(0);
            this.tableLayoutPanel_condition.Name = "tableLayoutPanel_condition";
            this.tableLayoutPanel_condition.RowCount = 6;
            this.tableLayoutPanel_condition.RowStyles.Add(new RowStyle(SizeType.Absolute, 7F));
            this.tableLayoutPanel_condition.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel_condition.RowStyles.Add(new RowStyle(SizeType.Absolute, 7F));
            this.tableLayoutPanel_condition.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel_condition.RowStyles.Add(new RowStyle(SizeType.Absolute, 7F));
            this.tableLayoutPanel_condition.RowStyles.Add(new RowStyle(SizeType.Absolute, 47F));
            this.tableLayoutPanel_condition.Size = new Size(399, 105);
            this.tableLayoutPanel_condition.TabIndex = 11;
            // 
            // txtStockCd
            // 
            this.txtStockCd.ImeMode = ImeMode.Off;
            this.txtStockCd.Location = new Point(80, 7);
            this.txtStockCd.Margin = new Padding(0);
            this.txtStockCd.Name = "txtStockCd";
            this.txtStockCd.NeedResetSize = true;
            this.txtStockCd.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtStockCd.Properties.Appearance.Options.UseFont = true;
            this.txtStockCd.Properties.AutoHeight = false;
            this.txtStockCd.Properties.NullText = "";
            this.txtStockCd.Size = new Size(117, 24);
            this.txtStockCd.TabIndex = 103;
            this.txtStockCd.Tag = "HK";
            this.txtStockCd.TradeType = BaseLib.TradeType.StockHK;
            this.txtStockCd.UseCustomerStyle = true;
            this.txtStockCd.ValueChanged += new Action<object, StockInfo>(this.txtStockCd_UserControlValueChanged);
            // 
            // label_alarm_trigger
            // 
            this.label_alarm_trigger.AutoSize = true;
            this.label_alarm_trigger.Dock = DockStyle.Left;
            this.label_alarm_trigger.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_alarm_trigger.Location = new Point(0, 42);
            this.label_alarm_trigger.Margin = new Padding(0);
            this.label_alarm_trigger.Name = "label_alarm_trigger";
            this.label_alarm_trigger.Padding = new Padding(10, 0, 0, 0);
            this.label_alarm_trigger.Size = new Size(39, 28);
            this.label_alarm_trigger.TabIndex = 34;
            this.label_alarm_trigger.Text = "条件";
            this.label_alarm_trigger.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label_contract
            // 
            this.label_contract.AutoSize = true;
            this.label_contract.Dock = DockStyle.Left;
            this.label_contract.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_contract.Location = new Point(0, 7);
            this.label_contract.Margin = new Padding(0);
            this.label_contract.Name = "label_contract";
            this.label_contract.Padding = new Padding(10, 0, 0, 0);
            this.label_contract.Size = new Size(39, 28);
            this.label_contract.TabIndex = 14;
            this.label_contract.Text = "合约";
            this.label_contract.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel_conditionPrice
            // 
            this.panel_conditionPrice.Controls.Add(this.textBox_alarmPrice);
            this.panel_conditionPrice.Dock = DockStyle.Fill;
            this.panel_conditionPrice.Location = new Point(281, 42);
            this.panel_conditionPrice.Margin = new Padding(0);
            this.panel_conditionPrice.Name = "panel_conditionPrice";
            this.panel_conditionPrice.Size = new Size(107, 28);
            this.panel_conditionPrice.TabIndex = 75;
            // 
            // textBox_alarmPrice
            // 
            this.textBox_alarmPrice.IsIntData = false;
            this.textBox_alarmPrice.Location = new Point(0, 0);
            this.textBox_alarmPrice.Margin = new Padding(0);
            this.textBox_alarmPrice.Name = "textBox_alarmPrice";
            this.textBox_alarmPrice.NeedResetSize = true;
            this.textBox_alarmPrice.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox_alarmPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_alarmPrice.Properties.AutoHeight = false;
            this.textBox_alarmPrice.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.textBox_alarmPrice.Size = new Size(107, 24);
            this.textBox_alarmPrice.SpinEditType = SpinEditType.Price;
            this.textBox_alarmPrice.TabIndex = 79;
            this.textBox_alarmPrice.UseCustomerStyle = true;
            // 
            // linkLabel_selectCode
            // 
            this.linkLabel_selectCode.Anchor = AnchorStyles.Left;
            this.linkLabel_selectCode.AutoSize = true;
            this.linkLabel_selectCode.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_selectCode.Location = new Point(391, 15);
            this.linkLabel_selectCode.Name = "linkLabel_selectCode";
            this.linkLabel_selectCode.Size = new Size(53, 12);
            this.linkLabel_selectCode.TabIndex = 101;
            this.linkLabel_selectCode.TabStop = true;
            this.linkLabel_selectCode.Text = "选择代码";
            this.linkLabel_selectCode.Visible = false;
            this.linkLabel_selectCode.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_selectCode_LinkClicked);
            // 
            // panel_buttons
            // 
            this.panel_buttons.BackColor = SystemColors.Control;
            this.tableLayoutPanel_condition.SetColumnSpan(this.panel_buttons, 7);
            this.panel_buttons.Controls.Add(this.button_cancel);
            this.panel_buttons.Controls.Add(this.button_OK);
            this.panel_buttons.Dock = DockStyle.Fill;
            this.panel_buttons.Location = new Point(3, 80);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new Size(482, 41);
            this.panel_buttons.TabIndex = 102;
            // 
            // button_cancel
            // 
            this.button_cancel.Cursor = Cursors.Hand;
            this.button_cancel.Font = new Font("宋体", 9F);
            this.button_cancel.Location = new Point(214, 2);
            this.button_cancel.Margin = new Padding(62, 3, 3, 3);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(80, 28);
            this.button_cancel.TabIndex = 102;
            this.button_cancel.Text = "关 闭";
            this.button_cancel.UseCustomerStyle = true;
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Cursor = Cursors.Hand;
            this.button_OK.Font = new Font("宋体", 9F);
            this.button_OK.Location = new Point(103, 2);
            this.button_OK.Margin = new Padding(31, 3, 0, 3);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(80, 28);
            this.button_OK.TabIndex = 101;
            this.button_OK.Text = "确 定";
            this.button_OK.UseCustomerStyle = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // comboBox_triggerMethodAl_1
            // 
            this.comboBox_triggerMethodAl_1.IsNeedSetValue = true;
            this.comboBox_triggerMethodAl_1.Location = new Point(80, 42);
            this.comboBox_triggerMethodAl_1.Margin = new Padding(0);
            this.comboBox_triggerMethodAl_1.Name = "comboBox_triggerMethodAl_1";
            this.comboBox_triggerMethodAl_1.NeedResetSize = true;
            this.comboBox_triggerMethodAl_1.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_triggerMethodAl_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_triggerMethodAl_1.Properties.AppearanceDropDown.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_triggerMethodAl_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_triggerMethodAl_1.Properties.AutoHeight = false;
            this.comboBox_triggerMethodAl_1.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBox_triggerMethodAl_1.Properties.NullText = "";
            this.comboBox_triggerMethodAl_1.Size = new Size(117, 24);
            this.comboBox_triggerMethodAl_1.TabIndex = 105;
            this.comboBox_triggerMethodAl_1.UseCustomerStyle = true;
            this.comboBox_triggerMethodAl_1.EditValueChanged += new EventHandler(this.comboBox_triggerMethod_1_SelectedIndexChanged);
            // 
            // comboBox_compare
            // 
            this.comboBox_compare.IsNeedSetValue = true;
            this.comboBox_compare.Location = new Point(204, 42);
            this.comboBox_compare.Margin = new Padding(0);
            this.comboBox_compare.Name = "comboBox_compare";
            this.comboBox_compare.NeedResetSize = true;
            this.comboBox_compare.Properties.Appearance.BackColor = Color.Transparent;
            this.comboBox_compare.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_compare.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_compare.Properties.Appearance.Options.UseFont = true;
            this.comboBox_compare.Properties.AppearanceDropDown.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_compare.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_compare.Properties.AutoHeight = false;
            this.comboBox_compare.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBox_compare.Properties.NullText = "";
            this.comboBox_compare.Size = new Size(70, 24);
            this.comboBox_compare.TabIndex = 106;
            this.comboBox_compare.UseCustomerStyle = true;
            // 
            // textBox_Name
            // 
            this.tableLayoutPanel_condition.SetColumnSpan(this.textBox_Name, 3);
            this.textBox_Name.Location = new Point(204, 7);
            this.textBox_Name.Margin = new Padding(0);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.NeedResetSize = true;
            this.textBox_Name.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Name.Properties.Appearance.Options.UseFont = true;
            this.textBox_Name.Properties.AutoHeight = false;
            this.textBox_Name.Properties.ReadOnly = true;
            this.textBox_Name.Size = new Size(184, 24);
            this.textBox_Name.TabIndex = 108;
            this.textBox_Name.TabStop = false;
            this.textBox_Name.UseCustomerStyle = true;
            // 
            // label_alarm_title
            // 
            this.label_alarm_title.AutoSize = true;
            this.label_alarm_title.Dock = DockStyle.Top;
            this.label_alarm_title.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_alarm_title.Location = new Point(0, 0);
            this.label_alarm_title.Margin = new Padding(3);
            this.label_alarm_title.Name = "label_alarm_title";
            this.label_alarm_title.Padding = new Padding(0, 3, 0, 3);
            this.label_alarm_title.Size = new Size(101, 18);
            this.label_alarm_title.TabIndex = 0;
            this.label_alarm_title.Text = "预警触发条件设置";
            this.label_alarm_title.Visible = false;
            // 
            // FormAlarmSet
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(399, 123);
            this.Controls.Add(this.panel_alarm);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAlarmSet";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "预警设置";
            this.UseCustomerStyle = false;
            this.FormClosing += new FormClosingEventHandler(this.FormAlarmSet_FormClosing);
            this.Load += new EventHandler(this.FormAlarmSet_Load);
            this.panel_alarm.ResumeLayout(false);
            this.panel_alarm.PerformLayout();
            this.tableLayoutPanel_condition.ResumeLayout(false);
            this.tableLayoutPanel_condition.PerformLayout();
            ((ISupportInitialize)(this.txtStockCd.Properties)).EndInit();
            this.panel_conditionPrice.ResumeLayout(false);
            ((ISupportInitialize)(this.textBox_alarmPrice.Properties)).EndInit();
            this.panel_buttons.ResumeLayout(false);
            ((ISupportInitialize)(this.comboBox_triggerMethodAl_1.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBox_compare.Properties)).EndInit();
            ((ISupportInitialize)(this.textBox_Name.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
