/*
 * Adds and removes chart indicators on the K-line form in response to clicks on the strategy tab
 * footer, and recolours those tabs to show which indicators are currently drawn. A click either
 * adds the named strategy to the active chart's part list or removes the matching part, then
 * renumbers the remaining parts and repaints. Adding a strategy whose IsMainFlag is "0" may first
 * call DeleteMainStrategy to clear the other such strategies already drawn. SetTabStrategyColor
 * runs after every click so the tab colours follow the canvas's picPartDrawContent list. The click
 * handler and DeleteMainStrategy both treat picPartDrawContent and lastPicPartDrawContent as
 * parallel lists and remove or renumber the same index in each.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonFunction;
using DevExpress.XtraEditors;
using FenneLio.FormMarket;
using WpfPicture.CommonFunction;
using WpfPicture.KLine;
using BaseLib.TelnoRio.Controls;
namespace FenneLio
{
    public partial class FormPicKLine : FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// 给主窗口图形画图用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TabStrategy_OnItemMouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The handler acts on the globally selected chart form, which may be a different
                // instance from this one. The tab colouring in the finally block, however, uses
                // this form's own canvas.
                if (FormFunction.selectedControl != null && FormFunction.selectedControl is FormPicKLine)
                {
                    FormPicKLine frm = (FormPicKLine)FormFunction.selectedControl;
                    ZDMenuStrategyItem tabsel = sender as ZDMenuStrategyItem;
                    // A tab's text may match either a part's internal name or its display name, so
                    // both are tried. A match means the indicator is already drawn and the click
                    // removes it; no match means the click adds it.
                    PicPart findValue = frm.kLineCanvas.self_Value.picPartDrawContent.Find(p => p.pic_Name.Equals(tabsel.LatestClickTabPage.Text));
                    if (findValue == null)
                    {
                        findValue = frm.kLineCanvas.self_Value.picPartDrawContent.Find(p => p.pic_drawName.Equals(tabsel.LatestClickTabPage.Text));
                    }
                    if (findValue == null)
                    {
                        //增加指标
                        StrategyCumtums strategy = null;
                        // The tab text is first used as a dictionary key, then matched against
                        // each strategy's DrawName. If neither finds a strategy, the click does
                        // nothing except recolour the tabs.
                        if (GlobalValues.strategyAllDic.ContainsKey(tabsel.LatestClickTabPage.Text))
                        {
                            strategy = GlobalValues.strategyAllDic[tabsel.LatestClickTabPage.Text];
                        }
                        else
                        {
                            strategy = GlobalValues.strategyAllDic.Values.FirstOrDefault(x => x.DrawName == tabsel.LatestClickTabPage.Text);
                        }
                        if (strategy == null)
                        {
                            return;
                        }
                        // When the "over" setting is "1", a strategy with IsMainFlag "0" replaces
                        // every drawn part that strategySelfDic also marks "0". The list is walked
                        // backwards so that removals do not shift the indices still to be visited.
                        if (strategy.IsMainFlag == "0")
                        {
                            if (GlobalValues.StrategyOverFlg == "1")
                            {
                                for (int i = frm.kLineCanvas.self_Value.picPartDrawContent.Count() - 1; i >= 0; i--)
                                {
                                    string strategyName = frm.kLineCanvas.self_Value.picPartDrawContent[i].pic_Name;
                                    StrategyCumtums strategyCumtums = null;
                                    if (GlobalValues.strategySelfDic.ContainsKey(strategyName))
                                    {
                                        strategyCumtums = GlobalValues.strategySelfDic[strategyName];
                                    }
                                    else
                                    {
                                        strategyCumtums = GlobalValues.strategySelfDic.Values.FirstOrDefault(x => x.DrawName == strategyName);
                                    }
                                    if (strategyCumtums != null && strategyCumtums.IsMainFlag == "0")
                                    {
                                        DeleteMainStrategy(frm, strategyName);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other strategy takes a new panel. No more are added once six
                            // panels exist, and the message is shown instead.
                            if (frm.kLineCanvas.self_Value.drawPicPart >= 6)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100886"));
                                return;
                            }
                            frm.DrawPicPart++;
                        }
                        string drawPicPart = strategy.Name;
                        // The part that receives the new drawing is the form's panel count: 1
                        // after replacing on the main panel, or the incremented count for a new
                        // panel.
                        frm.kLineCanvas.self_Value.mouseSelectPart = frm.DrawPicPart;
                        // Panel 1 holds the main chart. If a part with this strategy's name is
                        // already there, it must have draw type "1" or "2" (candles or a line);
                        // otherwise a message is shown and the click is refused.
                        if (frm.kLineCanvas.self_Value.mouseSelectPart == 1)
                        {
                            PicPart tmpPicPart = frm.kLineCanvas.self_Value.picPartDrawContent.Find(p => p.pic_Name.Equals(drawPicPart));
                            if (tmpPicPart != null && tmpPicPart.pic_drawType != "1" && tmpPicPart.pic_drawType != "2")//only K 或者线
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100704"));
                                return;
                            }
                        }
                        // Numeric strategy names are parsed into this form's selfDrawType field,
                        // not the target form's. Non-numeric names map the built-in chart kinds to
                        // MainPicType 1–5, and any other name is attached as an indicator.
                        if (!int.TryParse(drawPicPart, out this.selfDrawType))
                        {
                            if (drawPicPart == "KLine")
                            {
                                frm.MainPicType = 1;
                            }
                            else if (drawPicPart == "BarLine")
                            {
                                frm.MainPicType = 2;
                            }
                            else if (drawPicPart == "CloseLine")
                            {
                                frm.MainPicType = 3;
                            }
                            else if (drawPicPart == "HighLine")
                            {
                                frm.MainPicType = 4;
                            }
                            else if (drawPicPart == "LowLine")
                            {
                                frm.MainPicType = 5;
                            }
                            else if (drawPicPart == "PerLine")
                            {
                                // PerLine toggles the moving-average overlay, so clicking it a
                                // second time turns the overlay off.
                                frm.DrawKlineMA = !frm.DrawKlineMA;
                            }
                            else
                            {
                                frm.AttachePicType = drawPicPart;
                            }
                        }
                        else
                        {
                            FormPicKLine frmPic = (FormPicKLine)FormFunction.selectedControl;
                            // Numeric strategy 7 always turns the moving-average overlay on rather
                            // than toggling it.
                            if (this.selfDrawType == 7)
                            {
                                frmPic.DrawKlineMA = true;
                            }
                            else
                            {
                                frmPic.AttachePicType = drawPicPart;
                            }
                        }
                    }
                    else
                    {
                        //取消指标
                        int drawPicId = 0;
                        int tmpDrawPicPart = -1;
                        // Both pic_Id and pic_Name must match, so that the exact part found above
                        // is removed.
                        for (int i = 0; i < frm.kLineCanvas.self_Value.picPartDrawContent.Count(); i++)
                        {
                            if (frm.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id == findValue.pic_Id &&
                                frm.kLineCanvas.self_Value.picPartDrawContent[i].pic_Name == findValue.pic_Name)
                            {
                                tmpDrawPicPart = i;
                                break;
                            }
                        }
                        drawPicId = frm.kLineCanvas.self_Value.picPartDrawContent[tmpDrawPicPart].pic_Id;
                        frm.kLineCanvas.self_Value.picPartDrawContent.RemoveAt(tmpDrawPicPart);
                        frm.kLineCanvas.self_Value.lastPicPartDrawContent.RemoveAt(tmpDrawPicPart);
                        // Id 1 is the main chart. Removing it does not reduce the panel count and
                        // skips renumbering.
                        if (drawPicId != 1)
                        {
                            frm.kLineCanvas.DrawPicPart--;
                        }
                        if (tmpDrawPicPart != -1)
                        {
                            frm.kLineCanvas.SaveInitDraw();
                        }
                        if (drawPicId != 1)
                        {
                            for (int i = 0; i < frm.kLineCanvas.self_Value.picPartDrawContent.Count(); i++)
                            {
                                // Remaining ids are closed up in sequence. For example, removing
                                // id 3 from ids 1,2,3,4,5 turns 4 into 3 (next id becomes 4), then
                                // 5 into 4. This relies on ids appearing in ascending order in the
                                // list.
                                if (drawPicId != 0 && frm.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id > drawPicId)
                                {
                                    frm.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id = drawPicId;
                                    frm.kLineCanvas.self_Value.lastPicPartDrawContent[i].pic_Id = drawPicId;
                                    drawPicId++;
                                }
                            }
                        }
                        // Repainting comes last, after both lists and the panel count are
                        // consistent.
                        frm.kLineCanvas.RePaint();
                    }


                }
            }
            catch (Exception dse)
            {
                GlobalFunctions.logException(dse);
            }
            finally
            {
                // Runs in finally so the tab colours are refreshed after every outcome: an add, a
                // removal, an early return or a logged exception.
                SetTabStrategyColor();
            }
        }
        /// <summary>
        /// 选择策略
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                // "1" is passed as the dialog's mode argument. The menu is rebuilt only when the
                // dialog returns OK.
                FormTargetManage xkform = new FormTargetManage(GlobalValues.currentLanguage, "1");
                if (xkform.ShowDialog() == DialogResult.OK)
                {
                    // 删除之前的画图菜单。

                    FormFunction.DeleteSomeMainMenu(this.MainMenuStrip);

                    // The indicator menu is rebuilt from picSet\picDraw.txt under the current
                    // directory, after the old drawing menu items are removed.
                    string fileName = GlobalFunctions.getCurrentDirectory() + "\\picSet\\picDraw.txt";
                    PicFunction.AddMenuFromFile(this.MainMenuStrip, fileName, "选择指标");
                }
                // The tab footer is reinitialised whether or not the dialog was confirmed.
                InitTabCtrlFooter();


            }
            catch (Exception dse)
            {
                GlobalFunctions.logException(dse);
            }
        }
        /// <summary>
        /// 删除替换指标
        /// </summary>
        private void DeleteMainStrategy(FormPicKLine Fr,string SelName)
        {
            int drawPicId = 0;
            int tmpDrawPicPart = -1;
            // The starting id defaults to the currently selected panel. It is replaced below by
            // the removed part's id, or by 0 for KLine.
            drawPicId = Fr.kLineCanvas.self_Value.mouseSelectPart;
            // No break is used, so the last part with this name is chosen. The caller in this file
            // passes a name read from the list itself, so a match exists.
            for (int i = 0; i < Fr.kLineCanvas.self_Value.picPartDrawContent.Count(); i++)
            {
                if (Fr.kLineCanvas.self_Value.picPartDrawContent[i].pic_Name == SelName)
                {
                    tmpDrawPicPart = i;
                }
            }
            if (Fr.kLineCanvas.self_Value.picPartDrawContent[tmpDrawPicPart].pic_Name == SelName)
            {
                // The KLine part is never removed here. Only its moving-average flag is cleared,
                // and an id of 0 disables the renumbering loop below.
                if (Fr.kLineCanvas.self_Value.picPartDrawContent[tmpDrawPicPart].pic_Name == "KLine")
                {
                    Fr.kLineCanvas.self_Value.drawMainPicMA = 0;
                    drawPicId = 0;
                }
                else
                {
                    drawPicId = Fr.kLineCanvas.self_Value.picPartDrawContent[tmpDrawPicPart].pic_Id;
                    Fr.kLineCanvas.self_Value.picPartDrawContent.RemoveAt(tmpDrawPicPart);
                    Fr.kLineCanvas.self_Value.lastPicPartDrawContent.RemoveAt(tmpDrawPicPart);
                    if (drawPicId != 1)
                    {
                        Fr.kLineCanvas.DrawPicPart--;
                    }
                    else //这里的1表示主图
                    {
                        Fr.kLineCanvas.RePaint();
                        return;
                    }
                }
            }
            for (int i = 0; i < Fr.kLineCanvas.self_Value.picPartDrawContent.Count(); i++)
            {
                // Uses the same close-up renumbering as the click handler, keeping panel ids
                // contiguous after a sub-panel is removed.
                if (drawPicId != 0 && Fr.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id > drawPicId)
                {
                    Fr.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id = drawPicId;
                    Fr.kLineCanvas.self_Value.lastPicPartDrawContent[i].pic_Id = drawPicId;
                    drawPicId++;
                }
            }
            // SaveInitDraw runs after the lists have changed and before the repaint.
            if (tmpDrawPicPart != -1)
            {
                Fr.kLineCanvas.SaveInitDraw();
            }
            Fr.kLineCanvas.RePaint();
        }
        /// <summary>
        /// 修改策略图标颜色
        /// </summary>
        public void SetTabStrategyColor()
        {
            // The footer may not exist yet, for example before InitTabCtrlFooter has run, so
            // nothing is coloured then.
            if (tabFooterCtrl == null)
            {
                return;
            }
            // 首先去除 颜色标记
            foreach (Control ctrl in tabFooterCtrl.Items)
            {
                // For each tab, the result of this pass is set by the last part compared, so tabs
                // end up reset unless they match that part. When no parts are drawn this inner
                // loop never runs, and tabs keep their current colours and tags.
                for (int i = 0; i < kLineCanvas.self_Value.picPartDrawContent.Count(); i++)
                {
                    if (kLineCanvas.self_Value.picPartDrawContent[i].pic_Name == ctrl.Name)
                    {
                        ctrl.ForeColor = BaseLib.GlobalValues.SystemColorConfig.MainTitleForeColor;
                        ctrl.Tag = "strategyKline";
                    }
                    else
                    {
                        ctrl.ForeColor = BaseLib.GlobalValues.SystemColorConfig.DefaultForeColor;
                        ctrl.Tag = ctrl.Text;
                    }
                }
            }
            // This second pass highlights every tab whose Name matches any drawn part, overriding
            // the first pass. The Tag "strategyKline" marks a highlighted tab, while a reset tab's
            // Tag holds its own text.
            for (int i = 0; i < kLineCanvas.self_Value.picPartDrawContent.Count(); i++)
            {
                foreach (Control ctrl in tabFooterCtrl.Items)
                {
                    if (kLineCanvas.self_Value.picPartDrawContent[i].pic_Name == ctrl.Name)
                    {
                        ctrl.ForeColor = BaseLib.GlobalValues.SystemColorConfig.MainTitleForeColor;
                        ctrl.Tag = "strategyKline";
                    }
                }
            }
        }
        /// <summary>
        /// Disposes the designer components container before the base form's own disposal, and only
        /// on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
