/*
 * Shows a ten-level market view for one stock by stacking five child panels: base info, market
 * info, price levels, broker and fill detail. The shared BaseForm.handler raises
 * SelectedStockInfoChanged; the handler here assigns CurrentStockInfo, whose setter calls
 * SwitchStockInfo to push the stock into every panel and send a market data request. The
 * subscription is added in Load and removed in OnFormClosed. GroupId decides whether a form
 * follows the shared selection: -1 makes SwitchStockInfo ignore the stock, so the setter and
 * layout restore set it to 0 for the length of the switch.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls.Custom.MultiLevel;
using BaseLib.TelnoRio.Forms;
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FenneLio.FormMarket
{
    /// <summary>
    /// 十档行情窗体
    /// </summary>
    public partial class FormMarketMultiLevel : FormMarketBaseForm
    {
        /// <summary>
        /// Default form width: 267 scaled to the screen DPI by ToDpiSize.
        /// </summary>
        public static int DefaultWidth = ZDExtensionMethods.ToDpiSize(267);

        //是否显示关闭按钮
        public static bool CanHide = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormMarketMultiLevel()
        {
            InitializeComponent();
        }

        #region 窗体方法

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZDMultiLevelControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Subscribing in Load, not in the constructor, pairs with the unsubscribe in
                // OnFormClosed, so the form gets notifications only while it is open.
                BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                // Pulls in the stock that is already selected, since no change event comes for a
                // selection made before this form opened.
                Handler_SelectedStockInfoChanged();
                this.mlBaseInfoControl1.ShowSwitchButton = BaseForm.IsDefaultLayoutForm;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                base.OnFormClosed(e);
                // The handler is shared and outlives this form, so leaving the delegate attached
                // would keep calling into a closed form.
                BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion
        #region 窗体属性
        
        #region 重写行情
        /// <summary>
        /// 返回当前行情对象
        /// </summary>
        public override StockInfo CurrentStockInfo
        {
            set
            {
                // This check also ends the recursion: SwitchStockInfo assigns CurrentStockInfo
                // again with the same value, which returns here at once.
                if (currentStockInfo == value)
                    return;
                currentStockInfo = value;
                int oldGroupId = GroupId;
                // SwitchStockInfo skips any form whose GroupId is -1, so the group is set to 0 for
                // this call and restored afterwards to force the panels to update.
                GroupId = 0;
                this.SwitchStockInfo(value);
                GroupId = oldGroupId;
            }
            get
            {
                return currentStockInfo; 
            }
        }
        #endregion


        #endregion

        #region layout接口
        
        /// <summary>
        /// 获取当前对象内容块的信息
        /// </summary>
        /// <param name="contentNode">内容块的标签名称</param>
        public override void GetContentInfoToXmlList(XElement contentNode)
        {
            try
            {
                // With no stock, ?. yields null, and SetElementValue with null removes the element
                // instead of writing an empty one.
                contentNode.SetElementValue("Code", this.currentStockInfo?.code);
                contentNode.SetElementValue("TradeType", this.currentStockInfo?.TradeType.ToString());
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 恢复当前对象内容块的信息
        /// </summary>
        /// <param name="node"></param>
        public override void RestoreContentInfoFromXml(XElement node)
        {
            try
            {
                string code = node.GetValue("Code");
                // Stops early when the saved layout has no code, leaving the form empty.
                if (code.IsNull())
                    return;
                // A missing or unknown TradeType name makes Enum.Parse throw; the catch logs it
                // and no stock is restored.
                TradeType tradeType = (TradeType)Enum.Parse(typeof(TradeType), node.GetValue("TradeType"));
                StockInfo stock = GlobalFunctions.GetStockInfo(code, tradeType);
                int oldGrid = GroupId;
                GroupId = 0;
                this.CurrentStockInfo = stock;
                GroupId = oldGrid;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        #endregion
        #region 事件
        private void ZDMultiLevelControl_SizeChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 行情切换的通知方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Handler_SelectedStockInfoChanged(object sender, MarketChangedEventArgs e)
        {
            try
            {
                // Nothing changes when IsSwitchingMarket rejects the event.
                if (!IsSwitchingMarket(e))
                    return;
                this.CurrentStockInfo = BaseForm.handler.CurrSelectedStockInfo;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        void Handler_SelectedStockInfoChanged()
        {
            // Wraps the current selection and this form's GroupId in event args so the same
            // filtering runs as for a real event.
            this.Handler_SelectedStockInfoChanged(BaseForm.handler, new MarketChangedEventArgs(BaseForm.handler.CurrSelectedStockInfo,GroupId));
        }
        /// <summary>
        /// 行情的数据切换
        /// </summary>
        /// <param name="stock"></param>
        private void SwitchStockInfo(StockInfo stock)
        {
            try
            {
                GlobalFunctions.logOperation("同步行情selectStockByStockInfo！");
                // A GroupId of -1 leaves the panels showing their old stock.
                if (GroupId == -1)
                    return;                                         //单独窗体的情况不处理
                this.CurrentStockInfo = stock;
                this.mlBaseInfoControl1.SetMarketInfo(stock);
                this.mlMarketInfoControl1.SetMarketInfo(stock);
                this.mlPriceListControl1.SetMarketInfo(stock);
                this.mlBrokerControl1.SetMarketInfo(stock);
                this.mlFillDetailControl1.SetMarketInfo(stock);
                // The broker panel is shown only for futures and stays hidden when there is no
                // stock.
                this.mlBrokerControl1.Visible = (currentStockInfo != null && currentStockInfo.TradeType == TradeType.Futures);
                if (currentStockInfo == null)
                    return;
                // The fill-detail event is raised only when the code differs from the one last
                // requested, so switching back to the same contract does not fire it again.
                if(GlobalValues.oldRequestMarketFilledInfoContractCode != currentStockInfo.code)
                {
                    GlobalValues.oldRequestMarketFilledInfoContractCode = currentStockInfo.code;
                    DummyDoc.TriggerEvent(this, 1199);
                }
                // Runs for every non-null stock, even when the contract code has not changed.
                this.BaseForm.SendMarketDataRequestMessageReal();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion

        #region 窗体重写方法
        /// <summary>
        /// Refreshes the base-info, market-info, price-list and fill-detail panels after the base
        /// class changes the skin.
        /// </summary>
        public override void changeFormSkinNo()
        {
            base.changeFormSkinNo();
            this.mlBaseInfoControl1.RefreshStyle();
            this.mlMarketInfoControl1.RefreshStyle();
            this.mlPriceListControl1.RefreshStyle();
            this.mlFillDetailControl1.RefreshStyle();
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        /// <param name="floatFlag"></param>
        public override void SetRequestMarketList(bool floatFlag)
        {
            try
            {
                if (this.currentStockInfo == null)
                    return;
                // floatFlag chooses the list: the layout's float list when true, otherwise the
                // handler's ten-level list. A null stock adds nothing.
                if (floatFlag)
                    LayoutHandler.RequestFloatMarketList10.Add(this.currentStockInfo);
                else
                    BaseForm.handler.RequestMarketList10.Add(this.currentStockInfo);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion

        #region 蒙层
        private void mlBaseInfoControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void mlMarketInfoControl1_Paint(object sender, PaintEventArgs e)
        {
            // Draws solid top and bottom lines in the configured border color; the left and right
            // sides use None, so nothing is drawn there.
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle,
            this.BackColor, 1, ButtonBorderStyle.None,//left
             GlobalValues.SystemColorConfig.DefaultBorderColor, 1, ButtonBorderStyle.Solid,//top 
             this.BackColor, 1, ButtonBorderStyle.None,//right
             GlobalValues.SystemColorConfig.DefaultBorderColor, 1, ButtonBorderStyle.Solid);//bottom
        }

        private void mlPriceListControl1_Paint(object sender, PaintEventArgs e)
        {
            // Only the bottom edge is solid, which draws a separator under the price levels; the
            // broker panel below uses the same style.
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle,
            this.BackColor, 1, ButtonBorderStyle.None,//left
            GlobalValues.SystemColorConfig.DefaultBorderColor, 1, ButtonBorderStyle.None,//top
            this.BackColor, 1, ButtonBorderStyle.None,//right
            GlobalValues.SystemColorConfig.DefaultBorderColor, 1, ButtonBorderStyle.Solid);//bottom
        }

        private void mlBrokerControl1_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle,
            this.BackColor, 1, ButtonBorderStyle.None,//left
            GlobalValues.SystemColorConfig.DefaultBorderColor, 1, ButtonBorderStyle.None,//top
            this.BackColor, 1, ButtonBorderStyle.None,//right
            GlobalValues.SystemColorConfig.DefaultBorderColor, 1, ButtonBorderStyle.Solid);//bottom
        }

        private void mlPriceListControl1_OnMarketLevelClick(object sender, ZDMarketLevelClickEventArgs e)
        {
            // Adds this form's group to the click before passing it to the shared handler, so the
            // receivers can tell which group it came from.
            e.GroupId = GroupId;
            BaseForm.handler.OnMarketLevelClickEvent(sender, e);
        }
        #endregion
    }
}
