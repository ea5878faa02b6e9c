/*
 * Shows a dialog for manually completing the legs of one strategy order and hands the chosen order
 * type back to its owner. The public constructor stores a WeiTuoInfo. On Load, Init fills the
 * labels with the strategy code, name and leg ratio, the filled quantities, the quantities still
 * to complete, and the leg quantities once completion is done. Init also fills manualOrderDic,
 * which DoOrder later reads, so the counterparty and market buttons depend on Load having run
 * first. DoOrder raises InfoHandler with the order and a limit or market InfoType, then closes the
 * window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;

namespace VelnoVik.Strategy
{
    /// <summary>
    /// 人工补腿下单窗口
    /// </summary>
    public partial class FormManualCompOrder : DummyDoc, FormInterface
    {
        /// <summary>
        /// 委托信息
        /// </summary>
        private WeiTuoInfo orderInfo = null;

        /// <summary>
        /// 待补腿合约信息
        /// </summary>
        private Dictionary<WeiTuoInfo, StockInfo> manualOrderDic = new Dictionary<WeiTuoInfo, StockInfo>();

        /// <summary>
        /// 下单时触发
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 构造函数
        /// </summary>
        private FormManualCompOrder()
        {
            InitializeComponent();

            winlanguage = GlobalValues.currentLanguage;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="orderInfo"></param>
        public FormManualCompOrder(WeiTuoInfo orderInfo) : this()
        {
            // Chaining to the private constructor builds the controls before the order is stored.
            // Init reads this field only when the window loads.
            this.orderInfo = orderInfo;
        }

        /// <summary>
        /// These FormInterface members are fixed: the key is always 0, and the two methods after it
        /// ignore their arguments.
        /// </summary>
        public int GetFromKey()
        {
            return 0;
        }

        public void SendInfoToFrom(InfoData obj)
        {
        }

        public void setAddKey(int addKey)
        {
        }

        /// <summary>
        /// 窗口load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormManualCompOrder_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                // This runs after Init, so the pending-quantity row stays dark red even if Init
                // returns early.
                this.label_ManualRatio_Title.ForeColor = Color.DarkRed;
                this.label_ManualRatio.ForeColor = Color.DarkRed;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // Without an order or its strategy, Init returns and the labels keep the
                // placeholder text set in InitializeComponent.
                if (orderInfo == null)
                {
                    return;
                }

                if (orderInfo.strategyInfo == null)
                {
                    return;
                }

                label_Code.Text = orderInfo.code;

                label_Name.Text = orderInfo.name;

                // One number per leg in selfList order. For example, leg quantities 2 and 1 show
                // as "2:1".
                label_Ratio.Text =
                    string.Join(":", 
                    orderInfo.strategyInfo.selfList.Select(x => x.quantity));

                if (!GlobalValues.isStrategyOnLocalFlag)
                {
                    StrategyGlobalFunctions.FillStrategyDetailFillNum(orderInfo);
                }

                // The active-leg count is net of its closing fills. A third entry is added only
                // when the strategy has more than two legs, so this row has as many numbers as the
                // ratio row.
                List<int> filledNumList = new List<int>()
                { 
                    orderInfo.zhudongFilledNum - orderInfo.zhudongPingcangFilledNum , 
                    orderInfo.beidongFilledNum
                };
                if (orderInfo.strategyInfo.selfList.Count > 2)
                {
                    filledNumList.Add(orderInfo.beidongFilledNum2);
                }
                label_FillRatio.Text = string.Join(":", filledNumList);

                // This replaces the empty dictionary from the field initializer. DoOrder reads
                // this same instance.
                manualOrderDic = GlobalFunctions.GetManualComplementOrderList(orderInfo);

                // Shows each entry's tradeNumber in the dictionary's enumeration order.
                label_ManualRatio.Text =
                    string.Join(":", 
                    manualOrderDic.Select(x => x.Key.tradeNumber));

                StrategyDetailDef firstDetail = orderInfo.strategyInfo.selfList[0];
                // Together with the floor below, this rounds the net active-leg fill up to whole
                // strategy units. For example, a fill of 7 with a first-leg quantity of 2 gives
                // floor 3 and remainder 1, so the count is 4. Ratio 2:1 then shows as 8:4.
                decimal divideResult = (orderInfo.zhudongFilledNum - orderInfo.zhudongPingcangFilledNum) % firstDetail.quantity;

                int strategyOrderNum = System.Convert.ToInt32(Math.Floor((orderInfo.zhudongFilledNum - orderInfo.zhudongPingcangFilledNum) / firstDetail.quantity));
                if (divideResult != decimal.Zero)
                {
                    strategyOrderNum++;
                }

                label_CompRatio.Text = string.Join(":",
                    orderInfo.strategyInfo.selfList.Select(x => x.quantity * strategyOrderNum));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="orderType"></param>
        private void DoOrder(string orderType)
        {
            try
            {
                List<string> codeList = new List<string>();
                // The supported-type check runs only for market orders. Limit orders never build a
                // list, so they skip the confirmation.
                if (orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET)
                {
                    // Entries whose tradeNumber parses to 0 are skipped, so those contracts never
                    // appear in the warning.
                    foreach (WeiTuoInfo w in manualOrderDic.Keys)
                    {
                        // 如果该合约下单手数为0，则跳过不下
                        if (GlobalFunctions.PaseInt(w.tradeNumber) == 0)
                        {
                            continue;
                        }

                        StockInfo s = manualOrderDic[w];
                        if (!GlobalFunctions.checkIsSupportOrderType(s.jiaoyisuo, s.commodityNo,
                            "2", "1"))
                        {
                            codeList.Add(s.code);
                        }
                    }
                }
                // The prompt lists each flagged contract code. Button2 is the default, so the safe
                // choice is to cancel, which returns without sending and leaves the window open.
                if (codeList.Count > 0 && MessageBox.Show(string.Format(
                    GlobalFunctions.getTxtByKey("Msg_Content_100600"), string.Join(",", codeList)),
                    GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }

                InfoData infoData = new InfoData();
                // Any orderType other than the limit constant is sent as a market order.
                infoData.InfoType = (orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT) ?
                    InfoType.Strategy_ManualComplementOrder_Limit :
                    InfoType.Strategy_ManualComplementOrder_Market;
                infoData.Info = orderInfo;
                // A subscriber must be attached before either order button is clicked. Otherwise
                // this call throws, the catch logs it, and the window stays open.
                InfoHandler.Invoke(this, new InfoEvent(infoData));

                // The window closes only after the event has been raised.
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 对价下单按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdButton_CounterpartyOrder_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrder(GlobalConstants.TRADE_ORDERTYPE_LIMIT);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 市价下单按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdButton_MarketOrder_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrder(GlobalConstants.TRADE_ORDERTYPE_MARKET);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdButton_Exit_Click(object sender, EventArgs e)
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
    }
}
