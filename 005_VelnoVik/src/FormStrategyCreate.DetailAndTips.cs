/*
 * Turns the per-instrument control groups of the strategy form into strategy detail records, and
 * switches the form between new and modify modes. GetDetail reads the shared strategyId,
 * controlGroupDic and tradeDic. Its market branch picks the code type and trading credentials.
 * SetDetailControlEnable and BindControlTip only adjust the existing controls, and every helper
 * logs its exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;

namespace VelnoVik
{
    #region 下单
    public partial class FormStrategyCreate : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        private StrategyDetailDef GetDetail(ZDTextBoxBack control)
        {
            try
            {
                // An exception anywhere here, such as a control missing from either dictionary, is
                // caught below, and the method then returns an empty StrategyDetailDef.
                ControlGroup group = controlGroupDic[control];
                StrategyDetailDef detail = new StrategyDetailDef();
                detail.fKeyId = strategyId;
                // strategyId must hold at least two '~'-separated parts: the first part is the
                // user id and the second is the strategy code.
                detail.userId = detail.fKeyId.Split('~')[0];
                detail.fCode = detail.fKeyId.Split('~')[1];
                // indexNo is the 1-based position of this control among the controls whose text is
                // not empty, so the second filled control gives "2". A control with empty text
                // gives IndexOf -1, which becomes "0".
                detail.indexNo = (controlGroupDic.Where(x => !GlobalFunctions.isNull(x.Key.Text))
                    .Select(x => x.Key).ToList().IndexOf(control) + 1).ToString();
                detail.model = group.model;
                detail.exchangeNo = tradeDic[control].jiaoyisuo;
                detail.code = control.Text;
                // Any direction text other than the buy constant is stored as 2.
                detail.direct = group.Direction.Text == GlobalConstants.TRADE_BUYSALE_BUY ? 1 : 2;
                detail.priceTolerance = GlobalFunctions.PaseDecimal(group.PriceTolerance.Text);
                detail.quantity = GlobalFunctions.PaseDecimal(group.Quantity.Text);
                detail.priceType = GlobalFunctions.PaseInt(group.OrderType.SelectedValue.ToString());
                detail.mainRangeReal = 0;

                // The market type chooses codeType: "1" for outer futures, "2" for inner futures
                // and "3" for anything else. Each branch also sets the matching global trading
                // account.
                if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    detail.codeType = "1";
                    detail.tradeUserId = GlobalValues.CurrentUserFutures;
                    detail.tradeUserPwd = GlobalValues.CurrentUserPwdFutures;
                    detail.tradeBroker = "";
                    detail.tradeServer = GlobalValues.currFrontServer;
                }
                else if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    detail.codeType = "2";
                    detail.tradeUserId = GlobalValues.CurrentUserFuturesInner;
                    detail.tradeUserPwd = GlobalValues.CurrentUserPwdFuturesInner;
                    detail.tradeBroker = GlobalValues.CurrentUserBrokerIdFuturesInner;
                    detail.tradeServer = GlobalValues.CurrentUserTradeServerFuturesInner;
                }
                else
                {
                    // Markets other than the two futures types set only codeType and the spot user
                    // id.
                    detail.codeType = "3";
                    detail.tradeUserId = GlobalValues.CurrentUserSpot;
                }

                return detail;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                return new StrategyDetailDef();
            }
        }

        /// <summary>
        /// isNew controls the fields that identify the strategy and its instruments. canModify
        /// controls the order parameters of each group.
        /// </summary>
        private void SetDetailControlEnable(bool isNew, bool canModify)
        {
            try
            {
                //修改模式下，这些控件修改后没有意义
                treeView_codeList.Enabled = isNew;
                txt_strategyCode.ReadOnly = !isNew;
                txt_strategyName.ReadOnly = !isNew;
                btn_Set.Enabled = isNew;
                if (!isNew)
                {
                    // Collapsing the tree in modify mode hides the instrument list, which can't be
                    // edited in that mode.
                    treeView_codeList.CollapseAll();
                }

                //修改模式下：参数不可编辑
                //新建模式下：参数可编辑
                btn_direction.Enabled = canModify;
                foreach (ZDTextBoxBack control in controlGroupDic.Keys)
                {
                    // The code boxes are disabled in both modes, so instruments are only changed
                    // through the other controls.
                    control.Enabled = false;
                    ControlGroup group = controlGroupDic[control];
                    group.PictureBox.Visible = isNew;
                    group.OrderType.ReadOnly = !canModify;
                    group.PriceTolerance.Enabled = canModify;
                    group.Quantity.Enabled = canModify;
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        private void BindControlTip()
        {
            try
            {
                // Each checkbox gets a tooltip whose text is looked up by the resource key passed
                // here.
                GlobalValues.ZDToolTip.SetDescribe(chk_1, "FormStrategy_ControlTip_SuportQuantity",false);
                GlobalValues.ZDToolTip.SetDescribe(chk_2, "FormStrategy_ControlTip_SafeDeep", false);
                GlobalValues.ZDToolTip.SetDescribe(chk_3, "FormStrategy_ControlTip_MainRange", false);
                GlobalValues.ZDToolTip.SetDescribe(chk_4, "FormStrategy_ControlTip_ManualBeyondNum", false);
                GlobalValues.ZDToolTip.SetDescribe(chk_5, "FormStrategy_ControlTip_AutoGuaDanSeconds", false);
                GlobalValues.ZDToolTip.SetDescribe(chk_6, "FormStrategy_ControlTip_AutoZhiSunDot", false);
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }


        /// <summary>
        /// Returns null when either the info or its strategyInfo is missing; otherwise it delegates
        /// to the global trade-time lookup.
        /// </summary>
        private List<CommodityTradeTimeInfo> getStockTradeTimeInfo(StockInfo info)
        {
            if (info == null)
                return null;
            if (info.strategyInfo == null)
                return null;
            return GlobalFunctions.getTradeTimeList(info);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-managed components are released only on an explicit dispose, never from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
    #endregion
}
