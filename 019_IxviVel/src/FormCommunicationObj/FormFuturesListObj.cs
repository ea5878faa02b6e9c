/*
 * Interprets outbound messages raised by the market forms and turns each one into a call on the
 * main window, reached through the shared AllObj. doOneSendOutData compares the InfoType against a
 * fixed set of values and, for a match, unpacks data.Info the way that case expects; a type that
 * matches no branch is ignored.
 */
using BaseLib;
using System.Windows.Forms;
using VelnoVik;
using CommonClassLib;

namespace IxviVel.FormCommunicationObj
{
    public class FormFuturesListObj
    {
        /// <summary>
        /// Source of main, which must already be assigned before any message is dispatched.
        /// </summary>
        AllObj allObj;

        public FormFuturesListObj(AllObj obj)
        {
            this.allObj = obj;
        }

        public void doOneSendOutData(InfoData data)
        {
            if (data.InfoType == InfoType.TYPE_SEND_MESSAGE_AskMarket)
            {
                NetInfo info = (NetInfo)data.Info;               
                this.allObj.main.requestMarket();
            }
            else if (data.InfoType == InfoType.MarketForm_OpenMarketMakerWindow)//打开做市窗口
            {
                // Info must hold a boxed int here; an unboxing cast of any other value throws
                // InvalidCastException.
                int type = (int)data.Info;
                this.allObj.main.changeActionFormDisplay(1,type);
            }
            else if (data.InfoType == InfoType.Common_SynchroStockInfo)//点击行情系统上的同步按钮
            {
                this.allObj.main.SynchroStockInfo(true);
            }
            else if (data.InfoType == InfoType.MarketForm_OpenTradingList)
            {
                DummyDoc doc = this.allObj.main.getMarketListWinDoc();
                // Same rule as above: Info must be a boxed int form key, or the cast throws.
                int key = (int)data.Info;
                if (GlobalFunctions.FormIsExist(key))
                {
                    FormInterface form = GlobalFunctions.getFormByFormKey(key);
                    // The flag decides which trading form class the registered form is treated as.
                    // A form of the other class gives null from the as cast, so the registered
                    // form must match the flag.
                    if (GlobalValues.useNewTradeFlag)
                    {
                        // If the form already sits in the same panel as the market list document,
                        // the method returns without activating it; a null doc skips this check
                        // and the form is activated.
                        if (doc != null && this.allObj.main.isSamePanel(doc, form as FormTradeFutures))
                        {
                            return;
                        }
                        this.allObj.main.activeWindow(form as FormTradeFutures);
                        (form as FormTradeFutures).WindowActived();
                    }
                    else
                    {
                        if (doc != null && this.allObj.main.isSamePanel(doc, form as FormTradeFuturesOld))
                        {
                            return;
                        }
                        this.allObj.main.activeWindow(form as FormTradeFuturesOld);
                        (form as FormTradeFuturesOld).WindowActived(false);
                    }
                    
                }
            }
            else if (data.InfoType == InfoType.MainForm_SwitchColorSkin)
            {                
                this.allObj.main.changeSkin(GlobalValues.currentSkinNo, true);
            }
            else if (data.InfoType == InfoType.Market_Send_Message_OpenPicKLine)//行情中的访k线
            {
                this.allObj.main.openKLine();
            }
            else if (data.InfoType == InfoType.Market_Send_Message_OpenPicTicks)//行情中的访分时
            {
                this.allObj.main.openTicks();
            }
            else if (data.InfoType == InfoType.Market_Send_Message_OpenPicMinute)//行情中的访分钟
            {
                this.allObj.main.openMinute();
            }
            else if (data.InfoType == InfoType.MainForm_OpenOrCloseLeftMenu)//主窗口开启关闭菜单
            {
                // If Info is not a Label, the as cast passes null to doLeftMenuClick.
                this.allObj.main.doLeftMenuClick(data.Info as Label);
            }
        }
    }
}
