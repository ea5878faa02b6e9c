/*
 * Drives the K-line chart form's toolbar highlighting, layout save and restore, period switching,
 * the right-click indicator menu and the strategy footer strip. Toolbar panels keep their selected
 * state in the parent panel's Tag, and the hover handlers read it back to pick a colour.
 * ChangeKLineType decides whether to send new K-line info through SendInfoToFrom and then redraws
 * the order lines. The menu handlers edit kLineCanvas.self_Value.picPartDrawContent and
 * lastPicPartDrawContent at the same index and renumber pic_Id. They act on the chart in
 * FormFunction.selectedControl and share GlobalValues.StrategyOverFlg and strategySelfDic.
 */
using BaseLib;
using CommonClassLib;
using CommonFunction;
using TelnoRio.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using WpfPicture.KLine;
using WpfPicture.CommonFunction;
using System.Drawing;
using BaseLib.TelnoRio.Controls;
using FenneLio.FormMarket;

namespace FenneLio
{
    public partial class FormPicKLine : FormMarketBaseForm, BaseLib.FormInterface
    {
        #region 面板控制
        /// <summary>
        /// Restores colours after hover. The parent panel's Tag is the selection flag that
        /// panel_tool_Click sets. If Tag is non-null, both panels get MainSelectBackColor; if it is
        /// null, both get MainBackColor. Nothing changes unless the sender is a Panel whose parent
        /// is also a Panel.
        /// </summary>
        private void panel_draw_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Panel panel = sender as Panel;
                if (panel == null)
                {
                    return;
                }
                if (panel.Parent is Panel)
                {
                    Panel panel1 = (panel.Parent as Panel);
                    if (panel1.Tag == null)
                    {
                        panel.BackColor = GlobalValues.MainBackColor;
                    }
                    else
                    {
                        panel.BackColor = GlobalValues.MainSelectBackColor;
                    }
                    if (panel1.Tag == null)
                    {
                        panel1.BackColor = GlobalValues.MainBackColor;
                    }
                    else
                    {
                        panel1.BackColor = GlobalValues.MainSelectBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Passes panel_draw as the sender, so hovering the inner line panel recolours the
        /// panel_draw pair, not the inner panel itself.
        /// </summary>
        private void panel_drawline_MouseEnter(object sender, EventArgs e)
        {
            panel_draw_MouseEnter(panel_draw, null);
        }
        private void panel_drawline_MouseLeave(object sender, EventArgs e)
        {
            panel_draw_MouseLeave(panel_draw, null);
        }
        /// <summary>
        /// Hover always uses the mouse-enter colour on the panel and its parent, even when
        /// selected; the MouseLeave handler puts the selected or normal colour back.
        /// </summary>
        private void panel_tool_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Panel panel = sender as Panel;
                if (panel == null)
                {
                    return;
                }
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
                // Same restore rule as panel_draw_MouseLeave: a non-null parent Tag means
                // selected.
                if (panel.Parent is Panel)
                {
                    Panel panel1 = (panel.Parent as Panel);
                    if (panel1.Tag == null)
                    {
                        panel.BackColor = GlobalValues.MainBackColor;
                    }
                    else
                    {
                        panel.BackColor = GlobalValues.MainSelectBackColor;
                    }
                    if (panel1.Tag == null)
                    {
                        panel1.BackColor = GlobalValues.MainBackColor;
                    }
                    else
                    {
                        panel1.BackColor = GlobalValues.MainSelectBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Toggles selection. A null parent Tag becomes "1" with the select colour; a non-null Tag
        /// is cleared with the normal colour. Both MouseLeave handlers read this flag.
        /// </summary>
        private void panel_tool_Click(object sender, EventArgs e)
        {
            try
            {
                Panel panel = sender as Panel;
                if (panel == null)
                {
                    return;
                }
                Panel panel1 = null;
                if (panel.Parent is Panel)
                {
                    panel1 = (panel.Parent as Panel);
                }
                else
                {
                    // Without a Panel parent there is no Tag to hold the toggle, so the click does
                    // nothing.
                    return;
                }
                if (panel1.Tag == null)
                {
                    panel1.Tag = "1";
                    panel.BackColor = GlobalValues.MainSelectBackColor;
                    panel1.BackColor = GlobalValues.MainSelectBackColor;
                }
                else
                {
                    panel1.Tag = null;
                    panel.BackColor = GlobalValues.MainBackColor;
                    panel1.BackColor = GlobalValues.MainBackColor;
                }
                // Only the panel named panel_color opens the colour dialog, and only when the
                // selected control is a FormPicKLine. The colour goes to that selected chart,
                // which need not be this form.
                if (panel.Name == "panel_color" && FormFunction.selectedControl is FormPicKLine)
                {
                    colorDialog1.ShowDialog();
                    Color aColor = colorDialog1.Color;
                    (FormFunction.selectedControl as FormPicKLine).setSelfLineColor(aColor);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Wraps the clicked menu item (sender) in a Common_SwitchSynchroForm message and raises it
        /// with this form as the source.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            InfoData data = new InfoData();
            data.Info = sender;
            data.InfoType = InfoType.Common_SwitchSynchroForm;
            DummyDoc.TriggerEvent(this, new InfoEvent(data));
        }
        #endregion

        #region FormInterface Members

        /// <summary>
        /// Saves the chart's symbol as Code and TradeType child elements. When StockInfo is null
        /// both values are null, and XElement.SetElementValue then removes those children instead
        /// of writing them.
        /// </summary>
        public override void GetContentInfoToXmlList(XElement contentNode)
        {
            try
            {
                contentNode.SetElementValue("Code", StockInfo?.code);
                contentNode.SetElementValue("TradeType", StockInfo?.TradeType.ToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Restores the symbol saved by GetContentInfoToXmlList and falls back to the handler's
        /// currently selected stock. If neither exists, nothing is sent. If the TradeType text
        /// names no TradeType member, Enum.Parse throws and the catch logs it.
        /// </summary>
        public override void RestoreContentInfoFromXml(XElement node)
        {
            try
            {
                string symbol = node.GetValue("Code");
                StockInfo stockInfo1 = null;
                if (!symbol.IsNull())
                {
                    TradeType tradeType = (TradeType)Enum.Parse(typeof(TradeType), node.GetValue("TradeType"));
                    stockInfo1 = GlobalFunctions.GetStockInfo(symbol, tradeType);
                }
                if (stockInfo1 == null && BaseForm.handler.CurrSelectedStockInfo == null)
                {
                    return;
                }
                if (stockInfo1 == null)
                {
                    stockInfo1 = BaseForm.handler.CurrSelectedStockInfo;
                }
                // The 2005 message is sent while GroupId is 0, and the form's own group id is put
                // back right after the call.
                int mGroupId = this.GroupId;
                this.GroupId = 0;
                this.SendInfoToFrom(new InfoData() { InfoType = 2005, Info = stockInfo1 });
                this.GroupId = mGroupId;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Delegates to Handler_SelectedStockInfoChanged. Any exception is logged rather than
        /// passed to the caller.
        /// </summary>
        public override void InitForm()
        {
            try
            {
                Handler_SelectedStockInfoChanged();
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
        /// <summary>
        /// Switches the chart period. An empty request falls back to DAY. With no current stock,
        /// the period is kept in klineType and the form is activated. With a stock, a KLineInfo is
        /// built from it, and a 2007 message is sent only when the shown symbol or period differs,
        /// or when the custom day/minute/second count changed. The order lines are then cleared and
        /// redrawn.
        /// </summary>
        public void ChangeKLineType(string KLineType)
        {
            try
            {
                // formPickLine is this form itself.
                FormPicKLine formPickLine = this as FormPicKLine;
                if (formPickLine == null)
                {
                    return;
                }
                KLineInfo lineInfo = null;
                // 条件委托时候有可能周期会改变，要及时反映到界面
                if (MarketConst.ANY_DAYS.Equals(FormFunction.marketType) || MarketConst.ANY_MINUTES.Equals(FormFunction.marketType) || MarketConst.ANY_SECONDS.Equals(FormFunction.marketType))
                {
                    // These copies are made only for the ANY_* market types. They are compared
                    // later with marketDataAnalysis to spot a changed custom count.
                    formPickLine.myAnyDays = GlobalValues.anyDays;
                    formPickLine.myAnyMins = GlobalValues.anyMins;
                    formPickLine.myAnySecs = GlobalValues.anySecs;
                }
                // Null and empty both become MarketConst.DAY.
                if (string.IsNullOrEmpty(KLineType))
                {
                    KLineType = CommonClassLib.MarketConst.DAY;
                }
                if (CurrentStockInfo != null)
                {
                    lineInfo = GlobalFunctions.generateKLineInfoByStockInfo(CurrentStockInfo);
                    lineInfo.klineType = KLineType;
                    // The canvas's minimum price step comes from the stock's minPriceChange,
                    // converted to double.
                    kLineCanvas.SetMinMove(Convert.ToDouble(currentStockInfo.minPriceChange));
                }
                else
                {
                    // 没有行情时候保存周期
                    this.klineType = KLineType;
                    // 取消行情订阅
                    InfoData infoData_line = new InfoData();
                    // Same message type 2005 that RestoreContentInfoFromXml uses, here carrying
                    // null.
                    infoData_line.InfoType = 2005;
                    infoData_line.Info = null;
                    formPickLine.SendInfoToFrom(infoData_line);
                    // Activate runs only when this form is not already the pane's active content;
                    // doWinActived runs either way before the early return.
                    if (this.Pane == null || this.Pane.ActiveContent != this)
                    {
                        this.Activate();
                    }
                    this.doWinActived();
                    return;
                }

                // lineInfoSent stops the second check from sending the same 2007 message twice.
                bool lineInfoSent = false;
                // The shown symbol is commodityNo + contactNo. For example "AB" + "01" is "AB01",
                // which must equal CurrentStockInfo.code. A missing KLineInfo, a different period
                // or a different concatenated code means the info is sent.
                if (lineInfo != null)
                {
                    //如果k线信息为空，或者有信息但周期不同，或者当前没有品种代码，则发送新的K线信息
                    //行情需要订阅，因为K线会取消行情订阅
                    if (formPickLine.getKLineInfo() == null || (formPickLine.getKLineInfo() != null && !(formPickLine.getKLineInfo().klineType == KLineType && CurrentStockInfo != null && formPickLine.getKLineInfo().commodityNo + formPickLine.getKLineInfo().contactNo == CurrentStockInfo.code)))
                    {
                        lineInfo.klineType = KLineType.ToString();
                        InfoData infoData_line = new InfoData();
                        infoData_line.InfoType = 2007;
                        infoData_line.Info = lineInfo;
                        formPickLine.SendInfoToFrom(infoData_line);
                        lineInfoSent = true;
                    }
                }

                // Reached only when nothing was sent and the chart already shows this symbol with
                // this period. Example: market type ANY_MINUTES, marketDataAnalysis.anyMinutes 5
                // and myAnyMins 15 gives a resend.
                if (!lineInfoSent && formPickLine.getKLineInfo() != null && CurrentStockInfo != null && formPickLine.getKLineInfo().commodityNo + formPickLine.getKLineInfo().contactNo == CurrentStockInfo.code)
                {
                    if ((MarketConst.ANY_DAYS.Equals(FormFunction.marketType) && formPickLine.marketDataAnalysis.anyDays != formPickLine.myAnyDays)
                       || (MarketConst.ANY_MINUTES.Equals(FormFunction.marketType) && formPickLine.marketDataAnalysis.anyMinutes != formPickLine.myAnyMins)
                       || (MarketConst.ANY_SECONDS.Equals(FormFunction.marketType) && formPickLine.marketDataAnalysis.anySeconds != formPickLine.myAnySecs))
                    {
                        lineInfo.klineType = KLineType.ToString();
                        InfoData infoData_line = new InfoData();
                        infoData_line.InfoType = 2007;
                        infoData_line.Info = lineInfo;
                        formPickLine.SendInfoToFrom(infoData_line);
                    }
                }
                
                // DeleteAllOrderDraw runs before the Draw* calls, so each redraw starts from a
                // canvas with no order drawings. InvalidateVisual then forces the canvas repaint.
                this.Activate();
                this.doWinActived();
                DeleteAllOrderDraw();
                DrawTiaojianTuoLine();
                DrawWeiTuoLine(stockInfo);
                DrawHoldLine(stockInfo);
                DrawWeiTuoLine(stockInfo);
                InvalidateVisual();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Acts only when sender is this exact instance by reference. A broadcast request therefore
        /// changes just the form it names.
        /// </summary>
        public void ChangeKLineType(object sender, string KLineType)
        {
            try
            {
                if (sender != this)
                {
                    return;
                }
                ChangeKLineType(KLineType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// kLineCanvas.LASTCAVAS belongs to the form's UI thread. Off that thread the call goes
        /// through Invoke, which waits until the invalidate has run.
        /// </summary>
        private void InvalidateVisual()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { kLineCanvas.LASTCAVAS.InvalidateVisual(); }));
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

        /// <summary>
        /// 初期化All右键菜单选择
        /// </summary>
        private void initContentMenu(string menuType, List<string> selList)
        {
            try
            {
                // A new menu replaces MarketPopMenu on every call, so the check marks always
                // reflect the selList passed in.
                MarketPopMenu = new ContextMenuStrip();
                MarketPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                //根据字符配置文件动态的生成All菜单,运算菜单和附图菜单
                foreach (var menutypeitem in GlobalValues.strategySelfDic.Values.OrderBy(x => x.Order).GroupBy(x => x.IsMainFlag))
                {
                    // Strategies are ordered by Order and grouped by IsMainFlag. Only the group
                    // whose key equals menuType is used, and the loop breaks after it.
                    if (menutypeitem.Key == menuType)
                    {
                        foreach (var item in menutypeitem)
                        {
                            if (item.SelFlag == "0")
                            {
                                ToolStripMenuItem tItem = new ToolStripMenuItem();
                                string txt;
                                // Each language branch takes DrawName, so the item text is
                                // DrawName in every language. ToolStripMenuItem_Click relies on
                                // this when it maps the text back through DrawName.
                                if (GlobalValues.Language == CultureLanguage.繁體中文)
                                {
                                    txt = item.DrawName;
                                }
                                else if (GlobalValues.Language == CultureLanguage.English)
                                {
                                    txt = item.DrawName;
                                }
                                else
                                {
                                    txt = item.DrawName;
                                }
                                tItem.Text = txt;
                                tItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
                                // The check compares the strategy's Name, not the shown DrawName,
                                // against selList.
                                if (selList.Contains(item.Name))
                                {
                                    tItem.Checked = true;
                                }
                                MarketPopMenu.Items.Add(tItem);
                            }
                        }
                        break;
                    }
                }
                // Menu type "1" gets a close item bound to MenuCloseItem_Click. Any other type
                // gets a hide-all item and the toggle that mirrors StrategyOverFlg, where "0"
                // means checked.
                if (menuType == "1")
                {
                    ToolStripSeparator sep = new ToolStripSeparator();
                    MarketPopMenu.Items.Add(sep);
                    //插入分割线,然后插入删除菜单
                    ToolStripMenuItem tItem2 = new ToolStripMenuItem();
                    tItem2.Text = GlobalFunctions.getTxtByKey("Common_button_close");
                    tItem2.Click += new System.EventHandler(this.MenuCloseItem_Click);
                    MarketPopMenu.Items.Add(tItem2);
                }
                else
                {
                    ToolStripSeparator sep = new ToolStripSeparator();
                    MarketPopMenu.Items.Add(sep);
                    //插入所有菜单不显示
                    ToolStripMenuItem tItem2 = new ToolStripMenuItem();
                    tItem2.Text = GlobalFunctions.getTxtByKey("Common_button_NoDisplay");
                    tItem2.Click += new System.EventHandler(this.MenuDisPlayItem_Click);
                    MarketPopMenu.Items.Add(tItem2);
                    //策略 画线切换菜单
                    ToolStripMenuItem opItem = new ToolStripMenuItem();
                    opItem.Click += new System.EventHandler(this.MenuItemOver_Click);
                    if (GlobalValues.StrategyOverFlg == "0")
                    {
                        opItem.Checked = true;
                        opItem.Text = GlobalFunctions.getTxtByKey("Common_button_DisplayOverO");
                    }
                    else
                    {
                        opItem.Checked = false;
                        opItem.Text = GlobalFunctions.getTxtByKey("Common_button_DisplayOverC");
                    }
                    MarketPopMenu.Items.Add(opItem);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Flips the check mark and GlobalValues.StrategyOverFlg together: checked is "0",
        /// unchecked is "1". Because initContentMenu rebuilds the menu from the flag, the setting
        /// carries over to the next menu.
        /// </summary>
        private void MenuItemOver_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem cBox = sender as ToolStripMenuItem;
            if (cBox.Checked)
            {
                cBox.Checked = false;
                cBox.Text = GlobalFunctions.getTxtByKey("Common_button_DisplayOverC");
                GlobalValues.StrategyOverFlg = "1";
            }
            else
            {
                cBox.Checked = true;
                cBox.Text = GlobalFunctions.getTxtByKey("Common_button_DisplayOverO");
                GlobalValues.StrategyOverFlg = "0";
            }
        }
        /// <summary>
        /// 显示所有图表菜单删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuDisPlayItem_Click(object sender, EventArgs e)
        {
            // Walks parts from the end, so parts removed by DeleteMainStrategy don't shift indexes
            // not yet visited. Each part name is looked up first as a strategySelfDic key, then by
            // DrawName. Only IsMainFlag "0" strategies are removed. If the selected control is not
            // a FormPicKLine, the cast throws and the catch logs it.
            try
            {
                FormPicKLine formPicKline = (FormPicKLine)FormFunction.selectedControl;
                for (int i = formPicKline.kLineCanvas.self_Value.picPartDrawContent.Count - 1; i >= 0; i--)
                {
                    string ss = formPicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Name;
                    StrategyCumtums strategy = null;
                    if (GlobalValues.strategySelfDic.ContainsKey(ss))
                    {
                        strategy = GlobalValues.strategySelfDic[ss];
                    }
                    else
                    {
                        strategy = GlobalValues.strategySelfDic.Values.FirstOrDefault(x => x.DrawName == ss);
                    }
                    if (strategy != null && strategy.IsMainFlag == "0")
                    {
                        DeleteMainStrategy(formPicKline, strategy.Name);
                    }
                }
                // Recolours the footer strip to match the parts left after the removals.
                SetTabStrategyColor();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 中间图表菜单点删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuCloseItem_Click(object sender, EventArgs e)
        {
            // Removes the part whose pic_Id equals mouseSelectPart from both lists at the same
            // index, so the two lists stay aligned. Higher ids are then renumbered to close the
            // gap. Example: ids 1,2,3,4 with 2 closed leave 1,3,4; 3 becomes 2 and 4 becomes 3.
            if (FormFunction.selectedControl != null && FormFunction.selectedControl is FormPicKLine)
            {
                FormPicKLine formPicKline = (FormPicKLine)FormFunction.selectedControl;
                int count = -1, CloseId = 0;
                CloseId = formPicKline.kLineCanvas.self_Value.mouseSelectPart;
                for (int i = 0; i < formPicKline.kLineCanvas.self_Value.picPartDrawContent.Count; i++)
                {
                    if (formPicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id == CloseId)
                    {
                        count = i;
                        break;
                    }
                }
                // No part has the selected id, so nothing is removed or repainted.
                if (count < 0) { return; }
                CloseId = formPicKline.kLineCanvas.self_Value.picPartDrawContent[count].pic_Id;
                formPicKline.kLineCanvas.self_Value.picPartDrawContent.RemoveAt(count);
                formPicKline.kLineCanvas.self_Value.lastPicPartDrawContent.RemoveAt(count);

                // Part id 1 is not counted in DrawPicPart, so removing it leaves the counter
                // unchanged.
                if (CloseId != 1)
                {
                    kLineCanvas.DrawPicPart--;
                }
                for (int i = 0; i < formPicKline.kLineCanvas.self_Value.picPartDrawContent.Count; i++)
                {
                    if ((CloseId != 0) && (formPicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id > CloseId))
                    {
                        formPicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id = CloseId;
                        formPicKline.kLineCanvas.self_Value.lastPicPartDrawContent[i].pic_Id = CloseId;
                        CloseId++;
                    }
                }
                if (count != -1)
                {
                    // The new part layout is saved with SaveInitDraw before the canvas is
                    // repainted.
                    formPicKline.kLineCanvas.SaveInitDraw();
                }
                formPicKline.kLineCanvas.RePaint();
            }
        }

        /// <summary>
        /// Maps the clicked text back to a strategy in strategyAllDic, by key first and then by
        /// DrawName. If that strategy is already drawn, a part is removed. Otherwise a main-chart
        /// type, the MA flag or an attached strategy is set, by name. SetTabStrategyColor runs in
        /// finally on every exit.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int drawId = 0;
                if (FormFunction.selectedControl != null)
                {
                    if (FormFunction.selectedControl is FormPicKLine)
                    {
                        FormPicKLine formPicKline = (FormPicKLine)FormFunction.selectedControl;
                        string drawPicPart = ((ToolStripMenuItem)sender).Text;
                        StrategyCumtums strategy = null;
                        if (GlobalValues.strategyAllDic.ContainsKey(drawPicPart))
                        {
                            strategy = GlobalValues.strategyAllDic[drawPicPart];
                        }
                        else
                        {
                            strategy = GlobalValues.strategyAllDic.Values.FirstOrDefault(x => x.DrawName == drawPicPart);
                        }
                        // An unmatched text leaves strategy null, so this line throws. The catch
                        // logs it and the finally still recolours the tabs.
                        drawPicPart = strategy.Name;
                        PicPart picPart = formPicKline.kLineCanvas.self_Value.picPartDrawContent.Find(
                        delegate (PicPart p)
                        {
                            return p.pic_Name.Equals(drawPicPart);
                        });
                        if (picPart != null)
                        {
                            int CloseId = 0, count = -1;
                            CloseId = formPicKline.kLineCanvas.self_Value.mouseSelectPart;
                            // With the main part selected, the loop keeps the last index whose
                            // name matches. For "KLine" only drawMainPicMA is reset and the part
                            // stays. Other matches are removed. If the removed id was 1, the
                            // canvas repaints and the method returns.
                            if (CloseId == 1)//当前位置已经删除选择的图片
                            {
                                for (int i = 0; i < formPicKline.kLineCanvas.self_Value.picPartDrawContent.Count; i++)
                                {
                                    if (formPicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Name == picPart.pic_Name)
                                    {
                                        count = i;
                                    }
                                }
                                if (formPicKline.kLineCanvas.self_Value.picPartDrawContent[count].pic_Name == picPart.pic_Name)
                                {
                                    if (formPicKline.kLineCanvas.self_Value.picPartDrawContent[count].pic_Name == "KLine")
                                    {
                                        formPicKline.kLineCanvas.self_Value.drawMainPicMA = 0;
                                    }
                                    else
                                    {
                                        CloseId = formPicKline.kLineCanvas.self_Value.picPartDrawContent[count].pic_Id;
                                        formPicKline.kLineCanvas.self_Value.picPartDrawContent.RemoveAt(count);
                                        formPicKline.kLineCanvas.self_Value.lastPicPartDrawContent.RemoveAt(count);
                                        if (CloseId != 1)
                                        {
                                            kLineCanvas.DrawPicPart--;
                                        }
                                        else//如果是主图删除，只重绘图线，返回
                                        {
                                            formPicKline.kLineCanvas.RePaint();
                                            return;
                                        }
                                    }
                                }
                                // Renumbers ids above the removed one, the same way as
                                // MenuCloseItem_Click. This path does not return, so it goes on to
                                // the type-setting steps below.
                                for (int i = 0; i < formPicKline.kLineCanvas.self_Value.picPartDrawContent.Count; i++)
                                {
                                    if ((CloseId != 0) && (formPicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id > CloseId))
                                    {
                                        formPicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id = CloseId;
                                        formPicKline.kLineCanvas.self_Value.lastPicPartDrawContent[i].pic_Id = CloseId;
                                        CloseId++;
                                    }
                                }
                                if (count != -1)
                                {
                                    formPicKline.kLineCanvas.SaveInitDraw();
                                }
                                formPicKline.kLineCanvas.RePaint();
                            }
                            else
                            {
                                // In this branch the part removed is the one whose pic_Id equals
                                // mouseSelectPart. It is found by id, not by the clicked name.
                                for (int i = 0; i < formPicKline.kLineCanvas.self_Value.picPartDrawContent.Count; i++)
                                {
                                    if (formPicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id == CloseId)
                                    {
                                        count = i;
                                        break;
                                    }
                                }

                                CloseId = formPicKline.kLineCanvas.self_Value.picPartDrawContent[count].pic_Id;
                                formPicKline.kLineCanvas.self_Value.picPartDrawContent.RemoveAt(count);
                                formPicKline.kLineCanvas.self_Value.lastPicPartDrawContent.RemoveAt(count);
                                if (CloseId != 1)
                                {
                                    kLineCanvas.DrawPicPart--;
                                }
                                for (int i = 0; i < formPicKline.kLineCanvas.self_Value.picPartDrawContent.Count; i++)
                                {
                                    //判断删除图片的编号是否小于当前图片数0,如果大于则小的往前退一个格
                                    if ((CloseId != 0) && (formPicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id > CloseId))
                                    {
                                        formPicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id = CloseId;
                                        formPicKline.kLineCanvas.self_Value.lastPicPartDrawContent[i].pic_Id = CloseId;
                                        CloseId++;
                                    }
                                }
                                if (count != -1)
                                {
                                    formPicKline.kLineCanvas.SaveInitDraw();
                                }
                                formPicKline.kLineCanvas.RePaint();
                                // Returns, so nothing is added after the removal; the finally
                                // block still runs.
                                return;
                            }
                        }
                        else if (formPicKline.kLineCanvas.self_Value.mouseSelectPart == 1 && GlobalValues.StrategyOverFlg == "1")
                        {
                            // 左边区域默认把主图指标关掉
                            for (int i = formPicKline.kLineCanvas.self_Value.picPartDrawContent.Count - 1; i >= 0; i--)
                            {
                                // With StrategyOverFlg "1" and the main part selected, every
                                // main-chart strategy (IsMainFlag "0") is removed before the new
                                // one is applied. The loop runs backward so removals don't skip
                                // entries.
                                string pName = formPicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Name;
                                StrategyCumtums mainStrategy = null;
                                if (GlobalValues.strategySelfDic.ContainsKey(pName))
                                {
                                    mainStrategy = GlobalValues.strategySelfDic[pName];
                                }
                                else
                                {
                                    mainStrategy = GlobalValues.strategySelfDic.Values.FirstOrDefault(x => x.DrawName == pName);
                                }
                                if (mainStrategy != null && mainStrategy.IsMainFlag == "0")
                                {
                                    DeleteMainStrategy(formPicKline, mainStrategy.Name);

                                }
                            }
                        }
                        // In the main part, a drawn part of this name must have pic_drawType "1"
                        // or "2". Otherwise the message is shown and nothing is changed.
                        if (formPicKline.kLineCanvas.self_Value.mouseSelectPart == 1)
                        {
                            PicPart picPart_TMP = formPicKline.kLineCanvas.self_Value.picPartDrawContent.Find(
                                delegate (PicPart p)
                                {
                                    return p.pic_Name.Equals(drawPicPart);
                                });

                            if (picPart_TMP != null && picPart_TMP.pic_drawType != "1" && picPart_TMP.pic_drawType != "2")
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100704"));
                                return;
                            }
                        }
                        // A non-numeric name maps to a chart type. KLine, BarLine, CloseLine,
                        // HighLine and LowLine set MainPicType 1 to 5. PerLine toggles
                        // DrawKlineMA. Any other name becomes AttachePicType.
                        if (!int.TryParse(drawPicPart, out drawId))
                        {
                            //默认画线
                            if (drawPicPart == "KLine")
                            {
                                formPicKline.MainPicType = 1;
                            }
                            else if (drawPicPart == "BarLine")
                            {
                                formPicKline.MainPicType = 2;
                            }
                            else if (drawPicPart == "CloseLine")
                            {
                                formPicKline.MainPicType = 3;
                            }
                            else if (drawPicPart == "HighLine")
                            {
                                formPicKline.MainPicType = 4;
                            }
                            else if (drawPicPart == "LowLine")
                            {
                                formPicKline.MainPicType = 5;
                            }
                            else if (drawPicPart == "PerLine")
                            {
                                formPicKline.DrawKlineMA = !formPicKline.DrawKlineMA;
                            }
                            else
                            {
                                formPicKline.AttachePicType = drawPicPart;
                            };
                        }
                        else
                        {
                            // formpickline is the same object as formPicKline. A numeric name
                            // other than 7 becomes AttachePicType.
                            FormPicKLine formpickline = (FormPicKLine)FormFunction.selectedControl;
                            if (drawId == 7)       //是ma均线，画出周期
                            {
                                formpickline.DrawKlineMA = true;
                            }
                            else
                            {
                                //策略
                                formpickline.AttachePicType = drawPicPart;
                            }
                        }
                    }
                    else
                    {
                        // Shown when the selected control exists but is not a K-line chart form.
                        MessageBox.Show("must select K Line Pic From");
                    }
                }
                else
                {
                    MessageBox.Show("must select K Line Pic From");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Runs after returns and exceptions too, so the footer colours always follow the
                // final part list.
                SetTabStrategyColor();
            }
        }

        /// <summary>
        /// Fills the footer strip with one label per strategy outside the main-chart group. Labels
        /// for strategies already drawn are marked, and a divider is painted after the first shown
        /// group. It returns at once when strategySelfDic is empty.
        /// </summary>
        public void InitTabCtrlFooter()
        {
            try
            {
                if (GlobalValues.strategySelfDic.Count == 0)
                {
                    return;
                }
                this.tabFooterCtrl = null;
                // Removing the handler before adding it keeps exactly one subscription when this
                // method runs again.
                this.tabStrategy.OnItemMouseClick -= this.TabStrategy_OnItemMouseClick;
                this.tabStrategy.OnItemMouseClick += this.TabStrategy_OnItemMouseClick;
                // Groups are sorted by their IsMainFlag key, so label order follows that key, then
                // Order within each group.
                var query2 = GlobalValues.strategySelfDic.Values.OrderBy(x => x.Order).GroupBy(x => x.IsMainFlag).OrderBy(x => x.Key);
                int totalCount = GlobalValues.strategySelfDic.Count;
                this.tabFooterCtrl = tabStrategy;
                this.tabFooterCtrl.Visible = false;
                // Items are created for every strategy, counting the skipped main-chart ones, so
                // the slots past the last shown strategy are left unassigned here.
                this.tabFooterCtrl.CreateItemList(totalCount);
                int count = 0;
                int labelLastCount = 0;
                foreach (var menutypeitem in query2)
                {
                    // The main-chart group is skipped by its flag key "0" or by its name in each
                    // UI language. A key in any other form is shown as labels.
                    if (menutypeitem.Key == "0" || menutypeitem.Key == "主图指标" || menutypeitem.Key == "主圖指標"
                        || menutypeitem.Key == "Basic Indicators") { continue; }
                    //图形指标
                    foreach (var item in menutypeitem)
                    {                               
                        String k4 =item.Name;
                        string v4 = item.DrawName;
                        // count indexes Items across all shown groups in turn. Name holds the
                        // strategy Name, while Text and Tag hold DrawName.
                        Label lb = this.tabFooterCtrl.Items[count] as Label;
                        lb.Name = k4;
                        lb.Text = v4;
                        lb.Tag = v4;
                        lb.Image = null;

                        count++;
                    }
                    // Records the index of the last label of the first shown group. If that group
                    // has one item, this is 0 and the next group sets it. For example, group sizes
                    // 1 then 3 give count 1, then 4, so labelLastCount becomes 3.
                    if (labelLastCount == 0)
                    {
                        labelLastCount = count - 1;
                    }
                }
                // A label whose Name matches a drawn part's pic_Name gets the title colour. Its
                // Tag is replaced by "strategyKline" in place of DrawName.
                for (int i = 0; i < kLineCanvas.self_Value.picPartDrawContent.Count(); i++)
                {
                    foreach (Control c in this.tabFooterCtrl.Items)
                    {
                        if (kLineCanvas.self_Value.picPartDrawContent[i].pic_Name == c.Name)
                        {
                            c.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;
                            c.Tag = "strategyKline";
                        }
                    }
                }
                Control lastLabel = this.tabFooterCtrl.Items[labelLastCount];
                // Draws the divider 2 pixels inside the label's right edge, from y 5 to height
                // minus 10. For a 60 by 30 label that is x 58 from 5 to 20.
                lastLabel.Paint += new PaintEventHandler((object sender, PaintEventArgs e) =>
                {
                    e.Graphics.DrawLine(new Pen(GlobalValues.SystemColorConfig.DefaultForeColor), lastLabel.Width - 2, 5, lastLabel.Width - 2, lastLabel.Height - 10);
                });
                // The strip stays hidden while its labels are refilled and measured, and is shown
                // only after CalWidth.
                tabFooterCtrl.CalWidth();
                this.tabFooterCtrl.Visible = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }           
    }
}
