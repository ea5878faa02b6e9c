/*
 * Lets the user change the price and quantity of one existing order (a GuaDanInfo) and hands the
 * result to whoever listens on InfoHandler. The constructor stores the order and applies the
 * current language and background. The Load handler then fills the two text boxes through
 * initData. The spinner handlers step those boxes using stock info looked up from info.code. The
 * quantity box drops its thousand separators while focused and gets them back on leaving. On
 * confirm, the original order fields plus the edited text go into a ModifyInfo, which is
 * serialized into a NetInfo and raised as InfoType.ModifyStockCN_Send_ModifyInfo, so a subscriber
 * must be attached to InfoHandler before the button is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace VelnoVik
{
    public partial class FormModifyStockCN : DummyDoc, FormInterface
    {
        /// <summary>
        /// 添加Key值,用于判断进入此窗体从那个窗体进入,子窗体忽略改值
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// 修改订单信息
        /// </summary>
        public GuaDanInfo info;

        /// <summary>
        /// Backing field for winBackImage. It starts as null, so the first non-null assignment
        /// always triggers a background change.
        /// </summary>
        private System.Drawing.Image WinBackImage;    //窗体背景图

        /// <summary>
        /// 数据发送事件
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormModifyStockCN(GuaDanInfo guadan)
        {
            // Controls are created before the background setter runs below, because that setter
            // calls changeFormBackGround on this form.
            InitializeComponent();
            winlanguage = GlobalValues.currentLanguage;
            // Assigns through the property rather than the field, so changeFormBackGround runs
            // whenever the global image differs from the current one.
            winBackImage = GlobalValues.background;
            // initData skips filling when this is null. The click and spinner handlers read its
            // members directly, so with a null order they end in their catch blocks and only log.
            info = guadan;
        }

        #region 修改窗体背景图相关
        /// <summary>
        /// 获取或设置 窗体背景图
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                // This is a reference comparison, so assigning the same Image object again does
                // not redraw the background.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// 修改窗体背景图
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Invoke blocks until the UI thread has applied the change. The return stops the same
            // update from also running on the calling thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => GlobalFunctions.changeFormBackGround(this)));
                return;
            }

            GlobalFunctions.changeFormBackGround(this);
        }
        #endregion

        /// <summary>
        /// 语言改变
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // Unlike the background path, the language update is queued with BeginInvoke, so a
                // caller off the UI thread does not wait for it.
                if (InvokeRequired)
                    BeginInvoke(ChangeLanguageDelegate);
                else
                    GlobalFunctions.changeFormLanguage(this);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        #region 实现的接口函数
        /// <summary>
        /// 实现返回唯一的KEY
        /// </summary>
        /// <returns>返回key值</returns>
        public int GetFromKey()
        {
            // A constant key that identifies this form type to FormInterface callers; every
            // instance returns the same value.
            return 1029;
        }
        /// <summary>
        /// 数据处理,子窗体数据处理
        /// </summary>
        /// <param name="obj">需要处理的数据</param>
        public void SendInfoToFrom(InfoData obj)
        {
        }

        /// <summary>
        /// 设置addKey值
        /// </summary>
        /// <param name="addKey">addKey值</param>
        public void setAddKey(int addKey)
        {
            // AddKey stays at -1 until a caller sets it here.
            AddKey = addKey;
        }
        #endregion

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initData()
        {
            try
            {
                if (info != null)
                {
                    // The quantity is shown through getTextFomatting (thousand separators, going
                    // by the Enter/Leave handlers), while the price string is shown unchanged.
                    textBox_ModifyHK_OrderNumber.Text = GlobalFunctions.getTextFomatting(info.tradeNumber);
                    textBox_ModifyHK_OrderPrice.Text = info.tradePrice;
                    // Both boxes get the same stock info looked up from the order code.
                    textBox_ModifyHK_OrderNumber.stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                    textBox_ModifyHK_OrderPrice.stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                    textBox_ModifyHK_OrderNumber.IsIntData = true;
                    // This overrides the designer's IsIntData = true for the price box so that
                    // decimal prices can be typed; the quantity box stays integer-only.
                    textBox_ModifyHK_OrderPrice.IsIntData = false;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 验证委托数据
        /// </summary>
        /// <returns>验证是否成功</returns>
        private bool checkData()
        {
            return true;
        }

        #region 界面操作响应函数
        /// <summary>
        /// 点击确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ModifyHK_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票改单窗体修改按钮操作");
                if (checkData())
                {
                    ModifyInfo m_info = new ModifyInfo();
                    m_info.accountNo = info.accountNo;
                    m_info.buySale = info.buySale;
                    m_info.code = info.code;
                    m_info.exchangeCode = info.jiaoyisuo_code;
                    m_info.filledNumber = info.okNumber;
                    // Commas are stripped because the Leave handler reinserts them, so a displayed
                    // "1,200" is sent as "1200". The price text is sent exactly as typed.
                    m_info.modifyNumber = this.textBox_ModifyHK_OrderNumber.Text.Replace(",", "");
                    m_info.modifyPrice = this.textBox_ModifyHK_OrderPrice.Text;
                    // No new trigger price is sent; the order's existing triggerPrice is still
                    // carried in triggerPrice below.
                    m_info.modifyTriggerPrice = "";
                    m_info.orderNo = info.orderNo;
                    m_info.orderNumber = info.tradeNumber;
                    m_info.orderPrice = info.tradePrice;
                    m_info.priceType = info.priceType;
                    m_info.tradeType = "1";
                    m_info.triggerPrice = info.triggerPrice;
                    // When isTradeStockCN is true, the user is CurrentUser and the NetInfo account
                    // is the order's own account. Otherwise CurrentUserStockCN fills both, and
                    // clientNo is also set from FormTradeStockCN.userType.
                    if (GlobalValues.isTradeStockCN)
                    {
                        m_info.userId = GlobalValues.CurrentUser;
                    }
                    else
                    {
                        m_info.userId = GlobalValues.CurrentUserStockCN;
                    }
                    NetInfo netInfo = new NetInfo();
                    // The modify request travels as the string from MyToString, tagged with the
                    // ModifyStockHK command code and the order's local and system numbers.
                    netInfo.infoT = m_info.MyToString();
                    netInfo.code = CommandCode.ModifyStockHK;
                    netInfo.exchangeCode = info.jiaoyisuo_code;
                    netInfo.localSystemCode = info.localNo;
                    netInfo.systemCode = info.systemNo;
                    if (GlobalValues.isTradeStockCN)
                    {
                        netInfo.accountNo = info.accountNo;
                    }
                    else
                    {
                        netInfo.accountNo = GlobalValues.CurrentUserStockCN;
                        netInfo.clientNo = FormTradeStockCN.userType;
                    }

                    InfoData infod = new InfoData();
                    infod.Info = netInfo;
                    infod.InfoType = InfoType.ModifyStockCN_Send_ModifyInfo;
                    // The request is only raised to subscribers; the form does not close itself
                    // after sending.
                    InfoHandler(this,new InfoEvent(infod));
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 取消改单窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ModifyHK_Cancel_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("国内股票改单窗体取消按钮操作");
            // Closes without raising InfoHandler, so nothing is sent.
            Close();
        }

        /// <summary>
        /// 委托价格上下改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_ModifyHK_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票改单窗体委托价格上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                // The stock info is looked up again on every spin. If the lookup or the sender
                // cast gives null, the spin has no effect on the price box.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                if (numericUpDown != null && stockInfo != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedPrice(this.textBox_ModifyHK_OrderPrice, numericUpDown, stockInfo, true);
                }
            }
            catch (Exception exce)
            {
                GlobalFunctions.logException(exce);
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormModifyHK_Load(object sender, EventArgs e)
        {
            try
            {
                initData();
            }
            catch (Exception exce)
            {
                GlobalFunctions.logException(exce);
            }
        }

        /// <summary>
        /// 港股改单窗体委托数量上下变动操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_ModifyHK_OrderNumber_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股改单窗体委托数量上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                if (numericUpDown != null && stockInfo != null)
                {
                    ZDTextBoxBack textBox = textBox_ModifyHK_OrderNumber;
                    textBox.stockInfo = stockInfo;
                    // The box's stockInfo is refreshed before stepping, and a step of 1 is passed
                    // for each spin of the quantity.
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox, numericUpDown, 1, false);
                }
            }
            catch (Exception exce)
            {
                GlobalFunctions.logException(exce);
            }
        }
        /// <summary>
        /// 点击委托数量文本框时，文本框去除逗号分隔符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_ModifyHK_OrderNumber_Enter(object sender, EventArgs e)
        {
            try
            {
                // Removes separators so the user edits plain digits, for example "12,000" becomes
                // "12000"; the Leave handler restores the formatting.
                string orderNumterStr = textBox_ModifyHK_OrderNumber.Text;
                orderNumterStr = orderNumterStr.Replace(",", "");
                textBox_ModifyHK_OrderNumber.Text = orderNumterStr;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 委托数量文本框离开时，添加逗号分隔符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_ModifyHK_OrderNumber_Leave(object sender, EventArgs e)
        {
            try
            {
                // Reformats whatever was typed. The modify click strips the commas again before
                // sending, so the displayed format never reaches the request.
                textBox_ModifyHK_OrderNumber.Text = GlobalFunctions.getTextFomatting(textBox_ModifyHK_OrderNumber.Text);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
