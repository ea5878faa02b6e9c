/*
 * Serves as a base for layout forms that turn keystrokes into actions. ProcessCmdKey catches F6,
 * Escape and H, and also Return as F6 while IsInMarketDockPane is true, and routes them into
 * ReceiveKey. In ReceiveKey, F8 to F12 switch the display mode of the current trade search form,
 * and F6, Escape and H trigger market display actions. Other keys are wrapped in an InfoData of
 * type 1083 and sent to the order form for the active layout type, then to the trade search form,
 * and finally to DoKeyHandler for subclasses.
 */
using BaseLib;
using BaseLib.DraraVio;
using VelnoVik.TradeSearch;
using System;
using System.Windows.Forms;

namespace IxviVel.SystemLayout
{
    public class FormSystemLayoutBase : BaseLib.TelnoRio.Forms.FormLayoutBase
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Subclasses report whether the market list pane has focus. In this class it is always
        /// false.
        /// </summary>
        protected virtual bool IsInMarketDockPane { get; }

        public FormSystemLayoutBase()
        {
            InitializeComponent();
        }

        // 键盘事件处理（继承类重载此方法以自定义键盘组）
        protected virtual void DoKeyHandler(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Return is turned into F6 before the check below, so in the market pane it switches the
        /// market display. For F6, Escape and H, ReceiveKey runs and false is returned, so normal
        /// key processing continues. Tab returns true, which marks it as processed and stops the
        /// default focus movement.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                //回车切换（如果当前焦点在市场列表）
                if (keyData == Keys.Return && IsInMarketDockPane)
                    keyData = Keys.F6;

                //主界面处理F6, ESC, H
                if (keyData == Keys.F6 || keyData == Keys.Escape || keyData == Keys.H)
                {
                    //记录日志
                    GlobalFunctions.logOperation("主窗体发送" + Keys.F6.ToString() + "给主窗体！");
                    KeyEventArgs k = new KeyEventArgs(keyData);
                    this.ReceiveKey(this, k);   //发送给主窗体的按键处理函数
                    k.Handled = true;
                    return false;
                }
                if (keyData == Keys.Tab)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// Each F8 to F12 branch returns whether or not a trade search form exists, so those keys
        /// never reach the order forms.
        /// </summary>
        public override void ReceiveKey(object sender, KeyEventArgs e)
        {
            try
            {
                var formTradeSearch = this.handler.GetInstance<FormTradeSearchContainer>()?.GetCurrentSearchForm();
                //匹配交易搜索
                if (e.KeyCode == Keys.F8)
                {
                    if (formTradeSearch != null)
                        formTradeSearch.ChangeDisplayMode(ZDEnumCls.SearchType.已撤委托);
                    return;
                }
                if (e.KeyCode == Keys.F10)
                {
                    if (formTradeSearch != null)
                        formTradeSearch.ChangeDisplayMode(ZDEnumCls.SearchType.Account);
                    return;
                }
                if (e.KeyCode == Keys.F9)
                {
                    if (formTradeSearch != null)
                        formTradeSearch.ChangeDisplayMode(ZDEnumCls.SearchType.Filled);
                    return;
                }
                if (e.KeyCode == Keys.F11)
                {
                    if (formTradeSearch != null)
                        formTradeSearch.ChangeDisplayMode(ZDEnumCls.SearchType.可买可卖);
                    return;
                }
                if (e.KeyCode == Keys.F12)
                {
                    if (formTradeSearch != null)
                        formTradeSearch.ChangeDisplayMode(ZDEnumCls.SearchType.股东交易代码);
                    return;
                }

                //切换行情显示
                if (e.KeyCode == Keys.F6)
                {
                    GlobalFunctions.logOperation("切换行情显示");
                    ChangeMarketDisplay();
                    return;
                }
                //ESC（放到搜索之前，因为会有指数和股票搜索）
                else if (e.KeyCode == Keys.Escape)
                {
                    OpenMarketAll();
                    return;
                }
                else if (e.KeyCode == Keys.H && !GlobalValues.isInputMode)
                {
                    // H shows or hides the line order box only when not in input mode, the active
                    // content is a minute chart, and that chart allows line ordering.
                    var cform = this.ActiveMarketContentForm;
                    if (cform is FenneLio.FormPicMinute)
                    {
                        var picMinute = cform as FenneLio.FormPicMinute;
                        if (picMinute.canLineOrder)
                        {
                            if (picMinute.isShowLineOrderFlag)
                                picMinute.getPicObj().HideOrderBox();
                            else
                                picMinute.getPicObj().ShowOrderBox();
                        }
                    }
                    return;
                }

                GlobalValues.isSearchOK = true; //快捷键不需要验证行情服务端

                InfoData xOrderInfo = new InfoData();
                xOrderInfo.Info = e;
                xOrderInfo.InfoType = 1083;
                handler.IsSupportQuickKey = false;
                // Only the order form that matches the layout type gets the key. While in input
                // mode, only Tab and Return are forwarded.
                if (handler.LayoutType == LayoutType.Classic)
                {
                    //股票搜索
                    if (GlobalValues.isInputMode == false || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                        handler.SendInfoToFrom<VelnoVik.FormTradeClassic>(xOrderInfo);
                }
                if (handler.LayoutType == LayoutType.Modern)
                {
                    if (GlobalValues.isInputMode == false || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                        handler.SendInfoToFrom<VelnoVik.FormTradeModern>(xOrderInfo);
                }
                if (handler.LayoutType == LayoutType.Easy)
                {
                    if (GlobalValues.isInputMode == false || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                        handler.SendInfoToFrom<VelnoVik.FormLightningHandOrder>(xOrderInfo);
                }
                if (handler.LayoutType == LayoutType.ClickPrice)
                {
                    if (GlobalValues.isInputMode == false || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                        handler.SendInfoToFrom<VelnoVik.FormDragOrder>(xOrderInfo);
                }
                //检索，同步交易检索基本信息
                if (GlobalValues.isInputMode == false)
                {
                    // The trade search form receives keys only outside input mode.
                    if (formTradeSearch != null)
                        formTradeSearch.ReceiveKey(e);
                }

                //键盘事件处理
                DoKeyHandler(sender, e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //同步交易搜索的股票数据
        public override void SynchroSmartSearchStockInfo()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 420);
            this.Name = "FormSystemLayoutBase";
            this.Text = "FormSystemLayoutBase";
            this.ResumeLayout(false);
        }
    }
}
