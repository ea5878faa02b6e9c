/*
 * Runs the login dialog: it reads the user id, password, login type, language and three server
 * choices, and builds a login request. It raises that request through InfoHandler, then reflects
 * each reply that comes back through SendInfoToFrom, such as connect, login and the data-loading
 * steps, in the status label and progress bar. Replies can arrive off the UI thread, so the show
 * methods marshal through delegate fields that FormLogin_Load assigns. The isLogin flag and the
 * enabled state of panel_login block a second request until a failure resets them. The dialog
 * closes with DialogResult.OK only after the main form reports that its display is ready.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.Properties;
using CommonClassLib;

namespace SystemLogin
{
    /// <summary>
    /// Every event handler and public entry point wraps its body in try/catch and passes exceptions
    /// to GlobalFunctions.logException, so a failing step is logged and the dialog stays open
    /// rather than throwing to the caller.
    /// </summary>
    public class FormLogin : ParentFrom, FormInterface
    {
        /// <summary>
        /// The three delegate types all take one message string; the fields below hold instances
        /// that point back at showFailMsg, showSuccessMsg and showProcessMsg so those methods can
        /// re-invoke themselves on the UI thread.
        /// </summary>
        public delegate void ShowFailMsg(string msg);

        public delegate void ShowProcessMsg(string msg);

        public delegate void ShowSuccessMsg(string msg);

        /// <summary>
        /// Records the first control sizes, then rescales the controls on later size changes (see
        /// FormLogin_SizeChanged).
        /// </summary>
        private AutoSizeFormClass asc = new AutoSizeFormClass();

        /// <summary>
        /// Created on the first valid login click and reused on later attempts; ConnectOk raises
        /// this same object again through InfoHandler.
        /// </summary>
        private InfoData loginData;

        /// <summary>
        /// Amount the progress bar advances for each progress message, so 50 messages take it from
        /// 0 to 100.
        /// </summary>
        private int step = 2;

        /// <summary>
        /// Stays -1 until setAddKey stores the key that FormLogin_FormClosing passes to
        /// GlobalFunctions.RemoveForm.
        /// </summary>
        public int AddKey = -1;

        public List<language> lanList = new List<language>();

        /// <summary>
        /// Cleared while a language change is being applied, then set back to true once the
        /// language combo box has been re-selected.
        /// </summary>
        private bool needchangeLan = true;

        /// <summary>
        /// Negated press position from FormLogin_MouseDown, added to the screen cursor position to
        /// move the window.
        /// </summary>
        private Point mouseOff;

        /// <summary>
        /// True only between a left press in the top 30 pixels and the next mouse-up;
        /// FormLogin_MouseMove moves the form only while it is set.
        /// </summary>
        private bool leftFlag;

        public ShowSuccessMsg showSuccessMsgDelegate;

        public ShowFailMsg showFailMsgDelegate;

        public ShowProcessMsg showProcessMsgDelegate;

        /// <summary>
        /// Index of the language entry chosen in the last accepted change, restored to the combo
        /// box after the change is applied.
        /// </summary>
        private int oldSelectedIndex = -1;

        private int persent;

        /// <summary>
        /// Set when a login click passes the guard; showFailMsg, doLoginFail and an exception in
        /// the click handler clear it, so a new attempt needs one of those first.
        /// </summary>
        private bool isLogin;

        /// <summary>
        /// Scratch value that holds each combo box's selected index while its display member is
        /// switched, so the same entry can be selected again.
        /// </summary>
        private int intDisplayNum;

        private IContainer components;

        private Label label_selectLan;

        private Label label_userId;

        private Label label_userPwd;

        private TableLayoutPanel FormLoginTable;

        private Label label_TradeServer;

        private Label label_MarketServer;

        private CheckBox checkBox_SaveUser;

        /// <summary>
        /// Shows connect, login and failure text in green or red.
        /// </summary>
        private Label label_Msg;

        private PictureBox pictureBox_Name;

        private Panel panel_Load;

        /// <summary>
        /// Shows the text of each data-loading step above progressBar_LoadData.
        /// </summary>
        private Label label1;

        private ProgressBar progressBar_LoadData;

        private Label label_MarketServerFutures;

        private Label label_login_type;

        private Panel FormLoginPanel;

        private LinkLabel linkLabel1;

        private LinkLabel linkLabel2;

        private LinkLabel linkLabel3;

        private Panel panel_Name;

        private ZDComboBox comboBox_lan;

        /// <summary>
        /// Its selected value is the user type sent with the login request and the section looked
        /// up in LoginedUserConfig.
        /// </summary>
        private ZDComboBox comboBox_login_type_1;

        private ZDComboBox comboBox_TradeServer;

        private ZDComboBox comboBox_MarketServer;

        private ZDComboBox comboBox_MarketServerFutures;

        private Panel panel_exit;

        /// <summary>
        /// Disabled while a login request is in flight, which also disables the Login label inside
        /// it.
        /// </summary>
        private Panel panel_login;

        private Label FormLoginPanel_button_Exit;

        private Label FormLoginPanel_button_Login;

        private ZDTextBoxTouMing textBox_userId;

        private ZDTextBoxTouMing textBox_pwd;

        private Panel panel1;

        private Panel panel8;

        private Panel panel7;

        private Panel panel6;

        private Panel panel5;

        private Panel panel4;

        private Panel panel3;

        private Panel panel2;

        private Panel panel11;

        private Panel panel10;

        private Panel panel9;

        private Panel panel12;

        /// <summary>
        /// Off the UI thread, this posts the base class's ChangeLanguageDelegate with BeginInvoke
        /// and returns without waiting. On the UI thread, it applies the current language to the
        /// form's controls and then forces every descendant's text color to black.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // BeginInvoke queues the work and returns at once, unlike the show methods below,
                // which use Invoke and wait.
                if (InvokeRequired)
                {
                    BeginInvoke((Delegate)ChangeLanguageDelegate, (object[])null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage((Control)this);
                    changeForeColor(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows the message in red and puts the form back in the ready state: panel_login is
        /// enabled again and isLogin is cleared, so the user can retry.
        /// </summary>
        public void showFailMsg(string msg)
        {
            try
            {
                if (InvokeRequired)
                {
                    // Invoke blocks the calling thread until the UI thread has run showFailMsg
                    // with the same message.
                    Invoke((Delegate)showFailMsgDelegate, new object[1] { msg });
                    return;
                }
                label_Msg.Text = msg;
                label_Msg.ForeColor = Color.Red;
                panel_login.Enabled = true;
                isLogin = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows the message in green without changing isLogin or panel_login, so the login stays
        /// in progress.
        /// </summary>
        public void showSuccessMsg(string msg)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke((Delegate)showSuccessMsgDelegate, new object[1] { msg });
                    return;
                }
                label_Msg.Text = msg;
                label_Msg.ForeColor = Color.Green;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reports one loading step: it shows the progress bar the first time, writes the text in
        /// green and advances the bar by step.
        /// </summary>
        public void showProcessMsg(string msg)
        {
            try
            {
                if ((object)this == null)
                {
                    return;
                }
                if (InvokeRequired)
                {
                    // If FormLogin_Load has not yet assigned the delegate, a message from a
                    // background thread is dropped rather than shown.
                    if ((object)this != null && showProcessMsgDelegate != null)
                    {
                        Invoke((Delegate)showProcessMsgDelegate, new object[1] { msg });
                    }
                    return;
                }
                if (!progressBar_LoadData.Visible)
                {
                    progressBar_LoadData.Visible = true;
                }
                label1.Text = msg;
                label1.ForeColor = Color.Green;
                // The bar's default maximum is 100. When the next value would exceed it, the value
                // is pinned there: a bar at 98 goes to 100, and a bar at 100 stays at 100 instead
                // of going to 102.
                int barValue = progressBar_LoadData.Value + step;
                if (barValue > 100)
                {
                    progressBar_LoadData.Value = 100;
                }
                else
                {
                    progressBar_LoadData.Value = barValue;
                }
            }
            catch (Exception ex)
            {
                // Logs the message that failed so the log shows which step it was.
                GlobalFunctions.logOperation("showProcessMsg 异常：" + msg);
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets the font and scaling mode before InitializeComponent builds the controls, then
        /// records the current global language as the form's language.
        /// </summary>
        public FormLogin()
        {
            try
            {
                AutoScaleMode = AutoScaleMode.None;
                AutoSize = false;
                Font = new Font(Font.FontFamily, Font.Size, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Receives replies and notifications, possibly from a non-UI thread, and maps each
        /// InfoType to a display change or a follow-up event. Ok steps advance the progress bar.
        /// Fail steps show the step text plus the general load-fail text and reset the form for
        /// another try. Types not listed here are ignored.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                string loadFailMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFail");
                string stepMsg = "";
                if (obj.InfoType == InfoType.ConnectOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_ConnectOk");
                    showSuccessMsg(stepMsg);
                    this.InfoHandler(this, new InfoEvent(loginData));
                    return;
                }
                // Selects, in each server combo box, the entry whose "IP:Port" equals the matching
                // GlobalValues string; this is the same format the login click writes. An empty
                // global leaves that combo box as it is.
                if (obj.InfoType == InfoType.TestNetSpeed_ServerChange)
                {
                    if (!GlobalFunctions.isNull(GlobalValues.currFrontServer))
                    {
                        // The bound is frontServerList.Count, which matches the combo box's item
                        // count because InitFrontServerList binds that list as its DataSource.
                        for (int i = 0; i < GlobalValues.frontServerList.Count; i++)
                        {
                            if ((comboBox_TradeServer.Items[i] as ServerInfo).IP + ":" + (comboBox_TradeServer.Items[i] as ServerInfo).Port == GlobalValues.currFrontServer)
                            {
                                ((ListControl)comboBox_TradeServer).SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    if (!GlobalFunctions.isNull(GlobalValues.currMarketServer))
                    {
                        for (int i = 0; i < comboBox_MarketServer.Items.Count; i++)
                        {
                            if ((comboBox_MarketServer.Items[i] as ServerInfo).IP + ":" + (comboBox_MarketServer.Items[i] as ServerInfo).Port == GlobalValues.currMarketServer)
                            {
                                ((ListControl)comboBox_MarketServer).SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    if (!GlobalFunctions.isNull(GlobalValues.currMarketServerFutures))
                    {
                        for (int i = 0; i < comboBox_MarketServerFutures.Items.Count; i++)
                        {
                            if ((comboBox_MarketServerFutures.Items[i] as ServerInfo).IP + ":" + (comboBox_MarketServerFutures.Items[i] as ServerInfo).Port == GlobalValues.currMarketServerFutures)
                            {
                                ((ListControl)comboBox_MarketServerFutures).SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    return;
                }
                // When the LoginedUserFile exists, the entry for this login type and user is
                // cleared on the UI thread before the failure is shown, because the text boxes and
                // the combo box are read there.
                if (obj.InfoType == InfoType.ConnectFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_ConnectFail");
                    if (File.Exists(GlobalValues.LoginedUserFile))
                    {
                        Invoke((Delegate)(Action)delegate
                        {
                            GlobalFunctions.doLoginFailClearDate(comboBox_login_type_1.SelectedValue.ToString(), ((Control)textBox_userId).Text.Trim(), ((Control)textBox_pwd).Text.Trim());
                        });
                    }
                    showFailMsg(stepMsg);
                    return;
                }
                // Saves or clears the remembered user on the UI thread, then raises
                // LoginUpdateUserpwd. The loading progress message is shown after that work,
                // because Invoke waits for it to finish.
                if (obj.InfoType == InfoType.LoginOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginOk");
                    showSuccessMsg(stepMsg);
                    Invoke((Delegate)(Action)delegate
                    {
                        doLoginSuccess(obj.Info as NetInfo);
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.LoginUpdateUserpwd;
                        this.InfoHandler(this, new InfoEvent(infoData));
                    });
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_InitUserData");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoginFail)
                {
                    // Error-code mapping and the UI reset are done in doLoginFail.
                    doLoginFail(obj.Info as NetInfo);
                    return;
                }
                // A LoginRid reply changes nothing on the form.
                if (obj.InfoType == InfoType.LoginRid)
                {
                    return;
                }
                // Shown in green, so a LoginMult reply does not re-enable the Login button.
                if (obj.InfoType == InfoType.LoginMult)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginMult");
                    showSuccessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadTradeTimeOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadTradeTimeOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadTradeTimeFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadTradeTimeFail");
                    // Each load failure shows its specific text followed by the general
                    // FormLogin_LoadFail text held in loadFailMsg.
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadVersionOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadVersionOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadVersionFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadVersionFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadExchangeOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadExchangeOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadExchangeFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadExchangeFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadExchangeStockOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadExchangeStockOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadExchangeStockFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadExchangeStockFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadContractOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadContractMiddle)
                {
                    // The {0}-style argument is the current count of ContractListFutures, so
                    // repeated Middle messages show the list growing while contracts load.
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractMiddle", new string[1] { GlobalValues.ContractListFutures.Count.ToString() });
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadContractFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadContractStockOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractStockOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadContractStockMiddle)
                {
                    // Same as the futures case, using the count of ContractListStockHK.
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractStockMiddle", new string[1] { GlobalValues.ContractListStockHK.Count.ToString() });
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadContractStockFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadContractStockFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadStrategyOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadStrategyOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadStrategyFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadStrategyFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadStrategyDetailOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadStrategyDetailOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadStrategyDetailFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadStrategyDetailFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadCurrencyOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadCurrencyOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadCurrencyFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadCurrencyFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadAccountOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadAccountOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadAccountFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadAccountFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadAccountStockOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadAccountStockOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadAccountStockFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadAccountStockFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadHoldDetailOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadHoldDetailOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadHoldDetailFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadHoldDetailFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadHoldStockOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadHoldStockOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadHoldStockFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadHoldStockFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadYingSunOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadYingSunOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadYingSunFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadYingSunFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadConditionOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadConditionOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadConditionFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadConditionFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadFilledOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFilledOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadFilledFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFilledFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadFilledStockOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFilledStockOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadFilledStockFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFilledStockFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadOrderOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadOrderOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadOrderFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadOrderFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadOrderStockOk)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadOrderStockOk");
                    showProcessMsg(stepMsg);
                    return;
                }
                if (obj.InfoType == InfoType.LoadOrderStockFail)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadOrderStockFail");
                    showFailMsg(stepMsg + loadFailMsg);
                    return;
                }
                // All data has loaded; the form asks the receiver to build the main form display
                // and stays open until FormMain_Send_InitFormMainDisplayEnd arrives.
                if (obj.InfoType == InfoType.LoadDataEnd)
                {
                    stepMsg = GlobalFunctions.getTxtByKey("FormLogin_LoadFormMain");
                    showProcessMsg(stepMsg);
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.SystemLogin_Send_InitFormMainDisplay;
                    this.InfoHandler(this, new InfoEvent(infoData));
                    return;
                }
                // Closing with OK makes FormLogin_FormClosing skip setting the exit flags.
                if (obj.InfoType == InfoType.FormMain_Send_InitFormMainDisplayEnd)
                {
                    if (InvokeRequired)
                    {
                        Invoke((Delegate)(Action)delegate
                        {
                            ((Form)this).DialogResult = DialogResult.OK;
                            ((Form)this).Close();
                        });
                        return;
                    }
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Maps the four known login error codes to their texts; for any other code the message
        /// stays empty, and the form is still reset. The reset runs through Invoke so it happens on
        /// the UI thread.
        /// </summary>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                string msg = "";
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                }
                Invoke((Delegate)(Action)delegate
                {
                    showFailMsg(msg);
                    panel_login.Enabled = true;
                    isLogin = false;
                });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs the global success step, then writes DefaultUser and DefaultUserType to
        /// SelfSystemSetConfig when "remember user" is checked, or blanks both when it is not.
        /// FormLogin_Load reads these two keys back to prefill the user id and login type.
        /// </summary>
        private void doLoginSuccess(NetInfo netInfo)
        {
            try
            {
                GlobalFunctions.doLoginSuccess();
                if (checkBox_SaveUser.Checked)
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUser", ((Control)textBox_userId).Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                    // The stored user type comes from the reply's clientNo; on the next load it is
                    // matched against the login type combo box values.
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserType", netInfo.clientNo, GlobalValues.SelfSystemSetConfig, true);
                }
                else
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUser", "", GlobalValues.SelfSystemSetConfig, true);
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserType", "", GlobalValues.SelfSystemSetConfig, true);
                }
                GlobalFunctions.resetGlobalConstants();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Always returns the fixed key 1000.
        /// </summary>
        public int GetFromKey()
        {
            return 1000;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Walks the whole control tree depth-first and sets each descendant's text color to black,
        /// replacing the gray colors set in InitializeComponent.
        /// </summary>
        private void changeForeColor(Control control)
        {
            try
            {
                foreach (Control childControl in control.Controls)
                {
                    childControl.ForeColor = Color.Black;
                    if (childControl.HasChildren)
                    {
                        changeForeColor(childControl);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The order matters: the language is selected first, then the three server lists are
        /// bound, then the show delegates are assigned, then the remembered user is filled in.
        /// initTradeType runs last, after which a one-shot timer re-applies focus.
        /// </summary>
        private void FormLogin_Load(object sender, EventArgs e)
        {
            try
            {
                ForeColor = Color.Black;
                pictureBox_Name.Image = (Image)GlobalResources.name;
                progressBar_LoadData.Visible = false;
                label1.Height = 22;
                FormLoginPanel_button_Exit.Font = new Font("微软雅黑", 12f, FontStyle.Bold);
                FormLoginPanel_button_Login.Font = new Font("微软雅黑", 12f, FontStyle.Bold);
                string language = CultureInfo.InstalledUICulture.Name;
                string savedLanguage = GlobalFunctions.getIniValueFromDic("DefaultLan", "DefaultLanguage", GlobalValues.SelfSystemSetConfig);
                // A non-empty saved DefaultLanguage wins; otherwise the current global language is
                // used. The installed UI culture read above is not used in either case.
                language = ((!(savedLanguage == "")) ? savedLanguage : GlobalValues.currentLanguage);
                // If no entry matches the language value, the combo box keeps its current
                // selection.
                for (int i = 0; i < comboBox_lan.Items.Count; i++)
                {
                    if ((comboBox_lan.Items[i] as ComboboxInfo).value == language)
                    {
                        ((ListControl)comboBox_lan).SelectedIndex = i;
                        break;
                    }
                }
                InitFrontServerList();
                InitMarketServerList();
                InitMarketServerFuturesList();
                // These must be set before background replies arrive, because the show methods
                // re-invoke themselves through them when called off the UI thread.
                showFailMsgDelegate = showFailMsg;
                showSuccessMsgDelegate = showSuccessMsg;
                showProcessMsgDelegate = showProcessMsg;
                string defaultUser = GlobalFunctions.getIniValueFromDic("Login", "DefaultUser", GlobalValues.SelfSystemSetConfig);
                if (!string.IsNullOrEmpty(defaultUser))
                {
                    ((Control)textBox_userId).Text = defaultUser;
                    checkBox_SaveUser.Checked = true;
                    string defaultUserType = GlobalFunctions.getIniValueFromDic("Login", "DefaultUserType", GlobalValues.SelfSystemSetConfig);
                    if (!string.IsNullOrEmpty(defaultUserType))
                    {
                        // The stored type is selected only if a ComboboxInfo with that value
                        // exists; otherwise the combo box keeps its default.
                        for (int j = 0; j < comboBox_login_type_1.Items.Count; j++)
                        {
                            ComboboxInfo comboboxInfo = comboBox_login_type_1.Items[j] as ComboboxInfo;
                            if ((object)comboboxInfo != null && comboboxInfo.value == defaultUserType)
                            {
                                comboBox_login_type_1.SelectedValue = defaultUserType;
                                break;
                            }
                        }
                    }
                    ((Control)textBox_pwd).Focus();
                }
                else
                {
                    ((Control)textBox_userId).Focus();
                }
                initTradeType(GlobalValues.TradeType);
                // Fires once after 600 ms, when the form is on screen, and repeats the focus
                // choice made above.
                Timer timer = new Timer
                {
                    Interval = 600
                };
                timer.Tick += timer_Tick;
                timer.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Focuses the password box when a user id is already filled in, otherwise the user id box,
        /// then stops and disposes the timer so it runs only once.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(((Control)textBox_userId).Text))
                {
                    ((Control)textBox_pwd).Focus();
                }
                else
                {
                    ((Control)textBox_userId).Focus();
                }
                (sender as Timer).Stop();
                (sender as Timer).Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Trims the form for the given trade type. "6" keeps only the login types whose value is
        /// "1"; "0", "1", "2" and "3" keep only the type equal to tradeType. Any other value
        /// returns early, which leaves every row visible and the full list.
        /// </summary>
        public void initTradeType(string tradeType)
        {
            try
            {
                setLoginTypeDisplayMember();
                if (tradeType != "0" && tradeType != "1" && tradeType != "2" && tradeType != "3" && tradeType != "6")
                {
                    return;
                }
                // If the DataSource is not a BindingList of ComboboxInfo, the filtering is skipped
                // but the rows below are still hidden.
                BindingList<ComboboxInfo> loginTypes = comboBox_login_type_1.DataSource as BindingList<ComboboxInfo>;
                if (loginTypes != null)
                {
                    if (tradeType == "6")
                    {
                        // Iterating from the end keeps the remaining indices valid while removing.
                        // For example, with values "0","1","2" and tradeType "2", index 1 and then
                        // index 0 are removed.
                        for (int i = loginTypes.Count - 1; i >= 0; i--)
                        {
                            if (loginTypes[i].value != "1")
                            {
                                loginTypes.RemoveAt(i);
                            }
                        }
                    }
                    else
                    {
                        for (int i = loginTypes.Count - 1; i >= 0; i--)
                        {
                            if (loginTypes[i].value != tradeType)
                            {
                                loginTypes.RemoveAt(i);
                            }
                        }
                    }
                    // Clearing and then re-setting the DataSource rebinds the combo box to the
                    // filtered list and re-applies the display and value members.
                    comboBox_login_type_1.DataSource = null;
                    comboBox_login_type_1.DataSource = loginTypes;
                    setLoginTypeDisplayMember();
                    ((ListControl)comboBox_login_type_1).ValueMember = "value";
                }
                // The login type row (table row 4) is hidden and the table and form shrink by its
                // 24 pixels.
                label_login_type.Visible = false;
                ((Control)comboBox_login_type_1).Visible = false;
                FormLoginTable.RowStyles[4].Height = 0f;
                FormLoginTable.Height -= 24;
                Height -= 24;
                // Trade type "0" hides the comboBox_MarketServer row (row 8); every other accepted
                // type hides the comboBox_MarketServerFutures row (row 9). Each case removes one
                // more 24-pixel row, so the total shrink is 48 pixels.
                if (tradeType == "0")
                {
                    label_MarketServer.Visible = false;
                    linkLabel2.Visible = false;
                    ((Control)comboBox_MarketServer).Visible = false;
                    FormLoginTable.RowStyles[8].Height = 0f;
                    FormLoginTable.Height -= 24;
                    Height -= 24;
                }
                else
                {
                    label_MarketServerFutures.Visible = false;
                    linkLabel3.Visible = false;
                    ((Control)comboBox_MarketServerFutures).Visible = false;
                    FormLoginTable.RowStyles[9].Height = 0f;
                    FormLoginTable.Height -= 24;
                    Height -= 24;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Picks the ComboboxInfo text property for the current language. For a language other than
        /// zh-CN, zh-TW or en-US, the display member is left empty, so WinForms shows each item's
        /// ToString().
        /// </summary>
        private void setLoginTypeDisplayMember()
        {
            try
            {
                string displayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    displayMember = "txt_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    displayMember = "txt_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    displayMember = "txt_en_US";
                }
                ((ListControl)comboBox_login_type_1).DisplayMember = displayMember;
                comboBox_login_type_1.SelectedItem = (object)displayMember;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows an OK/Cancel box owned by this form. It returns true only when OK is pressed;
        /// Cancel and an exception both return false.
        /// </summary>
        public bool updateNotice(string msg)
        {
            bool result = false;
            try
            {
                string txtByKey = GlobalFunctions.getTxtByKey("Msg_Title_200007");
                if (MessageBox.Show((IWin32Window)this, msg, txtByKey, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return result;
        }

        /// <summary>
        /// Rebuilds GlobalValues.marketServerList from MarketServerConfig. Sections are read in
        /// order as prefix1, prefix2 and so on, for example "shipan_server1" then "shipan_server2"
        /// when IsMoNiFlag is false, and reading stops at the first section with an empty IP. The
        /// loop runs at most once per config entry.
        /// </summary>
        private void InitMarketServerList()
        {
            try
            {
                GlobalValues.marketServerList.Clear();
                string ip = "";
                string port = "";
                string nameZhCN = "";
                string nameZhTW = "";
                string nameEnUS = "";
                int sectionNumber = 0;
                string sectionPrefix = "";
                sectionPrefix = ((!GlobalValues.IsMoNiFlag) ? "shipan_server" : "moni_server");
                for (int i = 0; i < GlobalValues.MarketServerConfig.Count; i++)
                {
                    sectionNumber++;
                    ip = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "IP", GlobalValues.MarketServerConfig);
                    port = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "PORT", GlobalValues.MarketServerConfig);
                    nameZhCN = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "NAME_zh-CN", GlobalValues.MarketServerConfig);
                    nameZhTW = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "NAME_zh-TW", GlobalValues.MarketServerConfig);
                    nameEnUS = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "NAME_en-US", GlobalValues.MarketServerConfig);
                    if (GlobalFunctions.isNull(ip))
                    {
                        break;
                    }
                    ServerInfo serverInfo = new ServerInfo();
                    serverInfo.IP = ip;
                    serverInfo.Port = port;
                    serverInfo.Name_zh_CN += nameZhCN;
                    serverInfo.Name_zh_TW += nameZhTW;
                    serverInfo.Name_en_US += nameEnUS;
                    GlobalValues.marketServerList.Add(serverInfo);
                }
                // The DataSource is cleared before the display member is set, and the list is then
                // rebound, so the new display member takes effect on the rebuilt list.
                comboBox_MarketServer.DataSource = null;
                setMarketServerListDisplayMember();
                comboBox_MarketServer.DataSource = GlobalValues.marketServerList;
                ((ListControl)comboBox_MarketServer).ValueMember = "IP";
                ((ListControl)comboBox_MarketServer).SelectedIndex = 0;
                // The saved "ServerSet" value is an "IP:Port" string; when it matches an entry,
                // that entry replaces the default first selection.
                GlobalValues.currMarketServer = GlobalFunctions.getIniValueFromDic("ServerSet", "MarketServer", GlobalValues.SelfSystemSetConfig);
                if (!GlobalFunctions.isNull(GlobalValues.currMarketServer))
                {
                    for (int j = 0; j < comboBox_MarketServer.Items.Count; j++)
                    {
                        if ((comboBox_MarketServer.Items[j] as ServerInfo).IP + ":" + (comboBox_MarketServer.Items[j] as ServerInfo).Port == GlobalValues.currMarketServer)
                        {
                            ((ListControl)comboBox_MarketServer).SelectedIndex = j;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same steps as InitMarketServerList, using MarketServerFuturesConfig,
        /// marketServerFuturesList, comboBox_MarketServerFutures and the saved MarketServerFutures
        /// key.
        /// </summary>
        private void InitMarketServerFuturesList()
        {
            try
            {
                GlobalValues.marketServerFuturesList.Clear();
                string ip = "";
                string port = "";
                string nameZhCN = "";
                string nameZhTW = "";
                string nameEnUS = "";
                int sectionNumber = 0;
                string sectionPrefix = "";
                sectionPrefix = ((!GlobalValues.IsMoNiFlag) ? "shipan_server" : "moni_server");
                for (int i = 0; i < GlobalValues.MarketServerFuturesConfig.Count; i++)
                {
                    sectionNumber++;
                    ip = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "IP", GlobalValues.MarketServerFuturesConfig);
                    port = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "PORT", GlobalValues.MarketServerFuturesConfig);
                    nameZhCN = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "NAME_zh-CN", GlobalValues.MarketServerFuturesConfig);
                    nameZhTW = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "NAME_zh-TW", GlobalValues.MarketServerFuturesConfig);
                    nameEnUS = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "NAME_en-US", GlobalValues.MarketServerFuturesConfig);
                    if (GlobalFunctions.isNull(ip))
                    {
                        break;
                    }
                    ServerInfo serverInfo = new ServerInfo();
                    serverInfo.IP = ip;
                    serverInfo.Port = port;
                    serverInfo.Name_zh_CN += nameZhCN;
                    serverInfo.Name_zh_TW += nameZhTW;
                    serverInfo.Name_en_US += nameEnUS;
                    GlobalValues.marketServerFuturesList.Add(serverInfo);
                }
                comboBox_MarketServerFutures.DataSource = null;
                setMarketServerFuturesListDisplayMember();
                comboBox_MarketServerFutures.DataSource = GlobalValues.marketServerFuturesList;
                ((ListControl)comboBox_MarketServerFutures).ValueMember = "IP";
                ((ListControl)comboBox_MarketServerFutures).SelectedIndex = 0;
                GlobalValues.currMarketServerFutures = GlobalFunctions.getIniValueFromDic("ServerSet", "MarketServerFutures", GlobalValues.SelfSystemSetConfig);
                if (!GlobalFunctions.isNull(GlobalValues.currMarketServerFutures))
                {
                    for (int j = 0; j < comboBox_MarketServerFutures.Items.Count; j++)
                    {
                        if ((comboBox_MarketServerFutures.Items[j] as ServerInfo).IP + ":" + (comboBox_MarketServerFutures.Items[j] as ServerInfo).Port == GlobalValues.currMarketServerFutures)
                        {
                            ((ListControl)comboBox_MarketServerFutures).SelectedIndex = j;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Uses the same language-to-property mapping for ServerInfo names; an unlisted language
        /// leaves the display member empty.
        /// </summary>
        private void setMarketServerListDisplayMember()
        {
            try
            {
                string displayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    displayMember = "Name_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    displayMember = "Name_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    displayMember = "Name_en_US";
                }
                ((ListControl)comboBox_MarketServer).DisplayMember = displayMember;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void setMarketServerFuturesListDisplayMember()
        {
            try
            {
                string displayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    displayMember = "Name_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    displayMember = "Name_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    displayMember = "Name_en_US";
                }
                ((ListControl)comboBox_MarketServerFutures).DisplayMember = displayMember;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void setFrontServerListDisplayMember()
        {
            try
            {
                string displayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    displayMember = "Name_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    displayMember = "Name_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    displayMember = "Name_en_US";
                }
                ((ListControl)comboBox_TradeServer).DisplayMember = displayMember;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same steps as InitMarketServerList, using FrontServerConfig, frontServerList,
        /// comboBox_TradeServer and the saved FrontServer key.
        /// </summary>
        private void InitFrontServerList()
        {
            try
            {
                GlobalValues.frontServerList.Clear();
                string ip = "";
                string port = "";
                string nameZhCN = "";
                string nameZhTW = "";
                string nameEnUS = "";
                int sectionNumber = 0;
                string sectionPrefix = "";
                sectionPrefix = ((!GlobalValues.IsMoNiFlag) ? "shipan_server" : "moni_server");
                for (int i = 0; i < GlobalValues.FrontServerConfig.Count; i++)
                {
                    sectionNumber++;
                    ip = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "IP", GlobalValues.FrontServerConfig);
                    port = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "PORT", GlobalValues.FrontServerConfig);
                    nameZhCN = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "NAME_zh-CN", GlobalValues.FrontServerConfig);
                    nameZhTW = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "NAME_zh-TW", GlobalValues.FrontServerConfig);
                    nameEnUS = GlobalFunctions.getIniValueFromDic(sectionPrefix + sectionNumber, "NAME_en-US", GlobalValues.FrontServerConfig);
                    if (GlobalFunctions.isNull(ip))
                    {
                        break;
                    }
                    ServerInfo serverInfo = new ServerInfo();
                    serverInfo.IP = ip;
                    serverInfo.Port = port;
                    serverInfo.Name_zh_CN += nameZhCN;
                    serverInfo.Name_zh_TW += nameZhTW;
                    serverInfo.Name_en_US += nameEnUS;
                    GlobalValues.frontServerList.Add(serverInfo);
                }
                comboBox_TradeServer.DataSource = null;
                setFrontServerListDisplayMember();
                comboBox_TradeServer.DataSource = GlobalValues.frontServerList;
                ((ListControl)comboBox_TradeServer).ValueMember = "IP";
                ((ListControl)comboBox_TradeServer).SelectedIndex = 0;
                GlobalValues.currFrontServer = GlobalFunctions.getIniValueFromDic("ServerSet", "FrontServer", GlobalValues.SelfSystemSetConfig);
                if (!GlobalFunctions.isNull(GlobalValues.currFrontServer))
                {
                    for (int j = 0; j < comboBox_TradeServer.Items.Count; j++)
                    {
                        if ((comboBox_TradeServer.Items[j] as ServerInfo).IP + ":" + (comboBox_TradeServer.Items[j] as ServerInfo).Port == GlobalValues.currFrontServer)
                        {
                            ((ListControl)comboBox_TradeServer).SelectedIndex = j;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Removes the form under AddKey. Any close without DialogResult.OK, such as the Exit
        /// button's No or the window's close box, sets exitNoNoticeFlag and clears
        /// exitNeedSaveDataFlag.
        /// </summary>
        private void FormLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.RemoveForm(AddKey);
                if (DialogResult != DialogResult.OK)
                {
                    GlobalValues.exitNoNoticeFlag = true;
                    GlobalValues.exitNeedSaveDataFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The guard order is: a request already in flight, then an empty user id, then an empty
        /// password, then an existing LoginedUserConfig entry for this login type and user. Each
        /// rejection goes through showFailMsg, which clears isLogin again. A request that passes
        /// disables panel_login and hands off to InfoHandler; the result arrives later through
        /// SendInfoToFrom.
        /// </summary>
        private void button_login_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("登录画面登录按钮操作");
                if (!isLogin)
                {
                    isLogin = true;
                    label_Msg.Text = "";
                    progressBar_LoadData.Value = 0;
                    string msg;
                    if (((Control)textBox_userId).Text.Trim() == "")
                    {
                        msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty");
                        showFailMsg(msg);
                        ((Control)textBox_userId).Focus();
                    }
                    else if (((Control)textBox_pwd).Text.Trim() == "")
                    {
                        msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                        showFailMsg(msg);
                        ((Control)textBox_pwd).Focus();
                    }
                    else if (!string.IsNullOrEmpty(GlobalFunctions.getIniValueFromDic(comboBox_login_type_1.SelectedValue.ToString(), ((Control)textBox_userId).Text.Trim(), GlobalValues.LoginedUserConfig)))
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100359");
                        showFailMsg(msg);
                        ((Control)textBox_userId).Focus();
                    }
                    else
                    {
                        panel_login.Enabled = false;
                        if (loginData == null)
                        {
                            loginData = new InfoData();
                        }
                        loginData.InfoType = InfoType.SystemLogin;
                        // The chosen servers are stored globally as "IP:Port" strings, the same
                        // form the saved settings and the speed-test branch compare against.
                        GlobalValues.currFrontServer = (comboBox_TradeServer.SelectedItem as ServerInfo).IP + ":" + (comboBox_TradeServer.SelectedItem as ServerInfo).Port;
                        GlobalValues.currMarketServer = (comboBox_MarketServer.SelectedItem as ServerInfo).IP + ":" + (comboBox_MarketServer.SelectedItem as ServerInfo).Port;
                        GlobalValues.currMarketServerFutures = (comboBox_MarketServerFutures.SelectedItem as ServerInfo).IP + ":" + (comboBox_MarketServerFutures.SelectedItem as ServerInfo).Port;
                        NetInfo netInfo = new NetInfo();
                        netInfo.todayCanUse = "C";
                        netInfo.localSystemCode = GlobalValues.currFrontServer;
                        netInfo.systemCode = GlobalValues.currMarketServer;
                        netInfo.todayCanUse = GlobalValues.currMarketServerFutures;
                        LoginInfo loginInfo = new LoginInfo();
                        loginInfo.userId = ((Control)textBox_userId).Text.Trim();
                        loginInfo.userPwd = ((Control)textBox_pwd).Text.Trim();
                        loginInfo.userType = comboBox_login_type_1.SelectedValue.ToString();
                        // The request carries a code derived from the login type, and the
                        // LoginInfo serialized with MyToString as its payload.
                        netInfo.code = GlobalFunctions.getLoginCodeByUserType(loginInfo.userType);
                        netInfo.infoT = ((NetParent)loginInfo).MyToString();
                        loginData.Info = netInfo;
                        this.InfoHandler(this, new InfoEvent(loginData));
                    }
                }
            }
            catch (Exception ex)
            {
                isLogin = false;
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Switches the language only when a handler is subscribed and the selected value differs
        /// from the current language. It raises ChangeLanguage, then re-applies each combo box's
        /// display member while keeping its selected index, and finally restores the language combo
        /// box's selection and re-arms needchangeLan.
        /// </summary>
        private void comboBox_lan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("登录画面选择语言操作");
                if (this.InfoHandler == null)
                {
                    return;
                }
                string value = (comboBox_lan.SelectedItem as ComboboxInfo).value;
                if (value != GlobalValues.currentLanguage && needchangeLan)
                {
                    oldSelectedIndex = ((ListControl)comboBox_lan).SelectedIndex;
                    GlobalValues.currentLanguage = value;
                    needchangeLan = false;
                    winlanguage = GlobalValues.currentLanguage;
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.ChangeLanguage;
                    this.InfoHandler(this, new InfoEvent(infoData));
                    // Changing DisplayMember can move the selection, so each index is saved first
                    // and selected again afterwards.
                    intDisplayNum = ((ListControl)comboBox_TradeServer).SelectedIndex;
                    setFrontServerListDisplayMember();
                    ((ListControl)comboBox_TradeServer).SelectedIndex = intDisplayNum;
                    intDisplayNum = ((ListControl)comboBox_MarketServer).SelectedIndex;
                    setMarketServerListDisplayMember();
                    ((ListControl)comboBox_MarketServer).SelectedIndex = intDisplayNum;
                    intDisplayNum = ((ListControl)comboBox_MarketServerFutures).SelectedIndex;
                    setMarketServerFuturesListDisplayMember();
                    ((ListControl)comboBox_MarketServerFutures).SelectedIndex = intDisplayNum;
                    setComboboxListDisplayMember(comboBox_lan);
                    intDisplayNum = ((ListControl)comboBox_login_type_1).SelectedIndex;
                    GlobalFunctions.setComboboxListDisplayMember(comboBox_login_type_1);
                    ((ListControl)comboBox_login_type_1).SelectedIndex = intDisplayNum;
                }
                if (!needchangeLan)
                {
                    ((ListControl)comboBox_lan).SelectedIndex = oldSelectedIndex;
                    needchangeLan = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Static so it can be applied to any ZDComboBox bound to ComboboxInfo items; it uses the
        /// same language-to-text-property mapping as setLoginTypeDisplayMember.
        /// </summary>
        public static void setComboboxListDisplayMember(ZDComboBox combobox)
        {
            try
            {
                string displayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    displayMember = "txt_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    displayMember = "txt_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    displayMember = "txt_en_US";
                }
                ((ListControl)combobox).DisplayMember = displayMember;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Closes with DialogResult.No, which makes FormLogin_FormClosing set the exit flags.
        /// </summary>
        private void button_Exit_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("登录画面退出按钮操作");
                DialogResult = DialogResult.No;
                Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLoginTable_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is on, so the form gets Enter before the focused control. Enter moves focus
        /// from the user id to the password box, submits from the password box, and otherwise
        /// cycles through the check box, the Login label, the Exit label and back to the user id.
        /// </summary>
        private void FormLogin_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                if (((Control)textBox_userId).Focused)
                {
                    ((Control)textBox_pwd).Focus();
                    return;
                }
                if (((Control)textBox_pwd).Focused)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        button_login_Click(null, null);
                    }
                    else
                    {
                        checkBox_SaveUser.Focus();
                    }
                    return;
                }
                if (checkBox_SaveUser.Focused)
                {
                    FormLoginPanel_button_Login.Focus();
                    return;
                }
                if (FormLoginPanel_button_Login.Focused)
                {
                    FormLoginPanel_button_Exit.Focus();
                    return;
                }
                if (FormLoginPanel_button_Exit.Focused)
                {
                    ((Control)textBox_userId).Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Keeps the pressed point under the cursor. For example, a press at (100,10) stores
        /// (-100,-10); with the cursor at screen (500,300), the form moves to (400,290).
        /// </summary>
        private void FormLogin_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (leftFlag)
                {
                    Point location = Control.MousePosition;
                    location.Offset(mouseOff.X, mouseOff.Y);
                    Location = location;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLogin_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left press within 30 pixels of the top starts a drag. The table's
                // handlers pass their own coordinates, which match the form's because the table
                // sits at (0,0).
                if (e.Button == MouseButtons.Left && e.Y <= 30)
                {
                    mouseOff = new Point(-e.X, -e.Y);
                    leftFlag = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLogin_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (leftFlag)
                {
                    leftFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLoginTable_MouseUp(object sender, MouseEventArgs e)
        {
            FormLogin_MouseUp(sender, e);
        }

        private void FormLoginTable_MouseMove(object sender, MouseEventArgs e)
        {
            FormLogin_MouseMove(sender, e);
        }

        private void FormLoginTable_MouseDown(object sender, MouseEventArgs e)
        {
            FormLogin_MouseDown(sender, e);
        }

        /// <summary>
        /// All three speed-test links share this handler and open FormTestNetSpeed as a modal
        /// dialog owned by this form.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("登录画面测速操作");
                Form form = (Form)new FormTestNetSpeed();
                form.Owner = this;
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void pictureBox_login_Click(object sender, EventArgs e)
        {
            button_login_Click(null, null);
        }

        private void pictureBox_exit_Click(object sender, EventArgs e)
        {
            button_Exit_Click(null, null);
        }

        private void pictureBox_exit_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pictureBox_exit_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void pictureBox_login_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pictureBox_login_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void panel12_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// The first size change records the initial layout of all controls; later ones rescale the
        /// controls from that record.
        /// </summary>
        private void FormLogin_SizeChanged(object sender, EventArgs e)
        {
            if (asc.oldCtrl.Count == 0)
            {
                asc.controllInitializeSize((Control)this);
            }
            else
            {
                asc.controlAutoSize((Control)this);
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

        /// <summary>
        /// Builds the controls in an 11-row, 5-column table with fixed sizes. Rows 3 to 10 hold the
        /// language, login type, user id, password, three server choices and the check box.
        /// initTradeType hides rows 4, 8 and 9 by their index, so moving a field to another row
        /// needs matching changes there. Login and Exit are Labels inside image panels, and
        /// KeyPreview lets FormLogin_KeyUp see Enter.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormLogin));
            label_selectLan = new Label();
            label_userId = new Label();
            label_userPwd = new Label();
            FormLoginTable = new TableLayoutPanel();
            panel11 = new Panel();
            linkLabel3 = new LinkLabel();
            panel10 = new Panel();
            linkLabel2 = new LinkLabel();
            panel9 = new Panel();
            linkLabel1 = new LinkLabel();
            panel8 = new Panel();
            checkBox_SaveUser = new CheckBox();
            panel7 = new Panel();
            label_MarketServerFutures = new Label();
            panel6 = new Panel();
            label_MarketServer = new Label();
            panel5 = new Panel();
            label_TradeServer = new Label();
            panel4 = new Panel();
            panel3 = new Panel();
            panel1 = new Panel();
            textBox_pwd = new ZDTextBoxTouMing();
            comboBox_lan = new ZDComboBox();
            comboBox_login_type_1 = new ZDComboBox();
            comboBox_TradeServer = new ZDComboBox();
            comboBox_MarketServer = new ZDComboBox();
            comboBox_MarketServerFutures = new ZDComboBox();
            textBox_userId = new ZDTextBoxTouMing();
            panel2 = new Panel();
            label_login_type = new Label();
            label_Msg = new Label();
            panel_Name = new Panel();
            pictureBox_Name = new PictureBox();
            panel_Load = new Panel();
            label1 = new Label();
            progressBar_LoadData = new ProgressBar();
            FormLoginPanel = new Panel();
            panel12 = new Panel();
            panel_login = new Panel();
            FormLoginPanel_button_Login = new Label();
            panel_exit = new Panel();
            FormLoginPanel_button_Exit = new Label();
            FormLoginTable.SuspendLayout();
            panel11.SuspendLayout();
            panel10.SuspendLayout();
            panel9.SuspendLayout();
            panel8.SuspendLayout();
            panel7.SuspendLayout();
            panel6.SuspendLayout();
            panel5.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel_Name.SuspendLayout();
            ((ISupportInitialize)pictureBox_Name).BeginInit();
            panel_Load.SuspendLayout();
            FormLoginPanel.SuspendLayout();
            panel12.SuspendLayout();
            panel_login.SuspendLayout();
            panel_exit.SuspendLayout();
            SuspendLayout();
            label_selectLan.AutoSize = true;
            label_selectLan.Dock = DockStyle.Right;
            label_selectLan.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            label_selectLan.ForeColor = Color.FromArgb(170, 170, 170);
            label_selectLan.Location = new Point(87, 2);
            label_selectLan.Margin = new Padding(0, 2, 0, 0);
            label_selectLan.Name = "label_selectLan";
            label_selectLan.Size = new Size(68, 17);
            label_selectLan.TabIndex = 11;
            label_selectLan.Text = "选择语言：";
            label_selectLan.TextAlign = ContentAlignment.MiddleRight;
            label_userId.AutoSize = true;
            label_userId.Dock = DockStyle.Right;
            label_userId.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            label_userId.ForeColor = Color.FromArgb(170, 170, 170);
            label_userId.Location = new Point(99, 2);
            label_userId.Margin = new Padding(0);
            label_userId.Name = "label_userId";
            label_userId.Size = new Size(56, 17);
            label_userId.TabIndex = 13;
            label_userId.Text = "用户名：";
            label_userId.TextAlign = ContentAlignment.MiddleRight;
            label_userPwd.AutoSize = true;
            label_userPwd.Dock = DockStyle.Right;
            label_userPwd.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            label_userPwd.ForeColor = Color.FromArgb(170, 170, 170);
            label_userPwd.Location = new Point(111, 2);
            label_userPwd.Margin = new Padding(0);
            label_userPwd.Name = "label_userPwd";
            label_userPwd.Size = new Size(44, 17);
            label_userPwd.TabIndex = 14;
            label_userPwd.Text = "密码：";
            label_userPwd.TextAlign = ContentAlignment.MiddleRight;
            FormLoginTable.BackColor = Color.Transparent;
            FormLoginTable.ColumnCount = 5;
            FormLoginTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            FormLoginTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 570f));
            FormLoginTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 155f));
            FormLoginTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
            FormLoginTable.ColumnStyles.Add(new ColumnStyle());
            FormLoginTable.Controls.Add(panel11, 4, 9);
            FormLoginTable.Controls.Add(panel10, 4, 8);
            FormLoginTable.Controls.Add(panel9, 4, 7);
            FormLoginTable.Controls.Add(panel8, 3, 10);
            FormLoginTable.Controls.Add(panel7, 2, 9);
            FormLoginTable.Controls.Add(panel6, 2, 8);
            FormLoginTable.Controls.Add(panel5, 2, 7);
            FormLoginTable.Controls.Add(panel4, 2, 6);
            FormLoginTable.Controls.Add(panel3, 2, 5);
            FormLoginTable.Controls.Add(panel1, 2, 3);
            FormLoginTable.Controls.Add((Control)textBox_pwd, 3, 6);
            FormLoginTable.Controls.Add((Control)comboBox_lan, 3, 3);
            FormLoginTable.Controls.Add((Control)comboBox_login_type_1, 3, 4);
            FormLoginTable.Controls.Add((Control)comboBox_TradeServer, 3, 7);
            FormLoginTable.Controls.Add((Control)comboBox_MarketServer, 3, 8);
            FormLoginTable.Controls.Add((Control)comboBox_MarketServerFutures, 3, 9);
            FormLoginTable.Controls.Add((Control)textBox_userId, 3, 5);
            FormLoginTable.Controls.Add(panel2, 2, 4);
            FormLoginTable.Dock = DockStyle.Top;
            FormLoginTable.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            FormLoginTable.Location = new Point(0, 0);
            FormLoginTable.Margin = new Padding(0);
            FormLoginTable.Name = "FormLoginTable";
            FormLoginTable.RowCount = 11;
            FormLoginTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            FormLoginTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            FormLoginTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            FormLoginTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            FormLoginTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            FormLoginTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            FormLoginTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            FormLoginTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            FormLoginTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            FormLoginTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            FormLoginTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            FormLoginTable.Size = new Size(959, 295);
            FormLoginTable.TabIndex = 7;
            FormLoginTable.Paint += new PaintEventHandler(FormLoginTable_Paint);
            FormLoginTable.MouseDown += new MouseEventHandler(FormLoginTable_MouseDown);
            FormLoginTable.MouseMove += new MouseEventHandler(FormLoginTable_MouseMove);
            FormLoginTable.MouseUp += new MouseEventHandler(FormLoginTable_MouseUp);
            panel11.Controls.Add(linkLabel3);
            panel11.Dock = DockStyle.Fill;
            panel11.Location = new Point(895, 218);
            panel11.Margin = new Padding(0);
            panel11.Name = "panel11";
            panel11.Size = new Size(348, 24);
            panel11.TabIndex = 21;
            linkLabel3.Dock = DockStyle.Fill;
            linkLabel3.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            linkLabel3.ForeColor = Color.FromArgb(0, 66, 255);
            linkLabel3.LinkColor = Color.FromArgb(0, 66, 255);
            linkLabel3.Location = new Point(0, 0);
            linkLabel3.Name = "linkLabel3";
            linkLabel3.Padding = new Padding(0, 3, 0, 3);
            linkLabel3.Size = new Size(348, 24);
            linkLabel3.TabIndex = 5;
            linkLabel3.TabStop = true;
            linkLabel3.Text = "测速";
            linkLabel3.TextAlign = ContentAlignment.MiddleLeft;
            linkLabel3.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            panel10.Controls.Add(linkLabel2);
            panel10.Dock = DockStyle.Fill;
            panel10.Location = new Point(895, 194);
            panel10.Margin = new Padding(0);
            panel10.Name = "panel10";
            panel10.Size = new Size(348, 24);
            panel10.TabIndex = 20;
            linkLabel2.Dock = DockStyle.Fill;
            linkLabel2.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            linkLabel2.ForeColor = Color.FromArgb(0, 66, 255);
            linkLabel2.LinkColor = Color.FromArgb(0, 66, 255);
            linkLabel2.Location = new Point(0, 0);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Padding = new Padding(0, 3, 0, 3);
            linkLabel2.Size = new Size(348, 24);
            linkLabel2.TabIndex = 4;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "测速";
            linkLabel2.TextAlign = ContentAlignment.MiddleLeft;
            linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            panel9.Controls.Add(linkLabel1);
            panel9.Dock = DockStyle.Fill;
            panel9.Location = new Point(895, 170);
            panel9.Margin = new Padding(0);
            panel9.Name = "panel9";
            panel9.Size = new Size(348, 24);
            panel9.TabIndex = 19;
            linkLabel1.Dock = DockStyle.Fill;
            linkLabel1.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            linkLabel1.ForeColor = Color.FromArgb(0, 66, 255);
            linkLabel1.LinkColor = Color.FromArgb(0, 66, 255);
            linkLabel1.Location = new Point(0, 0);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Padding = new Padding(0, 3, 0, 3);
            linkLabel1.Size = new Size(348, 24);
            linkLabel1.TabIndex = 3;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "测速";
            linkLabel1.TextAlign = ContentAlignment.MiddleLeft;
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            panel8.Controls.Add(checkBox_SaveUser);
            panel8.Dock = DockStyle.Fill;
            panel8.Location = new Point(747, 242);
            panel8.Margin = new Padding(2, 0, 0, 0);
            panel8.Name = "panel8";
            panel8.Padding = new Padding(0, 2, 0, 0);
            panel8.Size = new Size(148, 53);
            panel8.TabIndex = 19;
            checkBox_SaveUser.AutoSize = true;
            checkBox_SaveUser.Dock = DockStyle.Fill;
            checkBox_SaveUser.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            checkBox_SaveUser.ForeColor = Color.FromArgb(170, 170, 170);
            checkBox_SaveUser.Location = new Point(0, 2);
            checkBox_SaveUser.Margin = new Padding(5, 0, 0, 0);
            checkBox_SaveUser.Name = "checkBox_SaveUser";
            checkBox_SaveUser.Size = new Size(148, 51);
            checkBox_SaveUser.TabIndex = 2;
            checkBox_SaveUser.Text = "记住用户";
            checkBox_SaveUser.UseVisualStyleBackColor = true;
            panel7.Controls.Add(label_MarketServerFutures);
            panel7.Dock = DockStyle.Fill;
            panel7.Location = new Point(590, 218);
            panel7.Margin = new Padding(0);
            panel7.Name = "panel7";
            panel7.Padding = new Padding(0, 2, 0, 0);
            panel7.Size = new Size(155, 24);
            panel7.TabIndex = 18;
            label_MarketServerFutures.AutoSize = true;
            label_MarketServerFutures.Dock = DockStyle.Right;
            label_MarketServerFutures.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            label_MarketServerFutures.ForeColor = Color.FromArgb(170, 170, 170);
            label_MarketServerFutures.Location = new Point(51, 2);
            label_MarketServerFutures.Margin = new Padding(0);
            label_MarketServerFutures.Name = "label_MarketServerFutures";
            label_MarketServerFutures.Size = new Size(104, 17);
            label_MarketServerFutures.TabIndex = 17;
            label_MarketServerFutures.Text = "期货行情服务器：";
            label_MarketServerFutures.TextAlign = ContentAlignment.MiddleRight;
            panel6.Controls.Add(label_MarketServer);
            panel6.Dock = DockStyle.Fill;
            panel6.Location = new Point(590, 194);
            panel6.Margin = new Padding(0);
            panel6.Name = "panel6";
            panel6.Padding = new Padding(0, 2, 0, 0);
            panel6.Size = new Size(155, 24);
            panel6.TabIndex = 17;
            label_MarketServer.AutoSize = true;
            label_MarketServer.Dock = DockStyle.Right;
            label_MarketServer.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            label_MarketServer.ForeColor = Color.FromArgb(170, 170, 170);
            label_MarketServer.Location = new Point(51, 2);
            label_MarketServer.Margin = new Padding(0);
            label_MarketServer.Name = "label_MarketServer";
            label_MarketServer.Size = new Size(104, 17);
            label_MarketServer.TabIndex = 16;
            label_MarketServer.Text = "股票行情服务器：";
            label_MarketServer.TextAlign = ContentAlignment.MiddleRight;
            panel5.Controls.Add(label_TradeServer);
            panel5.Dock = DockStyle.Fill;
            panel5.Location = new Point(590, 170);
            panel5.Margin = new Padding(0);
            panel5.Name = "panel5";
            panel5.Padding = new Padding(0, 2, 0, 0);
            panel5.Size = new Size(155, 24);
            panel5.TabIndex = 16;
            label_TradeServer.AutoSize = true;
            label_TradeServer.Dock = DockStyle.Right;
            label_TradeServer.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            label_TradeServer.ForeColor = Color.FromArgb(170, 170, 170);
            label_TradeServer.Location = new Point(75, 2);
            label_TradeServer.Margin = new Padding(0);
            label_TradeServer.Name = "label_TradeServer";
            label_TradeServer.Size = new Size(80, 17);
            label_TradeServer.TabIndex = 15;
            label_TradeServer.Text = "交易服务器：";
            label_TradeServer.TextAlign = ContentAlignment.MiddleRight;
            panel4.Controls.Add(label_userPwd);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(590, 146);
            panel4.Margin = new Padding(0);
            panel4.Name = "panel4";
            panel4.Padding = new Padding(0, 2, 0, 0);
            panel4.Size = new Size(155, 24);
            panel4.TabIndex = 15;
            panel3.Controls.Add(label_userId);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(590, 122);
            panel3.Margin = new Padding(0);
            panel3.Name = "panel3";
            panel3.Padding = new Padding(0, 2, 0, 0);
            panel3.Size = new Size(155, 24);
            panel3.TabIndex = 14;
            panel1.Controls.Add(label_selectLan);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(590, 74);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(0, 2, 0, 0);
            panel1.Size = new Size(155, 24);
            panel1.TabIndex = 12;
            ((Control)textBox_pwd).BackColor = Color.Transparent;
            textBox_pwd.BorderColor = Color.Silver;
            textBox_pwd.CanFuShu = false;
            textBox_pwd.IsIntData = true;
            ((Control)textBox_pwd).Location = new Point(745, 146);
            ((Control)textBox_pwd).Margin = new Padding(0);
            textBox_pwd.MinChangedValue = 0m;
            textBox_pwd.MouseWheelChangeValue = false;
            textBox_pwd.MultiLine = false;
            ((Control)textBox_pwd).Name = "textBox_pwd";
            textBox_pwd.needSelectAll = false;
            textBox_pwd.PassworChar = '*';
            textBox_pwd.ReadOnly = false;
            ((Control)textBox_pwd).Size = new Size(150, 22);
            textBox_pwd.stockInfo = null;
            ((Control)textBox_pwd).TabIndex = 1;
            comboBox_lan.arc = 4;
            comboBox_lan.BackColor = Color.White;
            comboBox_lan.Color1 = Color.White;
            comboBox_lan.Color2 = Color.Gainsboro;
            comboBox_lan.Color3 = Color.White;
            comboBox_lan.Color4 = Color.PaleGoldenrod;
            comboBox_lan.ColorBorder = Color.White;
            comboBox_lan.ColorDropButton = Color.White;
            ((Control)comboBox_lan).Dock = DockStyle.Fill;
            comboBox_lan.DrawMode = DrawMode.Normal;
            comboBox_lan.DropDownHeight = 200;
            comboBox_lan.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_lan.DropDownWidth = 150;
            ((Control)comboBox_lan).ForeColor = Color.Silver;
            comboBox_lan.IsDroppedDown = false;
            ((Control)comboBox_lan).Location = new Point(745, 74);
            ((Control)comboBox_lan).Margin = new Padding(0);
            comboBox_lan.MaxDropDownItems = 8;
            ((Control)comboBox_lan).Name = "comboBox_lan";
            comboBox_lan.ReadOnly = false;
            ((ListControl)comboBox_lan).SelectedIndex = -1;
            comboBox_lan.SelectedItem = null;
            ((Control)comboBox_lan).Size = new Size(150, 24);
            comboBox_lan.Soreted = false;
            ((Control)comboBox_lan).TabIndex = 6;
            ((Control)comboBox_lan).TabStop = false;
            comboBox_lan.SelectedIndexChanged += new EventHandler(comboBox_lan_SelectedIndexChanged);
            comboBox_login_type_1.arc = 4;
            comboBox_login_type_1.BackColor = Color.White;
            comboBox_login_type_1.Color1 = Color.White;
            comboBox_login_type_1.Color2 = Color.Gainsboro;
            comboBox_login_type_1.Color3 = Color.White;
            comboBox_login_type_1.Color4 = Color.PaleGoldenrod;
            comboBox_login_type_1.ColorBorder = Color.White;
            comboBox_login_type_1.ColorDropButton = Color.White;
            ((Control)comboBox_login_type_1).Dock = DockStyle.Fill;
            comboBox_login_type_1.DrawMode = DrawMode.Normal;
            comboBox_login_type_1.DropDownHeight = 200;
            comboBox_login_type_1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_login_type_1.DropDownWidth = 150;
            comboBox_login_type_1.IsDroppedDown = false;
            ((Control)comboBox_login_type_1).Location = new Point(745, 98);
            ((Control)comboBox_login_type_1).Margin = new Padding(0);
            comboBox_login_type_1.MaxDropDownItems = 8;
            ((Control)comboBox_login_type_1).Name = "comboBox_login_type_1";
            comboBox_login_type_1.ReadOnly = false;
            ((ListControl)comboBox_login_type_1).SelectedIndex = -1;
            comboBox_login_type_1.SelectedItem = null;
            ((Control)comboBox_login_type_1).Size = new Size(150, 24);
            comboBox_login_type_1.Soreted = false;
            ((Control)comboBox_login_type_1).TabIndex = 7;
            ((Control)comboBox_login_type_1).TabStop = false;
            comboBox_TradeServer.arc = 4;
            comboBox_TradeServer.BackColor = Color.White;
            comboBox_TradeServer.Color1 = Color.White;
            comboBox_TradeServer.Color2 = Color.Gainsboro;
            comboBox_TradeServer.Color3 = Color.White;
            comboBox_TradeServer.Color4 = Color.PaleGoldenrod;
            comboBox_TradeServer.ColorBorder = Color.White;
            comboBox_TradeServer.ColorDropButton = Color.White;
            ((Control)comboBox_TradeServer).Dock = DockStyle.Fill;
            comboBox_TradeServer.DrawMode = DrawMode.Normal;
            comboBox_TradeServer.DropDownHeight = 200;
            comboBox_TradeServer.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_TradeServer.DropDownWidth = 150;
            comboBox_TradeServer.IsDroppedDown = false;
            ((Control)comboBox_TradeServer).Location = new Point(745, 170);
            ((Control)comboBox_TradeServer).Margin = new Padding(0);
            comboBox_TradeServer.MaxDropDownItems = 8;
            ((Control)comboBox_TradeServer).Name = "comboBox_TradeServer";
            comboBox_TradeServer.ReadOnly = false;
            ((ListControl)comboBox_TradeServer).SelectedIndex = -1;
            comboBox_TradeServer.SelectedItem = null;
            ((Control)comboBox_TradeServer).Size = new Size(150, 24);
            comboBox_TradeServer.Soreted = false;
            ((Control)comboBox_TradeServer).TabIndex = 8;
            ((Control)comboBox_TradeServer).TabStop = false;
            comboBox_MarketServer.arc = 4;
            comboBox_MarketServer.BackColor = Color.White;
            comboBox_MarketServer.Color1 = Color.White;
            comboBox_MarketServer.Color2 = Color.Gainsboro;
            comboBox_MarketServer.Color3 = Color.White;
            comboBox_MarketServer.Color4 = Color.PaleGoldenrod;
            comboBox_MarketServer.ColorBorder = Color.White;
            comboBox_MarketServer.ColorDropButton = Color.White;
            ((Control)comboBox_MarketServer).Dock = DockStyle.Fill;
            comboBox_MarketServer.DrawMode = DrawMode.Normal;
            comboBox_MarketServer.DropDownHeight = 200;
            comboBox_MarketServer.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_MarketServer.DropDownWidth = 150;
            comboBox_MarketServer.IsDroppedDown = false;
            ((Control)comboBox_MarketServer).Location = new Point(745, 194);
            ((Control)comboBox_MarketServer).Margin = new Padding(0);
            comboBox_MarketServer.MaxDropDownItems = 8;
            ((Control)comboBox_MarketServer).Name = "comboBox_MarketServer";
            comboBox_MarketServer.ReadOnly = false;
            ((ListControl)comboBox_MarketServer).SelectedIndex = -1;
            comboBox_MarketServer.SelectedItem = null;
            ((Control)comboBox_MarketServer).Size = new Size(150, 24);
            comboBox_MarketServer.Soreted = false;
            ((Control)comboBox_MarketServer).TabIndex = 9;
            ((Control)comboBox_MarketServer).TabStop = false;
            comboBox_MarketServerFutures.arc = 4;
            comboBox_MarketServerFutures.BackColor = Color.White;
            comboBox_MarketServerFutures.Color1 = Color.White;
            comboBox_MarketServerFutures.Color2 = Color.Gainsboro;
            comboBox_MarketServerFutures.Color3 = Color.White;
            comboBox_MarketServerFutures.Color4 = Color.PaleGoldenrod;
            comboBox_MarketServerFutures.ColorBorder = Color.White;
            comboBox_MarketServerFutures.ColorDropButton = Color.White;
            ((Control)comboBox_MarketServerFutures).Dock = DockStyle.Fill;
            comboBox_MarketServerFutures.DrawMode = DrawMode.Normal;
            comboBox_MarketServerFutures.DropDownHeight = 200;
            comboBox_MarketServerFutures.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_MarketServerFutures.DropDownWidth = 150;
            comboBox_MarketServerFutures.IsDroppedDown = false;
            ((Control)comboBox_MarketServerFutures).Location = new Point(745, 218);
            ((Control)comboBox_MarketServerFutures).Margin = new Padding(0);
            comboBox_MarketServerFutures.MaxDropDownItems = 8;
            ((Control)comboBox_MarketServerFutures).Name = "comboBox_MarketServerFutures";
            comboBox_MarketServerFutures.ReadOnly = false;
            ((ListControl)comboBox_MarketServerFutures).SelectedIndex = -1;
            comboBox_MarketServerFutures.SelectedItem = null;
            ((Control)comboBox_MarketServerFutures).Size = new Size(150, 24);
            comboBox_MarketServerFutures.Soreted = false;
            ((Control)comboBox_MarketServerFutures).TabIndex = 10;
            ((Control)comboBox_MarketServerFutures).TabStop = false;
            ((Control)textBox_userId).BackColor = Color.Transparent;
            textBox_userId.BorderColor = Color.Silver;
            textBox_userId.CanFuShu = false;
            ((Control)textBox_userId).ImeMode = ImeMode.Disable;
            textBox_userId.IsIntData = true;
            ((Control)textBox_userId).Location = new Point(745, 122);
            ((Control)textBox_userId).Margin = new Padding(0);
            textBox_userId.MinChangedValue = 0m;
            textBox_userId.MouseWheelChangeValue = false;
            textBox_userId.MultiLine = false;
            ((Control)textBox_userId).Name = "textBox_userId";
            textBox_userId.needSelectAll = false;
            textBox_userId.PassworChar = '\0';
            textBox_userId.ReadOnly = false;
            ((Control)textBox_userId).Size = new Size(150, 22);
            textBox_userId.stockInfo = null;
            ((Control)textBox_userId).TabIndex = 0;
            panel2.Controls.Add(label_login_type);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(590, 98);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(0, 2, 0, 0);
            panel2.Size = new Size(155, 24);
            panel2.TabIndex = 13;
            label_login_type.AutoSize = true;
            label_login_type.Dock = DockStyle.Right;
            label_login_type.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            label_login_type.ForeColor = Color.FromArgb(170, 170, 170);
            label_login_type.Location = new Point(87, 2);
            label_login_type.Margin = new Padding(0);
            label_login_type.Name = "label_login_type";
            label_login_type.Size = new Size(68, 17);
            label_login_type.TabIndex = 12;
            label_login_type.Text = "登录类型：";
            label_login_type.TextAlign = ContentAlignment.MiddleRight;
            label_Msg.BackColor = Color.Transparent;
            label_Msg.ForeColor = Color.FromArgb(170, 170, 170);
            label_Msg.Location = new Point(600, 46);
            label_Msg.Name = "label_Msg";
            label_Msg.Size = new Size(351, 24);
            label_Msg.TabIndex = 0;
            label_Msg.TextAlign = ContentAlignment.MiddleCenter;
            panel_Name.BackColor = Color.Transparent;
            panel_Name.Controls.Add(pictureBox_Name);
            panel_Name.Location = new Point(167, 0);
            panel_Name.Margin = new Padding(0);
            panel_Name.Name = "panel_Name";
            panel_Name.Size = new Size(290, 152);
            panel_Name.TabIndex = 1;
            pictureBox_Name.Image = (Image)componentResourceManager.GetObject("pictureBox_Name.Image");
            pictureBox_Name.Location = new Point(48, 28);
            pictureBox_Name.Margin = new Padding(0);
            pictureBox_Name.Name = "pictureBox_Name";
            pictureBox_Name.Size = new Size(241, 92);
            pictureBox_Name.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_Name.TabIndex = 9;
            pictureBox_Name.TabStop = false;
            panel_Load.BackColor = Color.Transparent;
            panel_Load.BackgroundImageLayout = ImageLayout.None;
            panel_Load.Controls.Add(label1);
            panel_Load.Controls.Add(progressBar_LoadData);
            panel_Load.Dock = DockStyle.Right;
            panel_Load.Location = new Point(612, 388);
            panel_Load.Name = "panel_Load";
            panel_Load.Size = new Size(347, 120);
            panel_Load.TabIndex = 10;
            label1.Dock = DockStyle.Bottom;
            label1.ForeColor = Color.FromArgb(170, 170, 170);
            label1.Location = new Point(0, 78);
            label1.Name = "label1";
            label1.Size = new Size(347, 24);
            label1.TabIndex = 1;
            label1.TextAlign = ContentAlignment.MiddleLeft;
            progressBar_LoadData.BackColor = Color.Green;
            progressBar_LoadData.Dock = DockStyle.Bottom;
            progressBar_LoadData.Location = new Point(0, 102);
            progressBar_LoadData.Name = "progressBar_LoadData";
            progressBar_LoadData.Size = new Size(347, 18);
            progressBar_LoadData.TabIndex = 1;
            FormLoginPanel.BackColor = Color.Transparent;
            FormLoginPanel.Controls.Add(panel12);
            FormLoginPanel.Dock = DockStyle.Top;
            FormLoginPanel.Location = new Point(0, 295);
            FormLoginPanel.Name = "FormLoginPanel";
            FormLoginPanel.Size = new Size(959, 93);
            FormLoginPanel.TabIndex = 2;
            panel12.Controls.Add(panel_login);
            panel12.Controls.Add(panel_exit);
            panel12.Location = new Point(680, 16);
            panel12.Name = "panel12";
            panel12.Size = new Size(267, 51);
            panel12.TabIndex = 12;
            panel_login.BackgroundImage = (Image)componentResourceManager.GetObject("panel_login.BackgroundImage");
            panel_login.BackgroundImageLayout = ImageLayout.Stretch;
            panel_login.Controls.Add(FormLoginPanel_button_Login);
            panel_login.Location = new Point(6, 5);
            panel_login.Margin = new Padding(0);
            panel_login.Name = "panel_login";
            panel_login.Size = new Size(90, 45);
            panel_login.TabIndex = 11;
            FormLoginPanel_button_Login.Dock = DockStyle.Fill;
            FormLoginPanel_button_Login.Font = new Font("微软雅黑", 12f, FontStyle.Bold);
            FormLoginPanel_button_Login.ForeColor = Color.Silver;
            FormLoginPanel_button_Login.Location = new Point(0, 0);
            FormLoginPanel_button_Login.Margin = new Padding(0);
            FormLoginPanel_button_Login.Name = "FormLoginPanel_button_Login";
            FormLoginPanel_button_Login.Padding = new Padding(0, 0, 0, 12);
            FormLoginPanel_button_Login.Size = new Size(90, 45);
            FormLoginPanel_button_Login.TabIndex = 0;
            FormLoginPanel_button_Login.Text = "登录";
            FormLoginPanel_button_Login.TextAlign = ContentAlignment.BottomCenter;
            FormLoginPanel_button_Login.Click += new EventHandler(pictureBox_login_Click);
            FormLoginPanel_button_Login.MouseEnter += new EventHandler(pictureBox_login_MouseEnter);
            FormLoginPanel_button_Login.MouseLeave += new EventHandler(pictureBox_login_MouseLeave);
            panel_exit.BackgroundImage = (Image)componentResourceManager.GetObject("panel_exit.BackgroundImage");
            panel_exit.BackgroundImageLayout = ImageLayout.Stretch;
            panel_exit.Controls.Add(FormLoginPanel_button_Exit);
            panel_exit.Location = new Point(149, 5);
            panel_exit.Margin = new Padding(0);
            panel_exit.Name = "panel_exit";
            panel_exit.Size = new Size(90, 45);
            panel_exit.TabIndex = 10;
            FormLoginPanel_button_Exit.Dock = DockStyle.Fill;
            FormLoginPanel_button_Exit.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            FormLoginPanel_button_Exit.ForeColor = Color.Silver;
            FormLoginPanel_button_Exit.Location = new Point(0, 0);
            FormLoginPanel_button_Exit.Margin = new Padding(0);
            FormLoginPanel_button_Exit.Name = "FormLoginPanel_button_Exit";
            FormLoginPanel_button_Exit.Padding = new Padding(0, 0, 0, 12);
            FormLoginPanel_button_Exit.Size = new Size(90, 45);
            FormLoginPanel_button_Exit.TabIndex = 0;
            FormLoginPanel_button_Exit.Text = "退出";
            FormLoginPanel_button_Exit.TextAlign = ContentAlignment.BottomCenter;
            FormLoginPanel_button_Exit.Click += new EventHandler(pictureBox_exit_Click);
            FormLoginPanel_button_Exit.MouseEnter += new EventHandler(pictureBox_exit_MouseEnter);
            FormLoginPanel_button_Exit.MouseLeave += new EventHandler(pictureBox_exit_MouseLeave);
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            BackgroundImage = (Image)componentResourceManager.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(959, 508);
            Controls.Add(label_Msg);
            Controls.Add(panel_Name);
            Controls.Add(panel_Load);
            Controls.Add(FormLoginPanel);
            Controls.Add(FormLoginTable);
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "FormLogin";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "系统登录";
            FormClosing += new FormClosingEventHandler(FormLogin_FormClosing);
            Load += new EventHandler(FormLogin_Load);
            KeyUp += new KeyEventHandler(FormLogin_KeyUp);
            MouseDown += new MouseEventHandler(FormLogin_MouseDown);
            MouseMove += new MouseEventHandler(FormLogin_MouseMove);
            MouseUp += new MouseEventHandler(FormLogin_MouseUp);
            FormLoginTable.ResumeLayout(false);
            panel11.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel9.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel_Name.ResumeLayout(false);
            ((ISupportInitialize)pictureBox_Name).EndInit();
            panel_Load.ResumeLayout(false);
            FormLoginPanel.ResumeLayout(false);
            panel12.ResumeLayout(false);
            panel_login.ResumeLayout(false);
            panel_exit.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
