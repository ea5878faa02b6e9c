/*
 * Builds and reacts to the main window's chart context menu, and handles several menu commands:
 * indicator management, the money and goods dialogs, contract search and the alarm dialogs.
 * PanelPopMenu_Opening reads FormFunction.selectedControl and the control the menu was opened on.
 * It rebuilds PanelPopMenu's item list, then chooses which items are visible; a selected drawing,
 * a hovered or found order, or a moving selection switches it to a narrower menu or cancels it.
 * The stock it stores in the alarm item's Tag is read back by toolStripMenuItem_SetAlarm_Click.
 * Alarm data flows from two '@'-separated files into the GlobalValues ALL lists in initAlarmList,
 * and initCurrUserIDAlarmList then derives the current account's lists from those. Each non-empty
 * method wraps its body in a try block and only logs any exception.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Forms;
using DevExpress.LookAndFeel;
using SystemLogin;
using FenneLio;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Chart;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Shell;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Opens the indicator manager as a modal dialog. The main menu's indicator items are
        /// rebuilt only when it closes with OK, but the footer of the selected K-line chart is
        /// refreshed in either case.
        /// </summary>
        private void toolStripMenuItem_ModifyIndicator_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星云交易系统主窗体分析-指标管理操作");

                //打开指标设置窗口
                FormTargetManage frmTargetManage = new FormTargetManage(GlobalValues.currentLanguage, "1");
                if (frmTargetManage.ShowDialog() == DialogResult.OK)
                {
                    //重置指标菜单项
                    FormFunction.DeleteSomeMainMenu(this.MainMenuStrip);
                    // The old indicator items are removed first, then the items are added again
                    // from picSet\picDraw.txt under the current directory, under the "选择指标"
                    // caption.
                    string picDrawfile = GlobalFunctions.getCurrentDirectory() + "\\picSet\\picDraw.txt";
                    PicFunction.AddMenuFromFile(this.MainMenuStrip, picDrawfile, "选择指标");
                }
                //刷新指标菜单
                FormPicKLine PicCur = (FormPicKLine)(object)FormFunction.selectedControl;
                PicCur.InitTabCtrlFooter();
            }
            catch (Exception ex)           
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets ShowPicTool to 1 on the given control only when it is a K-line chart; a null
        /// control or another chart type leaves everything unchanged.
        /// </summary>
        private void OpenTools(FormInterface CurrentSelectedControl)
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = 2014;
                if (CurrentSelectedControl != null && CurrentSelectedControl is FormPicKLine)
                {
                    FormPicKLine kLineForm = (FormPicKLine)CurrentSelectedControl;
                    kLineForm.ShowPicTool = 1;
                }
            }
            catch (System.Exception ex)           
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Hides the variable part of the chart context menu before a caller picks the items to
        /// show. MainType, the shared alarm item, separator17 and deleteStrategy are not touched
        /// here, so each caller sets those itself.
        /// </summary>
        private void CloseAllMenu()
        {
            
            try
            {
                //添加自选股
                toolStripMenuItem_AddSelf.Visible = false;

                //关闭
                toolStripMenuItem_Close.Visible = false;

                //画线
                toolStripMenuItem_Paint.Visible = false;
                
                //修改指标
                toolStripMenuItem_ModifyIndicator.Visible = false;                

                //隐藏均线
                toolStripMenuItem_LineVisible.Visible = false;

                //删除指标
                toolStripMenuItem_DeleteOrder.Visible = false;

                //默认配置
                ToolStripMenuItem_DeaultConfig.Visible = false;
                                
                //技术图、分时图、分笔图弹出菜单中我的十档行情
                toolStripMenuItem_ViewTenMarket.Visible = false;

                // 刷新分笔数据
                ToolStripMenuItem_RefreshData.Visible = false;

                //选择K线指标
                ToolStripMenuItem_SelKlineIndex.Visible = false;

                //分割线
                toolStripSeparator16.Visible = false;

                // 视图功能菜单
                ToolStripMenuItem_views.Visible = false;
                toolStripSeparator13.Visible = false;
         }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs each time PanelPopMenu is about to open and decides its content in stages. Later
        /// stages overwrite the visibility set by earlier ones, so their order matters: a selected
        /// drawing on a K-line (early return), the base item list, items per chart type, common
        /// items, a hovered minute-chart order, and finally the K-line order or moving-selection
        /// overrides.
        /// </summary>
        private void PanelPopMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                //如果是K线图，且画图菜单要有删除指标时 不使用右客的菜单
                FormPicKLine Pick = FormFunction.selectedControl as FormPicKLine;
                FormPicMinute picMinute = FormFunction.selectedControl as FormPicMinute;
                FormPicTicks picTicks = FormFunction.selectedControl as FormPicTicks;
                if (Pick != null)
                {
                    FormPicKLine picKLine = (FormPicKLine)FormFunction.selectedControl;
                    // Scans the K-line's drawn parts and acts on the first one with pic_Selected
                    // set. The menu then holds only the delete-strategy item and the method
                    // returns, so none of the later stages run.
                    for (int i = 0; i < picKLine.kLineCanvas.self_Value.picPartDrawContent.Count(); i++)
                    {
                        if (picKLine.kLineCanvas.self_Value.picPartDrawContent[i].pic_Selected == true)
                        {
                            GlobalFunctions.logOperation("有选中，弹出删除指标菜单");
                            ContextMenuStrip menu = sender as ContextMenuStrip;
                            // When the sender is not a context menu strip, nothing is changed and
                            // the menu opens with the items left from the previous opening.
                            if (menu == null)
                            {
                                return;
                            }

                            CloseAllMenu();

                            Control menuSource = menu.SourceControl;
                            FormLayoutContentBase selectedContent = FormFunction.selectedControl as FormLayoutContentBase;
                            // Clearing and re-adding makes deleteStrategy the only entry. The full
                            // list built further down does not include it, so it is gone again on
                            // the next ordinary opening.
                            PanelPopMenu.Items.Clear();                           
                            PanelPopMenu.Items.AddRange(new ToolStripItem[] { toolStripMenuItem_deleteStrategy});

                            toolStripMenuItem_deleteStrategy.Visible = true;
                           
                            if (selectedContent != null)
                            {
                                // The ten-level market item is offered only for content in the
                                // default layout, and only when the multi-level market window can
                                // be hidden.
                                toolStripMenuItem_ViewTenMarket.Visible = selectedContent.BaseForm.IsDefaultLayoutForm && 
                                    FenneLio.FormMarket.FormMarketMultiLevel.CanHide;
                                // The current stock goes into the Tag of the alarm item and the
                                // add-self item; toolStripMenuItem_SetAlarm_Click reads it back
                                // from the alarm item.
                                GlobalValues.ToolStripMenuItem_SetAlarm.Tag = selectedContent.CurrentStockInfo;
                                toolStripMenuItem_AddSelf.Tag = selectedContent.CurrentStockInfo;
                            }

                            if (selectedContent != null)
                            {
                                // Close and its separator stay hidden for content outside the
                                // default layout, or for content that does not support closing.
                                if (!selectedContent.BaseForm.IsDefaultLayoutForm || !selectedContent.SupportClose)
                                {
                                    this.toolStripSeparator16.Visible = false;
                                    this.toolStripMenuItem_Close.Visible = false;
                                }

                                // Makes the right-clicked content the active container and the
                                // globally selected control, which later menu commands read
                                // through FormFunction.selectedControl.
                                selectedContent.BaseForm.ActiveContainer = selectedContent.ContainerDockPanel;
                                FormFunction.selectedControl = selectedContent as FormInterface;
                            }
                          
                              isPopMenu = true;
                                
                            return;
                        }
                    }
                }

                // order stays null unless the selected control is a minute chart whose chart
                // object reports a hovered order. A non-null value later switches the menu to the
                // order-only form.
                OrderHelper.SmartOrder order = null;
                if (picMinute != null)
                {
                    KTime chart = picMinute.getPicObj();
                    order = chart.ORDERHOVER;
                    if (chart.OB != null)
                    {
                        var isHooking = chart.OB.ISHooking;
                    }
                   
                }
                GlobalFunctions.logOperation("星云交易系统主窗体技术图右键菜单显示项操作");

                //净仓功能不需要该项
                toolStripMenuItem_MainType.Visible = false;
                ContextMenuStrip popMenu = sender as ContextMenuStrip;
                if (popMenu == null)
                {
                    return;
                }

                CloseAllMenu();
                Control sourceControl = popMenu.SourceControl;
                var curControlLayout = FormFunction.selectedControl as FormLayoutContentBase;

                // The whole list is rebuilt in a fixed order on every opening, because the
                // selected-drawing path may have left only deleteStrategy in it.
                PanelPopMenu.Items.Clear();

                //添加自选股并在下方加分隔线
                PanelPopMenu.Items.AddRange(new ToolStripItem[] { toolStripMenuItem_AddSelf, toolStripSeparator13,ToolStripMenuItem_views, 
                toolStripMenuItem_Paint, toolStripSeparator17,toolStripMenuItem_ModifyIndicator, toolStripMenuItem_MainType, ToolStripMenuItem_SelKlineIndex,
                ToolStripMenuItem_DeaultConfig, toolStripSeparator16, GlobalValues.ToolStripMenuItem_SetAlarm, 
                ToolStripMenuItem_RefreshData,  toolStripMenuItem_Close,  toolStripMenuItem_LineVisible, 
                toolStripMenuItem_DeleteOrder, toolStripMenuItem_ViewTenMarket});

                // sourceControl is the control the menu was opened on, while Pick comes from the
                // selected control. The two tests can disagree.
                if (sourceControl is FormPicKLine) //K线图右键菜单 操作
                {
                    //默认配置
                    ToolStripMenuItem_DeaultConfig.Visible = true;
                    //原选择K线菜单
                    ToolStripMenuItem_SelKlineIndex.Visible = false; // 切换预置指标时有相应的右键菜单可操作视图，选择K线的菜单可以取消

                    bool isEn = GlobalValues.currentLanguage == ("en-US");

                    //选择K线指标
                    ToolStripMenuItem_views.Visible = false;

                    //技术图，添加画线菜单
                    toolStripMenuItem_Paint.Visible = true;

                    //技术图，添加修改菜单
                    toolStripMenuItem_ModifyIndicator.Visible = true;

                    //技术图，添加隐藏均线菜单
                    toolStripMenuItem_LineVisible.Visible = true;

                    toolStripMenuItem_MainType.Visible = true;

                    // The view handler that matches the chart's DrawPicPart count is called
                    // directly with a null EventArgs; a count outside 1 to 6 calls none. The cast
                    // uses the selected control, not sourceControl, so it throws into the catch
                    // when the selected control is not a K-line.
                    int picNum = ((FormPicKLine)FormFunction.selectedControl).kLineCanvas.DrawPicPart;
                    if (picNum == 1)
                    {
                        ToolStripMenuItem_view1_Click(ToolStripMenuItem_view1, null);
                    }
                    if (picNum == 2)
                    {
                        ToolStripMenuItem_view2_Click(ToolStripMenuItem_view2, null);
                    }
                    if (picNum == 3)
                    {
                        ToolStripMenuItem_view3_Click(ToolStripMenuItem_view3, null);
                    }
                    if (picNum == 4)
                    {
                        ToolStripMenuItem_view4_Click(ToolStripMenuItem_view4, null);
                    }
                    if (picNum == 5)
                    {
                        ToolStripMenuItem_view5_Click(ToolStripMenuItem_view5, null);
                    }
                    if (picNum == 6)
                    {
                        ToolStripMenuItem_view6_Click(ToolStripMenuItem_view6, null);
                    }
                }
                // For a minute-chart source the line item is shown and separator17 is shown. Both
                // outcomes of the getGuaDanData length test hide the delete-order item.
                if (sourceControl is FormPicMinute) //F17040132 分时图：添加分割线，分时图添加"隐藏均线"菜单项
                {
                    //技术图，添加隐藏均线菜单
                    toolStripMenuItem_LineVisible.Visible = true;
                    if (FormPicMinute.getGuaDanData(((FormPicMinute)sourceControl).stockInfo).Length > 0)
                    {
                        toolStripMenuItem_DeleteOrder.Visible = false;
                    }
                    else
                    {
                        toolStripMenuItem_DeleteOrder.Visible = false;
                    }

                    toolStripSeparator17.Visible = true;
                }
                // For a KTime source the line item is shown, while delete-order and separator17
                // are hidden.
                if (sourceControl is KTime) //分时图显示"隐藏均线"菜单项
                {
                    toolStripMenuItem_LineVisible.Visible = true;
                    toolStripMenuItem_DeleteOrder.Visible = false;
                    toolStripSeparator17.Visible = false;
                }
                //添加自选股菜单可见
                toolStripMenuItem_AddSelf.Visible = true;

                //刷新报价数据菜单可见，加分割线
                ToolStripMenuItem_RefreshData.Visible = true;

                //报警设置菜单可见
                GlobalValues.ToolStripMenuItem_SetAlarm.Visible = true;

                toolStripSeparator16.Visible = true;

                // separator17 is hidden here for every chart type, so the value set in the
                // minute-chart branch does not last past this point.
                toolStripSeparator17.Visible = false;

                //关闭菜单可见
                toolStripMenuItem_Close.Visible = true;
                
                // Same ten-market visibility and tag setup as in the selected-drawing path, now
                // applied to the full menu.
                if (curControlLayout != null)
                {
                    toolStripMenuItem_ViewTenMarket.Visible = curControlLayout.BaseForm.IsDefaultLayoutForm
                        && FenneLio.FormMarket.FormMarketMultiLevel.CanHide;
                    GlobalValues.ToolStripMenuItem_SetAlarm.Tag = curControlLayout.CurrentStockInfo;
                    toolStripMenuItem_AddSelf.Tag = curControlLayout.CurrentStockInfo;
                }

                //十档行情菜单勾选状态
                toolStripMenuItem_ViewTenMarket.Checked = GlobalValues.DefaultLayoutForm.handler.MultiLevelVisible;

                if (curControlLayout != null)
                {
                    // Same close rule as in the selected-drawing path: close and separator16 are
                    // hidden unless the content is in the default layout and supports closing.
                    if (!curControlLayout.BaseForm.IsDefaultLayoutForm || !curControlLayout.SupportClose)
                    {
                        this.toolStripSeparator16.Visible = false;
                        this.toolStripMenuItem_Close.Visible = false;
                    }

                    curControlLayout.BaseForm.ActiveContainer = curControlLayout.ContainerDockPanel;
                    FormFunction.selectedControl = curControlLayout as FormInterface;
                }

                // A hovered order on a minute chart hides the general items listed here and shows
                // delete-order in their place.
                if (order != null)
                {
                    this.toolStripMenuItem_AddSelf.Visible = false;
                    this.toolStripSeparator13.Visible = false;
                    this.ToolStripMenuItem_views.Visible = false;
                    this.toolStripMenuItem_Paint.Visible = false;
                    this.toolStripSeparator17.Visible = false;
                    this.toolStripMenuItem_ModifyIndicator.Visible = false;
                    this.ToolStripMenuItem_SelKlineIndex.Visible = false;
                    this.ToolStripMenuItem_DeaultConfig.Visible = false;
                    this.toolStripSeparator16.Visible = false;
                    this.ToolStripMenuItem_RefreshData.Visible = false;
                    GlobalValues.ToolStripMenuItem_SetAlarm.Visible = false;
                    this.toolStripMenuItem_Close.Visible = false;

                    this.toolStripMenuItem_LineVisible.Visible = false;
                    this.toolStripMenuItem_DeleteOrder.Visible = true;
                    toolStripMenuItem_ViewTenMarket.Visible = false;
                }
                isPopMenu = true;
                if (picMinute != null)
                {
                    // The hovered order is read again from the chart. IsMenuing is set on the
                    // chart only when it has an OB object and an order is hovered.
                    KTime keyKLinechart = picMinute.getPicObj();
                    order = keyKLinechart.ORDERHOVER;
                    if (keyKLinechart.OB != null && order != null)
                    {
                        keyKLinechart.IsMenuing = true;
                    }
                }


                //为了解决差价单延长线画完之后，当且仅当前的光标处于离鼠标生成点一定距离的点时，才会显示删除单指标菜单的BUG。
                //因为该BUG，删除指标菜单不会出现的时候并且是在差价单画线完成，或者是在空白处右击时，右击生成的光标会直接跳转移动到鼠标所在的点。  ---  添加这一修改在K线图右击时，清除菜单
                if (Pick != null && ((FormPicKLine)FormFunction.selectedControl).IsFindOrder == true && ((FormPicKLine)FormFunction.selectedControl).kLineCanvas.MOUSEMOVECANS.ISSelMoving == false)
                {
                    // A K-line that found an order while no selection is moving gets the same
                    // delete-order menu as a hovered minute-chart order. IsFindOrder is then
                    // cleared so the next right-click starts without it.
                    this.toolStripMenuItem_AddSelf.Visible = false;
                    this.toolStripSeparator13.Visible = false;
                    this.ToolStripMenuItem_views.Visible = false;
                    this.toolStripMenuItem_Paint.Visible = false;
                    this.toolStripSeparator17.Visible = false;
                    this.toolStripMenuItem_ModifyIndicator.Visible = false;
                    this.ToolStripMenuItem_SelKlineIndex.Visible = false;
                    this.ToolStripMenuItem_DeaultConfig.Visible = false;
                    this.toolStripSeparator16.Visible = false;
                    this.ToolStripMenuItem_RefreshData.Visible = false;
                    GlobalValues.ToolStripMenuItem_SetAlarm.Visible = false;
                    this.toolStripMenuItem_Close.Visible = false;

                    this.toolStripMenuItem_LineVisible.Visible = false;
                    this.toolStripMenuItem_DeleteOrder.Visible = true;
                    toolStripMenuItem_ViewTenMarket.Visible = false;

                    ((FormPicKLine)FormFunction.selectedControl).IsFindOrder = false;
                }//右键点击选中段落或者选中段落移动时，应该不弹出菜单，放在函数的后面，防止其他菜单失效。
                else if (Pick != null && ((FormPicKLine)FormFunction.selectedControl).SelDirectionAndCnacelRightButton == true
                    || Pick != null && ((FormPicKLine)FormFunction.selectedControl).kLineCanvas.MOUSEMOVECANS.ISSelMoving == true)
                {
                    // Cancel stops the menu from opening at all. Both flags are reset before the
                    // redraw, so only this one right-click is swallowed.
                    e.Cancel = true;
                    foreach (var menuItem in PanelPopMenu.Items)
                    {
                        ((ToolStripItem)menuItem).Visible = false;
                    }
                    this.toolStripMenuItem_AddSelf.Visible = false;
                    this.toolStripSeparator13.Visible = false;
                    this.ToolStripMenuItem_views.Visible = false;
                    this.toolStripMenuItem_Paint.Visible = false;
                    this.toolStripSeparator17.Visible = false;
                    this.toolStripMenuItem_ModifyIndicator.Visible = false;
                    this.ToolStripMenuItem_SelKlineIndex.Visible = false;
                    this.ToolStripMenuItem_DeaultConfig.Visible = false;
                    this.toolStripSeparator16.Visible = false;
                    this.ToolStripMenuItem_RefreshData.Visible = false;
                    GlobalValues.ToolStripMenuItem_SetAlarm.Visible = false;
                    this.toolStripMenuItem_Close.Visible = false;
                    this.toolStripMenuItem_LineVisible.Visible = false;
                    this.toolStripMenuItem_DeleteOrder.Visible = false;
                    toolStripMenuItem_ViewTenMarket.Visible = false;

                    ((FormPicKLine)FormFunction.selectedControl).kLineCanvas.MOUSEMOVECANS.ISSelMoving = false;
                    ((FormPicKLine)FormFunction.selectedControl).SelDirectionAndCnacelRightButton = false;

                    ((FormPicKLine)FormFunction.selectedControl).redrawPic();
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ToolStripMenuItem_SelKlineIndex_DropDownOpening(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// When the pointer enters the select-K-line item, its submenu is built from the strategy
        /// data with the localized "MenuItem_Select" title. When strategyAllDic is empty, nothing
        /// is built.
        /// </summary>
        private void ToolStripMenuItem_SelKlineIndex_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星云交易系统主窗体选择K线图操作");
                if (GlobalValues.strategyAllDic.Count == 0)
                {
                    return;
                }

                string title = "";
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                title = GlobalFunctions.getTxtByKey("MenuItem_Select");
                PicFunction.AddPopMenuFromDataNew(PanelPopMenu, item, title);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        private void ToolStripMenuItem_SelKlineIndex_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Opens the money application dialog modally on its first tab, with TradeType.Null and
        /// open type "1". Info_InfoHandler receives its info events, and the form is registered
        /// through AddForm before it is shown.
        /// </summary>
        private void toolStripMenuItem_MoneyApply_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星云交易系统主窗体出入金管理操作");
                FormMoneyApply frmForm = new FormMoneyApply();
                frmForm.DefaultTabPageIndex = 0;
                frmForm.TradeType = TradeType.Null;
                frmForm.defaultOpenType = "1";
                frmForm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                GlobalFunctions.AddForm(frmForm);
                frmForm.ShowDialog();
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_SystemMsg_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("星云交易系统主窗体打开系统消息操作");
                OpenSystemMsgWin();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //出入金
        private void toolStripMenuItem_MoneyManagement_Click(object sender, EventArgs e)
        {
            // Two checks run in order: first a logged-in account in CurrentUserStockHK, then a
            // trade connection object that exists and reports canTrade. The null test comes first,
            // so canTrade is never called on null. Either failure shows its message and returns
            // without opening the dialog.
            try
            {
                GlobalFunctions.logOperation("星云交易系统主窗体提存款操作");
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100204"));
                    return;
                }
                //判断交易通信类是否准备完毕
                if (frontServerObj == null || !frontServerObj.canTrade())
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }
                FormAccessMoney frmAccessMoney = new FormAccessMoney();
                frmAccessMoney.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                GlobalFunctions.AddForm(frmAccessMoney);
                frmAccessMoney.ShowDialog();
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        //出入货
        private void toolStripMenuItem_GoodsManagement_Click(object sender, EventArgs e)
        {
            // Goods deposit needs only the logged-in account; unlike the money dialog, it does not
            // test the trade connection before opening.
            try
            {
                GlobalFunctions.logOperation("星云交易系统主窗体提存货操作");
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100204"));
                    return;
                }
                FormDepositGoods frmDepositGoods = new FormDepositGoods();
                frmDepositGoods.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                GlobalFunctions.AddForm(frmDepositGoods);
                frmDepositGoods.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //搜索合约
        private void FormMain_Menu_SearchContract_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {
                    // When no account is logged in, the stock list form, if open, is deactivated unless
                    // it is already the active market form. Then the message is shown.
                    if (GlobalValues.activedMarketFormKey != GlobalFormIDDefine.FormStockHKList)
                    {
                        FormStockHKList form = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHKList) as FormStockHKList;
                        form?.WindowActived(false);
                    }
                    // The title is looked up by key, but this message text is fixed. The search
                    // dialog is not opened.
                    MessageBox.Show("请先登录港股交易系统！", GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                else
                {
                    // When logged in, the stock list form, if open, is deactivated only for these two
                    // active market keys before the search dialog opens.
                    if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormFuturesList ||
                     GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockAMList)
                    {
                        FormStockHKList formStockHK = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHKList) as FormStockHKList;
                        formStockHK?.WindowActived(false);
                    }
                
                    openFindContract("1");
                   
                    return;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //报警管理
        private void toolStripMenuItem_alarmManage_Click(object sender, EventArgs e)
        {
            // The per-user alarm lists are rebuilt after the form is created and registered but
            // before ShowDialog, so they match the current account when the dialog opens.
            try
            {
                FormAlarmManage frmAlarmManage = new FormAlarmManage();
                frmAlarmManage.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                GlobalFunctions.AddForm(frmAlarmManage);
                this.initCurrUserIDAlarmList();
                frmAlarmManage.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //报警设置
        private void toolStripMenuItem_SetAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                // The stock comes from the clicked item's Tag, which PanelPopMenu_Opening fills.
                // FormAlarmSet receives null when the sender is not a menu item or no stock was
                // tagged.
                StockInfo curStockInfo = null;
                ToolStripMenuItem alarmSetMenu = sender as ToolStripMenuItem;
                if (alarmSetMenu != null)
                {
                    curStockInfo = alarmSetMenu.Tag as StockInfo;
                }
                FormAlarmSet frmAlarmSet = new FormAlarmSet(curStockInfo);
                GlobalFunctions.AddForm(frmAlarmSet);
                frmAlarmSet.Owner = this;
                frmAlarmSet.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //技术图关闭后
        private void doAfterPicClosed()
        {
            try
            {
                // Nothing happens when no market form is recorded (key -1) or the recorded form no
                // longer exists. Otherwise the left-menu action for that market list is replayed.
                // Futures and self-selected lists have their own actions, while the three stock
                // lists all map to hangqing_Stock; any other key does nothing.
                if (GlobalValues.activedMarketFormKey != -1 && GlobalFunctions.FormIsExist(GlobalValues.activedMarketFormKey))
                {
                    if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormFuturesList)
                    {
                        doLeftMainMenuClick(ActionCodeInfo.hangqing_Futures);
                    }
                    else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList)
                    {
                        doLeftMainMenuClick(ActionCodeInfo.hangqing_SelfMarket);
                    }
                    else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockAMList)
                    {
                        doLeftMainMenuClick(ActionCodeInfo.hangqing_Stock);
                    }
                    else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockHKList)
                    {
                        doLeftMainMenuClick(ActionCodeInfo.hangqing_Stock);
                    }
                    else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockHAList)
                    {
                        doLeftMainMenuClick(ActionCodeInfo.hangqing_Stock); 
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        //报警设置和历史日志列表初始化
        private void initAlarmList()
        {
            try
            {
                // Both setting lists are emptied first, so a missing file leaves them empty rather
                // than holding old entries.
                GlobalValues.AlarmSetList.Clear();
                GlobalValues.AlarmSetListALL.Clear();
                // When SelfConfigPath is empty, the self-config directory is joined to the front
                // of both stored file names by plain string concatenation.
                if (string.IsNullOrEmpty(GlobalValues.SelfConfigPath))
                {
                    string path = GlobalFunctions.getSelfConfigDirectory();
                    GlobalValues.ListAlarmSettingFile = path + GlobalValues.ListAlarmSettingFile;
                    GlobalValues.ListAlarmHistoryFile = path + GlobalValues.ListAlarmHistoryFile;
                }
                // A missing settings file is skipped, and loading continues with the history file.
                if (File.Exists(GlobalValues.ListAlarmSettingFile))
                {
                    string[] settingLines = GlobalFunctions.getFileContent(GlobalValues.ListAlarmSettingFile);

                    foreach (string line in settingLines)
                    {
                        if (!string.IsNullOrEmpty(line))
                        {
                            AlarmInfo alarmInfo = new AlarmInfo();
                            string[] fields = line.Split('@');
                            // Only lines with exactly 11 '@'-separated fields (ten separators) are
                            // loaded; blank lines and lines with any other count are skipped
                            // silently. Field order: number, code, name, condition, compare price
                            // and compare flag (both parsed by PaseInt), set price, status, set
                            // time, user ID, trade type name.
                            if (fields.Length == 11)
                            {
                                alarmInfo.alarmNo = fields[0].Trim();
                                alarmInfo.alarmCode = fields[1].Trim();
                                alarmInfo.alarmName = fields[2].Trim();
                                alarmInfo.alarmCondition = fields[3].Trim();
                                alarmInfo.alarmConparePrice = GlobalFunctions.PaseInt(fields[4].Trim());
                                alarmInfo.alarmConpareFlag = GlobalFunctions.PaseInt(fields[5].Trim());
                                alarmInfo.alarmSetPrice = fields[6].Trim();
                                alarmInfo.alarmStatus = fields[7].Trim();
                                alarmInfo.alarmSetTime = fields[8].Trim();
                                alarmInfo.alarmUserID = fields[9].Trim();
                                // Enum.Parse throws for a trade type name that is not a TradeType
                                // member. The catch then ends the whole load: entries read so far
                                // stay in the lists, and the history lists are neither cleared nor
                                // reloaded.
                                alarmInfo.TradeType = (TradeType)Enum.Parse(typeof(TradeType), fields[10].Trim());

                                // Every valid entry goes into the ALL list; only entries whose
                                // user ID equals the logged-in account are also added to
                                // AlarmSetList. initCurrUserIDAlarmList later derives the per-user
                                // list again from the ALL list.
                                GlobalValues.AlarmSetListALL.Add(alarmInfo);
                                if (alarmInfo.alarmUserID == GlobalValues.CurrentUserStockHK)
                                {
                                    GlobalValues.AlarmSetList.Add(alarmInfo);
                                }
                            }

                        }
                    }
                }
                GlobalValues.AlarmHistoryList.Clear();
                GlobalValues.AlarmHistoryListALL.Clear();
                if (File.Exists(GlobalValues.ListAlarmHistoryFile))
                {
                    string[] historyLines = GlobalFunctions.getFileContent(GlobalValues.ListAlarmHistoryFile);
                    // The trade date string must be in yyyyMMdd form. The parsed value is midnight
                    // at the start of the trade day, and ParseExact throws into the catch for any
                    // other format.
                    System.DateTime tradeDayStart = System.DateTime.ParseExact(GlobalValues.TradeDateTime.tradeDate, "yyyyMMdd", CultureInfo.CurrentCulture);
                    for (int i = 0; i < historyLines.Length; i++)
                    {
                        string line = historyLines[i];
                        if (!string.IsNullOrEmpty(line))
                        {
                            AlarmInfo historyAlarm = new AlarmInfo();
                            string[] fields = line.Split('@');
                            // History lines need exactly 9 fields, and the alarm time in field 3
                            // must be strictly later than that midnight. Entries from earlier
                            // days, or stamped exactly at midnight, are dropped. DateTime.Parse
                            // throws on an unreadable time, which ends the load.
                            if (fields.Length == 9)
                            {
                                if (tradeDayStart < System.DateTime.Parse(fields[3].Trim()))
                                {
                                    historyAlarm.alarmNo = fields[0].Trim();
                                    historyAlarm.alarmCode = fields[1].Trim();
                                    historyAlarm.alarmName = fields[2].Trim();
                                    historyAlarm.alarmTime = fields[3].Trim();
                                    historyAlarm.alarmPrice = fields[4].Trim();
                                    historyAlarm.alarmCondition = fields[5].Trim();
                                    historyAlarm.alarmReason = fields[6].Trim();
                                    historyAlarm.alarmUserID = fields[7].Trim();
                                    // History fields in order: number, code, name, alarm time,
                                    // price, condition, reason, user ID, trade type name. The same
                                    // ALL-then-current-user split as for the settings follows.
                                    historyAlarm.TradeType = (TradeType)Enum.Parse(typeof(TradeType), fields[8].Trim());
                                    GlobalValues.AlarmHistoryListALL.Add(historyAlarm);
                                    if (historyAlarm.alarmUserID == GlobalValues.CurrentUserStockHK)
                                    {
                                        GlobalValues.AlarmHistoryList.Add(historyAlarm);
                                    }
                                }
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //初始化报警list
        public void initCurrUserIDAlarmList()
        {
            try
            {
                // The old list objects are cleared before being replaced, so any code still
                // holding a previous BindingList sees it empty rather than out of date.
                GlobalValues.AlarmSetList.Clear();
                // ToList takes a snapshot of the current user's entries, as initAlarmList picks
                // them, so later edits to the per-user binding lists do not change the ALL lists.
                GlobalValues.AlarmSetList = new BindingList<AlarmInfo>(GlobalValues.AlarmSetListALL.Where(a => a.alarmUserID == GlobalValues.CurrentUserStockHK).ToList());
                GlobalValues.AlarmHistoryList.Clear();
                // The history filter uses the same rule as the settings list, comparing each
                // entry's user ID with CurrentUserStockHK as it stands at the time of this call.
                GlobalValues.AlarmHistoryList = new BindingList<AlarmInfo>(GlobalValues.AlarmHistoryListALL.Where(a => a.alarmUserID == GlobalValues.CurrentUserStockHK).ToList());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
