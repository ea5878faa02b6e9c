/*
 * Keeps the strategy form's look and login-dependent panels in step with the application's global
 * state. Skin changes go through changeFormSkinNo, which applies the global skin, then
 * setFormColor's per-control palette, then fixed grid fonts. On load the form runs initData,
 * subscribes to fund updates, shows login state for spot and both futures types, picks local or
 * server strategy mode, and raises one info event through its own InfoHandler. Login transitions
 * arrive in Futures_OnLoginStateChanged, which loads or drops strategy data and then calls
 * LoginShow to toggle user labels, holding/fill tab pages and fund labels. Fund labels read
 * GlobalValues collections through ZiJinDataChangedHandle, which marshals itself onto the UI
 * thread.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.XtraEditors;
using TelnoRio;
using FenneLio;
using static BaseLib.GlobalFunctions;
using Utils = BaseLib.Utils;

namespace VelnoVik
{
    public partial class FormStrategy3 : DummyDoc, FormInterface
    {

        #region  皮肤更改

        /// <summary>
        /// Entry point for a skin switch. When called from a non-UI thread it hands the work to
        /// ChangeSkinNODelegate through Invoke, which blocks until the UI thread is done. On the UI
        /// thread it restyles the form in place.
        /// </summary>
        public override void changeFormSkinNo()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(ChangeSkinNODelegate, null);
                }
                else
                {
                    Dictionary<Control, Color> dic = new Dictionary<Control, Color>();
                    dic.Add(labelP1, labelP1.BackColor);
                    dic.Add(labelP2, labelP2.BackColor);
                    dic.Add(labelP3, labelP3.BackColor);
                    Dictionary<Control, Color> dic1 = new Dictionary<Control, Color>();
                    dic1.Add(label7, label7.ForeColor);
                    dic1.Add(label12, label12.ForeColor);
                    dic1.Add(label35, label35.ForeColor);
                    dic1.Add(zdTextBoxBack3, zdTextBoxBack3.ForeColor);
                    // The global skin routine runs first and setFormColor second, so the form's
                    // own palette overrides anything the shared routine set on the same controls.
                    BaseLib.GlobalFunctions.changeFormSkinNo(this);
                    setFormColor();

                    this.zdLabelControl_StrategyStatick.BackColor = BaseLib.GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    // Fonts are reassigned after both color passes. The strategy list gets 10.5 pt
                    // and the other grids get 9 pt.
                    dgv_StrategyList.Font = new Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                        ((byte)(134)));
                    this.dgv_OrderList.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                        ((byte)(134)));
                    this.dgv_OrderListDetail.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                        ((byte)(134)));
                    this.dgv_HoldList.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                        ((byte)(134)));
                    this.dgv_FillList.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                        ((byte)(134)));
                    this.dgv_RunLog.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                        ((byte)(134)));
                    this.dgv_fill_in_total.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                        ((byte)(134)));
                    this.dgv_fill_in_detail.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                      ((byte)(134)));
                    this.dgv_holdList_out.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                     ((byte)(134)));
                    this.dgv_holdList_in.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                      ((byte)(134)));
                    this.dgv_fill_out_total.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                       ((byte)(134)));
                    this.dgv_fill_out_detail.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
                      ((byte)(134)));
                }
            }
            catch (Exception exc)
            {
                // Failures are only logged, so a skin change that throws partway leaves the
                // controls handled so far restyled and the rest unchanged.
                GlobalFunctions.logException(exc);
            }
        }
        /// <summary>
        /// Applies the trade palette from SystemColorConfig. Splitters get the grid line color,
        /// grids get the trade style, and panels and their children get the default back color with
        /// black text. A few controls are set to white at the end. It is called from
        /// changeFormSkinNo after the global skin pass.
        /// </summary>
        private void setFormColor()
        {
            try
            {
                this.splitter1.BackColor = BaseLib.GlobalValues.SystemColorConfig.TradeGridLineColor;
                this.splitter2.BackColor = BaseLib.GlobalValues.SystemColorConfig.TradeGridLineColor;
                this.splitter3.BackColor = BaseLib.GlobalValues.SystemColorConfig.TradeGridLineColor;
                this.splitter_hold_fill.BackColor = BaseLib.GlobalValues.SystemColorConfig.TradeGridLineColor;
                this.splitter_RunLog.BackColor = BaseLib.GlobalValues.SystemColorConfig.TradeGridLineColor;

                this.dgv_StrategyList.setStyle(GlobalValues.DrabetorGe, true);
                this.dgv_OrderList.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                this.dgv_OrderListDetail.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                this.dgv_HoldList.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                this.dgv_holdList_in.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                this.dgv_holdList_spot.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                this.dgv_holdList_out.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                this.dgv_FillList.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                this.dgv_fill_in_total.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                this.dgv_fill_in_detail.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                this.dgv_FillList_spot.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                this.dgv_fill_out_total.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                this.dgv_fill_out_detail.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                
                this.dgv_RunLog.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                // Run log rows wrap text and auto-size to their displayed cells, so a long log
                // message spans several lines instead of being cut off. Users may still drag row
                // heights.
                this.dgv_RunLog.AllowUserToResizeRows = true;
                this.dgv_RunLog.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.dgv_RunLog.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                // Repaints the show/hide strip immediately after the run log grid is restyled.
                this.panel_runLogShowHide.Refresh();

                this.panel_orderList.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_orderListDetail.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_bottom_holdFill.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_bottom_holdFill.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_RunLog.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_runlog_showhideContainer.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_runLogShowHide.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.tabPage_StrategyRunLog.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.tabPage_fillOut.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_RunLog.BorderColor = GlobalValues.DataGridGridColor;
                this.btn_CancelAll.RefreshStyle(true);
                this.btn_CancelSelected.RefreshStyle(true);

                this.button_Modify.RefreshStyle(true);
                this.button_ManualComplementOrder.RefreshStyle(true);

                this.checkBox1.RefreshStyle(true);
                this.checkBox_needConfirm.RefreshStyle(true);
                this.checkBox2.RefreshStyle(true);
                this.chk_Qtzz.RefreshStyle(true);
                this.checkBox_showOrderOnly.RefreshStyle(true);

                this.btn_CancelBeiDong.RefreshStyle(true);
                this.button_ModifyBeiDong.RefreshStyle(true);

                this.checkBox_showOrderDeatilOnly.RefreshStyle(true);
                this.checkBox4.RefreshStyle(true);

                this.chk_ShowFirstRow.RefreshStyle(true);

                this.panel1.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_FormStrategy1.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_active.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_passive.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_passive2.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.panel_strategyOrderSettings.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;

                // Each loop walks only the direct children of its panel, because Controls is not
                // recursive. Controls nested one level deeper keep their previous colors.
                foreach (Control item in this.panel1.Controls)
                {
                    item.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    item.ForeColor = Color.Black;
                }
                
                foreach (Control item in this.panel_strategyOrderSettings.Controls)
                {
                    item.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    item.ForeColor = Color.Black;
                }
                foreach (Control item in this.panel_active.Controls)
                {
                    item.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    item.ForeColor = Color.Black;
                }
                foreach (Control item in this.panel_passive.Controls)
                {
                    item.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    item.ForeColor = Color.Black;
                }
                foreach (Control item in this.panel_passive2.Controls)
                {
                    item.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    item.ForeColor = Color.Black;
                }
                foreach (Control item in this.panel_FormStrategy1.Controls)
                {
                    item.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    item.ForeColor = Color.Black;
                }
                this.labelP1.BackColor= GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.labelP1.ForeColor = Color.Black;
                this.labelP2.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.labelP2.ForeColor = Color.Black;
                this.labelP3.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.labelP3.ForeColor = Color.Black;
                this.labelP1.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.labelP1.ForeColor = Color.Black;
                this.labelP2.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.labelP2.ForeColor = Color.Black;
                this.labelP3.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.labelP3.ForeColor = Color.Black;

                this.zdLabelControl_StrategyStatick.BackColor = BaseLib.GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.zdLabelControl_StrategyStatick.ForeColor = Color.Black;
                foreach (Control item in this.panel_outer.Controls)
                {
                    item.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    item.ForeColor = Color.Black;
                }
                foreach (Control item in this.panel_inner.Controls)
                {
                    item.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    item.ForeColor = Color.Black;
                }

                // These white overrides must stay after the loops. If any of these controls is a
                // direct child of a panel looped above, the loops would otherwise leave it with
                // black text or the default back color.
                this.zdButton_buy.ForeColor = Color.White;
                this.zdButton_sale.ForeColor = Color.White;
                this.zdTextBoxBack1.BackColor = Color.White;
                this.zdTextBoxBack2.BackColor = Color.White;
                this.zdTextBoxBack3.BackColor = Color.White;
                this.comboBox_KaiPing_type1.BackColor = Color.White;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        #endregion
        #region 界面初始化

        /// <summary>
        /// Form load handler. It removes one designer-generated control, then runs initData. After
        /// that it configures the lookup combo, subscribes to fund changes, shows login state,
        /// chooses local or server strategy mode and raises the startup info event, in that order.
        /// </summary>
        private void FormStrategy_Load(object sender, EventArgs e)
        {
            //描述：remove掉自动生成的按钮
            Control needRemoveCtrl = null;
            // If several top-level controls contain the text "请选", only the last one found is
            // removed. This scan sits outside the try block, so an exception here is not caught by
            // the handler below.
            foreach (Control contr in this.Controls)
            {
                if (contr.Text.Contains("请选"))
                {
                    needRemoveCtrl = contr;
                }
            }
            this.Controls.Remove(needRemoveCtrl);
            try
            {
                logOperation("》》》初始化控件数据开始FormStrategy_Load");
                // Control data is initialized before the combo columns are added and before the
                // fund event is subscribed.
                initData();
                logOperation("》》》初始化控件数据结束FormStrategy_Load");
                comboBox_KaiPing_type1.DisplayMember = "DisplayText";
                comboBox_KaiPing_type1.ValueMember = "value";
                comboBox_KaiPing_type1.Properties.PopupFormMinSize = new Size(10, 0);
                // The lookup combo shows the "DisplayText" field, binds "value", and has a single
                // column. The popup minimum size of width 10 and height 0 lets the popup shrink to
                // its content.
                comboBox_KaiPing_type1.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(comboBox_KaiPing_type1.DisplayMember));
                // The handler checks InvokeRequired itself, so ZiJinDataChanged may be raised from
                // any thread.
                GlobalValues.ZiJinDataChanged += ZiJinDataChangedHandle;
                // All three flags are passed together. LoginShow(TradeType) tests each flag
                // bitwise, so one call refreshes spot, outer futures and inner futures.
                LoginShow(TradeType.Spot | TradeType.Futures | TradeType.FuturesInner);
                // Strategies run locally for any config value other than "1".
                GlobalValues.isStrategyOnLocalFlag = "1" != getIniValueFromDic("common", "common_strategy_server_type_flag", GlobalValues.SelfParamSetConfig);
                // Server mode needs both the config value "1" and CanUseServerVersionStrategy. If
                // either is missing, the form falls back to local mode.
                if (!GlobalValues.CanUseServerVersionStrategy && !GlobalValues.isStrategyOnLocalFlag)
                {
                    GlobalValues.isStrategyOnLocalFlag = true;
                }

                String text = "";
                // The button caption names the mode the user can switch to. In local mode it uses
                // the switch-to-server text, and in server mode the switch-to-client text.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    text = getTxtByKey("panel_button_SwitchServer");
                }
                else
                {
                    text = getTxtByKey("panel_button_SwitchClient");
                }
                // The passive cancel and modify buttons are shown only when strategies run
                // locally.
                btn_CancelBeiDong.Visible = button_ModifyBeiDong.Visible = GlobalValues.isStrategyOnLocalFlag;
                button_SwitchServer.Text = text;
                InfoData tZD_Strategy_info = new InfoData();
                tZD_Strategy_info.InfoType = 1232;
                // Pushes a synthetic InfoData of type 1232 through this form's own InfoHandler.
                // The same handling used for incoming info events therefore runs once at load.
                InfoHandler(this, new InfoEvent(tZD_Strategy_info));
                logOperation("》》》初始化FormStrategy_Load完成");


                // Fixes the split container at 1498 by 334 after initialization.
                splitContainer1.Size = new Size(1498, 334);

                // Buy and sell button text is set to white again after load, on top of whatever
                // the earlier initialization applied.
                zdButton_buy.ForeColor = Color.White;
                zdButton_sale.ForeColor = Color.White;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reacts to an account login state change. The sender is cast to AccountDataInfo. A sender
        /// of any other type gives null, and the resulting exception is logged by the catch. Only
        /// Futures and FuturesInner are handled; every other trade type returns at once.
        /// </summary>
        void Futures_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                AccountDataInfo data = sender as AccountDataInfo;
                TradeType type = data.TradeType;
                bool isBeginLogin = false;
                switch (type)
                {
                    case TradeType.Futures:
                        // The visibility of the login label is the form's record of whether that
                        // account is logged in.
                        isBeginLogin = this.label_loginOut.Visible;
                        break;
                    case TradeType.FuturesInner:
                        isBeginLogin = this.label_loginIn.Visible;
                        break;
                    default:
                        return;
                }
                // The code acts only on a transition. A visible label with a state still Login, or
                // a hidden label with a state not Login, means nothing changed, so the method
                // returns. Example: label_loginOut is visible and a Futures event arrives with a
                // state other than Login. The code then calls LogOutStrategyData(Futures), then
                // LoginShow(Futures, false), which hides the label and both outer tabs.
                if (isBeginLogin)
                {
                    if (data.LoginState == BaseLib.AccountState.Login)
                    {
                        return;
                    }
                }
                else
                {
                    if (data.LoginState != BaseLib.AccountState.Login)
                    {
                        return;
                    }
                }
                if (isBeginLogin)
                {
                    LogOutStrategyData(type);
                }
                else
                {
                    // On a fresh login, strategy data for that account type is requested before
                    // the labels and tabs are shown.
                    RequestStrategyData(type);
                    this.needConfirm = false;
                    needConfirm = true;
                }
                LoginShow(type, !isBeginLogin);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows or hides the login UI for each flag set in type, according to an explicit show
        /// value. Off the UI thread it re-calls itself through Invoke with the same arguments and
        /// returns. Futures controls label_loginOut and the outer holding and fill tabs at index 3.
        /// FuturesInner controls label_loginIn and the inner tabs at index 1. Spot only refreshes
        /// its funds.
        /// </summary>
        void LoginShow(TradeType type, bool show)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        LoginShow(type, show);
                    }), null);
                    return;
                }

                if ((type & TradeType.Futures) == TradeType.Futures)
                {
                    this.label_loginOut.Visible = show;
                    // The label text is always set from the current user name, even when the label
                    // is being hidden.
                    this.label_loginOut.Text = GlobalValues.CurrentUserFutures;
                    ZiJinDataChangedHandle(TradeType.Futures);
                    ShowHideTabPage(tab_HoldList, tabPage_holdOut, show, 3);
                    ShowHideTabPage(tab_FillList, tabPage_fillOut, show, 3);
                }
                if ((type & TradeType.FuturesInner) == TradeType.FuturesInner)
                {
                    this.label_loginIn.Visible = show;
                    this.label_loginIn.Text = GlobalValues.CurrentUserFuturesInner;
                    ZiJinDataChangedHandle(TradeType.FuturesInner);
                    ShowHideTabPage(tab_HoldList, tabPage_holdIn, show, 1);
                    ShowHideTabPage(tab_FillList, tabPage_fillIn, show, 1);
                }
                if ((type & TradeType.Spot) == TradeType.Spot)
                {
                    ZiJinDataChangedHandle(TradeType.Spot);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Derives show from whether the current user name for each type is empty, using isNull,
        /// instead of taking it as a parameter. Unlike the two-argument overload it does not check
        /// InvokeRequired, so it expects to run on the UI thread, as it does from the load handler.
        /// </summary>
        void LoginShow(TradeType type)
        {
            try
            {
                if ((type & TradeType.Futures) == TradeType.Futures)
                {
                    bool show = !GlobalFunctions.isNull(GlobalValues.CurrentUserFutures);
                    this.label_loginOut.Visible = show;
                    this.label_loginOut.Text = GlobalValues.CurrentUserFutures;
                    ZiJinDataChangedHandle(TradeType.Futures);
                    ShowHideTabPage(tab_HoldList, tabPage_holdOut, show, 3);
                    ShowHideTabPage(tab_FillList, tabPage_fillOut, show, 3);
                }
                if ((type & TradeType.FuturesInner) == TradeType.FuturesInner)
                {
                    bool show = !BaseLib.GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner);
                    this.label_loginIn.Visible = show;
                    this.label_loginIn.Text = GlobalValues.CurrentUserFuturesInner;
                    ZiJinDataChangedHandle(TradeType.FuturesInner);
                    ShowHideTabPage(tab_HoldList, tabPage_holdIn, show, 1);
                    ShowHideTabPage(tab_FillList, tabPage_fillIn, show, 1);
                }
                if ((type & TradeType.Spot) == TradeType.Spot)
                {
                    ZiJinDataChangedHandle(TradeType.Spot);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Adds or removes a tab page without duplicating it. Showing adds the page only if it is
        /// absent, and sets its font color only on that add. It then moves the page to defaultIndex
        /// and recolors it. Hiding removes the page only if present, so repeated calls with the
        /// same value are harmless.
        /// </summary>
        void ShowHideTabPage(TabControl tab, TabPage page, bool isShow, int defaultIndex = 0)
        {
            try
            {
                if (isShow)
                {
                    if (!tab.TabPages.Contains(page))
                    {
                        tab.TabPages.Add(page);

                        page.ForeColor = GlobalValues.MainFontColor;
                    }

                    // The index is clamped to the last page. Example: with 2 pages and a
                    // defaultIndex of 3, it becomes 1 and the page goes to the end.
                    if (defaultIndex >= tab.TabPages.Count)
                    {
                        defaultIndex = tab.TabPages.Count - 1;
                    }
                    // Reordering the page among the TabControl's child controls sets its tab
                    // position.
                    tab.Controls.SetChildIndex(page, defaultIndex);

                    GlobalFunctions.ChangeControlColor(page);
                }
                else
                {
                    if (tab.TabPages.Contains(page))
                    {
                        tab.TabPages.Remove(page);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Refreshes the fund labels for each flag set in type. Off the UI thread it re-calls
        /// itself through Invoke and returns. Each label set is filled only when a matching record
        /// exists and the relevant user name is non-empty; otherwise it shows dashes.
        /// </summary>
        void ZiJinDataChangedHandle(TradeType type)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        ZiJinDataChangedHandle(type);
                    }), null);
                    return;
                }
                if ((type & TradeType.Futures) == TradeType.Futures)
                {
                    // The outer figures come from the first fund record whose accountNo equals
                    // baseAccountNo.
                    var info = GlobalValues.ZiJinDataList.Where(x =>
                        x.accountNo == BaseLib.GlobalConstants.baseAccountNo).FirstOrDefault();
                    if (info != null && !BaseLib.GlobalFunctions.isNull(GlobalValues.CurrentUserFutures))
                    {
                        this.label_QualityOuter.Text = info.todayTotal;
                        this.label_QualityAvalibleOuter.Text = info.todayCanUse;
                        this.label_OuterCurrency.Text = info.currencyNo;
                    }
                    else
                    {
                        this.label_QualityOuter.Text = "----------";
                        this.label_QualityAvalibleOuter.Text = "----------";
                        this.label_OuterCurrency.Text = "---";
                    }

                    // When InnerTradeFlag is set, the inner labels are filled here from the first
                    // "RMB" record in the same list, gated on the futures user. The FuturesInner
                    // branch below then leaves them alone.
                    if (BaseLib.GlobalValues.InnerTradeFlag)
                    {
                        info = GlobalValues.ZiJinDataList.Where(x => x.currencyNo == "RMB").FirstOrDefault();
                        if (info != null && !BaseLib.GlobalFunctions.isNull(GlobalValues.CurrentUserFutures))
                        {
                            this.label_QualityInner.Text = info.todayTotal;
                            this.label_QualityAvalibleInner.Text = info.todayCanUse;
                            this.label_InnerCurrency.Text = info.currencyNo;
                        }
                        else
                        {
                            this.label_QualityInner.Text = "----------";
                            this.label_QualityAvalibleInner.Text = "----------";
                            this.label_InnerCurrency.Text = "---";
                        }
                    }
                }
                if ((type & TradeType.FuturesInner) == TradeType.FuturesInner)
                {
                    // The second source for the inner labels is the first record of
                    // ZiJinDataListFuturesCNInner, showing dongTaiQuanYi and available. It is used
                    // only when InnerTradeFlag is off, and is gated on the inner futures user.
                    if (!GlobalValues.InnerTradeFlag)
                    {
                        var info = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault();
                        if (info != null && !BaseLib.GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
                        {
                            this.label_QualityInner.Text = info.dongTaiQuanYi.ToString();
                            this.label_QualityAvalibleInner.Text = info.available.ToString();
                            this.label_InnerCurrency.Text = info.currencyNo;
                        }
                        else
                        {
                            this.label_QualityInner.Text = "----------";
                            this.label_QualityAvalibleInner.Text = "----------";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        void ControlDisplayByConfig()
        {
        }
        #endregion
    }
}
