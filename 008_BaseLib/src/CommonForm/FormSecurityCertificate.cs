/*
 * Drives a security-verification dialog in which the user proves identity either by a security
 * question and answer or by an SMS code sent to their mobile. The form never talks to the network
 * itself: every request is packed into an InfoData and raised through InfoHandler, and the host
 * passes replies back in through SendInfoToFrom. Callers must set userId, userPwd, userMobile,
 * userType, hasSetQA and mainFrm before the form loads, and must attach a handler to InfoHandler.
 * A successful verification reply closes the form with DialogResult.OK; Cancel closes it with
 * DialogResult.Cancel.
 */
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Properties;
using DevExpress.XtraEditors.Controls;

namespace BaseLib.CommonForm
{
    public partial class FormSecurityCertificate : ZDBaseForm, FormInterface
    {
        #region 变量属性或帮助方法
        /// <summary>
        /// Chooses the verification mode shown at load and gates question-mode submission; it is
        /// also set to true when a SetVerifyQA reply succeeds.
        /// </summary>
        public bool hasSetQA = false;
        public bool canSetQuestion = true;
        public string userMobile;
        public string userId;
        public string userPwd;
        public string userType;
        /// <summary>
        /// Used only to test InvokeRequired and marshal UI updates; if it is null, SetMsg and
        /// SetSuccess throw inside their try blocks and only log the exception.
        /// </summary>
        public Form mainFrm = null;
        public const int FORM_KEY = 4001;
        public int AddKey = -1;
        /// <summary>
        /// 添加标签页
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// Countdown seconds for the resend lock on btnApplyCode, reset to 120 on each request and
        /// ticked once per second by tmrChkCode.
        /// </summary>
        private int second = 120;
        #endregion

        #region 造方法
        public FormSecurityCertificate()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件方法
        /// <summary>
        /// 事件
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Fills the dialog from the caller-set fields, then chooses which input panel is visible
        /// and sizes the form to fit it.
        /// </summary>
        private void FormSecurityCertificate_Load(object sender, EventArgs e)
        {
            picInfo.Image = GlobalResources.wenhao;
            picInfo.SizeMode = PictureBoxSizeMode.AutoSize;

            lblModifyQuestion.Visible = canSetQuestion;

            lblModifyQuestion.ForeColor = GlobalValues.linkColor;

            String tp = GlobalFunctions.getTxtByKey("Common_InfoQuestion") + Environment.NewLine + GlobalFunctions.getTxtByKey("Common_InfoSmart1");
            GlobalValues.ZDToolTip.SetDescribeValue(picInfo, tp);

            // 手机号处理
            try
            {
                // Masks the middle of the number: for "12345678901", pre is "123", end is "8901",
                // len is 7, so "123".PadRight(7, '*') gives "123****" and the field shows
                // "123****8901". A null number, or one shorter than four characters, makes
                // Substring throw; that is logged and the field stays empty.
                String pre = userMobile.Substring(0, 3);
                String end = userMobile.Substring(userMobile.Length - 4);
                int len = userMobile.Length - 4;
                txtSmartCd.Text = pre.PadRight(len, '*') + end;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            txtSmartCd.ReadOnly = true;

            // 获取验证码按钮
            btnApplyCode.Text = GlobalFunctions.getTxtByKey("Common_ApplyCheckCode");

            // 提示信息
            SetMsg(GlobalFunctions.getTxtByKey("Common_SecurityCertificateInfo"));
            // 密保问题
            if (GlobalValues.questionInfoLst != null)
            {
                IEnumerable<QuestionInfo> sel = null;
                // userType "1" lists questions of type "1"; any other value lists type "0"
                // questions, ordered by id.
                if (userType == "1")
                {
                    sel = from c in GlobalValues.questionInfoLst
                          where c.type == "1"
                          orderby c.id
                          select c;
                }
                else
                {
                    sel = from c in GlobalValues.questionInfoLst
                          where c.type == "0"
                          orderby c.id
                          select c;
                }

                List<ComboboxInfo> list = new List<ComboboxInfo>();

                foreach (QuestionInfo item in sel)
                {
                    ComboboxInfo cmb = new ComboboxInfo();
                    cmb.key = item.id;
                    cmb.txt_zh_CN = item.question;
                    cmb.txt_en_US = item.question_en;
                    cmb.txt_zh_TW = item.question_en;
                    list.Add(cmb);
                }
                // Each ComboboxInfo keeps the question id as key, which btnOK_Click reads back as
                // the selected answer's QA value.
                cmbQuestion.DataSource = list;
                cmbQuestion.ValueMember = "key";
                cmbQuestion.SelectedIndex = 0;
                cmbQuestion.Properties.Columns.Add(new LookUpColumnInfo(cmbQuestion.DisplayMember));
                cmbQuestion.BestWidth();
            }

            lblInfo.ForeColor = Color.Red;
            lblMsg.ForeColor = Color.Red;

            if (hasSetQA)
            {
                rdoQuestion.Checked = true;
                rdoSmart.Checked = false;
            }
            else
            {
                rdoQuestion.Checked = false;
                rdoSmart.Checked = true;
            }

            // Called directly because setting Checked to its current value raises no
            // CheckedChanged, so the panels would otherwise keep their designer visibility.
            rdoQuestion_CheckedChanged(rdoQuestion, new EventArgs());

            // Height ends at the footer's bottom plus a 50-pixel margin scaled by the system DPI
            // factor.
            this.Height = pnlFooter_FormSecurityCertificate.Top + pnlFooter_FormSecurityCertificate.Height + (int)(50 * GlobalValues.SystemDpi);
        }

        /// <summary>
        /// Only rdoQuestion is wired to this handler; since the two radio buttons share a parent,
        /// unchecking one checks the other and this single handler covers both modes.
        /// </summary>
        private void rdoQuestion_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoQuestion.Checked)
            {
                pnlQuestion.Visible = true;
                pnlSmart.Visible = false;
            }
            else
            {
                pnlQuestion.Visible = false;
                pnlSmart.Visible = true;
            }
        }

        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApplyCode_Click(object sender, EventArgs e)
        {
            // Requests an SMS code for userMobile and starts the resend countdown; the reply comes
            // back through SendInfoToFrom.
            InfoData infodata = new InfoData();
            infodata.InfoType = 1244;

            NetInfo obj = new NetInfo();
            obj.code = CommandCode.ReqVerifyCode;
            obj.systemCode = GlobalFunctions.GetLocalMacAdress();

            VerifyInfo verifyInfo = new VerifyInfo();
            verifyInfo.UserId = userId;
            verifyInfo.UserPwd = userPwd;
            verifyInfo.type = "2";
            verifyInfo.mobile = userMobile;
            obj.infoT = verifyInfo.MyToString();

            infodata.Info = obj;

            SendInfoToMain(infodata);

            second = 120;
            // The button stays enabled until the first tick, about one second later, disables it.
            tmrChkCode.Enabled = true;
        }

