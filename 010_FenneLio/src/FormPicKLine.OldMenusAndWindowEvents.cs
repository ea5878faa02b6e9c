/*
 * Handles a chart form's window events, toolbar clicks and layout persistence, and passes them on
 * to the kLineCanvas chart control or, as InfoData messages, through DummyDoc.TriggerEvent and
 * SendInfoToFrom. Activation makes the form FormFunction.selectedControl and focuses the canvas.
 * Closing stops the timer, saves the canvas drawing state, notifies other windows and removes the
 * handlers it lists. A period change, from a toolbar label or from ChangeKLineType, becomes a
 * KLineTimeChanged message followed by doWinActived, which reloads data through doRequestKLineData
 * before order lines are redrawn. Selection is held in SelectTabLabelMinute for period labels and
 * in a panel's Tag for drawing tools, where a non-null Tag means selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

using BaseLib;
using WpfPicture;
using WpfPicture.KLine;
using CommonClassLib;
using FenneLio.FormMarket;

namespace FenneLio
{
    public partial class FormPicKLine : FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// Builds the list of ten per-line chart colors from the configured LineColor1 to
        /// LineColor10, in that order, so LineColor1 is element 0 and LineColor10 is element 9.
        /// </summary>
        private void setKlineMaColor()
        {
            try
            {
                // PerLineColor is set to an empty list first, and the filled list is assigned only
                // at the end. If reading any configured color throws, the canvas is left with the
                // empty list rather than a partly filled one.
                kLineCanvas.PerLineColor = new List<System.Windows.Media.Color>();
                List<System.Windows.Media.Color> colors = new List<System.Windows.Media.Color>();

                Color dcolor;
                System.Windows.Media.Color ncolor;

                dcolor = GlobalValues.SystemColorConfig.ChartConfig.LineColor1;
                // System.Drawing and WPF colors both store four byte channels, so each one is
                // copied unchanged. For example, an opaque red (A 255, R 255, G 0, B 0) becomes
                // the WPF color with the same four values.
                ncolor = System.Windows.Media.Color.FromArgb(dcolor.A, dcolor.R, dcolor.G, dcolor.B);
                colors.Add(ncolor);
                dcolor = GlobalValues.SystemColorConfig.ChartConfig.LineColor2;
                ncolor = System.Windows.Media.Color.FromArgb(dcolor.A, dcolor.R, dcolor.G, dcolor.B);
                colors.Add(ncolor);
                dcolor = GlobalValues.SystemColorConfig.ChartConfig.LineColor3;
                ncolor = System.Windows.Media.Color.FromArgb(dcolor.A, dcolor.R, dcolor.G, dcolor.B);
                colors.Add(ncolor);
                dcolor = GlobalValues.SystemColorConfig.ChartConfig.LineColor4;
                ncolor = System.Windows.Media.Color.FromArgb(dcolor.A, dcolor.R, dcolor.G, dcolor.B);
                colors.Add(ncolor);
                dcolor = GlobalValues.SystemColorConfig.ChartConfig.LineColor5;
                ncolor = System.Windows.Media.Color.FromArgb(dcolor.A, dcolor.R, dcolor.G, dcolor.B);
                colors.Add(ncolor);
                dcolor = GlobalValues.SystemColorConfig.ChartConfig.LineColor6;
                ncolor = System.Windows.Media.Color.FromArgb(dcolor.A, dcolor.R, dcolor.G, dcolor.B);
                colors.Add(ncolor);
                dcolor = GlobalValues.SystemColorConfig.ChartConfig.LineColor7;
                ncolor = System.Windows.Media.Color.FromArgb(dcolor.A, dcolor.R, dcolor.G, dcolor.B);
                colors.Add(ncolor);
                dcolor = GlobalValues.SystemColorConfig.ChartConfig.LineColor8;
                ncolor = System.Windows.Media.Color.FromArgb(dcolor.A, dcolor.R, dcolor.G, dcolor.B);
                colors.Add(ncolor);
                dcolor = GlobalValues.SystemColorConfig.ChartConfig.LineColor9;
                ncolor = System.Windows.Media.Color.FromArgb(dcolor.A, dcolor.R, dcolor.G, dcolor.B);
                colors.Add(ncolor);
                dcolor = GlobalValues.SystemColorConfig.ChartConfig.LineColor10;
                ncolor = System.Windows.Media.Color.FromArgb(dcolor.A, dcolor.R, dcolor.G, dcolor.B);
                colors.Add(ncolor);

                // The whole list is handed to the canvas in one assignment, so the canvas sees
                // either the empty list or all ten colors together.
                kLineCanvas.PerLineColor = colors;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Public wrapper that asks the canvas to remove its appended picture, passing true. It
        /// does nothing when the canvas has not been created yet and logs any exception instead of
        /// throwing it to the caller.
        /// </summary>
        public void DeleteAppendPic()
        {
            try
            {
                if (kLineCanvas != null)
                {
                    kLineCanvas.DeleteAppendPic(true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        private void FormPicKLine_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Teardown runs in this order: stop the timer, save the canvas state, notify
                // listeners, clear global references, and then detach event handlers.
                GlobalFunctions.logOperation("K线图窗体关闭操作");
                // The timer is stopped before anything else is released, so its handler is not
                // started again while the form is being torn down.
                if (timer != null)
                {
                    timer.Stop();
                }
                if (kLineCanvas != null)
                {
                    // SaveInitDraw runs while the canvas still exists and before its mouse events
                    // are detached below.
                    kLineCanvas.SaveInitDraw();
                }
                //发货主窗口
                InfoData infd = new InfoData();
                // Both messages carry this form's Name as Info, so listeners can tell which chart
                // form is closing.
                infd.InfoType = InfoType.Pic_Mess_Type_SelectedFrom;
                infd.Info = this.Name;
                DummyDoc.TriggerEvent(this, new InfoEvent(infd));

                //关闭买卖盘窗口
                infd = new InfoData();
                infd.InfoType = InfoType.BUYSELLWINDOW_CLOSEWINDOWS;
                infd.Info = this.Name;
                DummyDoc.TriggerEvent(this, new InfoEvent(infd));

                // The global selection is cleared only when it still points at this form. Closing
                // a form in the background therefore leaves another form's selection in place.
                if (FormFunction.selectedControl == this)
                {
                    FormFunction.selectedControl = null;
                }
                // The form is removed both from the global form registry, keyed by AddKey, and
                // from handler.OpenForms, so neither keeps a reference to the closed form.
                GlobalFunctions.RemoveForm(AddKey);
                handler.OpenForms.Remove(this);
                // These subscriptions sit on objects that outlive the form, such as handler,
                // GlobalEvents, ZDToolbarControl and OrderHelper. Removing them keeps those
                // objects from calling into a closed form. In C#, removing a delegate that was
                // never added has no effect.
                handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                GlobalEvents.OnMarketInfoReceived -= GlobalEvents_OnMarketInfoReceived;
                ZDToolbarControl.KLineTypeChanged -= ChangeKLineType;
                // The canvas's MOUSEMOVECANS callbacks for mouse clicks and order drawing are
                // detached one by one. A new subscription added elsewhere needs a matching removal
                // here.
                kLineCanvas.MOUSEMOVECANS.OnMouseLeftButtonDownEvent -= KLineCanvas_OnMouseLeftButtonDownEvent;
                kLineCanvas.MOUSEMOVECANS.FindOrderDrawEvent -= KLineCanvas_FindOrderDrawEvent;
                kLineCanvas.MOUSEMOVECANS.FindOrderDrawOutEvent -= KLineCanvas_FindOrderDrawOutEvent;
                kLineCanvas.MOUSEMOVECANS.FindOrderDrawDeleteEvent -= KLineCanvas_FindOrderDrawDeleteEvent;
                kLineCanvas.MOUSEMOVECANS.OnMouseRightButtonDownEvent -= KLineCanvas_OnMouseRightButtonDownEvent;
                OrderHelper.OnOrderUpdated_Internal -= OrderHelper_OnOrderUpdated_Internal;
                kLineCanvas.MOUSEMOVECANS.OnModifyOrderDrawLineDownEvent -= KLineCanvas_OnModifyOrderDrawLineDownEvent;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 锁定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_lock_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("K线图窗体锁定按钮点击操作");
                // The lock state is read from which image the button is showing, compared by
                // reference to lockImage. Each click flips the image, isLocked and the tooltip
                // text together, so the three stay in step.
                if (this.button_lock.BackgroundImage == lockImage)
                {
                    this.button_lock.BackgroundImage = unlockImage;
                    isLocked = false;
                    toolTip_lock.SetToolTip(button_lock, "合约未锁定，点击可锁定");
                }
                else
                {
                    this.button_lock.BackgroundImage = lockImage;
                    isLocked = true;
                    toolTip_lock.SetToolTip(button_lock, "合约已锁定，点击可解锁");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormPicKLine_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }
        /// <summary>
        /// 窗体激活，选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPicKLine_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("K线图窗体激活操作");
                // The form makes itself the global selected control before taking focus, so code
                // that reads FormFunction.selectedControl finds this chart.
                FormFunction.selectedControl = this;
                // Focusable is set to true before Focus is called, because a WPF element that is
                // not focusable does not take focus.
                kLineCanvas.Focusable = true;
                kLineCanvas.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 外部调用激活处理
        /// </summary>
        public void doWinActived()
        {
            try
            {
                GlobalFunctions.logOperation("K线图窗体激活处理");
                var ss = IsActivated;
                if (this.ContextMenuStrip != null)
                {
                    // The shared context menu is tagged with this form, which ties the menu to
                    // this chart when it opens.
                    this.ContextMenuStrip.Tag = this;
                }
                // The data is reloaded before the canvas is focused, so keyboard input reaches a
                // chart that already shows the current contract.
                doRequestKLineData();
                kLineCanvas.Focusable = true;
                kLineCanvas.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 请求K线图数据（根据合约信息重绘）
        /// </summary>
        public void doRequestKLineData()
        {
            try
            {
                // The contract is taken from stockInfo, or from RequestStockInfo when stockInfo is
                // null. When a contract is found, the form's data is initialised, the period is
                // chosen and the chart is redrawn with changeKlineData(true). Otherwise the form
                // is emptied.
                if (this.ContextMenuStrip != null)
                {
                    this.ContextMenuStrip.Tag = this;
                }

                if (stockInfo == null)
                {
                    // The fallback is written into stockInfo, so later calls keep using the same
                    // contract until something else replaces it.
                    stockInfo = RequestStockInfo;
                }

                if (stockInfo != null)
                {
                    initDataByStockInfo(stockInfo);
                    // A pending needRequestKLineInfo takes priority over the period derived from
                    // the contract. Its klineType is copied into both klInfo and the form's
                    // klineType field so the two agree.
                    if (needRequestKLineInfo != null)
                    {
                        klInfo.klineType = needRequestKLineInfo.klineType;
                        klineType = needRequestKLineInfo.klineType;
                    }
                    else
                    {
                        setKLineInfoByStockInfo(stockInfo);
                    }
                    changeKlineData(true);
                }
                else
                {
                    // With no contract available, stockInfo is set to null and all chart data is
                    // cleared, leaving the form blank instead of showing stale bars.
                    this.stockInfo = null;
                    clearAllData();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void clearAllSelfLines()
        {
            try
            {
                if (kLineCanvas != null)
                {
                    // Removes the user-drawn lines from the canvas. Nothing happens if the canvas
                    // is absent.
                    kLineCanvas.ClearSelfDrawPic();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void setSelfLineColor(Color color)
        {
            try
            {
                if (kLineCanvas != null)
                {
                    // The color is converted channel by channel to a WPF color and becomes the
                    // canvas's colour for user-drawn lines.
                    kLineCanvas.SelfDColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormPicKLine_Leave(object sender, EventArgs e)
        {
        }
        public void setActive()
        {
            try
            {
                // The border colour shows which chart is active: MainFontColor when active and
                // DataGridGridColor when inactive. The Deactivate handler below applies the
                // inactive colour.
                panel_border.BackColor = GlobalValues.MainFontColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void setDeactive()
        {
            try
            {
                panel_border.BackColor = GlobalValues.DataGridGridColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormPicKLine_Deactivate(object sender, EventArgs e)
        {
            try
            {
                setDeactive();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 键盘点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPicKLine_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("K线图窗体键盘KeyDown操作");
                // Keys are forwarded only while the form is activated. KeyInterop converts the
                // WinForms virtual-key code to a WPF Key; for example, Keys.Left (37) becomes
                // Key.Left. e.KeyCode carries no modifier bits.
                if (kLineCanvas != null && IsActivated)
                {
                    var key = System.Windows.Input.KeyInterop.KeyFromVirtualKey((int)e.KeyCode);
                    kLineCanvas.receiveKeyDown(key);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// k线窗体大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPicKLine_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // A redraw needs all of the following: the canvas and klInfo exist, the form has a
                // height, and the canvas has been laid out (ActualHeight above zero). The form
                // must also be the pane's active content, or have no pane.
                if (kLineCanvas != null && klInfo != null && this.Height > 0 && kLineCanvas.ActualHeight > 0)
                {
                    if (PanelPane == null || PanelPane.ActiveContent == this)
                    {
                        // oldHeight changes only when a redraw happens, so small changes add up.
                        // For example, starting from 400, the heights 401 and 402 are skipped, and
                        // 403 differs by 3, so it redraws and stores 403.
                        if (Math.Abs(oldHeight - kLineCanvas.ActualHeight) > 2)
                        {
                            oldHeight = kLineCanvas.ActualHeight;
                            GlobalFunctions.logOperation("K线图窗体大小改变重绘：" + kLineCanvas.ActualHeight + ";" + klInfo.commodityNo + klInfo.contactNo);
                            redrawPic();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void button_lock_Enter(object sender, EventArgs e)
        {
        }
        private void synSelectedMenu()
        {
            try
            {
                // The previously selected label goes back to menu colors, the label matching
                // klInfo.klineType is chosen, and then that label gets the selection colors.
                if (SelectTabLabelMinute != null)
                {
                    //把设置为未选中状态
                    SelectTabLabelMinute.ForeColor = GlobalValues.MainMenuFontColor;
                    SelectTabLabelMinute.BackColor = GlobalValues.MainMenuBackColor;
                }

                // The codes are compared as exact strings from "3" to "16". If the type matches
                // none of them, SelectTabLabelMinute keeps its previous label, which is then
                // highlighted again. If there was no previous label, the null reference raises an
                // exception that is caught and logged.
                if (klInfo.klineType == "3")
                {
                    SelectTabLabelMinute = this.toolStripButton_30S_3;
                }
                else if (klInfo.klineType == "4")
                {
                    SelectTabLabelMinute = this.toolStripButton_1M_4;
                }
                else if (klInfo.klineType == "5")
                {
                    SelectTabLabelMinute = this.toolStripButton_3M_5;
                }
                else if (klInfo.klineType == "6")
                {
                    SelectTabLabelMinute = this.toolStripButton_5M_6;
                }
                else if (klInfo.klineType == "7")
                {
                    SelectTabLabelMinute = this.toolStripButton_15M_7;
                }
                else if (klInfo.klineType == "8")
                {
                    SelectTabLabelMinute = this.toolStripButton_30M_8;
                }
                else if (klInfo.klineType == "9")
                {
                    SelectTabLabelMinute = this.toolStripButton_60M_9;
                }
                else if (klInfo.klineType == "10")
                {
                    SelectTabLabelMinute = this.toolStripButton_Day_10;
                }
                else if (klInfo.klineType == "11")
                {
                    SelectTabLabelMinute = this.toolStripButton_Week_11;
                }
                else if (klInfo.klineType == "12")
                {
                    SelectTabLabelMinute = this.toolStripButton_Month_12;
                }
                else if (klInfo.klineType == "13")
                {
                    SelectTabLabelMinute = this.toolStripButton_Year_13;
                }
                else if (klInfo.klineType == "14")
                {
                    SelectTabLabelMinute = this.toolStripButton_AnyS_14;
                }
                else if (klInfo.klineType == "15")
                {
                    SelectTabLabelMinute = this.toolStripButton_AnyM_15;
                }
                else if (klInfo.klineType == "16")
                {
                    SelectTabLabelMinute = this.toolStripButton_AnyD_16;
                }

                SelectTabLabelMinute.ForeColor = GlobalValues.MainSelectForeColor;
                SelectTabLabelMinute.BackColor = GlobalValues.MainSelectBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripButton_KLine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("示例交易系统打开K线图操作");
                // Only Label senders with a non-null Tag are handled. Any other sender returns
                // without changing the selection.
                if (sender == null || !(sender is Label) || (sender as Label).Tag == null)
                {
                    return;
                }
                Label label = sender as Label;
                // Clicking a different label moves the highlight to it, stores it as the selected
                // label and broadcasts the new period. Clicking the label that is already selected
                // does nothing, except for the two cases handled below.
                if (SelectTabLabelMinute != label)
                {
                    label.ForeColor = GlobalValues.MainSelectForeColor;
                    label.BackColor = GlobalValues.MainSelectBackColor;
                    if (SelectTabLabelMinute != null)
                    {
                        //把设置为未选中状态
                        SelectTabLabelMinute.ForeColor = GlobalValues.MainMenuFontColor;
                        SelectTabLabelMinute.BackColor = GlobalValues.MainMenuBackColor;
                    }
                    SelectTabLabelMinute = label;
                    // The period code is the text after the last underscore of the label's Name.
                    // For example, "toolStripButton_15M_7" gives "7", which PaseInt turns into
                    // KLTime 7 for the KLineTimeChanged message.
                    klineType = label.Name.Substring(label.Name.LastIndexOf("_") + 1).ToString();
                    int KLTime = GlobalFunctions.PaseInt(klineType);
                    InfoData idata = new InfoData();
                    idata.InfoType = InfoType.Pic_Mess_Type_KLineTimeChanged;
                    idata.Info = KLTime;
                    DummyDoc.TriggerEvent(this, new InfoEvent(idata));
                }
                else if (label.Name == "toolStripButton_AnyD_16" || label.Name == "toolStripButton_AnyM_15")
                {
                    klineType = label.Name.Substring(label.Name.LastIndexOf("_") + 1).ToString();
                    int KLTime = GlobalFunctions.PaseInt(klineType);
                    InfoData idata = new InfoData();
                    idata.InfoType = InfoType.Pic_Mess_Type_KLineTimeChanged;
                    idata.Info = KLTime;
                    DummyDoc.TriggerEvent(this, new InfoEvent(idata));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_LeftMenu_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Label label = sender as Label;
                // The selected label is skipped, so hovering never overwrites its selection
                // colors. Only labels whose parent is a Panel get the hover color.
                if (label == null || SelectTabLabelMinute == label)
                {
                    return;
                }
                if (label.Parent is Panel)
                {
                    Panel panel = label.Parent as Panel;
                    label.BackColor = GlobalValues.MainMouseEnterBackColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_LeftMenu_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Label label = sender as Label;
                // On leave, a label that is not selected goes back to the plain menu background.
                // The selected label keeps its selection colors.
                if (label == null || SelectTabLabelMinute == label)
                {
                    return;
                }
                if (label.Parent is Panel)
                {
                    Panel panel = label.Parent as Panel;
                    label.BackColor = GlobalValues.MainMenuBackColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_draw_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the outer draw panel goes through panel_drawline_Click with null
                // arguments, so both panels toggle the same tool bar.
                panel_drawline_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void panel_drawline_Click(object sender, EventArgs e)
        {
            try
            {
                // Each call toggles panel_linetool. While it is open, panel_drawline.Tag is "1";
                // when it is closed, the Tag is null. This follows the Tag convention the
                // mouse-leave handlers read, where non-null means selected.
                if (!panel_linetool.Visible)
                {
                    panel_linetool.Visible = true;
                    panel_draw.BackColor = GlobalValues.MainSelectBackColor;
                    panel_draw.BackgroundImage = global::BaseLib.Properties.GlobalResources.draw_select;
                    panel_drawline.BackColor = GlobalValues.MainSelectBackColor;
                    panel_drawline.Tag = "1";
                }
                else
                {
                    panel_linetool.Visible = false;
                    panel_draw.BackColor = GlobalValues.MainBackColor;
                    panel_draw.BackgroundImage = global::BaseLib.Properties.GlobalResources.draw;
                    panel_drawline.BackColor = GlobalValues.MainBackColor;
                    panel_drawline.Tag = null;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_draw_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Panel panel = sender as Panel;
                if (panel == null)
                {
                    return;
                }
                // The hovered panel and its Panel parent both get the hover color, so a tool and
                // its frame light up together.
                panel.BackColor = GlobalValues.MainMouseEnterBackColor;
                if (panel.Parent is Panel)
                {
                    (panel.Parent as Panel).BackColor = GlobalValues.MainMouseEnterBackColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_draw_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Panel panel = sender as Panel;
                if (panel == null)
                {
                    return;
                }
                // On leave, the colors depend on the parent's Tag rather than on hover. A null Tag
                // returns both panels to MainBackColor, and a set Tag keeps both in
                // MainSelectBackColor, so a selected tool stays highlighted after the mouse
                // leaves.
                if (panel.Parent is Panel)
                {
                    Panel parentPanel = panel.Parent as Panel;
                    if (parentPanel.Tag == null)
                    {
                        panel.BackColor = GlobalValues.MainBackColor;
                    }
                    else
                    {
                        panel.BackColor = GlobalValues.MainSelectBackColor;
                    }
                    if (parentPanel.Tag == null)
                    {
                        parentPanel.BackColor = GlobalValues.MainBackColor;
                    }
                    else
                    {
                        parentPanel.BackColor = GlobalValues.MainSelectBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_drawline_MouseEnter(object sender, EventArgs e)
        {
            // panel_draw is passed as the sender, so hovering panel_drawline colors the same pair
            // of panels as hovering panel_draw.
            panel_draw_MouseEnter(panel_draw, null);
        }

        private void panel_drawline_MouseLeave(object sender, EventArgs e)
        {
            panel_draw_MouseLeave(panel_draw, null);
        }

        private void panel_tool_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Panel panel = sender as Panel;
                if (panel == null)
                {
                    return;
                }
                // This is the same hover rule used for the draw panel, applied to each tool panel
                // and its parent frame.
                panel.BackColor = GlobalValues.MainMouseEnterBackColor;
                if (panel.Parent is Panel)
                {
                    (panel.Parent as Panel).BackColor = GlobalValues.MainMouseEnterBackColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_tool_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Panel panel = sender as Panel;
                if (panel == null)
                {
                    return;
                }
                // The tool's selected state is stored in the parent panel's Tag, which
                // panel_tool_Click sets, so the leave color follows the click state.
                if (panel.Parent is Panel)
                {
                    Panel parentPanel = panel.Parent as Panel;
                    if (parentPanel.Tag == null)
                    {
                        panel.BackColor = GlobalValues.MainBackColor;
                    }
                    else
                    {
                        panel.BackColor = GlobalValues.MainSelectBackColor;
                    }
                    if (parentPanel.Tag == null)
                    {
                        parentPanel.BackColor = GlobalValues.MainBackColor;
                    }
                    else
                    {
                        parentPanel.BackColor = GlobalValues.MainSelectBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_tool_Click(object sender, EventArgs e)
        {
            try
            {
                Panel panel = sender as Panel;
                if (panel == null)
                {
                    return;
                }
                Panel parentPanel = null;
                if (panel.Parent is Panel)
                {
                    parentPanel = panel.Parent as Panel;
                }
                else
                {
                    return;
                }
                // Each click toggles the parent's Tag between "1" and null and colors both panels
                // to match. Two clicks return a tool to its unselected look.
                if (parentPanel.Tag == null)
                {
                    parentPanel.Tag = "1";
                    panel.BackColor = GlobalValues.MainSelectBackColor;
                    parentPanel.BackColor = GlobalValues.MainSelectBackColor;
                }
                else
                {
                    parentPanel.Tag = null;
                    panel.BackColor = GlobalValues.MainBackColor;
                    parentPanel.BackColor = GlobalValues.MainBackColor;
                }
                // The colour panel also opens colorDialog1 and applies the result to the currently
                // selected chart form, which may be a different FormPicKLine from this one. The
                // colour the dialog holds after it closes is applied, whichever button closed it.
                if (panel.Name == "panel_color")
                {
                    if (FormFunction.selectedControl is FormPicKLine)
                    {
                        colorDialog1.ShowDialog();
                        Color color = colorDialog1.Color;
                        (FormFunction.selectedControl as FormPicKLine).setSelfLineColor(color);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            // The clicked menu item, which is the sender, is forwarded as Info in a
            // Pic_Mess_Type_Alias message. The event arguments are not used.
            InfoData idata = new InfoData();
            idata.Info = sender;
            idata.InfoType = InfoType.Pic_Mess_Type_Alias;
            DummyDoc.TriggerEvent(this, new InfoEvent(idata));
        }

        public override void GetContentInfoToXmlList(XElement contentNode)
        {
            try
            {
                // The contract is saved as Code and TradeType child elements, with TradeType
                // stored as its enum name. When StockInfo is null both values are null, and
                // XElement.SetElementValue removes an element whose value is null.
                contentNode.SetElementValue("Code", StockInfo?.code);
                contentNode.SetElementValue("TradeType", StockInfo?.TradeType.ToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void RestoreContentInfoFromXml(XElement node)
        {
            try
            {
                // TradeType is parsed by enum name only when Code is present. An unknown name
                // makes Enum.Parse throw, and the catch below logs it, so nothing is restored.
                var code = node.GetValue("Code");
                StockInfo stockInfo = null;
                if (!code.IsNull())
                {
                    var trade = (TradeType)Enum.Parse(typeof(TradeType), node.GetValue("TradeType"));
                    stockInfo = GlobalFunctions.GetStockInfo(code, trade);
                }
                // If there is neither a saved contract nor a current selection in handler, the
                // form is left as it is.
                if (stockInfo == null && handler.CurrSelectedStockInfo == null)
                    return;
                //优先选择设置到图形表格上的合约，如果没有再设置成选中的
                if (isLocked)
                {
                    if (stockInfo == null)
                        stockInfo = handler.CurrSelectedStockInfo;
                }
                else if (handler.CurrSelectedStockInfo != null)
                    stockInfo = handler.CurrSelectedStockInfo;

                var sendInfo = new InfoData
                {
                    InfoType = InfoType.Pic_Mess_Type_CurFormStockInfo,
                    Info = stockInfo
                };
                // IsLocked is set to false only while the contract message is sent and is then put
                // back to its earlier value, so the restore goes through even on a locked form.
                var oldState = IsLocked;
                IsLocked = false;
                SendInfoToFrom(sendInfo);
                IsLocked = oldState;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void InitForm()
        {
            try
            {
                // The form is initialised by running the same handler that reacts to a change in
                // the selected contract, so it starts with the current selection.
                Handler_SelectedStockInfoChanged();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        public void ChangeKLineType(string KLineType)
        {
            try
            {
                var curForm = this;
                if (curForm == null)
                    return;

                KLineInfo setKlInfo = null;
                // For the any-days, any-minutes and any-seconds market types, the global period
                // counts are copied into the form's own fields first. The comparison further down
                // checks against these copies.
                if (MarketConst.ANY_DAYS.Equals(FormFunction.marketType) || MarketConst.ANY_MINUTES.Equals(FormFunction.marketType) || MarketConst.ANY_SECONDS.Equals(FormFunction.marketType))
                {
                    curForm.myAnyDays = GlobalValues.anyDays;
                    curForm.myAnyMins = GlobalValues.anyMins;
                    curForm.myAnySecs = GlobalValues.anySecs;
                }
                // An empty or null period falls back to MarketConst.DAY.
                if (string.IsNullOrEmpty(KLineType))
                {
                    KLineType = MarketConst.DAY;
                }
                //合约下拉列表选中不为空
                if (CurrentStockInfo != null)
                {
                    // A fresh KLineInfo is built from the current contract with the requested
                    // period, and the canvas receives that contract's minimum price change as a
                    // double.
                    setKlInfo = GlobalFunctions.generateKLineInfoByStockInfo(CurrentStockInfo);
                    setKlInfo.klineType = KLineType;
                    kLineCanvas.SetMinMove(Convert.ToDouble(currentStockInfo.minPriceChange));
                }
                else //合约下拉列表选中为空
                {
                    // With no contract selected, the period is stored, a null contract is sent to
                    // the form, the form is activated if it is not the pane's active content, its
                    // data is reloaded, and the method returns before any order lines are drawn.
                    klineType = KLineType;
                    InfoData id = new InfoData();
                    id.InfoType = InfoType.Pic_Mess_Type_CurFormStockInfo;
                    id.Info = null;
                    //发送为选中
                    curForm.SendInfoToFrom(id);
                    if (curForm.Pane == null || curForm.Pane.ActiveContent != curForm)
                    {
                        curForm.Activate();
                    }
                    curForm.doWinActived();
                    return;
                }
                //没有打开过这个K线图
                if (setKlInfo != null &&
                    (curForm.getKLineInfo() == null ||
                    ((curForm.getKLineInfo() != null && (!(curForm.getKLineInfo().klineType == KLineType) ||
                    CurrentStockInfo == null || !(curForm.getKLineInfo().commodityNo + curForm.getKLineInfo().contactNo == CurrentStockInfo.code))))
                    ))
                {
                    // The message is sent when the chart has no KLineInfo yet, or the period
                    // differs, or the code differs. The code comparison joins commodityNo and
                    // contactNo; for example, "X" and "01" give "X01", which is compared with
                    // CurrentStockInfo.code.
                    setKlInfo.klineType = KLineType.ToString();
                    InfoData id = new InfoData();
                    id.InfoType = InfoType.Pic_Mess_Type_KLineTimeChanged;
                    id.Info = setKlInfo;
                    curForm.SendInfoToFrom(id);
                }
                else if (curForm.getKLineInfo() != null && CurrentStockInfo != null &&
                   curForm.getKLineInfo().commodityNo + curForm.getKLineInfo().contactNo == CurrentStockInfo.code)
                {
                    //同一个合约判断是否query重新设置知道任意周期
                    if (MarketConst.ANY_DAYS.Equals(FormFunction.marketType) && curForm.marketDataAnalysis.anyDays != curForm.myAnyDays ||
                        (MarketConst.ANY_MINUTES.Equals(FormFunction.marketType) && curForm.marketDataAnalysis.anyMinutes != curForm.myAnyMins ||
                        MarketConst.ANY_SECONDS.Equals(FormFunction.marketType) && curForm.marketDataAnalysis.anySeconds != curForm.myAnySecs))
                    {
                        // The same contract and period are requested again only when the chosen
                        // any-period count has changed. Because && binds tighter than ||, each
                        // market type is paired with its own counter; for example, ANY_MINUTES
                        // with anyMinutes 7 and myAnyMins 10 causes a resend.
                        setKlInfo.klineType = KLineType.ToString();
                        InfoData id = new InfoData();
                        id.InfoType = InfoType.Pic_Mess_Type_KLineTimeChanged;
                        id.Info = setKlInfo;
                        curForm.SendInfoToFrom(id);
                    }
                }
                // Activation and the data reload run after either branch, including when no
                // message was sent.
                curForm.Activate();
                curForm.doWinActived();
                //删除订单图标
                DeleteAllOrderDraw();
                //绘制条件单
                DrawTiaojianTuoLine();
                //绘制指定合约的委托线；
                DrawWeiTuoLine(this.stockInfo);
                //绘制指定合约的持仓均价与止盈止损线；
                DrawHoldLine(this.stockInfo);
                //绘制指定合约的委托线；
                DrawWeiTuoLine(this.stockInfo);
                //刷新显示最新的持仓均价、委托线、止盈止损线
                InvalidateVisual();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 切换大小周期方法
        /// </summary>
        /// <param name="KLineType"></param>
        public void ChangeKLineType(object sender, string KLineType)
        {
            try
            {
                // This overload ignores calls raised by other forms, so a period change aimed at
                // another chart does not touch this one.
                if (sender != this)
                    return;
                ChangeKLineType(KLineType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void InvalidateVisual()
        {
            try
            {
                // The canvas is invalidated on the thread that owns the form's handle. When called
                // from another thread, Invoke blocks until the UI thread has run the lambda.
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                       {
                           kLineCanvas.LASTCAVAS.InvalidateVisual();
                       }));
                }
                else
                {
                    kLineCanvas.LASTCAVAS.InvalidateVisual();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // When disposing, the components container is disposed first and then base.Dispose
            // finishes the form's own cleanup. A finalizer-path call, with disposing false, skips
            // components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
