/*
 * Shows a modal confirmation of a strategy order before it is sent. The caller passes an array of
 * order fields, and the constructor colors the form pink or pale green by the direction at index
 * 2. The Load handler clears the read-only text boxes, finds the strategy combination whose fCode
 * matches index 0, and hands it to fillDetail. fillDetail fills the grid with one row per leg
 * whose contract resolves, then copies indices 0 to 6 and the combination's maxNum into the boxes.
 * The Confirm button sets confirmFlag before closing, and FormClosing turns that flag into
 * DialogResult.OK, so every other way of closing reports Cancel. Each handler logs its exceptions
 * and swallows them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;

namespace VelnoVik
{
    public partial class FormStrategyOrderConfirm : DummyDoc, FormInterface
    {
        //窗体背景图
        private Image WinBackImage;
        //是否按下按钮
        private bool confirmFlag = false;
        //策略单设置的内容
        private String[] acceptList = new String[8];

        /// <summary>
        /// Extra key stored by setAddKey; it stays -1 until that method is called.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// sendList is kept by reference in place of the 8-element default array. It must hold
        /// indices 0 to 6: code, name, direction, open/close, order type, price and quantity,
        /// matching the text boxes they fill. A shorter or null array throws in this constructor or
        /// in fillDetail, where the exception is only logged.
        /// </summary>
        public FormStrategyOrderConfirm(String[] sendList)
        {
            try
            {
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                // Assigning through the property rather than the field runs changeFormBackGround
                // whenever the global image differs from the field's initial null.
                winBackImage = GlobalValues.background;
                acceptList = sendList;
                //初始化下单结算确认表格
                initDataGridView();
                // Only the exact string "买" gives the pink theme; any other direction text gives
                // pale green.
                if (acceptList[2] == "买")
                {
                    panel_Strategy.BackColor = Color.Pink;
                    panel_button.BackColor = Color.Pink;
                    groupBox_Top.BackColor = Color.Pink;
                    label_Seldetail.BackColor = Color.Pink;
                    Table_Detail.BackColor = Color.Pink;
                }
                else
                {
                    panel_Strategy.BackColor = Color.PaleGreen;
                    panel_button.BackColor = Color.PaleGreen;
                    groupBox_Top.BackColor = Color.PaleGreen;
                    label_Seldetail.BackColor = Color.PaleGreen;
                    Table_Detail.BackColor = Color.PaleGreen;
                }

            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }


        #region 页面加载

        #region 表格初始化
        /// <summary>
        /// 初始化下单设置
        /// </summary>
        public void initDataGridView()
        {
            try
            {
                //下单表格
                dataGrid_detail.BorderStyle = BorderStyle.None;
                dataGrid_detail.ReadOnly = true;
                dataGrid_detail.AllowDrop = true;
                // With auto-generation off, the grid shows only the columns defined by
                // InitColumns, whatever properties StartegyDetailInfo has.
                dataGrid_detail.AutoGenerateColumns = false;
                //设置表格的列
                dataGrid_detail.InitColumns(GlobalValues.ColumnDisplayFile_Strategy_Detail, false);
                dataGrid_detail.Margin = new Padding(0, 0, 0, 0);
                dataGrid_detail.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_detail.VirtualMode = true;
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        #endregion

        private void FormStrategyOrderConfirm_Load(object sender, EventArgs e)
        {
            try
            {
                // The boxes are cleared first, so a missing or empty combination leaves blank
                // fields instead of stale text.
                txt_StategyCode.Text = "";
                txt_StategyName.Text = "";
                txt_Direction.Text = "";
                txt_KaiPin.Text = "";
                txt_OrderType.Text = "";
                txt_Price.Text = "";
                txt_Number.Text = "";
                txt_MaxNumber.Text = "";
                // FirstOrDefault returns null when no combination's fCode equals acceptList[0],
                // and fillDetail then does nothing. If several combinations share the code, the
                // first one in the list wins.
                StrategyCombination combination = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fCode == acceptList[0]);
                fillDetail(combination);
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }

        public void fillDetail(StrategyCombination info)
        {
            try
            {
                // A null combination or one with no legs leaves the grid without a data source and
                // all text boxes blank.
                if (info != null && info.selfList.Count > 0)
                {
                    List<StartegyDetailInfo> detailList = new List<StartegyDetailInfo>();

                    for (int i = 0; i < info.selfList.Count; i++)
                    {
                        StartegyDetailInfo detailInfo = new StartegyDetailInfo();
                        //策略子单信息
                        StrategyDetailDef strategyDetail = info.selfList[i];
                        detailInfo.ContractNo = strategyDetail.code;
                        //合约信息
                        UseContract contractInfo = GlobalFunctions.getContractInfoByStrategyDetailDef(strategyDetail);
                        // A leg whose contract cannot be resolved is left out of the grid without
                        // notice. For example, a three-leg strategy with one unknown contract
                        // shows two rows, and the header fields are still filled.
                        if (contractInfo != null)
                        {
                            detailInfo.CommodityNo = contractInfo.FCommodityNo;
                            detailInfo.Direct = strategyDetail.SaleBuy;
                            detailInfo.LastTradeDate = contractInfo.FTradeMonth;
                            detailInfo.Model = strategyDetail.orderType;
                            detailInfo.Quantity = strategyDetail.quantity;
                            detailInfo.SeqId = GlobalFunctions.PaseInt(strategyDetail.indexNo);
                            //新增订单偏移配置及挂价偏差配置
                            detailInfo.orderMethod = strategyDetail.orderMethod;
                            detailInfo.priceTolerance = strategyDetail.priceTolerance;
                            //被动单
                            detailInfo.SuportQuantity = strategyDetail.SuportQuantity;
                            detailInfo.MinMove = strategyDetail.MinMove;
                            detailInfo.TimerOrder = strategyDetail.TimerOrder;
                            detailInfo.ZhiSunOrder = strategyDetail.ZhiSunOrder;
                            detailInfo.TimerPingCang = strategyDetail.TimerPingCang;
                            detailInfo.safeDeep = strategyDetail.safeDeep;
                            detailInfo.mainRange = strategyDetail.mainRange;
                            detailInfo.TimerOrderBeyondNum = strategyDetail.TimerOrderBeyondNum;
                            detailInfo.TimerPingCangBeyondNum = strategyDetail.TimerPingCangBeyondNum;
                            detailInfo.ZhiSunOrderBeyondNum = strategyDetail.ZhiSunOrderBeyondNum;
                            detailInfo.TimerOrderPriceBeyondNum = strategyDetail.TimerOrderPriceBeyondNum;
                            detailInfo.TimerOrderPrice = strategyDetail.TimerOrderPrice;
                            detailInfo.TimerOrderPriceTriggerNum = strategyDetail.TimerOrderPriceTriggerNum;
                            detailList.Add(detailInfo);
                        }
                    }
                    // The grid is bound to a fresh list on each call, so rows from an earlier call
                    // are replaced, not appended.
                    dataGrid_detail.DataSource = detailList;
                    this.txt_StategyCode.Text = acceptList[0];
                    this.txt_StategyName.Text = acceptList[1];
                    this.txt_Direction.Text = acceptList[2];
                    this.txt_KaiPin.Text = acceptList[3];
                    this.txt_OrderType.Text = acceptList[4];
                    this.txt_Price.Text = acceptList[5];
                    this.txt_Number.Text = acceptList[6];
                    // The maximum quantity comes from the combination, not from the caller's
                    // array, so index 7 of acceptList is never read.
                    this.txt_MaxNumber.Text = info.maxNum.ToString();
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        #endregion




        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略单确认窗体确定按钮操作");
                // The flag has to be set before Close, because Close raises FormClosing and that
                // handler reads the flag to choose the dialog result.
                confirmFlag = true;
                Close();
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略单确认窗体取消按钮操作");
                // confirmFlag stays false here, so FormClosing reports Cancel, the same as closing
                // from the title bar.
                Close();
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// 策略单确认窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormStrategyOrderConfirm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略单确认窗体关闭操作");
                // DialogResult is decided here rather than in the button handlers so that every
                // closing path sets it. confirmFlag is never reset, so once confirmed, any later
                // close of this instance also reports OK.
                if (confirmFlag)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }

        #region 实现窗体界面接口
        /// <summary>
        /// 实现窗体界面接口
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// The setter acts only on a different reference, so assigning the same image again does
        /// not redraw the background.
        /// </summary>
        public Image winBackImage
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



        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                switch (obj.InfoType)
                {

                };
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// 默认键
        /// </summary>
        /// <returns></returns>
        public int GetFromKey()
        {
            // Returns the fixed key for this form type, independent of AddKey.
            return 1035;
        }
        /// <summary>
        /// 设置附加键
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        #endregion

        public override void changeFormDisplay()
        {
            try
            {
                // BeginInvoke queues the language change on the UI thread and returns at once,
                // whereas changeFormBackGround waits for its work with Invoke.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }

        public virtual void changeFormBackGround()
        {
            // Invoke blocks the calling thread until the UI thread has applied the background. A
            // call from the constructor already runs on the creating thread, so it takes the
            // direct branch.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => {
                    GlobalFunctions.changeFormBackGround(this);
                }));

            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

    }
}
