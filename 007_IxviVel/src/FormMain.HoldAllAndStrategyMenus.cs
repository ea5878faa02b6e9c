/*
 * Opens the hold-all window once, routes its messages, sends refresh requests to it and the
 * all-market form, shows system messages at startup, fills the main-chart type popup and deletes
 * the selected drawing, indicator pane or appended K-line from the chart in use. Methods that may
 * be called from other threads re-enter themselves through Invoke so that all form work runs on
 * the UI thread. The hold-all window is found by its form id 2029, which is both the open-once
 * check and the refresh target.
 */
using BaseLib;
using CommonClassLib;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using FenneLio;
using VelnoVik;
using VelnoVik.search;
using SystemLogin;
using System;
using System.Linq;
using System.Windows.Forms;
using WpfPicture.CommonFunction;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        private void OpenFormHoldAll()
        {
            try
            {
                // Called off the UI thread, this re-runs itself on the UI thread and leaves, so
                // the code below only runs on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(OpenFormHoldAll));
                    return;
                }
                // The window is only created when no form with id 2029 is registered, so calling
                // this again while it is open does nothing.
                if (!GlobalFunctions.FormIsExist(2029))
                {
                    FormHoldAll frm = new FormHoldAll();
                    frm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(frm);
                    // The main form drops TopMost while the owned window is shown, and gets it
                    // back only when the global setting asks for it.
                    this.TopMost = false;
                    frm.Show(this);
                    if (GlobalValues.isTopMost)
                    {
                        TopMost = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// A self-define order message from the hold-all window only resets the custom menus and
        /// tabs; every other message goes to the trade handler.
        /// </summary>
        private void DoInfoFromFrmHoldAll(InfoData info)
        {
            if (info.InfoType == InfoType.SelfDefineManage_Send_OrderInfo)
            {
                RstSelfDefineMenuAndTab();
                return;
            }
            DoTradeAll(info);
        }
        /// <summary>
        /// The message window opens at startup only when the user's own ShowFlag is not "1", there
        /// are system messages, the system ShowFlag is "0", and the messages are not all read.
        /// </summary>
        public void ShowNoticeInfoWhenStart()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(ShowNoticeInfoWhenStart));
                    return;
                }
                //系统启动时显示
                if (GlobalFunctions.getIniValueFromDic("SystemMsg", "ShowFlag", GlobalValues.SelfSystemSetConfig) != "1" && GlobalValues.systemMsgList.Count > 0)
                {
                    if (GlobalFunctions.getIniValueFromDic("SystemMsg", "ShowFlag", GlobalValues.SystemSetConfig) == "0")
                    {
                        if (BusinessFunction.IsMsgReaded(GlobalValues.systemMsgList))
                        {
                            return;
                        }
                        OpenSystemMsgWin();
                    }
                }
            }
            catch(Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// The same refresh message, carrying the trade type, goes to the all-market form and to
        /// the hold-all form 2029.
        /// </summary>
        public void RefreshHoldInfo(TradeType tradeType)
        {
            InfoData info = new InfoData();
            info.Info = tradeType;
            info.InfoType = InfoType.TYP_SEND_MESSAGE_REFRESH_DATA;
            SendInfoToFrom(GlobalFormIDDefine.FormAllMarket, info);
            SendInfoToFrom(2029, info);
        }
        private void toolStripMenuItem_MainType_Click(object sender, EventArgs e)
        {

        }
        private void toolStripMenuItem_MainType_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("弹出主图类型菜单");
                // With no strategies loaded there is nothing to list, so no popup is built.
                if (GlobalValues.strategyAllDic.Count == 0)
                {
                    return;
                }
                string tagName = "";
                ToolStripMenuItem subMenu = sender as ToolStripMenuItem;
                tagName = GlobalFunctions.getTxtByKey("MenuItem_Select");
                PicFunction.AddPopMenuFromDataNew(PanelPopMenu, subMenu, tagName);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Deletion is tried in order: a selected self-drawn picture, then a selected indicator
        /// pane, then the appended K-line. Answering No at any prompt leaves the method, yet the
        /// finally block still recolours the strategy tab.
        /// </summary>
        private void toolStripMenuItem_deleteStrategy_Click(object sender, EventArgs e)
        {
            FormPicKLine framePicKline = (FormPicKLine)FormFunction.selectedControl;
            try
            {
                int nRow_Delete = -1;
                // Only the first selected drawing is offered for deletion.
                for (int i = 0; i < framePicKline.kLineCanvas.self_Value.selfDrawPicList.Count(); i++)
                {
                    if (framePicKline.kLineCanvas.self_Value.selfDrawPicList[i].getSelected())
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100732"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            nRow_Delete = i;
                            break;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                // A confirmed drawing is removed alone, and the pane and appended K-line checks
                // are skipped.
                if (nRow_Delete != -1 && framePicKline.kLineCanvas.self_Value.selfDrawPicList[nRow_Delete].getSelected())
                {
                    framePicKline.kLineCanvas.self_Value.selfDrawPicList.RemoveAt(nRow_Delete);
                    framePicKline.kLineCanvas.RePaint();
                    return;
                }
                else
                {
                    nRow_Delete = -1;
                    for (int i = 0; i < framePicKline.kLineCanvas.self_Value.picPartDrawContent.Count(); i++)
                    {
                        if (framePicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Selected)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100732"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                nRow_Delete = i;
                                break;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    if (nRow_Delete != -1)
                    {
                        int nIndex_Delete = 0;
                        if (framePicKline.kLineCanvas.self_Value.picPartDrawContent[nRow_Delete].pic_Selected)
                        {
                            // The main K-line pane is never removed; deleting it only turns off
                            // its moving averages, and nIndex_Delete stays 0 so the renumbering
                            // below does nothing.
                            if (framePicKline.kLineCanvas.self_Value.picPartDrawContent[nRow_Delete].pic_Name == "KLine")
                            {
                                framePicKline.kLineCanvas.self_Value.drawMainPicMA = 0;
                            }
                            else
                            {
                                nIndex_Delete = framePicKline.kLineCanvas.self_Value.picPartDrawContent[nRow_Delete].pic_Id;
                                // Both pane lists lose the same index, so they must stay parallel
                                // for the pic_Id updates below.
                                framePicKline.kLineCanvas.self_Value.picPartDrawContent.RemoveAt(nRow_Delete);
                                framePicKline.kLineCanvas.self_Value.lastPicPartDrawContent.RemoveAt(nRow_Delete);
                                // Any pane whose pic_Id is not 1 lowers the pane count. Deleting
                                // pic_Id 1 repaints and returns at once, with no renumbering and
                                // no saved layout.
                                if (nIndex_Delete != 1)
                                {
                                    framePicKline.kLineCanvas.self_Value.drawPicPart--;
                                }
                                else
                                {
                                    framePicKline.kLineCanvas.RePaint();
                                    return;
                                }
                            }
                        }
                        // Panes whose pic_Id is above the deleted one are renumbered in list
                        // order, starting from the deleted id. For ids 1,2,3,4 with 2 deleted, 3
                        // becomes 2 and 4 becomes 3.
                        for (int i = 0; i < framePicKline.kLineCanvas.self_Value.picPartDrawContent.Count(); i++)
                        {
                            if (nIndex_Delete != 0 && framePicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id > nIndex_Delete)
                            {
                                framePicKline.kLineCanvas.self_Value.picPartDrawContent[i].pic_Id = nIndex_Delete;
                                framePicKline.kLineCanvas.self_Value.lastPicPartDrawContent[i].pic_Id = nIndex_Delete;
                                nIndex_Delete++;
                            }
                        }
                        if (nRow_Delete != -1)
                        {
                            // The new pane layout is saved as the chart's initial drawing state.
                            framePicKline.kLineCanvas.SaveInitDraw();
                        }
                    }
                }
                // This is also reached after a pane deletion or when nothing else was selected. A
                // selected appended K-line of type 1 can then be cleared with its data and flags.
                if (framePicKline.kLineCanvas.self_Value.selectedKLinePic && framePicKline.kLineCanvas.self_Value.selectKLineType == 1)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100732"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        framePicKline.kLineCanvas.self_Value.selectedKLinePic = false;
                        framePicKline.kLineCanvas.self_Value.selectKLineType = 0;
                        framePicKline.kLineCanvas.self_Value.drawAppendDataList.Clear();
                        framePicKline.kLineCanvas.self_Value.appendDrawKLinePicList.Clear();
                        framePicKline.kLineCanvas.self_Value.drawAppend = false;
                    }
                    else
                    {
                        return;
                    }
                }
                framePicKline.kLineCanvas.RePaint();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // This runs on every exit, including the early returns after a No answer.
                framePicKline.SetTabStrategyColor();
            }

        }
        /// <summary>
        /// Frees the designer components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