        /// <summary>
        /// 计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrChkCode_Tick(object sender, EventArgs e)
        {
            // Starting from 120, the first tick shows "119S"; after the 120th tick second reaches
            // 0, the button text and state are restored and the timer stops.
            second--;
            if (second > 0)
            {
                btnApplyCode.Text = String.Format("{0}S", second);
                btnApplyCode.Enabled = false;
            }
            else
            {
                btnApplyCode.Text = GlobalFunctions.getTxtByKey("Common_ApplyCheckCode");
                btnApplyCode.Enabled = true;
                tmrChkCode.Enabled = false;
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validates the chosen mode's input in order, showing one message and returning at the
            // first failure, then sends a SafeVerify request; nothing is sent when validation
            // fails.
            InfoData infodata = new InfoData();
            infodata.InfoType = 1244;

            NetInfo obj = new NetInfo();
            obj.code = CommandCode.SafeVerify;
            obj.clientNo = userType;
            obj.systemCode = GlobalFunctions.GetLocalMacAdress();
            VerifyInfo verifyInfo = new VerifyInfo();
            verifyInfo.UserId = userId;
            verifyInfo.UserPwd = userPwd;
            if (rdoQuestion.Checked)
            {
                // Question mode is refused outright when the user has no security question set
                // yet.
                if(!hasSetQA)
                {
                    SetMsg(GlobalFunctions.getTxtByKey("Msg_Content_100763"));
                    return;
                }

                verifyInfo.type = "1";
                if (cmbQuestion.SelectedIndex != -1)
                {
                    verifyInfo.QA = (cmbQuestion.SelectedItem as ComboboxInfo).key;
                }
                else
                {
                    SetMsg(GlobalFunctions.getTxtByKey("Msg_Content_100774"));
                    return;
                }
                verifyInfo.answer = txtAnswer.Text;

                if (String.IsNullOrEmpty(verifyInfo.answer))
                {
                    SetMsg(GlobalFunctions.getTxtByKey("Msg_Content_100773"));
                    return;
                }
            }
            else
            {
                verifyInfo.type = "2";
                verifyInfo.mobile = userMobile;
                verifyInfo.verifyCode = txtCheckCode.Text;

                if (String.IsNullOrEmpty(verifyInfo.verifyCode))
                {
                    SetMsg(GlobalFunctions.getTxtByKey("Msg_Content_100766"));
                    return;
                }
            }

            // saveMac is set only when the box is checked; otherwise it is left at whatever
            // VerifyInfo holds by default.
            if (chkSaveMac.Checked)
            {
                verifyInfo.saveMac = "1";
            }

            obj.infoT = verifyInfo.MyToString();

            infodata.Info = obj;

            SendInfoToMain(infodata);
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Asks the host to open the security-question setup, passing Futures for userType "0" and
        /// StockHA for any other value; a successful SetVerifyQA reply then arrives as InfoType
        /// 1082.
        /// </summary>
        private void lblModifyQuestion_Click(object sender, EventArgs e)
        {
            InfoData obj = new InfoData();
            obj.InfoType = 1082;
            if (userType == "0")
            {
                obj.Info = TradeType.Futures;
            }
            else
            {
                obj.Info = TradeType.StockHA;
            }
            SendInfoToMain(obj);
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// Entry point for replies from the host. InfoType 1244 carries answers to this form's own
        /// requests, dispatched by command code and error code to a message key; a SafeVerify reply
        /// with "00000" closes the dialog as successful. Codes not listed are ignored.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            if (obj.InfoType == 1244)
            {
                if (obj.Info is NetInfo)
                {
                    NetInfo net = obj.Info as NetInfo;

                    if (net.code == CommandCode.ReqVerifyCode)
                    {
                        if (net.errorCode == "10010")
                        {
                            SetMsg(GlobalFunctions.getTxtByKey("Msg_Content_100770"));
                        }
                    }
                    else if (net.code == CommandCode.SafeVerify)
                    {
                        if (net.errorCode == "10005")
                        {
                            SetMsg(GlobalFunctions.getTxtByKey("Msg_Content_100764"));
                        }
                        else if (net.errorCode == "10006")
                        {
                            SetMsg(GlobalFunctions.getTxtByKey("Msg_Content_100765"));
                        }
                        else if (net.errorCode == "10007")
                        {
                            SetMsg(GlobalFunctions.getTxtByKey("Msg_Content_100767"));
                        }
                        else if (net.errorCode == "10008")
                        {
                            SetMsg(GlobalFunctions.getTxtByKey("Msg_Content_100772"));
                        }
                        else if (net.errorCode == "00000")
                        {
                            SetSuccess();
                        }
                    }
                }
            }
            else if (obj.InfoType == 1082)
            {
                // This branch expects Info to be a NetInfo.
                NetInfo net = obj.Info as NetInfo;
                if (net.errorCode == "00000" && net.code == CommandCode.SetVerifyQA)
                {
                    hasSetQA = true;
                }
            }
        }
        #endregion

        #region 基本方法

        /// <summary>
        /// Raises InfoHandler synchronously; a subscriber must be attached or the invocation
        /// throws.
        /// </summary>
        private void SendInfoToMain(InfoData obj)
        {
            InfoEvent myevent = new InfoEvent(obj);
            InfoHandler(this, myevent);
        }

        /// <summary>
        /// May be called from a non-UI thread, as with replies coming through SendInfoToFrom; in
        /// that case it re-enters itself on mainFrm's thread, then writes the text to lblInfo and
        /// refreshes the form so the message is painted immediately.
        /// </summary>
        private void SetMsg(String content)
        {
            try
            {
                if (mainFrm.InvokeRequired)
                {
                    mainFrm.Invoke(new System.Action(() =>
                    {
                        SetMsg(content);
                    }));
                }
                else
                {
                    lblInfo.Text = content;
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Marshals first to mainFrm's thread and then onto this form's own thread before setting
        /// DialogResult.OK and closing, so the close runs on the thread that owns the dialog.
        /// </summary>
        private void SetSuccess()
        {
            try
            {
                if (mainFrm.InvokeRequired)
                {
                    mainFrm.Invoke(new System.Action(() =>
                    {
                        this.Invoke(new System.Action(() =>
                        {
                            SetSuccess();
                        }));
                    }));
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Writes to lblMsg through this form's Invoke, which needs the form's handle to exist.
        /// </summary>
        private void SetInfo(String content)
        {
            this.Invoke(new System.Action(() =>
            {
                lblMsg.Text = content;
            }));
        }
        #endregion
    }
}
