/*
 * Sets up the parameter-settings form and adapts it to the current trade type. On load it cuts
 * several price-level combo box lists down to a fixed length, runs the rest of the data
 * initialisation, and then removes tab pages and hides options based on GlobalValues.TradeType. It
 * also provides the form-interface members: a fixed form key, a stored AddKey, a lock-free
 * InfoHandler event, and background and language refreshes that are moved onto the UI thread when
 * needed. A custom draw handler paints each tab caption centred in black.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System.Threading;
namespace VelnoVik
{
    public partial class FormParamSet : DummyDoc, FormInterface
    {
        private System.ComponentModel.IContainer components = null;
        //定义参数是否被修改
        private Boolean dataUpdatedFlag = false;
        private String oldUseNewTradeFlag = "";
        /// <summary>
        /// Holds -1 from construction until setAddKey assigns a value; GetFromKey does not read it.
        /// </summary>
        public int AddKey = -1;


        //构造函数
        public FormParamSet()
        {
            // Controls must exist before the property assignments below, because setting
            // winBackImage runs its setter, which redraws the form background whenever the image
            // differs from the current one.
            InitializeComponent();

            winlanguage = GlobalValues.currentLanguage;
            winBackImage = GlobalValues.background;
        }

        //区分tabpage用的文本背景色
        private void tabControl_common_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Any drawing failure is logged and swallowed, so that tab is simply left without its
            // caption rather than ending the paint cycle.
            try
            {
                // Logs one operation entry for every tab the control asks to draw, so each repaint
                // adds as many entries as there are visible tabs.
                GlobalFunctions.logOperation("参数设置窗体Tab按钮操作");
                TabControl tabControl = (TabControl)sender;

                //TabControl显示文本 
                StringFormat stringFormat = new StringFormat();

                //获得当前tabpage的size 
                Rectangle rectangle = tabControl.GetTabRect(e.Index);
                RectangleF rectangleF = tabControl.GetTabRect(e.Index);

                Font font = tabControl.Font;

                // Centring on both axes inside e.Bounds places the caption in the middle of the
                // tab rectangle that the control supplies for e.Index.
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Alignment = StringAlignment.Center;

                //手动绘制TAB选项卡的文本 
                e.Graphics.DrawString(tabControl.TabPages[e.Index].Text, font, new SolidBrush(Color.Black), e.Bounds, stringFormat);
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        private void FormParamSet_Load(object sender, EventArgs e)
        {
            // One try block covers all trimming steps and the three init calls, so an exception at
            // any point skips every step after it, including initTabPage.
            try
            {
                // Cleared first on every load, before any of the setup below runs.
                GlobalValues.needReloadInnerHoldFlag = false;

                // Futures price combos keep only their first five entries. Removal runs from the
                // end towards index 5, so the lower indices never shift during the loop. For
                // example, a list of 8 loses indices 7, 6 and 5 and keeps 0 to 4.
                if (comboBox_SaleFivePrice_Name_quickbuy1futures.Items.Count > 5)
                {
                    // The trim works on the bound BindingList and not on Items, so the combo box
                    // refreshes through data binding. If DataSource is not a
                    // BindingList<ComboboxInfo>, cms is null and the exception that follows goes
                    // to the catch below.
                    BindingList<ComboboxInfo> cms = comboBox_SaleFivePrice_Name_quickbuy1futures.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 5; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }
                if (comboBox_BuyFivePrice_Name_quicksale1futures.Items.Count > 5)
                {
                    BindingList<ComboboxInfo> cms = comboBox_BuyFivePrice_Name_quicksale1futures.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 5; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }
                if (comboBox_BuyFivePrice_Name_quickbuy2futures.Items.Count > 5)
                {
                    BindingList<ComboboxInfo> cms = comboBox_BuyFivePrice_Name_quickbuy2futures.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 5; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }
                if (comboBox_SaleFivePrice_Name_quicksale2futures.Items.Count > 5)
                {
                    BindingList<ComboboxInfo> cms = comboBox_SaleFivePrice_Name_quicksale2futures.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 5; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }

                // The stockAM price combos keep a single entry. For example, a list of 3 loses
                // indices 2 and 1, leaving only index 0.
                if (comboBox_SaleFivePrice_Name_quickbuy1stockAM.Items.Count > 1)
                {
                    BindingList<ComboboxInfo> cms = comboBox_SaleFivePrice_Name_quickbuy1stockAM.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 1; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }
                if (comboBox_BuyFivePrice_Name_quicksale1stockAM.Items.Count > 1)
                {
                    BindingList<ComboboxInfo> cms = comboBox_BuyFivePrice_Name_quicksale1stockAM.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 1; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }
                if (comboBox_BuyFivePrice_Name_quickbuy2stockAM.Items.Count > 1)
                {
                    BindingList<ComboboxInfo> cms = comboBox_BuyFivePrice_Name_quickbuy2stockAM.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 1; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }
                if (comboBox_SaleFivePrice_Name_quicksale2stockAM.Items.Count > 1)
                {
                    BindingList<ComboboxInfo> cms = comboBox_SaleFivePrice_Name_quicksale2stockAM.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 1; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }

                // The stockcn combos follow the same five-entry rule as the futures combos.
                if (comboBox_SaleFivePrice_Name_quickbuy1stockcn.Items.Count > 5)
                {
                    BindingList<ComboboxInfo> cms = comboBox_SaleFivePrice_Name_quickbuy1stockcn.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 5; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }
                if (comboBox_BuyFivePrice_Name_quicksale1stockcn.Items.Count > 5)
                {
                    BindingList<ComboboxInfo> cms = comboBox_BuyFivePrice_Name_quicksale1stockcn.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 5; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }
                if (comboBox_BuyFivePrice_Name_quickbuy2stockcn.Items.Count > 5)
                {
                    BindingList<ComboboxInfo> cms = comboBox_BuyFivePrice_Name_quickbuy2stockcn.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 5; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }
                if (comboBox_SaleFivePrice_Name_quicksale2stockcn.Items.Count > 5)
                {
                    BindingList<ComboboxInfo> cms = comboBox_SaleFivePrice_Name_quicksale2stockcn.DataSource as BindingList<ComboboxInfo>;
                    for (int i = cms.Count - 1; i >= 5; i--)
                    {
                        cms.RemoveAt(i);
                    }
                }

                // Runs only after every combo list has been trimmed, so changeCombox and initData
                // see the shortened lists. initTabPage comes last and is passed the global trade
                // type.
                changeCombox();
                initData();

                initTabPage(GlobalValues.TradeType);
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }


        private void initTabPage(String tradeType)
        {
            try
            {
                // Returns with every tab page and option left as they are when tradeType is none
                // of "0", "1", "2", "3", "5", "6" or "7" and the global trade type is not "8".
                // Code "4", for example, leaves the form unchanged.
                if (tradeType != "0"
                 && tradeType != "1"
                 && tradeType != "2"
                 && tradeType != "3"
                 && tradeType != "5"
                 && tradeType != "6"
                 && tradeType != "7"
                 && GlobalValues.TradeType != "8")
                {
                    return;
                }

                // These three checkboxes are hidden for every trade type that gets past the guard,
                // before the type-specific branches run.
                checkBox_common_order_useNewTrade_flag.Visible = false;
                checkBox_common_order_InnerHold_TwoRecord_flag.Visible = false;

                checkBox_common_order_strategy_orderfail_autopingzhudong_flag.Visible = false;

                // The branches compare GlobalValues.TradeType rather than the parameter. Each
                // removes only the pages it names, and every page it does not name stays in the
                // control. Type "0", for example, drops futuresCN, stockCN, stockHK and stockAM.
                if (GlobalValues.TradeType == "0")
                {
                    // 隐藏期货tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_futuresCN);

                    // 隐藏证券tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_stockCN);

                    // 隐藏港股tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_stockHK);

                    tabControl_ParamSet.TabPages.Remove(tabPage_stockAM);
                }
                else if (GlobalValues.TradeType == "1")
                {
                    // 隐藏期货tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_futuresCN);

                    // 隐藏证券tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_stockCN);

                    // 隐藏中国期货
                    tabControl_ParamSet.TabPages.Remove(tabPage_futures);

                    // Type "1" also hides the default order-type panel and four order and notice
                    // options on the pages that remain.
                    panel_common_default_orderTYpe.Visible = false;
                    this.checkBox_common_order_cancel_paidui_flag.Visible = false;
                    this.checkBox_common_order_autofillnumber_flag.Visible = false;
                    this.checkBox_common_notice_modifyedwin_flag.Visible = false;
                    this.checkBox_common_cancel_dblclick_modify_flag.Visible = false;
                }
                else if (GlobalValues.TradeType == "2")
                {
                    // 隐藏期货tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_futuresCN);

                    // 隐藏港股tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_stockHK);

                    // Type "2" keeps stockCN but drops futures and stockAM, and also hides the
                    // default order-type panel.
                    tabControl_ParamSet.TabPages.Remove(tabPage_futures);
                    tabControl_ParamSet.TabPages.Remove(tabPage_stockAM);

                    // panel中，隐藏美股下单表格
                    panel_common_default_orderTYpe.Visible = false;
                }
                else if (GlobalValues.TradeType == "3")
                {
                    // 隐藏中国期货
                    tabControl_ParamSet.TabPages.Remove(tabPage_futures);

                    // 隐藏港股tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_stockHK);

                    // 隐藏期货tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_futuresCN);

                    // 隐藏证券tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_stockCN);

                    // panel中，隐藏美股下单表格
                    panel_common_default_orderTYpe.Visible = false;
                }
                else if (GlobalValues.TradeType == "5")
                {
                    //隐藏 中国A股
                    tabControl_ParamSet.TabPages.Remove(tabPage_stockCN);
                    // 隐藏期货tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_futuresCN);
                    // 隐藏沪港通ABCD
                    tabControl_ParamSet.TabPages.Remove(tabPage_stockAM);
                }
                else if (GlobalValues.TradeType == "6")
                {
                    // 隐藏期货tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_futuresCN);

                    // 隐藏证券tabpage
                    tabControl_ParamSet.TabPages.Remove(tabPage_stockCN);

                    // 隐藏期货
                    tabControl_ParamSet.TabPages.Remove(tabPage_futures);
                }
                else if (GlobalValues.TradeType == "7")
                {
                    // 隐藏中国期货
                    tabControl_ParamSet.TabPages.Remove(tabPage_futuresCN);

                    // 隐藏中国证券
                    tabControl_ParamSet.TabPages.Remove(tabPage_stockCN);
                }
                else if (GlobalValues.TradeType == "8")
                {
                    // 隐藏中国期货
                    tabControl_ParamSet.TabPages.Remove(tabPage_futuresCN);
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        #region info接口
        /// <summary>
        /// 发送info到from
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {
            // The handler is empty, so incoming InfoData is accepted and ignored. The catch is
            // only reached if code is added inside the try.
            try
            {
            }
            catch (System.Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 窗体标识
        /// </summary>
        /// <returns></returns>
        public int GetFromKey()
        {
            // Returns the same constant on every call, whatever AddKey is set to.
            return 1011;
        }

        /// <summary>
        /// 设置addkey
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        /// <summary>
        /// 事件
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler
        {
            add
            {
                // Lock-free subscribe. It reads the delegate stored in ib, builds the combined
                // delegate, and swaps it in only if ib still holds the value that was read. If
                // another thread changed ib in between, CompareExchange returns that newer value
                // and the loop retries from it, so no concurrent subscription is lost.
                InfoEvent.InfoEventHander savedHandler = ib;
                InfoEvent.InfoEventHander newHandler;
                do
                {
                    newHandler = savedHandler;
                    InfoEvent.InfoEventHander valueHandler = (InfoEvent.InfoEventHander)Delegate.Combine(newHandler, value);
                    savedHandler = System.Threading.Interlocked.CompareExchange<InfoEvent.InfoEventHander>(ref ib,
                        valueHandler, newHandler);

                } while ((object)savedHandler != (object)newHandler);

            }
            remove
            {
                // Same compare-and-swap retry as add, but using Delegate.Remove. Removing a
                // handler that was never added leaves the delegate unchanged, so the first swap
                // succeeds and the loop ends.
                InfoEvent.InfoEventHander savedHandler = ib;
                InfoEvent.InfoEventHander newHandler;
                do
                {
                    newHandler = savedHandler;
                    InfoEvent.InfoEventHander valueHandler = (InfoEvent.InfoEventHander)Delegate.Remove(newHandler, value);
                    savedHandler = System.Threading.Interlocked.CompareExchange<InfoEvent.InfoEventHander>(ref ib,
                        valueHandler, newHandler);

                } while ((object)savedHandler != (object)newHandler);
            }
        }

        #endregion

        #region 背景图片设置

        /// <summary>
        /// 背景图片设置
        /// </summary>
        public Image winBackImage
        {
            set
            {
                // Compares references, so assigning the image already in use does not redraw. Any
                // different instance, including null, triggers changeFormBackGround.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
            get
            {
                return WinBackImage;
            }
        }


        /// <summary>
        /// 修改背景图片
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // The background change goes through Invoke, which blocks the calling thread until the
            // UI thread has applied it. A call already on the UI thread applies it directly.
            if (this.InvokeRequired)
            {
                Action del = null;
                if (del == null) del = () => { GlobalFunctions.changeFormBackGround(this); };
                this.Invoke(del);
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion

        #region 语言改变
        /// <summary>
        /// 窗体主题切换
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // Unlike the background change, the language change uses BeginInvoke, which queues
                // the update for the UI thread and returns to a worker-thread caller straight
                // away.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception exc)
            {
                // An exception raised while queueing or applying the language change is logged
                // here. Once queued, the update runs outside this try block.
                GlobalFunctions.logException(exc);
            }
        }

        #endregion
    }
}
