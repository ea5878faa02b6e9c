/*
 * Shows the current futures user's fund balance over time, between two picked dates, as a chart. A
 * search click checks the dates and packs them, with the client, into a SearchHistoryAccount
 * request. It raises InfoHandler with info type 2026 and shows a loading label and a cancel
 * button. The reply comes back through SendInfoToFrom as a bool; on success the chart is drawn
 * from GlobalValues.MoneyTrendInfoList. formStatus ties these together: 0 after load, 1 once a
 * request is sent, 2 after cancel. Closing logs the action and removes the form under AddKey.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BaseLib;
using CommonClassLib;
using BaseLib.TelnoRio.Controls;

namespace VelnoVik.search
{
    public partial class FormSearchMoneyTrend :ZDBaseForm, FormInterface
    {
        #region 成员与常值变量
        /// <summary>
        /// The search request leaves the form only through this event, so with no subscriber a
        /// search click just clears the chart and checks the dates.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;
        //来自哪个form的key
        public int AddKey = -1;
        /// <summary>
        /// Fixed key handed out by GetFromKey.
        /// </summary>
        public const int FORM_KEY = 1057;
        Image WinBackImage = null;
        /// <summary>
        /// 0 after load, 1 when a request has been raised, 2 once the user cancels; SendInfoToFrom
        /// drops replies while it is 2.
        /// </summary>
        private int formStatus = 0;
        #endregion

        #region constructor
        public FormSearchMoneyTrend()
        {
            InitializeComponent();
        }
        #endregion

        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                // The skin is reapplied only when a different image is assigned, so setting the
                // same image again does nothing.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        #region events
        private void FormSearchMoneyTrend_Load(object sender, EventArgs e)
        {
            lblInfo.Visible = false;
            this.btnCancel.Visible = false;
            moneyChart.Visible = false;
            this.formStatus = 0;
        }

        private void FormSearchMoneyTrend_FormClosing(object sender, FormClosingEventArgs e)
        {
            //释放资源
            GlobalFunctions.logOperation("资金走势图窗体关闭操作");
            // If setAddKey was never called, the default -1 is passed here.
            GlobalFunctions.RemoveForm(this.AddKey);
        }
        #endregion

        #region 操作及实现

        private bool CheckCondition()
        {
            // Only a start later than the end is rejected, so equal dates give a one-day range.
            if (DateTime.Compare(dtStartDt.Value, dtEndDt.Value) > 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100464"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return false;
            }
            return true;
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            // The old chart is cleared before the date check, so a failed check still leaves the
            // image empty.
            moneyChart.Image = null;
            if (!CheckCondition())
            {
                return;
            }
            NetInfo netInfo = new NetInfo();
            netInfo.code = CommonClassLib.CommandCode.SearchHistoryAccount;
            netInfo.clientNo = GlobalValues.CurrentUserFutures;
            // The start date travels in localSystemCode and the end date in systemCode, both as
            // yyyy-MM-dd text.
            netInfo.localSystemCode = dtStartDt.Value.ToString("yyyy-MM-dd");
            netInfo.systemCode = dtEndDt.Value.ToString("yyyy-MM-dd");
            if (InfoHandler != null)
            {
                InfoData objInfo = new InfoData();
                objInfo.InfoType = 2026;
                objInfo.Info = netInfo;
                // The cancel button sits 5 px right of the label, and the label is centred on it:
                // with a button 24 high and a label 14 high, the label's top is the button's top
                // plus 5.
                this.btnCancel.Left = this.lblInfo.Width + this.lblInfo.Left + 5;
                lblInfo.Top = this.btnCancel.Top + (this.btnCancel.Height - this.lblInfo.Height) / 2;
                lblInfo.Visible = true;
                this.btnCancel.Visible = true;
                this.moneyChart.Visible = false;
                InfoHandler(this, new InfoEvent(objInfo));
                // The status becomes 1 only after the handler has returned.
                formStatus = 1;
                GlobalFunctions.logSended("请求资金走势情报");
            }
        }
        #endregion

        #region FormInterface Members

        /// <summary>
        /// 换肤
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Marshals the skin change to the UI thread when called from another thread.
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
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void SendInfoToFrom(InfoData obj)
        {
            if (obj.InfoType == 2026)
            {
                // The reply to a cancelled request is dropped; the cancel click has already hidden
                // the loading controls.
                if (this.formStatus == 2)
                {
                    return;
                }
                // The payload for this type must be a bool, or the cast throws.
                bool success = (bool)obj.Info;
                this.lblInfo.Visible = false;
                this.btnCancel.Visible = false;
                if (success)
                {
                    // A line needs at least two points; with fewer, the message shows the count,
                    // which is 0 when the list is null.
                    if (GlobalValues.MoneyTrendInfoList == null || GlobalValues.MoneyTrendInfoList.Count < 2)
                    {
                        int count = GlobalValues.MoneyTrendInfoList == null ? 0 : GlobalValues.MoneyTrendInfoList.Count;
                        MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100695"), count), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    DrawGraphicByData();
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100694"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    this.lblInfo.Visible = false;
                    this.btnCancel.Visible = false;
                }
            }
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
        #endregion
        #region 图像绘制
        private Color GraphicBackColor = GlobalValues.MainBackColor; //背景色
        private Color GraphicForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
        private Color GraphicLineColor = Color.Red;
        private Color GraphicGridColor = Color.DarkRed;

        private void DrawGraphicByData()
        {
            this.moneyChart.Title = this.Text;
            this.moneyChart.TitleFont = GlobalValues.MainFont;
            this.moneyChart.AxisFont = GlobalValues.MainFont;
            this.moneyChart.IsShowXAxisGridLine = false;
            this.moneyChart.IsShowYAxisGridLine = true;
            // The chart background follows the form's own BackColor, so it matches the current
            // skin.
            this.moneyChart.GraphicBackColor = this.BackColor;
            this.moneyChart.FontColor = GraphicForeColor;
            this.moneyChart.AxisColor = GraphicForeColor;
            this.moneyChart.GraphicLineColor = GraphicLineColor;
            this.moneyChart.GridLineColor = GraphicGridColor;
            // X values come from FundDate in yyyy-MM-dd form and Y values from FBalance in ##0
            // form.
            this.moneyChart.DrawGraphy<SettleClientBaseInfo>(GlobalValues.MoneyTrendInfoList, "FundDate", "yyyy-MM-dd", "FBalance", "##0",2,5);
            moneyChart.Visible = true;
        }
        #endregion
        /// <summary>
        /// 关闭－按钮事件
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing raises FormClosing, which logs the action and removes the form from the
                // global registry.
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The request is not withdrawn; the form only marks itself cancelled so that a later
            // reply is ignored.
            this.formStatus = 2;
            this.lblInfo.Visible = false;
            this.btnCancel.Visible = false;
        }
    }
}
