/*
 * Runs a dialog where a client checks the progress of market-data applications and applies to
 * change stock or futures market-data rights. A left-hand menu of three labels drives the
 * SelectedItem setter, which switches the NavigationFrame page and reloads that page from
 * GlobalValues. Outgoing requests go through SendInfoToMainForm, which raises InfoHandler. Replies
 * come back through SendInfoToFrom, which fills the grid, shows the result of an application or
 * reloads the open page. Each apply page turns its checkboxes into a compact digit string: the
 * string captured after loading is compared with the string at submit time to detect no change or
 * a loss of rights.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.CommonForm;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace VelnoVik
{
    /// <summary>
    /// FormInterface ties the form to the host. GetFromKey reports the fixed form key, and
    /// setAddKey stores the registry key that FormClosing later passes to
    /// GlobalFunctions.RemoveForm.
    /// </summary>
    public class FormOnlineBusinessService : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Menu label whose page is shown. It is null until InitinalData assigns SelectedItem
        /// during Load, so SendInfoToFrom must not receive an account switch before then.
        /// </summary>
        private ZDLabelControl selectedItem;
        /// <summary>
        /// FCMEMarket code from the last stock request. It is committed to
        /// GlobalValues.StockHKRightType only when SendInfoToFrom receives a successful reply to
        /// that request.
        /// </summary>
        private string stockRight;
        /// <summary>
        /// Set while a checkbox handler recalculates the apply button. A handler entered while it
        /// is set skips its own recalculation.
        /// </summary>
        private bool isBusy;

        /// <summary>
        /// The Chinese literals are only defaults. InitinalData overwrites these statics with
        /// localized text, and the SelectedItem setter and SendInfoToFrom compare menu label text
        /// against them, so the labels and these fields must be translated together.
        /// </summary>
        private static string marketRight = "行情权限";
        private static string marketRight_Search = "进度查询";
        private static string marketRight_Stock = "国际股票";
        private static string marketRight_Futures = "国际期货";
        private static string tradeRight = "交易权限";
        private static string tradeRight_Option = "期权交易";
        private static string tradeRight_Straddle = "内外套利";
        private static string tradeRight_Login = "同时登陆";
        private static string accountRight = "开户销户";
        private static string accountRight_Create = "新增账户";
        private static string accountRight_Dispose = "销户确认";

        public FormOnlineBusinessService()
        {
            InitializeComponent();
        }

        #region FormInterface 成员

        public event InfoEvent.InfoEventHander InfoHandler;

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        #endregion

        #region P:Propertys - attributes

        /// <summary>
        /// The setter does nothing when the same label is set again. Otherwise it restores the old
        /// label to the container colour, paints the new one with the form's own BackColor and
        /// chooses the page by comparing the label text with the localized menu strings. Page
        /// indexes 0, 1 and 2 follow the order tabSearch, tabStock, tabFutures in
        /// tabFunction.Pages. A null value throws at the BackColor assignment.
        /// </summary>
        private ZDLabelControl SelectedItem
        {
            get => selectedItem;
            set
            {
                if (selectedItem == value)
                {
                    return;
                }

                if (selectedItem != null)
                {
                    selectedItem.BackColor = SystemColorConfig.ItemContainerBackColor;
                }

                selectedItem = value;
                selectedItem.BackColor = BackColor;
                string mt = selectedItem.Text;
                // Each page reloads its state every time it is selected, so switching back
                // discards unsubmitted checkbox edits.
                if (mt == marketRight_Search)
                {
                    tabFunction.SelectedPageIndex = 0;
                    InitinalSearchPnl();
                }
                else if (mt == marketRight_Stock)
                {
                    tabFunction.SelectedPageIndex = 1;
                    InitinalStockMarketApply();
                }
                else if (mt == marketRight_Futures)
                {
                    tabFunction.SelectedPageIndex = 2;
                    InitinalFuturesMarketApply();
                }
            }
        }

        /// <summary>
        /// Rights strings captured when the stock and futures pages finish loading. ChkRight and
        /// the futures agreement check compare the current selection against them. They stay empty
        /// until an account is present, and the apply buttons are enabled only in that same case.
        /// </summary>
        private string curStockRight = "";
        private string curFuturesRight = "";

        #endregion;

        #region FormStyle 成员

        /// <summary>
        /// Called at the end of Load and can be called again from outside. It reapplies the warning
        /// colours, the help icon and the menu container colour.
        /// </summary>
        public override void RefreshStyle()
        {
            RstTabPnlColor();
            panel_itemContainer.BackColor = SystemColorConfig.ItemContainerBackColor;
        }

        #endregion

        #region P:Propertys

        /// <summary>
        /// Fixed key returned by GetFromKey. AddKey stays -1 until the host calls setAddKey.
        /// </summary>
        public const int FORM_KEY = 1063;
        public int AddKey = -1;

        #endregion;

        #region E:Events - Handlers - life cycle

        /// <summary>
        /// InitinalData must run first, because it localizes the menu strings and selects the first
        /// page before the account labels here are revealed. The stock and futures account rows are
        /// shown only when the matching current user is non-empty.
        /// </summary>
        private void FormOnlineBusinessService_Load(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation(">>>网上营业厅load数据处理开始！");
            InitinalData();
            if (GlobalValues.CurrentUserStockHK != "")
            {
                lblAccountStock.Visible = true;
                lblAccountNoStock.Visible = true;
            }

            if (GlobalValues.CurrentUserFutures != "")
            {
                lblAccountFutures.Visible = true;
                lblAccountNoFutures.Visible = true;
            }

            RefreshStyle();
        }

        /// <summary>
        /// Unregisters this instance from the host's form list using the key supplied through
        /// setAddKey.
        /// </summary>
        private void FormOnlineBusinessService_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalFunctions.RemoveForm(AddKey);
        }

        #endregion

        #region E:Events

        /// <summary>
        /// FormatList has already replaced the raw action code with localized text, so the
        /// comparison uses the translated text of action 1. That action is drawn blue, and every
        /// other non-null action is drawn red.
        /// </summary>
        private void dgvProcess_CellFormatting(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "action" && e.CellValue != null)
            {
                if (e.CellValue.ToString() == GlobalFunctions.getTxtByKey("Common_ApplyAction_1"))
                {
                    e.Appearance.ForeColor = GlobalFunctions.getHtmlColor("#4980fd", Color.Blue);
                }
                else
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        private void tabMenuFunction_SelectedIndexChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the login dialog only while the label still shows its placeholder text, meaning no
        /// account is filled in. The radio button decides which trade type the dialog logs into.
        /// </summary>
        private void lblAccountNumber_Click(object sender, EventArgs e)
        {
            if (lblAccountNumber.Text == GlobalFunctions.getTxtByKey("pnlHead_lblAccountNumber"))
            {
                if (rdoStock.Checked)
                {
                    ShowLoginFrm(TradeType.StockHK);
                }
                else if (rdoFutures.Checked)
                {
                    ShowLoginFrm(TradeType.Futures);
                }
            }
        }

        /// <summary>
        /// Only rdoStock has this handler. Picking rdoFutures unchecks rdoStock, which also raises
        /// it, so the else branch handles the futures side. With an account present, it shows the
        /// account and requests the list at once. Without one, it hides the header, disables
        /// refresh and clears the grid.
        /// </summary>
        private void rdoStock_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoStock.Checked)
            {
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {
                    lblAccountNumber.Text = GlobalValues.CurrentUserStockHK;
                    btnRefresh.Enabled = true;
                    lblAccount.Visible = true;
                    lblAccountNumber.Visible = true;
                    SendRefreshInfo();
                }
                else
                {
                    btnRefresh.Enabled = false;
                    lblAccount.Visible = false;
                    lblAccountNumber.Visible = false;
                    lblAccountNumber.Text = GlobalFunctions.getTxtByKey("pnlHead_lblAccountNumber");
                    btnRefresh.Enabled = false;
                    dgvProcess.DataSource = null;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    lblAccountNumber.Text = GlobalValues.CurrentUserFutures;
                    btnRefresh.Enabled = true;
                    lblAccount.Visible = true;
                    lblAccountNumber.Visible = true;
                    SendRefreshInfo();
                }
                else
                {
                    btnRefresh.Enabled = false;
                    lblAccount.Visible = false;
                    lblAccountNumber.Visible = false;
                    lblAccountNumber.Text = GlobalFunctions.getTxtByKey("pnlHead_lblAccountNumber");
                    btnRefresh.Enabled = false;
                    dgvProcess.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Skips the request while the label holds the placeholder, which means no account is
        /// selected.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation(">>>网上营业厅刷新按钮数据处理！");
            if (lblAccountNumber.Text != GlobalFunctions.getTxtByKey("pnlHead_lblAccountNumber"))
            {
                SendRefreshInfo();
            }
        }

        /// <summary>
        /// Same placeholder test as the search page: a click opens the stock login only when no
        /// stock account is shown.
        /// </summary>
        private void lblAccountNoStock_Click(object sender, EventArgs e)
        {
            if (lblAccountNoStock.Text == GlobalFunctions.getTxtByKey("pnlHeadStock_lblAccountNoStock"))
            {
                ShowLoginFrm(TradeType.StockHK);
            }
        }

        //开通提示
        private void chkStockAM_Click(object sender, EventArgs e)
        {
            // chkStockAM is made read-only in InitinalStockMarketApply, so a click shows this
            // notice instead of toggling the box.
            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100746"));
        }

        /// <summary>
        /// The three Hong Kong stock options act as a radio group. Checking one unchecks the other
        /// two. Each unchecking raises this handler again, but those nested calls pass none of the
        /// three tests because the box is now unchecked, so only their price refresh runs.
        /// </summary>
        private void chkStock_CheckedChanged(object sender, EventArgs e)
        {
            Control uchk = (Control)(sender as ZDCheckEdit);
            if ((sender as ZDCheckEdit).Name == chkStockHKOut.Name && chkStockHKOut.Checked)
            {
                chkStockHKInner.Checked = false;
                chkStockHKPhone.Checked = false;
            }

            if (uchk.Name == chkStockHKInner.Name && chkStockHKInner.Checked)
            {
                chkStockHKOut.Checked = false;
                chkStockHKPhone.Checked = false;
            }

            if (uchk.Name == chkStockHKPhone.Name && chkStockHKPhone.Checked)
            {
                chkStockHKInner.Checked = false;
                chkStockHKOut.Checked = false;
            }

            if (!isBusy)
            {
                isBusy = true;
                RstApplyStockMarketBtn();
                isBusy = false;
            }
        }

        /// <summary>
        /// Submission order: ChkRight rejects an unchanged selection and asks to confirm any
        /// removed right. Then the inner and phone options require UserIDCardTypeStock "1". Only
        /// then is the AskMarketStock message built and sent.
        /// </summary>
        private void btnApplyStockMarketRequest_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation(">>>网上营业厅申请订阅按钮数据处理！");
            if (!ChkRight(GetCurStockRight(), curStockRight, false))
            {
                return;
            }

            if (chkStockHKInner.Checked && GlobalValues.UserIDCardTypeStock != "1")
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100736"));
                return;
            }

            if (chkStockHKPhone.Checked && GlobalValues.UserIDCardTypeStock != "1")
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100829"));
                return;
            }

            InfoData info = new InfoData();
            NetInfo msg = new NetInfo();
            msg.code = CommandCode.AskMarketStock;
            msg.clientNo = lblAccountNoStock.Text;
            LoginResponseInfo content = new LoginResponseInfo();
            content.userId = lblAccountNoStock.Text;
            // FCMEMarket codes sent here are inner 2, out 1, phone 3 and none 0. The phone code
            // differs from the "4" that GetCurStockRight uses for the local comparison string.
            if (chkStockHKInner.Checked)
            {
                content.FCMEMarket = "2";
            }
            else if (chkStockHKOut.Checked)
            {
                content.FCMEMarket = "1";
            }
            else if (chkStockHKPhone.Checked)
            {
                content.FCMEMarket = "3";
            }
            else
            {
                content.FCMEMarket = "0";
            }

            if (chkStockAM.Checked)
            {
                content.FCMECOMEXMarket = "1";
            }
            else
            {
                content.FCMECOMEXMarket = "0";
            }

            msg.infoT = content.MyToString();
            // Kept until the reply arrives, so the global rights only change after the server
            // confirms.
            stockRight = content.FCMEMarket; //更新资料
            SendInfoToMainForm(InfoType.Common_SendApply, msg);
        }

        /// <summary>
        /// Opens the futures login only while the label shows the placeholder text.
        /// </summary>
        private void lblAccountNoFutures_Click(object sender, EventArgs e)
        {
            if (lblAccountNoFutures.Text == GlobalFunctions.getTxtByKey("pnlHeadFutures_lblAccountNoFutures"))
            {
                ShowLoginFrm(TradeType.Futures);
            }
        }

        /// <summary>
        /// Shared by chkAll and the four CME boxes. Checking All clears the four. Checking any
        /// single box clears All. In simple mode (lblMode showing Smart_Off), checking the fourth
        /// single box folds all four back into All. For example, with CME, CBOT and NYMEX checked,
        /// checking COMEX leaves only All checked.
        /// </summary>
        private void chkCME_CheckedChanged(object sender, EventArgs e)
        {
            ZDCheckEdit uchk = sender as ZDCheckEdit;
            if (uchk.Name == chkAll.Name && chkAll.Checked)
            {
                chkCME.Checked = false;
                chkCBOT.Checked = false;
                chkNYMEX.Checked = false;
                chkCOMEX.Checked = false;
            }
            else if (uchk.Name != chkAll.Name && uchk.Checked)
            {
                chkAll.Checked = false;
                if (lblMode.Image == GlobalValues.Smart_Off && chkCME.Checked && chkCBOT.Checked && chkNYMEX.Checked && chkCOMEX.Checked)
                {
                    chkAll.Checked = true;
                    chkCME.Checked = false;
                    chkCBOT.Checked = false;
                    chkNYMEX.Checked = false;
                    chkCOMEX.Checked = false;
                }
            }

            if (!isBusy)
            {
                isBusy = true;
                RstApplyFuturesMarketBtn();
                isBusy = false;
            }
        }

        /// <summary>
        /// The two HKEX boxes exclude each other. The ICE boxes share this handler but have no
        /// exclusion and only trigger the price refresh.
        /// </summary>
        private void chkFutures_CheckedChanged(object sender, EventArgs e)
        {
            ZDCheckEdit uchk = sender as ZDCheckEdit;
            if (uchk.Name == chkHKEXOut.Name && chkHKEXOut.Checked)
            {
                chkHKEXInner.Checked = false;
            }
            else if (uchk.Name == chkHKEXInner.Name && chkHKEXInner.Checked)
            {
                chkHKEXOut.Checked = false;
            }

            if (!isBusy)
            {
                isBusy = true;
                RstApplyFuturesMarketBtn();
                isBusy = false;
            }
        }

        /// <summary>
        /// The three Eurex tiers act as a radio group, and unchecking is allowed. Unlike the other
        /// handlers, this one sets isBusy without testing it first.
        /// </summary>
        private void chkXEurexAsia_CheckedChanged(object sender, EventArgs e)
        {
            ZDCheckEdit uchk = sender as ZDCheckEdit;
            if (uchk.Checked)
            {
                if (chkXEurexAsia == uchk)
                {
                    chkXEurexNormal.Checked = false;
                    chkXEurexPro.Checked = false;
                }
                else if (chkXEurexNormal == uchk)
                {
                    chkXEurexAsia.Checked = false;
                    chkXEurexPro.Checked = false;
                }
                else if (chkXEurexPro == uchk)
                {
                    chkXEurexAsia.Checked = false;
                    chkXEurexNormal.Checked = false;
                }
            }

            isBusy = true;
            RstApplyFuturesMarketBtn();
            isBusy = false;
        }

        /// <summary>
        /// Order: ChkRight, then the ID card length test for HKEX inner, then an agreement dialog
        /// for newly added markets, then the AskMarketFuture message. Cancelling the agreement
        /// dialog aborts without sending.
        /// </summary>
        private void btnApplyFuturesMarketRequest_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation(">>>网上营业厅立即申请订阅按钮数据处理！");
            if (!ChkRight(GetCurFuturesRight(), curFuturesRight, true))
            {
                return;
            }

            // 身份证有效性验证
            if (chkHKEXInner.Checked && GlobalValues.UserIdCardNo != null && GlobalValues.UserIdCardNo.Length != 15 && GlobalValues.UserIdCardNo.Length != 18)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100755"));
                return;
            }

            //专家版情况下，没有全选
            bool isSmartOff = lblMode.Image == GlobalValues.Smart_Off;

            #region 同意协议书

            List<AgreementType> lstAgreementType = new List<AgreementType>();
            var cur = GetCurFuturesRight();
            #region CME

            // An agreement is added only when a checked box's digit differs from the loaded rights
            // at the same position, so markets already granted are not asked for again. Example:
            // loaded "0100000000", now "0110000000" in simple mode, so CBOT at position 2 differs
            // and both CME agreements are added.
            if (chkAll.Checked || chkCME.Checked || chkCBOT.Checked || chkNYMEX.Checked || chkCOMEX.Checked)
            {
                if (chkAll.Checked && cur.Substring(0, 1) != curFuturesRight.Substring(0, 1) ||
                    chkCME.Checked && cur.Substring(1, 1) != curFuturesRight.Substring(1, 1) ||
                    chkCBOT.Checked && cur.Substring(2, 1) != curFuturesRight.Substring(2, 1) ||
                    chkNYMEX.Checked && cur.Substring(3, 1) != curFuturesRight.Substring(3, 1) ||
                    chkCOMEX.Checked && cur.Substring(4, 1) != curFuturesRight.Substring(4, 1))
                {
                    lstAgreementType.Add(AgreementType.MarketSubscribe_CME);
                    if (isSmartOff)
                    {
                        lstAgreementType.Add(AgreementType.Subsidiary_CME);
                    }
                }
            }

            #endregion;

            #region ICE

            // ICE uses positions 5 to 7 of the rights string. InitinalData hides the ICE group,
            // and InitinalFuturesMarketApply always unchecks the ICE boxes, so this branch needs
            // those boxes to be checked some other way.
            if (chkICEUS.Checked || chkICEEC.Checked || chkICEEF.Checked)
            {
                if (chkICEUS.Checked && cur.Substring(5, 1) != curFuturesRight.Substring(5, 1) ||
                    chkICEEC.Checked && cur.Substring(6, 1) != curFuturesRight.Substring(6, 1) ||
                    chkICEEF.Checked && cur.Substring(7, 1) != curFuturesRight.Substring(7, 1))
                {
                    lstAgreementType.Add(AgreementType.MarketSubscribe_ICE);
                }
            }

            #endregion;

            #region XEJ;

            // HKEX occupies position 8. Switching between out and inner also counts as a change
            // and asks for the exemption again.
            if (chkHKEXOut.Checked || chkHKEXInner.Checked)
            {
                if (cur.Substring(8, 1) != curFuturesRight.Substring(8, 1))
                {
                    lstAgreementType.Add(AgreementType.Exemption_HKEX);
                }
            }

            #endregion;

            if (lstAgreementType.Count > 0)
            {
                //询问是否阅读协议书
                FormAgreement fa = new FormAgreement(lstAgreementType);
                if (fa.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            #endregion

            #region 申请开通

            InfoData info = new InfoData();
            NetInfo msg = new NetInfo();
            msg.code = CommandCode.AskMarketFuture;
            msg.clientNo = lblAccountNoFutures.Text;
            LoginResponseInfo content = new LoginResponseInfo();
            content.userId = lblAccountNoFutures.Text;

            // 每一位为0表示不开通，1表示开通，每一个市场都有精简版和专家版之分
            if (chkAll.Checked)
            {
                content.FOption = "1";
                content.FCMEMarket = "1";
                content.FCMECOMEXMarket = "1";
                content.FCMENYMEXMarket = "1";
                content.FCMECBTMarket = "1";
            }
            else
            {
                content.FOption = "0";
                if (chkCME.Checked)
                {
                    content.FCMEMarket = isSmartOff ? "1" : "2";
                }
                else
                {
                    content.FCMEMarket = "0";
                }

                if (chkCOMEX.Checked)
                {
                    content.FCMECOMEXMarket = isSmartOff ? "1" : "2";
                }
                else
                {
                    content.FCMECOMEXMarket = "0";
                }

                if (chkNYMEX.Checked)
                {
                    content.FCMENYMEXMarket = isSmartOff ? "1" : "2";
                }
                else
                {
                    content.FCMENYMEXMarket = "0";
                }

                if (chkCBOT.Checked)
                {
                    content.FCMECBTMarket = isSmartOff ? "1" : "2";
                }
                else
                {
                    content.FCMECBTMarket = "0";
                }
            }

            if (chkICEUS.Checked)
            {
                content.ICEUSMarket = "1";
            }
            else
            {
                content.ICEUSMarket = "0";
            }

            if (chkICEEC.Checked)
            {
                content.ICEECMarket = "1";
            }
            else
            {
                content.ICEECMarket = "0";
            }

            if (chkICEEF.Checked)
            {
                content.ICEEFMarket = "1";
            }
            else
            {
                content.ICEEFMarket = "0";
            }

            // HKEX codes: out 2, inner 1, none 0. These are the same digits as position 8 of the
            // rights string.
            if (chkHKEXOut.Checked)
            {
                content.FHKEXMarket = "2";
            }
            else if (chkHKEXInner.Checked)
            {
                content.FHKEXMarket = "1";
            }
            else
            {
                content.FHKEXMarket = "0";
            }

            // 添加Eurex 开通权限
            if (chkXEurexAsia.Checked)
            {
                content.EurexMarket = "1";
            }
            else if (chkXEurexNormal.Checked)
            {
                content.EurexMarket = "2";
            }
            else if (chkXEurexPro.Checked)
            {
                content.EurexMarket = "3";
            }
            else
            {
                content.EurexMarket = "0";
            }

            // Unlike the stock request, no rights are stored before sending. The page simply
            // reloads from GlobalValues after a successful reply.
            msg.infoT = content.MyToString();

            SendInfoToMainForm(InfoType.Common_SendApply, msg);

            #endregion
        }

        /// <summary>
        /// Toggles between simple and professional mode. The mode has no field of its own and lives
        /// only in lblMode.Image.
        /// </summary>
        private void lblMode_Click(object sender, EventArgs e)
        {
            if (lblMode.Image == GlobalValues.Smart_Off)
            {
                SetProfessionVer(true);
            }
            else
            {
                SetProfessionVer(false);
            }
        }

        #endregion;

        #region f:functions

        /// <summary>
        /// Asks the host for the stock rights only when they are not already known and the stock
        /// account is logged in. The reply arrives as Common_MarketModeChg in SendInfoToFrom, which
        /// reloads the stock page. Failures are logged and swallowed.
        /// </summary>
        private void ReqStockMarketInfo()
        {
            try
            {
                // 已经有权限的情况下，就不进行权限查询
                if (!GlobalValues.StockHKRightType.IsNull())
                {
                    return;
                }

                // 国际股票账户没登录直接返回，登录了的话才允许后去接口获取权限，（考虑到可能有交易账户但没有登录情况的处理）
                if (!AccountManager.StockHK.IsLoggedIn)
                {
                    return;
                }

                var msg = new NetInfo();
                msg.code = CommandCode.ReqStockMarketInfo;
                msg.clientNo = AccountManager.StockHK.UserId;
                SendInfoToMainForm(InfoType.Common_MarketModeChg, msg);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Entry point for replies from the host. The InfoType selects a branch: a refreshed
        /// application list, an account switch, new stock rights, or the result of an application.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            if (obj.InfoType == InfoType.TYP_SEND_MESSAGE_REFRESH_DATA)
            {
                if (obj.Info is List<ApplyStatusInfo>)
                {
                    // A null list is never reached here because of the type test above. The grid
                    // is refreshed in either case.
                    List<ApplyStatusInfo> lst = obj.Info as List<ApplyStatusInfo>;
                    // 申请状态按时间倒排序
                    lst = lst.OrderByDescending(a => a.datetime).Select(a => a).ToList();
                    // 编码转换
                    FormatList(lst);
                    dgvProcess.DataSource = lst;
                }

                dgvProcess.Refresh();
            }
            else if (obj.InfoType == InfoType.Common_Switch_Account)
            {
                // An account switch asks for stock rights only for a logged-in StockHK account,
                // then reloads whichever page is open so it shows the new account.
                AccountDataInfo ac = obj.Info as AccountDataInfo;
                if (ac != null && ac.TradeType == TradeType.StockHK && ac.IsLoggedIn)
                {
                    ReqStockMarketInfo();
                }

                string mt = selectedItem.Text;
                if (mt == marketRight_Search)
                {
                    InitinalSearchPnl();
                }
                else if (mt == marketRight_Stock)
                {
                    InitinalStockMarketApply();
                }
                else if (mt == marketRight_Futures)
                {
                    InitinalFuturesMarketApply();
                }
            }
            else if (obj.InfoType == InfoType.Common_MarketModeChg)
            {
                // Sent after ReqStockMarketInfo. The stock page is reloaded even if it is not the
                // page being shown.
                InitinalStockMarketApply();
            }
            else if (obj.InfoType == InfoType.Common_SendApply)
            {
                NetInfo msg = (NetInfo)obj.Info;
                if (msg.errorCode == ErrorCode.SUCCESS)
                {
                    // Success for the stock request first commits the code saved in stockRight, so
                    // the page reload that follows checks the boxes for the new rights and
                    // captures a new curStockRight.
                    if (msg.code == CommandCode.AskMarketStock)
                    {
                        //更新资料权限
                        GlobalValues.StockHKRightType = stockRight;
                        //申请已提交成功，请等待开通结果。
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100744"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        InitinalStockMarketApply();
                    }
                    else if (msg.code == CommandCode.AskMarketFuture)
                    {
                        //申请已提交成功，请等待开通结果。
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100744"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        InitinalFuturesMarketApply();
                    }
                }
                else
                {
                    //客户身份证号码不符合，开通权限失败。  ERR ORDER 0001
                    if (msg.errorCode == ErrorCode.ERR_ORDER_0001)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100735"));
                    }
                    //客户身份证信息未认证，请致电柜台认证(本服务时间8:30-至17:00)。
                    else if (msg.errorCode == ErrorCode.ERR_ORDER_0006)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100752"));
                    }
                    //客户未开通沪港通权限，暂无权限开通期货权限,请您联系客户经理开通。
                    else if (msg.errorCode == ErrorCode.ERR_ORDER_0046)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100756"));
                    }
                    else
                    {
                        //申请开通失败。
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100745"));
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Order matters: the menu strings are localized before the label texts are set, and both
        /// happen before SelectedItem is assigned, because the setter matches on text. The menu
        /// items and radio buttons follow the rights flags. When stock is hidden, futures takes the
        /// stock radio's position.
        /// </summary>
        private void InitinalData()
        {
            Font = GlobalValues.MainFontYaHei;
            marketRight = GlobalFunctions.getTxtByKey("Common_marketRight");
            marketRight_Search = GlobalFunctions.getTxtByKey("Common_marketRight_Search");
            marketRight_Stock = GlobalFunctions.getTxtByKey("Common_marketRight_Stock");
            marketRight_Futures = GlobalFunctions.getTxtByKey("Common_marketRight_Futures");
            tradeRight = GlobalFunctions.getTxtByKey("Common_tradeRight");
            tradeRight_Option = GlobalFunctions.getTxtByKey("Common_tradeRight_Option");
            tradeRight_Straddle = GlobalFunctions.getTxtByKey("Common_tradeRight_Straddle");
            tradeRight_Login = GlobalFunctions.getTxtByKey("Common_tradeRight_Login");
            accountRight = GlobalFunctions.getTxtByKey("Common_accountRight");
            accountRight_Create = GlobalFunctions.getTxtByKey("Common_accountRight_Create");
            accountRight_Dispose = GlobalFunctions.getTxtByKey("Common_accountRight_Dispose");

            //左侧菜单
            label_marketRight_Search.Text = marketRight_Search;
            label_marketRight_Stock.Text = marketRight_Stock;
            label_marketRight_Futures.Text = marketRight_Futures;
            // 控制菜单可见性
            label_marketRight_Stock.Visible = GlobalValues.CanUseStockHKAMFlag;
            label_marketRight_Futures.Visible = GlobalValues.CanUseFuturesOutFlag;
            rdoStock.Visible = GlobalValues.CanUseStockHKAMFlag;
            rdoFutures.Visible = GlobalValues.CanUseFuturesOutFlag;
            if (!rdoStock.Visible)
            {
                rdoFutures.Location = rdoStock.Location;
            }

            ZDLabelControl labelControl;
            // The first page is stock when the active market form is FenneLio.FormStockHAList or
            // the selected instrument's trade type is in TradeType.Stock. Otherwise it is futures,
            // even when the futures label is hidden.
            if (GlobalValues.activedMarketFormKey == FenneLio.FormStockHAList.FORM_KEY
                || GlobalValues.currSelectedStockInfo != null && TradeType.Stock.Contains(GlobalValues.currSelectedStockInfo.TradeType))
            {
                labelControl = label_marketRight_Stock;
            }
            else
            {
                labelControl = label_marketRight_Futures;
            }

            SelectedItem = labelControl;

            RstTabPnlColor();
            //暂隐藏ice交易所
            groupControl_ice.Visible = false;
            pnlICERow.Visible = false;
            picHelp.Width = 12;
            picHelp.Height = 12;
            // Places the 12x12 help icon 7 pixels left of the Eurex Asia price label's left edge
            // (12 wide, shifted back 5), on the label's top line.
            picHelp.Top = lblXEurexAsiaPrice.Top;
            picHelp.Left = lblXEurexAsiaPrice.Left - picHelp.Width + 5;
            GlobalValues.ZDToolTip.SetDescribe(picHelp, "Msg_Content_100810", true);
            // 获取国际股票权限
            ReqStockMarketInfo();
            StartPosition = FormStartPosition.CenterScreen;
            lblMode.Text = "pnlCMETitle_lblMode".ResourceValue();
            // Width is the text width plus the mode image width plus 20 pixels, so the image
            // aligned MiddleRight does not cover the text.
            lblMode.Width = GlobalFunctions.GetFontWidth(lblMode.Text, lblMode.Font) + GlobalValues.Smart_On.Width + 20;
            // 账户居中
            lblAccountNumber.Left = lblAccount.Right;
            lblAccountNoStock.Left = lblAccountStock.Right;
            lblAccountNoFutures.Left = lblAccountFutures.Right;

            // Eurex选项布局调整
            foreach (Control cnt in this.pnlXEurexRow.Controls)
            {
                if (cnt is Label)
                {
                    int point_w = 10;
                    // Vertically centres each Eurex label by padding its top with half the spare
                    // height and adds 10 pixels on the right. For example, a 28-pixel row with a
                    // 12-pixel label gets 8 pixels of top padding.
                    cnt.Padding = new Padding(0, (pnlXEurexRow.Height - cnt.Height) / 2, point_w, 0);
                }
            }
        }

        /// <summary>
        /// Chooses the stock radio when the selected instrument is Hong Kong, KRX or American
        /// stock, and futures otherwise. It then resets the grid columns and an empty data source
        /// before the request.
        /// </summary>
        private void InitinalSearchPnl()
        {
            //默认股票
            bool isStock = false;
            if (GlobalValues.currSelectedStockInfo != null)
            {
                if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK
                    || GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_KRX
                    || GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    //无需任何权限
                    isStock = true;
                }
            }

            btnRefresh.Left = (btnRefresh.Parent.Width - btnRefresh.Width) / 2;
            btnRefresh.Top = (btnRefresh.Parent.Height - btnRefresh.Height) / 2;
            //申请菜单
            dgvProcess.AllowDrop = false;
            gv_dgvProcess.InitColumns(GlobalValues.ColumnDisplayFile_RequestProcess);
            dgvProcess.DataSource = new List<ApplyStatusInfo>();
            // Assigning the same Checked value does not raise CheckedChanged in WinForms, so the
            // handler is also called directly to make sure the header and list request run.
            rdoStock.Checked = isStock;
            rdoFutures.Checked = !isStock;
            rdoStock_CheckedChanged(rdoStock, new EventArgs());
        }

        /// <summary>
        /// Maps GlobalValues.StockHKRightType onto the option boxes: "1" is out, "3" is phone, any
        /// other non-empty value except "0" is inner, and empty or "0" is none. It then records
        /// that state in curStockRight. Without an account the button is disabled and curStockRight
        /// keeps its previous value.
        /// </summary>
        private void InitinalStockMarketApply()
        {
            if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
            {
                lblAccountNoStock.Text = GlobalValues.CurrentUserStockHK;
                btnApplyStockMarketRequest.Enabled = true;
                if (GlobalValues.StockHKRightType == "1")
                {
                    chkStockHKOut.Checked = true;
                    chkStockHKInner.Checked = false;
                    chkStockHKPhone.Checked = false;
                }
                else if (GlobalValues.StockHKRightType == "3")
                {
                    chkStockHKOut.Checked = false;
                    chkStockHKInner.Checked = false;
                    chkStockHKPhone.Checked = true;
                }
                else if (!string.IsNullOrEmpty(GlobalValues.StockHKRightType) && GlobalValues.StockHKRightType != "0")
                {
                    chkStockHKOut.Checked = false;
                    chkStockHKInner.Checked = true;
                    chkStockHKPhone.Checked = false;
                }
                else
                {
                    chkStockHKOut.Checked = false;
                    chkStockHKInner.Checked = false;
                    chkStockHKPhone.Checked = false;
                }

                chkStockAM.Checked = GlobalValues.canUseStockAMMarketFlag;
                curStockRight = GetCurStockRight();
            }
            else
            {
                lblAccountNoStock.Text = GlobalFunctions.getTxtByKey("pnlHeadStock_lblAccountNoStock");
                btnApplyStockMarketRequest.Enabled = false;
            }

            // Set after the check state above is assigned, so the American stock box shows the
            // flag but the user cannot change it.
            chkStockAM.ReadOnly = true;
            //警告
            lblWarningStock.Text = GlobalFunctions.getTxtByKey("pnl_ApplyWarning");
            RstApplyStockMarketBtn();
        }

        /// <summary>
        /// SetProfessionVer runs first because it decides the CME check state. HKEX and Eurex are
        /// then set from GlobalValues, and curFuturesRight is captured last so it reflects every
        /// box.
        /// </summary>
        private void InitinalFuturesMarketApply()
        {
            lblMode.ImageAlign = ContentAlignment.MiddleRight;
            if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
            {
                lblAccountNoFutures.Text = GlobalValues.CurrentUserFutures;
                btnApplyFuturesMarketRequest.Enabled = true;
                SetProfessionVer(GlobalValues.IsProfessionalCMEMarket);
                SetCMEItemByRight();

                chkICEUS.Checked = false;
                chkICEEC.Checked = false;
                chkICEEF.Checked = false;

                // Any HKEX right other than "0" is shown as out for an overseas client and as
                // inner otherwise. The stored code itself does not choose between the two.
                if (GlobalValues.HKEXFuturesRightType != "0")
                {
                    if (GlobalValues.ISOverSeaFlag)
                    {
                        chkHKEXOut.Checked = true;
                        chkHKEXInner.Checked = false;
                    }
                    else
                    {
                        chkHKEXOut.Checked = false;
                        chkHKEXInner.Checked = true;
                    }
                }
                else
                {
                    chkHKEXOut.Checked = false;
                    chkHKEXInner.Checked = false;
                }
                // 添加Eurex 开通权限
                if (GlobalValues.EurexMarketRight == "4"
                    || GlobalValues.EurexMarketRight == "1")
                {
                    chkXEurexAsia.Checked = true;
                    chkXEurexNormal.Checked = false;
                    chkXEurexPro.Checked = false;
                }
                else if (GlobalValues.EurexMarketRight == "2")
                {
                    chkXEurexAsia.Checked = false;
                    chkXEurexNormal.Checked = true;
                    chkXEurexPro.Checked = false;
                }
                else if (GlobalValues.EurexMarketRight == "3")
                {
                    chkXEurexAsia.Checked = false;
                    chkXEurexNormal.Checked = false;
                    chkXEurexPro.Checked = true;
                }
                else
                {
                    chkXEurexAsia.Checked = false;
                    chkXEurexNormal.Checked = false;
                    chkXEurexPro.Checked = false;
                }

                curFuturesRight = GetCurFuturesRight();
            }
            else
            {
                lblAccountNoFutures.Text = GlobalFunctions.getTxtByKey("pnlHeadFutures_lblAccountNoFutures");
                btnApplyFuturesMarketRequest.Enabled = false;
                SetProfessionVer(false);
            }

            lblHKEXInnerPrice.Text = string.Format("HK${0}", GlobalValues.FHKEXMarketFee);
            lblWarningFutures.Text = GlobalFunctions.getTxtByKey("pnl_ApplyWarning");
            RstApplyFuturesMarketBtn();
        }

        /// <summary>
        /// Switches labels, prices and the All box for the chosen mode. If the mode matches the
        /// account's professional flag, the CME boxes are restored from the rights. Otherwise they
        /// are cleared, so changing mode means starting a new selection. In professional mode the
        /// single boxes become read-only.
        /// </summary>
        private void SetProfessionVer(bool isPro)
        {
            //改变文字及图片
            if (!isPro)
            {
                lblMode.Image = GlobalValues.Smart_Off;
                lblCMEPrice.Text = GlobalFunctions.getTxtByKey("pnlCMERow1_lblCMEPrice");
                lblCBOTPrice.Text = GlobalFunctions.getTxtByKey("pnlCMERow1_lblCBOTPrice");
                lblNYMEXPrice.Text = GlobalFunctions.getTxtByKey("pnlCMERow1_lblNYMEXPrice");
                lblCOMEXPrice.Text = GlobalFunctions.getTxtByKey("pnlCMERow2_lblCOMEXPrice");
                chkAll.Visible = true;
                lblAllPrice.Visible = true;
            }
            else
            {
                lblMode.Image = GlobalValues.Smart_On;
                lblCMEPrice.Text = GlobalFunctions.getTxtByKey("pnlCMERow1_lblCMEPriceP");
                lblCBOTPrice.Text = GlobalFunctions.getTxtByKey("pnlCMERow1_lblCBOTPriceP");
                lblNYMEXPrice.Text = GlobalFunctions.getTxtByKey("pnlCMERow1_lblNYMEXPriceP");
                lblCOMEXPrice.Text = GlobalFunctions.getTxtByKey("pnlCMERow2_lblCOMEXPriceP");
                chkAll.Visible = false;
                chkAll.Checked = false;
                lblAllPrice.Visible = false;
            }

            //专家版情况下，权限需要转换
            if (GlobalValues.IsProfessionalCMEMarket == isPro)
            {
                SetCMEItemByRight();
            }
            else
            {
                //设置不可用
                chkCME.Checked = false;
                chkCBOT.Checked = false;
                chkNYMEX.Checked = false;
                chkCOMEX.Checked = false;
            }

            if (isPro)
            {
                chkCME.ReadOnly = true;
                chkCBOT.ReadOnly = true;
                chkNYMEX.ReadOnly = true;
                chkCOMEX.ReadOnly = true;
            }
            else
            {
                chkCME.ReadOnly = false;
                chkCBOT.ReadOnly = false;
                chkNYMEX.ReadOnly = false;
                chkCOMEX.ReadOnly = false;
            }

            RstApplyFuturesMarketBtn();
        }

        /// <summary>
        /// Two-digit string. First digit: inner 2, out 1, phone 4, none 0. Second digit: American
        /// stock 1 or 0. For example, out with American stock gives "11". It is only compared
        /// locally and priced, and is never sent.
        /// </summary>
        private string GetCurStockRight()
        {
            string right = "";
            if (chkStockHKInner.Checked)
            {
                right += "2";
            }
            else if (chkStockHKOut.Checked)
            {
                right += "1";
            }
            else if (chkStockHKPhone.Checked)
            {
                right += "4";
            }
            else
            {
                right += "0";
            }

            if (chkStockAM.Checked)
            {
                right += "1";
            }
            else
            {
                right += "0";
            }

            return right;
        }

        /// <summary>
        /// Ten-digit string. Position 0 is All. Positions 1 to 4 are CME, CBOT, NYMEX and COMEX (1
        /// simple, 2 professional). Positions 5 to 7 are the ICE boxes, 8 is HKEX (out 2, inner 1)
        /// and 9 is Eurex (1 to 3). For example, simple mode with CME and COMEX, HKEX inner and
        /// Eurex normal gives "0100100012".
        /// </summary>
        private string GetCurFuturesRight()
        {
            string right = "";
            bool isSmartOff = lblMode.Image == GlobalValues.Smart_Off;
            #region CME

            if (chkAll.Checked)
            {
                right += "1";
            }
            else
            {
                right += "0";
            }

            if (chkCME.Checked)
            {
                right += isSmartOff ? "1" : "2";
            }
            else
            {
                right += "0";
            }

            if (chkCBOT.Checked)
            {
                right += isSmartOff ? "1" : "2";
            }
            else
            {
                right += "0";
            }

            if (chkNYMEX.Checked)
            {
                right += isSmartOff ? "1" : "2";
            }
            else
            {
                right += "0";
            }

            if (chkCOMEX.Checked)
            {
                right += isSmartOff ? "1" : "2";
            }
            else
            {
                right += "0";
            }

            #endregion;

            #region ICE

            if (chkICEUS.Checked)
            {
                right += "1";
            }
            else
            {
                right += "0";
            }

            if (chkICEEC.Checked)
            {
                right += "1";
            }
            else
            {
                right += "0";
            }

            if (chkICEEF.Checked)
            {
                right += "1";
            }
            else
            {
                right += "0";
            }

            #endregion;

            #region HKEX

            if (chkHKEXOut.Checked)
            {
                right += "2";
            }
            else if (chkHKEXInner.Checked)
            {
                right += "1";
            }
            else
            {
                right += "0";
            }
            #endregion

            #region Xejia

            if (chkXEurexAsia.Checked)
            {
                right += "1";
            }
            else if (chkXEurexNormal.Checked)
            {
                right += "2";
            }
            else if (chkXEurexPro.Checked)
            {
                right += "3";
            }
            else
            {
                right += "0";
            }

            #endregion;
            return right;
        }

        //显示登录框
        private void ShowLoginFrm(TradeType type)
        {
            // The login form gets this form's InfoHandler subscribers, so its messages reach the
            // same host. ShowDialog blocks until it closes.
            var frm = new FormLoginSystem();
            frm.TradeType = type;
            frm.InfoHandler += InfoHandler;
            frm.ShowDialog();
        }

        //刷新申请按钮
        private void RstApplyStockMarketBtn()
        {
            // The computed cost is not kept. What remains visible is the reset button caption.
            GetCostByStockRight(GetCurStockRight());
            btnApplyStockMarketRequest.Text = GlobalFunctions.getTxtByKey("pnlStock_btnApplyStockMarketRequest");
        }

        private void RstApplyFuturesMarketBtn()
        {
            GetCostByFuturesRight(GetCurFuturesRight());
            btnApplyFuturesMarketRequest.Text = GlobalFunctions.getTxtByKey("pnlFutures_btnApplyFuturesMarketRequest");
        }

        /// <summary>
        /// Reads the digits from GetCurStockRight and adds, for each selected option, the number
        /// parsed from its localized price text. For example, "20" adds only the inner price.
        /// </summary>
        private double GetCostByStockRight(string right)
        {
            //返回多市场选择的费用
            double money = 0;
            //0未开通，1境外港股，2境内港股，4港股手机
            if (right.Substring(0, 1) == "2")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlStockHKInner_lblStockHKInnerPrice"));
            }
            else if (right.Substring(0, 1) == "1")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlStockHKOut_lblStockHKOutPrice"));
            }
            else if (right.Substring(0, 1) == "4")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlStockHKPhone_lblStockHKPhonePrice"));
            }

            if (right.Substring(1, 1) == "1")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlStockHKOut_lblStockHKOutPrice"));
            }

            return money;
        }

        /// <summary>
        /// Walks the ten positions produced by GetCurFuturesRight and adds the price that matches
        /// each digit's value. The All price comes from lblAllPrice.Text rather than a resource
        /// key. Any text GetMoney cannot parse adds 0.
        /// </summary>
        private double GetCostByFuturesRight(string right)
        {
            //返回多市场选择的费用
            double money = 0;
            #region CME

            if (right.Substring(0, 1) == "1")
            {
                money += GetMoney(lblAllPrice.Text);
            }

            if (right.Substring(1, 1) == "1")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlCMERow1_lblCMEPrice"));
            }
            else if (right.Substring(1, 1) == "2")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlCMERow1_lblCMEPriceP"));
            }

            if (right.Substring(2, 1) == "1")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlCMERow1_lblCBOTPrice"));
            }
            else if (right.Substring(2, 1) == "2")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlCMERow1_lblCBOTPriceP"));
            }

            if (right.Substring(3, 1) == "1")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlCMERow1_lblNYMEXPrice"));
            }
            else if (right.Substring(3, 1) == "2")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlCMERow1_lblNYMEXPriceP"));
            }

            if (right.Substring(4, 1) == "1")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlCMERow2_lblCOMEXPrice"));
            }
            else if (right.Substring(4, 1) == "2")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlCMERow2_lblCOMEXPriceP"));
            }
            #endregion;

            #region ICE

            if (right.Substring(5, 1) == "1")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlICERow_lblICEUSPrice"));
            }

            if (right.Substring(6, 1) == "1")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlICERow_lblICEECPrice"));
            }

            if (right.Substring(7, 1) == "1")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlICERow_lblICEEFPrice"));
            }

            #endregion;

            #region XEJ;

            if (right.Substring(8, 1) == "2")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlHKEXRow_lblHKEXOutPrice"));
            }
            else if (right.Substring(8, 1) == "1")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlHKEXRow_lblHKEXInnerPrice"));
            }

            #endregion;

            #region Eurex
            if (right.Substring(9, 1) == "1")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlXEurexRow_lblXEurexAsiaPrice"));
            }
            else if (right.Substring(9, 1) == "2")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlXEurexRow_lblXEurexNormalPrice"));
            }
            else if (right.Substring(9, 1) == "3")
            {
                money += GetMoney(GlobalFunctions.getTxtByKey("pnlXEurexRow_lblXEurexProPrice"));
            }
            #endregion
            return money;
        }

        //更新状态列使用key值
        private void FormatList(List<ApplyStatusInfo> lst)
        {
            // Rewrites each row in place for display: status and action become localized text, and
            // code is replaced only when a translation exists. The type picks the key family, with
            // "1" for Stock and anything else for Futures. Convert.ToDateTime throws on an
            // unparsable datetime, which stops the loop for the remaining rows.
            foreach (ApplyStatusInfo asi in lst)
            {
                //状态
                asi.status = GlobalFunctions.getTxtByKey("Common_ApplyStatus_" + asi.status);
                //动作
                asi.action = GlobalFunctions.getTxtByKey("Common_ApplyAction_" + asi.action);
                string tp = asi.type == "1" ? "Stock" : "Futures"; //1是证券，2是交易
                string str = GlobalFunctions.getTxtByKey("Common_Apply" + tp + "CD_" + asi.code);
                if (!string.IsNullOrEmpty(str))
                {
                    asi.code = str;
                }

                DateTime tem = Convert.ToDateTime(asi.datetime);
                asi.datetime = tem.ToString("yyyy-MM-dd");
            }
        }

        //截取价钱
        private double GetMoney(string strPrice)
        {
            // Removes every "$" and parses what is left. "$120" gives 120. Empty text, or text
            // that still fails to parse, gives 0, because TryParse sets the out value to 0 on
            // failure.
            double tem = 0;
            if (string.IsNullOrEmpty(strPrice))
            {
                return tem;
            }

            double.TryParse(strPrice.Replace("$", ""), out tem);
            return tem;
        }

        //各Tab 页面结构学生皮肤调整
        private void RstTabPnlColor()
        {
            lblWarningStock.ForeColor = Color.Red;
            lblWarningFutures.ForeColor = Color.Red;
            picHelp.Image = BaseLib.Properties.GlobalResources.wenhao;
            picHelp.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        //专家版没有权限
        private void SetCMEItemByRight()
        {
            // A non-professional account that holds all four CME rights is shown as the single All
            // box, matching the folding done in chkCME_CheckedChanged. In every other case each
            // box mirrors its own flag.
            if (!GlobalValues.IsProfessionalCMEMarket)
            {
                if (GlobalValues.canUseCMEMarketFlag && GlobalValues.canUseCMECBTMarketFlag
                    && GlobalValues.canUseCMENYMEXMarketFlag && GlobalValues.canUseCMECOMEXMarketFlag)
                {
                    chkCME.Checked = false;
                    chkCBOT.Checked = false;
                    chkNYMEX.Checked = false;
                    chkCOMEX.Checked = false;
                    chkAll.Checked = true;
                    return;
                }
            }

            chkCME.Checked = GlobalValues.canUseCMEMarketFlag;
            chkCBOT.Checked = GlobalValues.canUseCMECBTMarketFlag;
            chkNYMEX.Checked = GlobalValues.canUseCMENYMEXMarketFlag;
            chkCOMEX.Checked = GlobalValues.canUseCMECOMEXMarketFlag;
        }

        private void SendRefreshInfo()
        {
            // The grid is cleared before sending, so it stays empty until the
            // TYP_SEND_MESSAGE_REFRESH_DATA reply arrives in SendInfoToFrom. The payload is the
            // command code and the shown account joined by "@".
            dgvProcess.DataSource = null;
            // 发送account number 
            if (rdoStock.Checked)
            {
                SendInfoToMainForm(InfoType.TYP_SEND_MESSAGE_REFRESH_DATA, CommandCode.GetMarketStockList + "@" + lblAccountNumber.Text);
            }
            else
            {
                SendInfoToMainForm(InfoType.TYP_SEND_MESSAGE_REFRESH_DATA, CommandCode.GetMarketFutureList + "@" + lblAccountNumber.Text);
            }
        }

        private void SendInfoToMainForm(int infoType, object info)
        {
            // InfoHandler is invoked directly, so a host must have subscribed before any request
            // is sent.
            InfoData informationData = new InfoData();
            informationData.InfoType = infoType;
            informationData.Info = info;
            InfoHandler(this, new InfoEvent(informationData));
        }

        // 权限变动警告
        private bool ChkRight(string nowRight, string prvRight, bool isFuture = false)
        {
            if (nowRight == prvRight)
            {
                //您现在的权限没有任何变动
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100747"));
                return false;
            }

            // 专家版没有选择市场
            if (isFuture)
            {
                if (!GlobalValues.IsProfessionalCMEMarket && lblMode.Image == GlobalValues.Smart_On)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100811"));
                    return false;
                }

                // Both strings are normalized so that All and four single simple-mode boxes
                // compare as the same rights and do not trigger the reduction warning.
                nowRight = GetFmtFutureRight(nowRight);
                prvRight = GetFmtFutureRight(prvRight);
            }

            bool showWarning = false;
            for (int i = 0; i < nowRight.Length; i++)
            {
                if (prvRight.Substring(i, 1) != "0" && nowRight.Substring(i, 1) == "0")
                {
                    showWarning = true;
                    break;
                }
            }

            if (showWarning)
            {
                //您现在选择的市场行情权限有所减少，确定要提交吗？
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100750"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        // 格式化期货全权限状态str值   全开通时，list每一位为（12222）专家版一次性开通，（11111）相当于专家版每个交易所选中了，已经开通了的交易所无需验证是否有变化
        private string GetFmtFutureRight(string right)
        {
            // A leading "1" means All. It is rewritten as "01111" followed by the remaining
            // digits, so "1000000120" becomes "0111100120", and the length stays ten.
            if (right.StartsWith("1"))
            {
                right = "01111" + right.Substring(5);
            }

            return right;
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Shared by all three menu labels. Exceptions from the setter or page
                // initialization are logged instead of shown.
                SelectedItem = sender as ZDLabelControl;
            }
            catch (Exception ex)
            { GlobalFunctions.logException(ex); }
        }

        private void chkCME_Click(object sender, EventArgs e)
        {
            // Attached to the CME boxes and their price labels. In professional mode, when the
            // boxes are read-only, it explains why a click has no effect.
            if (lblMode.Image == GlobalValues.Smart_On)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100825"));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-created controls. Each apply row pairs a checkbox with a price label whose text
        /// GetCostBy* does not read, except lblAllPrice.
        /// </summary>
        private IContainer components;
        private NavigationFrame tabFunction;
        private NavigationPage tabSearch;
        private NavigationPage tabFutures;
        private NavigationPage tabStock;
        private RadioButton rdoFutures;
        private Label lblAccount;
        private ZDPanelControl pnlHead;
        private ZDPanelControl pnlFooter;
        private ZDSimpleButton btnRefresh;
        private Label lblAccountNumber;
        private ZDPanelControl pnlStock;
        private Label lblAccountNoStock;
        private Label lblAccountStock;
        private Label lblStockHKOut;
        private ZDPanelControl pnlHeadStock;
        private ZDPanelControl pnlStockHKOut;
        private ZDPanelControl pnlStockAM;
        private Label lblStockAM;
        private ZDPanelControl pnlStockHKInner;
        private Label lblStockHKInner;
        private ZDCheckEdit chkStockHKOut;
        private ZDCheckEdit chkStockHKInner;
        private ZDCheckEdit chkStockAM;
        private ZDSimpleButton btnApplyStockMarketRequest;
        private Label lblStockHKOutPrice;
        private Label lblStockAMPrice;
        private Label lblStockHKInnerPrice;
        private ZDPanelControl pnlFutures;
        private ZDPanelControl pnlHeadFutures;
        private Label lblAccountNoFutures;
        private Label lblAccountFutures;
        private ZDPanelControl pnlCMERow2;
        private Label lblAllPrice;
        private ZDCheckEdit chkAll;
        private Label lblCOMEXPrice;
        private ZDCheckEdit chkCOMEX;
        private ZDPanelControl pnlCMERow1;
        private Label lblNYMEXPrice;
        private ZDCheckEdit chkNYMEX;
        private Label lblCBOTPrice;
        private ZDCheckEdit chkCBOT;
        private Label lblCMEPrice;
        private ZDCheckEdit chkCME;
        private ZDPanelControl pnlICERow;
        private Label lblICEEFPrice;
        private ZDCheckEdit chkICEEF;
        private Label lblICEECPrice;
        private ZDCheckEdit chkICEEC;
        private Label lblICEUSPrice;
        private ZDCheckEdit chkICEUS;
        private ZDPanelControl pnlHKEXRow;
        private Label lblHKEXInnerPrice;
        private ZDCheckEdit chkHKEXInner;
        private Label lblHKEXOutPrice;
        private ZDCheckEdit chkHKEXOut;
        private ZDSimpleButton btnApplyFuturesMarketRequest;
        private Label lblMode;
        private Label lblWarningStock;
        private Label lblWarningFutures;
        private ZDPanelControl pnlXEurexRow;
        private Label lblXEurexNormalPrice;
        private ZDCheckEdit chkXEurexNormal;
        private Label lblXEurexAsiaPrice;
        private ZDCheckEdit chkXEurexAsia;
        private Label lblXEurexProPrice;
        private ZDCheckEdit chkXEurexPro;
        private PictureBox picHelp;
        private ZDPanelControl pnlStockHKPhone;
        private Label lblStockHKPhonePrice;
        private ZDCheckEdit chkStockHKPhone;
        private Label lblStockHKPhone;
        private ZDPanelControl panel_itemContainer;
        private ZDLabelControl label_marketRight_Search;
        private ZDLabelControl label_marketRight_Futures;
        private ZDLabelControl label_marketRight_Stock;
        private RadioButton rdoStock;
        private ZDGridControl dgvProcess;
        private ZDGridView gv_dgvProcess;
        private ZDGroupControl groupControl_XEurex;
        private ZDGroupControl groupControl_cme;
        private ZDGroupControl groupControl_hkex;
        private ZDGroupControl groupControl_ice;
        private Panel panel1;
        private Panel panel4;
        private Panel panel3;
        private Panel panel2;

        /// <summary>
        /// Builds and docks the controls: a left menu container beside a NavigationFrame with the
        /// search, stock and futures pages. It wires the checkbox, label and button handlers, and
        /// attaches Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            tabFunction = new NavigationFrame();
            tabSearch = new NavigationPage();
            dgvProcess = new ZDGridControl();
            gv_dgvProcess = new ZDGridView();
            pnlFooter = new ZDPanelControl();
            btnRefresh = new ZDSimpleButton();
            pnlHead = new ZDPanelControl();
            lblAccountNumber = new Label();
            rdoStock = new RadioButton();
            rdoFutures = new RadioButton();
            lblAccount = new Label();
            tabStock = new NavigationPage();
            pnlStock = new ZDPanelControl();
            pnlStockAM = new ZDPanelControl();
            lblStockAMPrice = new Label();
            chkStockAM = new ZDCheckEdit();
            lblStockAM = new Label();
            pnlStockHKPhone = new ZDPanelControl();
            lblStockHKPhonePrice = new Label();
            chkStockHKPhone = new ZDCheckEdit();
            lblStockHKPhone = new Label();
            pnlStockHKInner = new ZDPanelControl();
            lblStockHKInnerPrice = new Label();
            chkStockHKInner = new ZDCheckEdit();
            lblStockHKInner = new Label();
            pnlStockHKOut = new ZDPanelControl();
            lblStockHKOutPrice = new Label();
            chkStockHKOut = new ZDCheckEdit();
            lblStockHKOut = new Label();
            pnlHeadStock = new ZDPanelControl();
            lblAccountNoStock = new Label();
            lblAccountStock = new Label();
            lblWarningStock = new Label();
            btnApplyStockMarketRequest = new ZDSimpleButton();
            tabFutures = new NavigationPage();
            pnlFutures = new ZDPanelControl();
            lblWarningFutures = new Label();
            panel1 = new Panel();
            btnApplyFuturesMarketRequest = new ZDSimpleButton();
            groupControl_XEurex = new ZDGroupControl();
            pnlXEurexRow = new ZDPanelControl();
            lblXEurexProPrice = new Label();
            picHelp = new PictureBox();
            chkXEurexPro = new ZDCheckEdit();
            lblXEurexNormalPrice = new Label();
            chkXEurexNormal = new ZDCheckEdit();
            lblXEurexAsiaPrice = new Label();
            chkXEurexAsia = new ZDCheckEdit();
            panel4 = new Panel();
            groupControl_hkex = new ZDGroupControl();
            pnlHKEXRow = new ZDPanelControl();
            lblHKEXInnerPrice = new Label();
            chkHKEXInner = new ZDCheckEdit();
            lblHKEXOutPrice = new Label();
            chkHKEXOut = new ZDCheckEdit();
            panel3 = new Panel();
            groupControl_ice = new ZDGroupControl();
            pnlICERow = new ZDPanelControl();
            lblICEEFPrice = new Label();
            chkICEEF = new ZDCheckEdit();
            lblICEECPrice = new Label();
            chkICEEC = new ZDCheckEdit();
            lblICEUSPrice = new Label();
            chkICEUS = new ZDCheckEdit();
            panel2 = new Panel();
            groupControl_cme = new ZDGroupControl();
            pnlCMERow2 = new ZDPanelControl();
            lblMode = new Label();
            lblAllPrice = new Label();
            chkAll = new ZDCheckEdit();
            lblCOMEXPrice = new Label();
            chkCOMEX = new ZDCheckEdit();
            pnlCMERow1 = new ZDPanelControl();
            lblNYMEXPrice = new Label();
            chkNYMEX = new ZDCheckEdit();
            lblCBOTPrice = new Label();
            chkCBOT = new ZDCheckEdit();
            lblCMEPrice = new Label();
            chkCME = new ZDCheckEdit();
            pnlHeadFutures = new ZDPanelControl();
            lblAccountNoFutures = new Label();
            lblAccountFutures = new Label();
            panel_itemContainer = new ZDPanelControl();
            label_marketRight_Futures = new ZDLabelControl();
            label_marketRight_Stock = new ZDLabelControl();
            label_marketRight_Search = new ZDLabelControl();
            ((ISupportInitialize)(tabFunction)).BeginInit();
            tabFunction.SuspendLayout();
            tabSearch.SuspendLayout();
            ((ISupportInitialize)(dgvProcess)).BeginInit();
            ((ISupportInitialize)(gv_dgvProcess)).BeginInit();
            ((ISupportInitialize)(pnlFooter)).BeginInit();
            pnlFooter.SuspendLayout();
            ((ISupportInitialize)(pnlHead)).BeginInit();
            pnlHead.SuspendLayout();
            tabStock.SuspendLayout();
            ((ISupportInitialize)(pnlStock)).BeginInit();
            pnlStock.SuspendLayout();
            ((ISupportInitialize)(pnlStockAM)).BeginInit();
            pnlStockAM.SuspendLayout();
            ((ISupportInitialize)(chkStockAM.Properties)).BeginInit();
            ((ISupportInitialize)(pnlStockHKPhone)).BeginInit();
            pnlStockHKPhone.SuspendLayout();
            ((ISupportInitialize)(chkStockHKPhone.Properties)).BeginInit();
            ((ISupportInitialize)(pnlStockHKInner)).BeginInit();
            pnlStockHKInner.SuspendLayout();
            ((ISupportInitialize)(chkStockHKInner.Properties)).BeginInit();
            ((ISupportInitialize)(pnlStockHKOut)).BeginInit();
            pnlStockHKOut.SuspendLayout();
            ((ISupportInitialize)(chkStockHKOut.Properties)).BeginInit();
            ((ISupportInitialize)(pnlHeadStock)).BeginInit();
            pnlHeadStock.SuspendLayout();
            tabFutures.SuspendLayout();
            ((ISupportInitialize)(pnlFutures)).BeginInit();
            pnlFutures.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)(groupControl_XEurex)).BeginInit();
            groupControl_XEurex.SuspendLayout();
            ((ISupportInitialize)(pnlXEurexRow)).BeginInit();
            pnlXEurexRow.SuspendLayout();
            ((ISupportInitialize)(picHelp)).BeginInit();
            ((ISupportInitialize)(chkXEurexPro.Properties)).BeginInit();
            ((ISupportInitialize)(chkXEurexNormal.Properties)).BeginInit();
            ((ISupportInitialize)(chkXEurexAsia.Properties)).BeginInit();
            ((ISupportInitialize)(groupControl_hkex)).BeginInit();
            groupControl_hkex.SuspendLayout();
            ((ISupportInitialize)(pnlHKEXRow)).BeginInit();
            pnlHKEXRow.SuspendLayout();
            ((ISupportInitialize)(chkHKEXInner.Properties)).BeginInit();
            ((ISupportInitialize)(chkHKEXOut.Properties)).BeginInit();
            ((ISupportInitialize)(groupControl_ice)).BeginInit();
            groupControl_ice.SuspendLayout();
            ((ISupportInitialize)(pnlICERow)).BeginInit();
            pnlICERow.SuspendLayout();
            ((ISupportInitialize)(chkICEEF.Properties)).BeginInit();
            ((ISupportInitialize)(chkICEEC.Properties)).BeginInit();
            ((ISupportInitialize)(chkICEUS.Properties)).BeginInit();
            ((ISupportInitialize)(groupControl_cme)).BeginInit();
            groupControl_cme.SuspendLayout();
            ((ISupportInitialize)(pnlCMERow2)).BeginInit();
            pnlCMERow2.SuspendLayout();
            ((ISupportInitialize)(chkAll.Properties)).BeginInit();
            ((ISupportInitialize)(chkCOMEX.Properties)).BeginInit();
            ((ISupportInitialize)(pnlCMERow1)).BeginInit();
            pnlCMERow1.SuspendLayout();
            ((ISupportInitialize)(chkNYMEX.Properties)).BeginInit();
            ((ISupportInitialize)(chkCBOT.Properties)).BeginInit();
            ((ISupportInitialize)(chkCME.Properties)).BeginInit();
            ((ISupportInitialize)(pnlHeadFutures)).BeginInit();
            pnlHeadFutures.SuspendLayout();
            ((ISupportInitialize)(panel_itemContainer)).BeginInit();
            panel_itemContainer.SuspendLayout();
            SuspendLayout();
            // 
            // tabFunction
            // 
            tabFunction.Controls.Add(tabSearch);
            tabFunction.Controls.Add(tabStock);
            tabFunction.Controls.Add(tabFutures);
            tabFunction.Dock = DockStyle.Fill;
            tabFunction.Location = new Point(136, 0);
            tabFunction.Margin = new Padding(0);
            tabFunction.Name = "tabFunction";
            tabFunction.Pages.AddRange(new NavigationPageBase[] { tabSearch, tabStock, tabFutures });
            tabFunction.SelectedPage = tabSearch;
            tabFunction.Size = new Size(702, 557);
            tabFunction.TabIndex = 0;
            tabFunction.TransitionAnimationProperties.FrameInterval = 1;
            tabFunction.SelectedPageChanged += new SelectedPageChangedEventHandler(tabMenuFunction_SelectedIndexChanged);
            // 
            // tabSearch
            // 
            tabSearch.Caption = "tabSearch";
            tabSearch.Controls.Add(dgvProcess);
            tabSearch.Controls.Add(pnlFooter);
            tabSearch.Controls.Add(pnlHead);
            tabSearch.Margin = new Padding(0);
            tabSearch.Name = "tabSearch";
            tabSearch.Size = new Size(702, 557);
            // 
            // dgvProcess
            // 
            dgvProcess.Dock = DockStyle.Fill;
            dgvProcess.EmbeddedNavigator.Margin = new Padding(3, 1, 3, 1);
            dgvProcess.Location = new Point(0, 72);
            dgvProcess.LookAndFeel.UseDefaultLookAndFeel = false;
            dgvProcess.MainView = gv_dgvProcess;
            dgvProcess.Margin = new Padding(3, 2, 3, 2);
            dgvProcess.Name = "dgvProcess";
            dgvProcess.Size = new Size(702, 413);
            dgvProcess.TabIndex = 6;
            dgvProcess.UseCustomerStyle = true;
            dgvProcess.ViewCollection.AddRange(new BaseView[] { gv_dgvProcess });
            // 
            // gv_dgvProcess
            // 
            gv_dgvProcess.FocusRectStyle = DrawFocusRectStyle.None;
            gv_dgvProcess.GridControl = dgvProcess;
            gv_dgvProcess.Name = "gv_dgvProcess";
            gv_dgvProcess.strFilePath = null;
            gv_dgvProcess.RowCellStyle += new RowCellStyleEventHandler(dgvProcess_CellFormatting);
            // 
            // pnlFooter
            // 
            pnlFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlFooter.Controls.Add(btnRefresh);
            pnlFooter.Dock = DockStyle.Bottom;
            pnlFooter.Location = new Point(0, 485);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new Size(702, 72);
            pnlFooter.TabIndex = 5;
            // 
            // btnRefresh
            // 
            btnRefresh.Cursor = Cursors.Hand;
            btnRefresh.Font = new Font("宋体", 9F);
            btnRefresh.Location = new Point(232, 23);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(93, 33);
            btnRefresh.TabIndex = 0;
            btnRefresh.Text = "zdButton1";
            btnRefresh.UseCustomerStyle = false;
            btnRefresh.Click += new EventHandler(btnRefresh_Click);
            // 
            // pnlHead
            // 
            pnlHead.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlHead.Controls.Add(lblAccountNumber);
            pnlHead.Controls.Add(rdoStock);
            pnlHead.Controls.Add(rdoFutures);
            pnlHead.Controls.Add(lblAccount);
            pnlHead.Dock = DockStyle.Top;
            pnlHead.Location = new Point(0, 0);
            pnlHead.Name = "pnlHead";
            pnlHead.Size = new Size(702, 72);
            pnlHead.TabIndex = 4;
            // 
            // lblAccountNumber
            // 
            lblAccountNumber.AutoSize = true;
            lblAccountNumber.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblAccountNumber.ForeColor = Color.Red;
            lblAccountNumber.Location = new Point(63, 43);
            lblAccountNumber.Name = "lblAccountNumber";
            lblAccountNumber.Size = new Size(41, 12);
            lblAccountNumber.TabIndex = 3;
            lblAccountNumber.Text = "label1";
            lblAccountNumber.Visible = false;
            lblAccountNumber.Click += new EventHandler(lblAccountNumber_Click);
            // 
            // rdoStock
            // 
            rdoStock.AutoSize = true;
            rdoStock.Checked = true;
            rdoStock.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            rdoStock.Location = new Point(17, 15);
            rdoStock.Name = "rdoStock";
            rdoStock.Size = new Size(95, 16);
            rdoStock.TabIndex = 0;
            rdoStock.TabStop = true;
            rdoStock.Text = "radioButton1";
            rdoStock.UseVisualStyleBackColor = true;
            rdoStock.CheckedChanged += new EventHandler(rdoStock_CheckedChanged);
            // 
            // rdoFutures
            // 
            rdoFutures.AutoSize = true;
            rdoFutures.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            rdoFutures.Location = new Point(187, 15);
            rdoFutures.Name = "rdoFutures";
            rdoFutures.Size = new Size(95, 16);
            rdoFutures.TabIndex = 1;
            rdoFutures.Text = "radioButton2";
            rdoFutures.UseVisualStyleBackColor = true;
            // 
            // lblAccount
            // 
            lblAccount.AutoSize = true;
            lblAccount.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblAccount.Location = new Point(17, 43);
            lblAccount.Name = "lblAccount";
            lblAccount.Size = new Size(41, 12);
            lblAccount.TabIndex = 2;
            lblAccount.Text = "label1";
            lblAccount.Visible = false;
            // 
            // tabStock
            // 
            tabStock.Caption = "tabStock";
            tabStock.Controls.Add(pnlStock);
            tabStock.Margin = new Padding(0);
            tabStock.Name = "tabStock";
            tabStock.Size = new Size(702, 557);
            // 
            // pnlStock
            // 
            pnlStock.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlStock.Controls.Add(pnlStockAM);
            pnlStock.Controls.Add(pnlStockHKPhone);
            pnlStock.Controls.Add(pnlStockHKInner);
            pnlStock.Controls.Add(pnlStockHKOut);
            pnlStock.Controls.Add(pnlHeadStock);
            pnlStock.Controls.Add(lblWarningStock);
            pnlStock.Controls.Add(btnApplyStockMarketRequest);
            pnlStock.Dock = DockStyle.Fill;
            pnlStock.Location = new Point(0, 0);
            pnlStock.Name = "pnlStock";
            pnlStock.Size = new Size(702, 557);
            pnlStock.TabIndex = 5;
            // 
            // pnlStockAM
            // 
            pnlStockAM.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlStockAM.Controls.Add(lblStockAMPrice);
            pnlStockAM.Controls.Add(chkStockAM);
            pnlStockAM.Controls.Add(lblStockAM);
            pnlStockAM.Dock = DockStyle.Top;
            pnlStockAM.Location = new Point(0, 113);
            pnlStockAM.Name = "pnlStockAM";
            pnlStockAM.Padding = new Padding(12, 0, 0, 0);
            pnlStockAM.Size = new Size(702, 28);
            pnlStockAM.TabIndex = 10;
            // 
            // lblStockAMPrice
            // 
            lblStockAMPrice.Dock = DockStyle.Left;
            lblStockAMPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStockAMPrice.Location = new Point(291, 0);
            lblStockAMPrice.Name = "lblStockAMPrice";
            lblStockAMPrice.Size = new Size(98, 28);
            lblStockAMPrice.TabIndex = 9;
            lblStockAMPrice.Text = "$";
            lblStockAMPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkStockAM
            // 
            chkStockAM.Dock = DockStyle.Left;
            chkStockAM.Location = new Point(197, 0);
            chkStockAM.Name = "chkStockAM";
            chkStockAM.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkStockAM.Properties.Appearance.Options.UseFont = true;
            chkStockAM.Properties.Caption = "价格：USD";
            chkStockAM.Size = new Size(94, 28);
            chkStockAM.TabIndex = 8;
            chkStockAM.UseCustomerStyle = false;
            chkStockAM.CheckedChanged += new EventHandler(chkStock_CheckedChanged);
            chkStockAM.Click += new EventHandler(chkStockAM_Click);
            // 
            // lblStockAM
            // 
            lblStockAM.Dock = DockStyle.Left;
            lblStockAM.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStockAM.Location = new Point(12, 0);
            lblStockAM.Name = "lblStockAM";
            lblStockAM.Size = new Size(185, 28);
            lblStockAM.TabIndex = 5;
            lblStockAM.Text = "美股";
            lblStockAM.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlStockHKPhone
            // 
            pnlStockHKPhone.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlStockHKPhone.Controls.Add(lblStockHKPhonePrice);
            pnlStockHKPhone.Controls.Add(chkStockHKPhone);
            pnlStockHKPhone.Controls.Add(lblStockHKPhone);
            pnlStockHKPhone.Dock = DockStyle.Top;
            pnlStockHKPhone.Location = new Point(0, 85);
            pnlStockHKPhone.Name = "pnlStockHKPhone";
            pnlStockHKPhone.Padding = new Padding(12, 0, 0, 0);
            pnlStockHKPhone.Size = new Size(702, 28);
            pnlStockHKPhone.TabIndex = 13;
            // 
            // lblStockHKPhonePrice
            // 
            lblStockHKPhonePrice.Dock = DockStyle.Left;
            lblStockHKPhonePrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStockHKPhonePrice.Location = new Point(291, 0);
            lblStockHKPhonePrice.Name = "lblStockHKPhonePrice";
            lblStockHKPhonePrice.Size = new Size(98, 28);
            lblStockHKPhonePrice.TabIndex = 9;
            lblStockHKPhonePrice.Text = "$";
            lblStockHKPhonePrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkStockHKPhone
            // 
            chkStockHKPhone.Dock = DockStyle.Left;
            chkStockHKPhone.Location = new Point(197, 0);
            chkStockHKPhone.Name = "chkStockHKPhone";
            chkStockHKPhone.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkStockHKPhone.Properties.Appearance.Options.UseFont = true;
            chkStockHKPhone.Properties.Caption = "价格：USD";
            chkStockHKPhone.Size = new Size(94, 28);
            chkStockHKPhone.TabIndex = 8;
            chkStockHKPhone.UseCustomerStyle = false;
            chkStockHKPhone.CheckedChanged += new EventHandler(chkStock_CheckedChanged);
            // 
            // lblStockHKPhone
            // 
            lblStockHKPhone.Dock = DockStyle.Left;
            lblStockHKPhone.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStockHKPhone.Location = new Point(12, 0);
            lblStockHKPhone.Name = "lblStockHKPhone";
            lblStockHKPhone.Size = new Size(185, 28);
            lblStockHKPhone.TabIndex = 5;
            lblStockHKPhone.Text = "港股手机";
            lblStockHKPhone.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlStockHKInner
            // 
            pnlStockHKInner.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlStockHKInner.Controls.Add(lblStockHKInnerPrice);
            pnlStockHKInner.Controls.Add(chkStockHKInner);
            pnlStockHKInner.Controls.Add(lblStockHKInner);
            pnlStockHKInner.Dock = DockStyle.Top;
            pnlStockHKInner.Location = new Point(0, 57);
            pnlStockHKInner.Name = "pnlStockHKInner";
            pnlStockHKInner.Padding = new Padding(12, 0, 0, 0);
            pnlStockHKInner.Size = new Size(702, 28);
            pnlStockHKInner.TabIndex = 9;
            // 
            // lblStockHKInnerPrice
            // 
            lblStockHKInnerPrice.Dock = DockStyle.Left;
            lblStockHKInnerPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStockHKInnerPrice.Location = new Point(291, 0);
            lblStockHKInnerPrice.Name = "lblStockHKInnerPrice";
            lblStockHKInnerPrice.Size = new Size(98, 28);
            lblStockHKInnerPrice.TabIndex = 8;
            lblStockHKInnerPrice.Text = "$";
            lblStockHKInnerPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkStockHKInner
            // 
            chkStockHKInner.Dock = DockStyle.Left;
            chkStockHKInner.Location = new Point(197, 0);
            chkStockHKInner.Name = "chkStockHKInner";
            chkStockHKInner.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkStockHKInner.Properties.Appearance.Options.UseFont = true;
            chkStockHKInner.Properties.Caption = "价格：HKD";
            chkStockHKInner.Size = new Size(94, 28);
            chkStockHKInner.TabIndex = 7;
            chkStockHKInner.UseCustomerStyle = false;
            chkStockHKInner.CheckedChanged += new EventHandler(chkStock_CheckedChanged);
            // 
            // lblStockHKInner
            // 
            lblStockHKInner.Dock = DockStyle.Left;
            lblStockHKInner.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStockHKInner.Location = new Point(12, 0);
            lblStockHKInner.Name = "lblStockHKInner";
            lblStockHKInner.Size = new Size(185, 28);
            lblStockHKInner.TabIndex = 5;
            lblStockHKInner.Text = "港股境内";
            lblStockHKInner.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlStockHKOut
            // 
            pnlStockHKOut.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlStockHKOut.Controls.Add(lblStockHKOutPrice);
            pnlStockHKOut.Controls.Add(chkStockHKOut);
            pnlStockHKOut.Controls.Add(lblStockHKOut);
            pnlStockHKOut.Dock = DockStyle.Top;
            pnlStockHKOut.Location = new Point(0, 29);
            pnlStockHKOut.Name = "pnlStockHKOut";
            pnlStockHKOut.Padding = new Padding(12, 0, 0, 0);
            pnlStockHKOut.Size = new Size(702, 28);
            pnlStockHKOut.TabIndex = 8;
            // 
            // lblStockHKOutPrice
            // 
            lblStockHKOutPrice.Dock = DockStyle.Left;
            lblStockHKOutPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStockHKOutPrice.Location = new Point(291, 0);
            lblStockHKOutPrice.Name = "lblStockHKOutPrice";
            lblStockHKOutPrice.Size = new Size(98, 28);
            lblStockHKOutPrice.TabIndex = 7;
            lblStockHKOutPrice.Text = "$";
            lblStockHKOutPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkStockHKOut
            // 
            chkStockHKOut.Dock = DockStyle.Left;
            chkStockHKOut.Location = new Point(197, 0);
            chkStockHKOut.Name = "chkStockHKOut";
            chkStockHKOut.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkStockHKOut.Properties.Appearance.Options.UseFont = true;
            chkStockHKOut.Properties.Caption = "价格：HKD";
            chkStockHKOut.Size = new Size(94, 28);
            chkStockHKOut.TabIndex = 6;
            chkStockHKOut.UseCustomerStyle = false;
            chkStockHKOut.CheckedChanged += new EventHandler(chkStock_CheckedChanged);
            // 
            // lblStockHKOut
            // 
            lblStockHKOut.Dock = DockStyle.Left;
            lblStockHKOut.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStockHKOut.Location = new Point(12, 0);
            lblStockHKOut.Name = "lblStockHKOut";
            lblStockHKOut.Size = new Size(185, 28);
            lblStockHKOut.TabIndex = 5;
            lblStockHKOut.Text = "港股境外";
            lblStockHKOut.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlHeadStock
            // 
            pnlHeadStock.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlHeadStock.Controls.Add(lblAccountNoStock);
            pnlHeadStock.Controls.Add(lblAccountStock);
            pnlHeadStock.Dock = DockStyle.Top;
            pnlHeadStock.Location = new Point(0, 0);
            pnlHeadStock.Name = "pnlHeadStock";
            pnlHeadStock.Size = new Size(702, 29);
            pnlHeadStock.TabIndex = 7;
            // 
            // lblAccountNoStock
            // 
            lblAccountNoStock.AutoSize = true;
            lblAccountNoStock.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblAccountNoStock.ForeColor = Color.Red;
            lblAccountNoStock.Location = new Point(65, 9);
            lblAccountNoStock.Name = "lblAccountNoStock";
            lblAccountNoStock.Size = new Size(41, 12);
            lblAccountNoStock.TabIndex = 3;
            lblAccountNoStock.Text = "label1";
            lblAccountNoStock.Visible = false;
            lblAccountNoStock.Click += new EventHandler(lblAccountNoStock_Click);
            // 
            // lblAccountStock
            // 
            lblAccountStock.AutoSize = true;
            lblAccountStock.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblAccountStock.Location = new Point(20, 9);
            lblAccountStock.Name = "lblAccountStock";
            lblAccountStock.Size = new Size(41, 12);
            lblAccountStock.TabIndex = 2;
            lblAccountStock.Text = "label1";
            lblAccountStock.Visible = false;
            // 
            // lblWarningStock
            // 
            lblWarningStock.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblWarningStock.Location = new Point(12, 203);
            lblWarningStock.Name = "lblWarningStock";
            lblWarningStock.Size = new Size(500, 20);
            lblWarningStock.TabIndex = 12;
            lblWarningStock.Text = "label1";
            // 
            // btnApplyStockMarketRequest
            // 
            btnApplyStockMarketRequest.Cursor = Cursors.Hand;
            btnApplyStockMarketRequest.Font = new Font("宋体", 9F);
            btnApplyStockMarketRequest.Location = new Point(15, 161);
            btnApplyStockMarketRequest.Name = "btnApplyStockMarketRequest";
            btnApplyStockMarketRequest.Size = new Size(147, 33);
            btnApplyStockMarketRequest.TabIndex = 11;
            btnApplyStockMarketRequest.Text = "zdButton1";
            btnApplyStockMarketRequest.UseCustomerStyle = true;
            btnApplyStockMarketRequest.Click += new EventHandler(btnApplyStockMarketRequest_Click);
            // 
            // tabFutures
            // 
            tabFutures.Caption = "tabFutures";
            tabFutures.Controls.Add(pnlFutures);
            tabFutures.Margin = new Padding(0);
            tabFutures.Name = "tabFutures";
            tabFutures.Padding = new Padding(10, 0, 10, 0);
            tabFutures.Size = new Size(702, 557);
            // 
            // pnlFutures
            // 
            pnlFutures.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlFutures.Controls.Add(lblWarningFutures);
            pnlFutures.Controls.Add(panel1);
            pnlFutures.Controls.Add(groupControl_XEurex);
            pnlFutures.Controls.Add(panel4);
            pnlFutures.Controls.Add(groupControl_hkex);
            pnlFutures.Controls.Add(panel3);
            pnlFutures.Controls.Add(groupControl_ice);
            pnlFutures.Controls.Add(panel2);
            pnlFutures.Controls.Add(groupControl_cme);
            pnlFutures.Controls.Add(pnlHeadFutures);
            pnlFutures.Dock = DockStyle.Fill;
            pnlFutures.Location = new Point(10, 0);
            pnlFutures.Name = "pnlFutures";
            pnlFutures.Size = new Size(682, 557);
            pnlFutures.TabIndex = 9;
            // 
            // lblWarningFutures
            // 
            lblWarningFutures.Dock = DockStyle.Fill;
            lblWarningFutures.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblWarningFutures.Location = new Point(0, 354);
            lblWarningFutures.Name = "lblWarningFutures";
            lblWarningFutures.Size = new Size(682, 203);
            lblWarningFutures.TabIndex = 19;
            lblWarningFutures.Text = "label1";
            // 
            // panel1
            // 
            panel1.Controls.Add(btnApplyFuturesMarketRequest);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 300);
            panel1.Margin = new Padding(3, 2, 3, 2);
            panel1.Name = "panel1";
            panel1.Size = new Size(682, 54);
            panel1.TabIndex = 27;
            // 
            // btnApplyFuturesMarketRequest
            // 
            btnApplyFuturesMarketRequest.Cursor = Cursors.Hand;
            btnApplyFuturesMarketRequest.Font = new Font("宋体", 9F);
            btnApplyFuturesMarketRequest.Location = new Point(28, 15);
            btnApplyFuturesMarketRequest.Name = "btnApplyFuturesMarketRequest";
            btnApplyFuturesMarketRequest.Size = new Size(147, 33);
            btnApplyFuturesMarketRequest.TabIndex = 18;
            btnApplyFuturesMarketRequest.Text = "zdButton1";
            btnApplyFuturesMarketRequest.UseCustomerStyle = false;
            btnApplyFuturesMarketRequest.Click += new EventHandler(btnApplyFuturesMarketRequest_Click);
            // 
            // groupControl_XEurex
            // 
            groupControl_XEurex.AppearanceCaption.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupControl_XEurex.AppearanceCaption.Options.UseFont = true;
            groupControl_XEurex.Controls.Add(pnlXEurexRow);
            groupControl_XEurex.Dock = DockStyle.Top;
            groupControl_XEurex.Location = new Point(0, 246);
            groupControl_XEurex.Margin = new Padding(3, 2, 3, 2);
            groupControl_XEurex.Name = "groupControl_XEurex";
            groupControl_XEurex.Size = new Size(682, 54);
            groupControl_XEurex.TabIndex = 23;
            groupControl_XEurex.Text = "XEurex";
            groupControl_XEurex.UseCustomerStyle = true;
            // 
            // pnlXEurexRow
            // 
            pnlXEurexRow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlXEurexRow.Controls.Add(lblXEurexProPrice);
            pnlXEurexRow.Controls.Add(picHelp);
            pnlXEurexRow.Controls.Add(chkXEurexPro);
            pnlXEurexRow.Controls.Add(lblXEurexNormalPrice);
            pnlXEurexRow.Controls.Add(chkXEurexNormal);
            pnlXEurexRow.Controls.Add(lblXEurexAsiaPrice);
            pnlXEurexRow.Controls.Add(chkXEurexAsia);
            pnlXEurexRow.Dock = DockStyle.Top;
            pnlXEurexRow.Location = new Point(2, 20);
            pnlXEurexRow.Name = "pnlXEurexRow";
            pnlXEurexRow.Padding = new Padding(12, 0, 12, 0);
            pnlXEurexRow.Size = new Size(678, 28);
            pnlXEurexRow.TabIndex = 21;
            // 
            // lblXEurexProPrice
            // 
            lblXEurexProPrice.AutoSize = true;
            lblXEurexProPrice.Dock = DockStyle.Left;
            lblXEurexProPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblXEurexProPrice.Location = new Point(214, 0);
            lblXEurexProPrice.Name = "lblXEurexProPrice";
            lblXEurexProPrice.Size = new Size(17, 12);
            lblXEurexProPrice.TabIndex = 17;
            lblXEurexProPrice.Text = "€";
            lblXEurexProPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picHelp
            // 
            picHelp.Location = new Point(344, 7);
            picHelp.Margin = new Padding(3, 2, 3, 2);
            picHelp.Name = "picHelp";
            picHelp.Size = new Size(14, 12);
            picHelp.TabIndex = 22;
            picHelp.TabStop = false;
            // 
            // chkXEurexPro
            // 
            chkXEurexPro.Dock = DockStyle.Left;
            chkXEurexPro.Location = new Point(152, 0);
            chkXEurexPro.Name = "chkXEurexPro";
            chkXEurexPro.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkXEurexPro.Properties.Appearance.Options.UseFont = true;
            chkXEurexPro.Properties.Caption = "inner";
            chkXEurexPro.Size = new Size(62, 28);
            chkXEurexPro.TabIndex = 16;
            chkXEurexPro.UseCustomerStyle = false;
            chkXEurexPro.CheckedChanged += new EventHandler(chkXEurexAsia_CheckedChanged);
            // 
            // lblXEurexNormalPrice
            // 
            lblXEurexNormalPrice.AutoSize = true;
            lblXEurexNormalPrice.Dock = DockStyle.Left;
            lblXEurexNormalPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblXEurexNormalPrice.Location = new Point(135, 0);
            lblXEurexNormalPrice.Name = "lblXEurexNormalPrice";
            lblXEurexNormalPrice.Size = new Size(17, 12);
            lblXEurexNormalPrice.TabIndex = 15;
            lblXEurexNormalPrice.Text = "€";
            lblXEurexNormalPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkXEurexNormal
            // 
            chkXEurexNormal.Dock = DockStyle.Left;
            chkXEurexNormal.Location = new Point(83, 0);
            chkXEurexNormal.Name = "chkXEurexNormal";
            chkXEurexNormal.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkXEurexNormal.Properties.Appearance.Options.UseFont = true;
            chkXEurexNormal.Properties.Caption = "Pro";
            chkXEurexNormal.Size = new Size(52, 28);
            chkXEurexNormal.TabIndex = 14;
            chkXEurexNormal.UseCustomerStyle = false;
            chkXEurexNormal.CheckedChanged += new EventHandler(chkXEurexAsia_CheckedChanged);
            // 
            // lblXEurexAsiaPrice
            // 
            lblXEurexAsiaPrice.AutoSize = true;
            lblXEurexAsiaPrice.Dock = DockStyle.Left;
            lblXEurexAsiaPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblXEurexAsiaPrice.Location = new Point(66, 0);
            lblXEurexAsiaPrice.Name = "lblXEurexAsiaPrice";
            lblXEurexAsiaPrice.Size = new Size(17, 12);
            lblXEurexAsiaPrice.TabIndex = 13;
            lblXEurexAsiaPrice.Text = "€";
            lblXEurexAsiaPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkXEurexAsia
            // 
            chkXEurexAsia.Dock = DockStyle.Left;
            chkXEurexAsia.Location = new Point(12, 0);
            chkXEurexAsia.Name = "chkXEurexAsia";
            chkXEurexAsia.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkXEurexAsia.Properties.Appearance.Options.UseFont = true;
            chkXEurexAsia.Properties.Caption = "asia";
            chkXEurexAsia.Size = new Size(54, 28);
            chkXEurexAsia.TabIndex = 12;
            chkXEurexAsia.UseCustomerStyle = false;
            chkXEurexAsia.CheckedChanged += new EventHandler(chkXEurexAsia_CheckedChanged);
            // 
            // panel4
            // 
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 237);
            panel4.Name = "panel4";
            panel4.Size = new Size(682, 9);
            panel4.TabIndex = 30;
            // 
            // groupControl_hkex
            // 
            groupControl_hkex.AppearanceCaption.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupControl_hkex.AppearanceCaption.Options.UseFont = true;
            groupControl_hkex.Controls.Add(pnlHKEXRow);
            groupControl_hkex.Dock = DockStyle.Top;
            groupControl_hkex.Location = new Point(0, 183);
            groupControl_hkex.Margin = new Padding(3, 2, 3, 2);
            groupControl_hkex.Name = "groupControl_hkex";
            groupControl_hkex.Size = new Size(682, 54);
            groupControl_hkex.TabIndex = 26;
            groupControl_hkex.Text = "hkex";
            groupControl_hkex.UseCustomerStyle = true;
            // 
            // pnlHKEXRow
            // 
            pnlHKEXRow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlHKEXRow.Controls.Add(lblHKEXInnerPrice);
            pnlHKEXRow.Controls.Add(chkHKEXInner);
            pnlHKEXRow.Controls.Add(lblHKEXOutPrice);
            pnlHKEXRow.Controls.Add(chkHKEXOut);
            pnlHKEXRow.Dock = DockStyle.Top;
            pnlHKEXRow.Location = new Point(2, 20);
            pnlHKEXRow.Name = "pnlHKEXRow";
            pnlHKEXRow.Padding = new Padding(12, 0, 12, 0);
            pnlHKEXRow.Size = new Size(678, 28);
            pnlHKEXRow.TabIndex = 17;
            // 
            // lblHKEXInnerPrice
            // 
            lblHKEXInnerPrice.Dock = DockStyle.Left;
            lblHKEXInnerPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblHKEXInnerPrice.Location = new Point(173, 0);
            lblHKEXInnerPrice.Name = "lblHKEXInnerPrice";
            lblHKEXInnerPrice.Size = new Size(47, 28);
            lblHKEXInnerPrice.TabIndex = 15;
            lblHKEXInnerPrice.Text = "$";
            lblHKEXInnerPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkHKEXInner
            // 
            chkHKEXInner.Dock = DockStyle.Left;
            chkHKEXInner.Location = new Point(111, 0);
            chkHKEXInner.Name = "chkHKEXInner";
            chkHKEXInner.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkHKEXInner.Properties.Appearance.Options.UseFont = true;
            chkHKEXInner.Properties.Caption = "inner";
            chkHKEXInner.Size = new Size(62, 28);
            chkHKEXInner.TabIndex = 14;
            chkHKEXInner.UseCustomerStyle = false;
            chkHKEXInner.CheckedChanged += new EventHandler(chkFutures_CheckedChanged);
            // 
            // lblHKEXOutPrice
            // 
            lblHKEXOutPrice.Dock = DockStyle.Left;
            lblHKEXOutPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblHKEXOutPrice.Location = new Point(64, 0);
            lblHKEXOutPrice.Name = "lblHKEXOutPrice";
            lblHKEXOutPrice.Size = new Size(47, 28);
            lblHKEXOutPrice.TabIndex = 13;
            lblHKEXOutPrice.Text = "$";
            lblHKEXOutPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkHKEXOut
            // 
            chkHKEXOut.Dock = DockStyle.Left;
            chkHKEXOut.Location = new Point(12, 0);
            chkHKEXOut.Name = "chkHKEXOut";
            chkHKEXOut.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkHKEXOut.Properties.Appearance.Options.UseFont = true;
            chkHKEXOut.Properties.Caption = "out";
            chkHKEXOut.Size = new Size(52, 28);
            chkHKEXOut.TabIndex = 12;
            chkHKEXOut.UseCustomerStyle = false;
            chkHKEXOut.CheckedChanged += new EventHandler(chkFutures_CheckedChanged);
            // 
            // panel3
            // 
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(0, 174);
            panel3.Name = "panel3";
            panel3.Size = new Size(682, 9);
            panel3.TabIndex = 29;
            // 
            // groupControl_ice
            // 
            groupControl_ice.AppearanceCaption.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupControl_ice.AppearanceCaption.Options.UseFont = true;
            groupControl_ice.Controls.Add(pnlICERow);
            groupControl_ice.Dock = DockStyle.Top;
            groupControl_ice.Location = new Point(0, 120);
            groupControl_ice.Margin = new Padding(3, 2, 3, 2);
            groupControl_ice.Name = "groupControl_ice";
            groupControl_ice.Size = new Size(682, 54);
            groupControl_ice.TabIndex = 25;
            groupControl_ice.Text = "ice";
            groupControl_ice.UseCustomerStyle = true;
            // 
            // pnlICERow
            // 
            pnlICERow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlICERow.Controls.Add(lblICEEFPrice);
            pnlICERow.Controls.Add(chkICEEF);
            pnlICERow.Controls.Add(lblICEECPrice);
            pnlICERow.Controls.Add(chkICEEC);
            pnlICERow.Controls.Add(lblICEUSPrice);
            pnlICERow.Controls.Add(chkICEUS);
            pnlICERow.Dock = DockStyle.Top;
            pnlICERow.Location = new Point(2, 20);
            pnlICERow.Name = "pnlICERow";
            pnlICERow.Padding = new Padding(12, 0, 12, 0);
            pnlICERow.Size = new Size(678, 28);
            pnlICERow.TabIndex = 15;
            // 
            // lblICEEFPrice
            // 
            lblICEEFPrice.Dock = DockStyle.Left;
            lblICEEFPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblICEEFPrice.Location = new Point(299, 0);
            lblICEEFPrice.Name = "lblICEEFPrice";
            lblICEEFPrice.Size = new Size(47, 28);
            lblICEEFPrice.TabIndex = 17;
            lblICEEFPrice.Text = "$";
            lblICEEFPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkICEEF
            // 
            chkICEEF.Dock = DockStyle.Left;
            chkICEEF.Location = new Point(236, 0);
            chkICEEF.Name = "chkICEEF";
            chkICEEF.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkICEEF.Properties.Appearance.Options.UseFont = true;
            chkICEEF.Properties.Caption = "ice ef";
            chkICEEF.Size = new Size(63, 28);
            chkICEEF.TabIndex = 16;
            chkICEEF.UseCustomerStyle = false;
            chkICEEF.CheckedChanged += new EventHandler(chkFutures_CheckedChanged);
            // 
            // lblICEECPrice
            // 
            lblICEECPrice.Dock = DockStyle.Left;
            lblICEECPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblICEECPrice.Location = new Point(189, 0);
            lblICEECPrice.Name = "lblICEECPrice";
            lblICEECPrice.Size = new Size(47, 28);
            lblICEECPrice.TabIndex = 15;
            lblICEECPrice.Text = "$";
            lblICEECPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkICEEC
            // 
            chkICEEC.Dock = DockStyle.Left;
            chkICEEC.Location = new Point(124, 0);
            chkICEEC.Name = "chkICEEC";
            chkICEEC.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkICEEC.Properties.Appearance.Options.UseFont = true;
            chkICEEC.Properties.Caption = "ice ec";
            chkICEEC.Size = new Size(65, 28);
            chkICEEC.TabIndex = 14;
            chkICEEC.UseCustomerStyle = false;
            chkICEEC.CheckedChanged += new EventHandler(chkFutures_CheckedChanged);
            // 
            // lblICEUSPrice
            // 
            lblICEUSPrice.Dock = DockStyle.Left;
            lblICEUSPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblICEUSPrice.Location = new Point(77, 0);
            lblICEUSPrice.Name = "lblICEUSPrice";
            lblICEUSPrice.Size = new Size(47, 28);
            lblICEUSPrice.TabIndex = 13;
            lblICEUSPrice.Text = "$";
            lblICEUSPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkICEUS
            // 
            chkICEUS.Dock = DockStyle.Left;
            chkICEUS.Location = new Point(12, 0);
            chkICEUS.Name = "chkICEUS";
            chkICEUS.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkICEUS.Properties.Appearance.Options.UseFont = true;
            chkICEUS.Properties.Caption = "ice us";
            chkICEUS.Size = new Size(65, 28);
            chkICEUS.TabIndex = 12;
            chkICEUS.UseCustomerStyle = false;
            chkICEUS.CheckedChanged += new EventHandler(chkFutures_CheckedChanged);
            // 
            // panel2
            // 
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 111);
            panel2.Name = "panel2";
            panel2.Size = new Size(682, 9);
            panel2.TabIndex = 28;
            // 
            // groupControl_cme
            // 
            groupControl_cme.AppearanceCaption.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupControl_cme.AppearanceCaption.Options.UseFont = true;
            groupControl_cme.Controls.Add(pnlCMERow2);
            groupControl_cme.Controls.Add(pnlCMERow1);
            groupControl_cme.Dock = DockStyle.Top;
            groupControl_cme.Location = new Point(0, 29);
            groupControl_cme.Margin = new Padding(3, 2, 3, 2);
            groupControl_cme.Name = "groupControl_cme";
            groupControl_cme.Size = new Size(682, 82);
            groupControl_cme.TabIndex = 24;
            groupControl_cme.Text = "cme";
            groupControl_cme.UseCustomerStyle = true;
            // 
            // pnlCMERow2
            // 
            pnlCMERow2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlCMERow2.Controls.Add(lblMode);
            pnlCMERow2.Controls.Add(lblAllPrice);
            pnlCMERow2.Controls.Add(chkAll);
            pnlCMERow2.Controls.Add(lblCOMEXPrice);
            pnlCMERow2.Controls.Add(chkCOMEX);
            pnlCMERow2.Dock = DockStyle.Top;
            pnlCMERow2.Location = new Point(2, 48);
            pnlCMERow2.Name = "pnlCMERow2";
            pnlCMERow2.Padding = new Padding(12, 0, 0, 0);
            pnlCMERow2.Size = new Size(678, 28);
            pnlCMERow2.TabIndex = 13;
            // 
            // lblMode
            // 
            lblMode.Dock = DockStyle.Right;
            lblMode.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblMode.Location = new Point(486, 0);
            lblMode.Name = "lblMode";
            lblMode.Size = new Size(192, 28);
            lblMode.TabIndex = 3;
            lblMode.Text = "cme";
            lblMode.TextAlign = ContentAlignment.MiddleLeft;
            lblMode.Click += new EventHandler(lblMode_Click);
            // 
            // lblAllPrice
            // 
            lblAllPrice.Dock = DockStyle.Left;
            lblAllPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblAllPrice.Location = new Point(174, 0);
            lblAllPrice.Name = "lblAllPrice";
            lblAllPrice.Size = new Size(47, 28);
            lblAllPrice.TabIndex = 9;
            lblAllPrice.Text = "$0";
            lblAllPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkAll
            // 
            chkAll.Dock = DockStyle.Left;
            chkAll.Location = new Point(129, 0);
            chkAll.Name = "chkAll";
            chkAll.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkAll.Properties.Appearance.Options.UseFont = true;
            chkAll.Properties.Caption = "all";
            chkAll.Size = new Size(45, 28);
            chkAll.TabIndex = 8;
            chkAll.UseCustomerStyle = false;
            chkAll.CheckedChanged += new EventHandler(chkCME_CheckedChanged);
            // 
            // lblCOMEXPrice
            // 
            lblCOMEXPrice.Dock = DockStyle.Left;
            lblCOMEXPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblCOMEXPrice.Location = new Point(82, 0);
            lblCOMEXPrice.Name = "lblCOMEXPrice";
            lblCOMEXPrice.Size = new Size(47, 28);
            lblCOMEXPrice.TabIndex = 7;
            lblCOMEXPrice.Text = "$";
            lblCOMEXPrice.TextAlign = ContentAlignment.MiddleLeft;
            lblCOMEXPrice.Click += new EventHandler(chkCME_Click);
            // 
            // chkCOMEX
            // 
            chkCOMEX.Dock = DockStyle.Left;
            chkCOMEX.Location = new Point(12, 0);
            chkCOMEX.Name = "chkCOMEX";
            chkCOMEX.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkCOMEX.Properties.Appearance.Options.UseFont = true;
            chkCOMEX.Properties.Caption = "comex";
            chkCOMEX.Size = new Size(70, 28);
            chkCOMEX.TabIndex = 6;
            chkCOMEX.UseCustomerStyle = false;
            chkCOMEX.CheckedChanged += new EventHandler(chkCME_CheckedChanged);
            chkCOMEX.Click += new EventHandler(chkCME_Click);
            // 
            // pnlCMERow1
            // 
            pnlCMERow1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlCMERow1.Controls.Add(lblNYMEXPrice);
            pnlCMERow1.Controls.Add(chkNYMEX);
            pnlCMERow1.Controls.Add(lblCBOTPrice);
            pnlCMERow1.Controls.Add(chkCBOT);
            pnlCMERow1.Controls.Add(lblCMEPrice);
            pnlCMERow1.Controls.Add(chkCME);
            pnlCMERow1.Dock = DockStyle.Top;
            pnlCMERow1.Location = new Point(2, 20);
            pnlCMERow1.Name = "pnlCMERow1";
            pnlCMERow1.Padding = new Padding(12, 0, 0, 0);
            pnlCMERow1.Size = new Size(678, 28);
            pnlCMERow1.TabIndex = 12;
            // 
            // lblNYMEXPrice
            // 
            lblNYMEXPrice.Dock = DockStyle.Left;
            lblNYMEXPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblNYMEXPrice.Location = new Point(291, 0);
            lblNYMEXPrice.Name = "lblNYMEXPrice";
            lblNYMEXPrice.Size = new Size(47, 28);
            lblNYMEXPrice.TabIndex = 11;
            lblNYMEXPrice.Text = "$";
            lblNYMEXPrice.TextAlign = ContentAlignment.MiddleLeft;
            lblNYMEXPrice.Click += new EventHandler(chkCME_Click);
            // 
            // chkNYMEX
            // 
            chkNYMEX.Dock = DockStyle.Left;
            chkNYMEX.Location = new Point(220, 0);
            chkNYMEX.Name = "chkNYMEX";
            chkNYMEX.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkNYMEX.Properties.Appearance.Options.UseFont = true;
            chkNYMEX.Properties.Caption = "nymex";
            chkNYMEX.Size = new Size(71, 28);
            chkNYMEX.TabIndex = 10;
            chkNYMEX.UseCustomerStyle = false;
            chkNYMEX.CheckedChanged += new EventHandler(chkCME_CheckedChanged);
            chkNYMEX.Click += new EventHandler(chkCME_Click);
            // 
            // lblCBOTPrice
            // 
            lblCBOTPrice.Dock = DockStyle.Left;
            lblCBOTPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblCBOTPrice.Location = new Point(173, 0);
            lblCBOTPrice.Name = "lblCBOTPrice";
            lblCBOTPrice.Size = new Size(47, 28);
            lblCBOTPrice.TabIndex = 9;
            lblCBOTPrice.Text = "$";
            lblCBOTPrice.TextAlign = ContentAlignment.MiddleLeft;
            lblCBOTPrice.Click += new EventHandler(chkCME_Click);
            // 
            // chkCBOT
            // 
            chkCBOT.Dock = DockStyle.Left;
            chkCBOT.Location = new Point(115, 0);
            chkCBOT.Name = "chkCBOT";
            chkCBOT.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkCBOT.Properties.Appearance.Options.UseFont = true;
            chkCBOT.Properties.Caption = "cbot";
            chkCBOT.Size = new Size(58, 28);
            chkCBOT.TabIndex = 8;
            chkCBOT.UseCustomerStyle = false;
            chkCBOT.CheckedChanged += new EventHandler(chkCME_CheckedChanged);
            chkCBOT.Click += new EventHandler(chkCME_Click);
            // 
            // lblCMEPrice
            // 
            lblCMEPrice.Dock = DockStyle.Left;
            lblCMEPrice.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblCMEPrice.Location = new Point(68, 0);
            lblCMEPrice.Name = "lblCMEPrice";
            lblCMEPrice.Size = new Size(47, 28);
            lblCMEPrice.TabIndex = 7;
            lblCMEPrice.Text = "$";
            lblCMEPrice.TextAlign = ContentAlignment.MiddleLeft;
            lblCMEPrice.Click += new EventHandler(chkCME_Click);
            // 
            // chkCME
            // 
            chkCME.Dock = DockStyle.Left;
            chkCME.Location = new Point(12, 0);
            chkCME.Name = "chkCME";
            chkCME.Properties.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            chkCME.Properties.Appearance.Options.UseFont = true;
            chkCME.Properties.Caption = "cme";
            chkCME.Size = new Size(56, 28);
            chkCME.TabIndex = 6;
            chkCME.UseCustomerStyle = false;
            chkCME.CheckedChanged += new EventHandler(chkCME_CheckedChanged);
            chkCME.Click += new EventHandler(chkCME_Click);
            // 
            // pnlHeadFutures
            // 
            pnlHeadFutures.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlHeadFutures.Controls.Add(lblAccountNoFutures);
            pnlHeadFutures.Controls.Add(lblAccountFutures);
            pnlHeadFutures.Dock = DockStyle.Top;
            pnlHeadFutures.Location = new Point(0, 0);
            pnlHeadFutures.Name = "pnlHeadFutures";
            pnlHeadFutures.Size = new Size(682, 29);
            pnlHeadFutures.TabIndex = 9;
            // 
            // lblAccountNoFutures
            // 
            lblAccountNoFutures.AutoSize = true;
            lblAccountNoFutures.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblAccountNoFutures.ForeColor = Color.Red;
            lblAccountNoFutures.Location = new Point(65, 9);
            lblAccountNoFutures.Name = "lblAccountNoFutures";
            lblAccountNoFutures.Size = new Size(41, 12);
            lblAccountNoFutures.TabIndex = 3;
            lblAccountNoFutures.Text = "label1";
            lblAccountNoFutures.Visible = false;
            lblAccountNoFutures.Click += new EventHandler(lblAccountNoFutures_Click);
            // 
            // lblAccountFutures
            // 
            lblAccountFutures.AutoSize = true;
            lblAccountFutures.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblAccountFutures.Location = new Point(20, 9);
            lblAccountFutures.Name = "lblAccountFutures";
            lblAccountFutures.Size = new Size(41, 12);
            lblAccountFutures.TabIndex = 2;
            lblAccountFutures.Text = "label1";
            lblAccountFutures.Visible = false;
            // 
            // panel_itemContainer
            // 
            panel_itemContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel_itemContainer.Controls.Add(label_marketRight_Futures);
            panel_itemContainer.Controls.Add(label_marketRight_Stock);
            panel_itemContainer.Controls.Add(label_marketRight_Search);
            panel_itemContainer.Dock = DockStyle.Left;
            panel_itemContainer.Location = new Point(0, 0);
            panel_itemContainer.Margin = new Padding(0);
            panel_itemContainer.Name = "panel_itemContainer";
            panel_itemContainer.Size = new Size(136, 557);
            panel_itemContainer.TabIndex = 23;
            // 
            // label_marketRight_Futures
            // 
            label_marketRight_Futures.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_marketRight_Futures.Appearance.Options.UseFont = true;
            label_marketRight_Futures.Appearance.Options.UseTextOptions = true;
            label_marketRight_Futures.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            label_marketRight_Futures.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            label_marketRight_Futures.Dock = DockStyle.Top;
            label_marketRight_Futures.Location = new Point(0, 70);
            label_marketRight_Futures.Name = "label_marketRight_Futures";
            label_marketRight_Futures.Size = new Size(136, 35);
            label_marketRight_Futures.TabIndex = 2;
            label_marketRight_Futures.Text = "国际期货";
            label_marketRight_Futures.UseCustomerStyle = true;
            label_marketRight_Futures.Click += new EventHandler(MenuItem_Click);
            // 
            // label_marketRight_Stock
            // 
            label_marketRight_Stock.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_marketRight_Stock.Appearance.Options.UseFont = true;
            label_marketRight_Stock.Appearance.Options.UseTextOptions = true;
            label_marketRight_Stock.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            label_marketRight_Stock.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            label_marketRight_Stock.Dock = DockStyle.Top;
            label_marketRight_Stock.Location = new Point(0, 35);
            label_marketRight_Stock.Name = "label_marketRight_Stock";
            label_marketRight_Stock.Size = new Size(136, 35);
            label_marketRight_Stock.TabIndex = 1;
            label_marketRight_Stock.Text = "国际股票";
            label_marketRight_Stock.UseCustomerStyle = true;
            label_marketRight_Stock.Click += new EventHandler(MenuItem_Click);
            // 
            // label_marketRight_Search
            // 
            label_marketRight_Search.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_marketRight_Search.Appearance.Options.UseFont = true;
            label_marketRight_Search.Appearance.Options.UseTextOptions = true;
            label_marketRight_Search.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            label_marketRight_Search.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            label_marketRight_Search.Dock = DockStyle.Top;
            label_marketRight_Search.Location = new Point(0, 0);
            label_marketRight_Search.Name = "label_marketRight_Search";
            label_marketRight_Search.Size = new Size(136, 35);
            label_marketRight_Search.TabIndex = 0;
            label_marketRight_Search.Text = "进度查询";
            label_marketRight_Search.UseCustomerStyle = true;
            label_marketRight_Search.Click += new EventHandler(MenuItem_Click);
            // 
            // FormOnlineBusinessService
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(838, 557);
            Controls.Add(tabFunction);
            Controls.Add(panel_itemContainer);
            LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            LookAndFeel.UseDefaultLookAndFeel = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormOnlineBusinessService";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FormOnlineBusinessService";
            UseCustomerStyle = false;
            FormClosing += new FormClosingEventHandler(FormOnlineBusinessService_FormClosing);
            Load += new EventHandler(FormOnlineBusinessService_Load);
            ((ISupportInitialize)(tabFunction)).EndInit();
            tabFunction.ResumeLayout(false);
            tabSearch.ResumeLayout(false);
            ((ISupportInitialize)(dgvProcess)).EndInit();
            ((ISupportInitialize)(gv_dgvProcess)).EndInit();
            ((ISupportInitialize)(pnlFooter)).EndInit();
            pnlFooter.ResumeLayout(false);
            ((ISupportInitialize)(pnlHead)).EndInit();
            pnlHead.ResumeLayout(false);
            pnlHead.PerformLayout();
            tabStock.ResumeLayout(false);
            ((ISupportInitialize)(pnlStock)).EndInit();
            pnlStock.ResumeLayout(false);
            ((ISupportInitialize)(pnlStockAM)).EndInit();
            pnlStockAM.ResumeLayout(false);
            ((ISupportInitialize)(chkStockAM.Properties)).EndInit();
            ((ISupportInitialize)(pnlStockHKPhone)).EndInit();
            pnlStockHKPhone.ResumeLayout(false);
            ((ISupportInitialize)(chkStockHKPhone.Properties)).EndInit();
            ((ISupportInitialize)(pnlStockHKInner)).EndInit();
            pnlStockHKInner.ResumeLayout(false);
            ((ISupportInitialize)(chkStockHKInner.Properties)).EndInit();
            ((ISupportInitialize)(pnlStockHKOut)).EndInit();
            pnlStockHKOut.ResumeLayout(false);
            ((ISupportInitialize)(chkStockHKOut.Properties)).EndInit();
            ((ISupportInitialize)(pnlHeadStock)).EndInit();
            pnlHeadStock.ResumeLayout(false);
            pnlHeadStock.PerformLayout();
            tabFutures.ResumeLayout(false);
            ((ISupportInitialize)(pnlFutures)).EndInit();
            pnlFutures.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((ISupportInitialize)(groupControl_XEurex)).EndInit();
            groupControl_XEurex.ResumeLayout(false);
            ((ISupportInitialize)(pnlXEurexRow)).EndInit();
            pnlXEurexRow.ResumeLayout(false);
            pnlXEurexRow.PerformLayout();
            ((ISupportInitialize)(picHelp)).EndInit();
            ((ISupportInitialize)(chkXEurexPro.Properties)).EndInit();
            ((ISupportInitialize)(chkXEurexNormal.Properties)).EndInit();
            ((ISupportInitialize)(chkXEurexAsia.Properties)).EndInit();
            ((ISupportInitialize)(groupControl_hkex)).EndInit();
            groupControl_hkex.ResumeLayout(false);
            ((ISupportInitialize)(pnlHKEXRow)).EndInit();
            pnlHKEXRow.ResumeLayout(false);
            ((ISupportInitialize)(chkHKEXInner.Properties)).EndInit();
            ((ISupportInitialize)(chkHKEXOut.Properties)).EndInit();
            ((ISupportInitialize)(groupControl_ice)).EndInit();
            groupControl_ice.ResumeLayout(false);
            ((ISupportInitialize)(pnlICERow)).EndInit();
            pnlICERow.ResumeLayout(false);
            ((ISupportInitialize)(chkICEEF.Properties)).EndInit();
            ((ISupportInitialize)(chkICEEC.Properties)).EndInit();
            ((ISupportInitialize)(chkICEUS.Properties)).EndInit();
            ((ISupportInitialize)(groupControl_cme)).EndInit();
            groupControl_cme.ResumeLayout(false);
            ((ISupportInitialize)(pnlCMERow2)).EndInit();
            pnlCMERow2.ResumeLayout(false);
            ((ISupportInitialize)(chkAll.Properties)).EndInit();
            ((ISupportInitialize)(chkCOMEX.Properties)).EndInit();
            ((ISupportInitialize)(pnlCMERow1)).EndInit();
            pnlCMERow1.ResumeLayout(false);
            ((ISupportInitialize)(chkNYMEX.Properties)).EndInit();
            ((ISupportInitialize)(chkCBOT.Properties)).EndInit();
            ((ISupportInitialize)(chkCME.Properties)).EndInit();
            ((ISupportInitialize)(pnlHeadFutures)).EndInit();
            pnlHeadFutures.ResumeLayout(false);
            pnlHeadFutures.PerformLayout();
            ((ISupportInitialize)(panel_itemContainer)).EndInit();
            panel_itemContainer.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
