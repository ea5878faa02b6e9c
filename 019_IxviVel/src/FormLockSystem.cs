/*
 * Shows a modal lock dialog that closes with DialogResult.OK only when the typed password matches
 * a password held in GlobalValues, and closes with Cancel through the exit button. The constructor
 * builds the controls, applies the shared background through the winBackImage setter and makes the
 * unlock button the form's accept button. Pressing Enter in the password box also reaches the
 * unlock check, through the form-level KeyUp handler. A Cancel close asks for confirmation once,
 * and noticFlag records that answer. Every handler catches its own exceptions and logs them
 * through GlobalFunctions.logException instead of letting them propagate.
 */
using BaseLib;
using System;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FormLockSystem : BaseLib.TelnoRio.Controls.ZDBaseForm, FormInterface
    {
        #region  数组定义
        #endregion

        #region  变量定义
        /// <summary>
        /// Backing field for winBackImage. It starts null, so the constructor's first non-null
        /// assignment always triggers a repaint.
        /// </summary>
        private System.Drawing.Image WinBackImage = null;
        /// <summary>
        /// Set after the user confirms the exit prompt, so FormClosing asks at most once for this
        /// form instance.
        /// </summary>
        private bool noticFlag = false;
        #endregion

        #region  变量属性

        #region  背景图片
        public System.Drawing.Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // Assigning the same Image reference again does nothing, because this comparison
                // is by reference.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    // The setter may be called off the UI thread, so changeFormBackGround marshals
                    // the repaint itself.
                    changeFormBackGround();
                }
            }
        }
        #endregion

        #endregion

        #region  对外接口

        #region 刷新
        /// <summary>
        /// 刷新窗体
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {

        }
        #endregion

        #region 获取键值
        /// <summary>
        /// The same fixed value for every instance of this form, unlike AddKey, which is set for
        /// each instance.
        /// </summary>
        public int GetFromKey()
        {
            return 3001;
        }
        #endregion

        #region  设置窗体的唯一ID
        /// <summary>
        /// Holds -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// 设置窗体的唯一ID
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
        #endregion

        #endregion

        #region  对外事件定义
        public event InfoEvent.InfoEventHander InfoHandler;
        #endregion

        #region  构造函数

        public FormLockSystem()
        {
            try
            {
                InitializeComponent();
                // Goes through the property setter. If GlobalValues.background is null it equals
                // the current null value, so no repaint happens.
                winBackImage = GlobalValues.background;
                
                this.AcceptButton = button_unlock;

                GlobalFunctions.logOperation("开始系统锁定 打开系统锁定窗体");

            }
            catch (Exception ex)
            {
                // A failure here is logged and swallowed, so the form can still be shown while
                // only partly set up.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region  函数定义

        /// <summary>
        /// 改变窗体在线程中重绘
        /// 因为是其他线程 所以用Invoke压入界面线程绘制
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // When called from another thread, Invoke blocks the caller until the UI thread has
            // applied the background. The return stops the background from being applied a second
            // time on the wrong thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                { GlobalFunctions.changeFormBackGround(this); }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }

        #endregion
        #region  界面事件

        private void button_exit_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("系统锁定窗体退出按钮操作");
                // Setting Cancel before Close sends FormClosing down its confirmation path.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_unlock_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("系统锁定窗体解锁按钮操作");

                bool check = false;
                // With a current user set, a CurrentUser that equals the futures, HK or AM account
                // name is checked against that account's password only. For example, if
                // CurrentUser equals CurrentUserStockHK and the text matches only
                // CurrentUserPwdFutures, check stays false. Any other CurrentUser unlocks with the
                // password of any sub-account whose name is non-empty, or else with
                // CurrentUserPwd.
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUser))
                {
                    if (GlobalValues.CurrentUser == GlobalValues.CurrentUserFutures)
                    {
                        if (textBox_password.Text == GlobalValues.CurrentUserPwdFutures)
                        {
                            check = true;
                        }
                    }
                    else if (GlobalValues.CurrentUser == GlobalValues.CurrentUserStockHK)
                    {
                        if (textBox_password.Text == GlobalValues.CurrentUserPwdStockHK)
                        {
                            check = true;
                        }
                    }
                    else if (GlobalValues.CurrentUser == GlobalValues.CurrentUserStockAM)
                    {
                        if (textBox_password.Text == GlobalValues.CurrentUserPwdStockAM)
                        {
                            check = true;
                        }
                    }
                    else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFutures) && textBox_password.Text == GlobalValues.CurrentUserPwdFutures)
                    {
                        check = true;
                    }
                    else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK) && textBox_password.Text == GlobalValues.CurrentUserPwdStockHK)
                    {
                        check = true;
                    }
                    else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockAM) && textBox_password.Text == GlobalValues.CurrentUserPwdStockAM)
                    {
                        check = true;
                    }
                    else if(!string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner)&&textBox_password.Text == GlobalValues.CurrentUserPwdFuturesInner)
                    {
                        check = true;
                    }
                    else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserSpot) && textBox_password.Text == GlobalValues.CurrentUserPwdSpot)
                    {
                        check = true;
                    }
                    else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN) && textBox_password.Text == GlobalValues.CurrentUserPwdStockCN)
                    {
                        check = true;
                    }
                    else if (textBox_password.Text == GlobalValues.CurrentUserPwd)
                    {
                        check = true;
                    }
                }
                else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFutures) && textBox_password.Text == GlobalValues.CurrentUserPwdFutures)
                {
                    check = true;
                }
                else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK) && textBox_password.Text == GlobalValues.CurrentUserPwdStockHK)
                {
                    check = true;
                }
                else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockAM) && textBox_password.Text == GlobalValues.CurrentUserPwdStockAM)
                {
                    check = true;
                }
                else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner) && textBox_password.Text == GlobalValues.CurrentUserPwdFuturesInner)
                {
                    check = true;
                }

                else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserSpot) && textBox_password.Text == GlobalValues.CurrentUserPwdSpot)
                {
                    check = true;
                }
                else if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN) && textBox_password.Text == GlobalValues.CurrentUserPwdStockCN)
                {
                    check = true;
                }
                else
                {
                    // Reached only when no current user is set and no configured sub-account
                    // password matched. If any sub-account name is set, the input is rejected. If
                    // none is set, the unlock succeeds whatever was typed, even empty text.
                    if ((!string.IsNullOrEmpty(GlobalValues.CurrentUserFutures)) || (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK)) || (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockAM)) || !string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner) ||!string.IsNullOrEmpty(GlobalValues.CurrentUserSpot) || !string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                    {
                        check = false;
                    }
                    else
                    {
                        check = true;
                    }
                }

                if (check)
                {
                    // FormClosing prompts only for Cancel, so an OK result closes the form without
                    // asking.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // Puts the localized text for this key into the red label and refocuses the
                    // password box for another try. The typed text is left in place.
                    label_Msg.Text = GlobalFunctions.getTxtByKey("Msg_Content_100217", null);
                    textBox_password.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region  窗体事件

        private void FormLockSystem_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("系统锁定窗体关闭操作");
                
                if (this.DialogResult == DialogResult.Cancel)
                {
                    // After one confirmation, any later Cancel close goes through without asking
                    // again.
                    if (noticFlag)
                        return;
                    String strMsg = GlobalFunctions.getTxtByKey("Msg_Content_100106", null);
                    String strTitle = GlobalFunctions.getTxtByKey("Msg_Title_200009", null);
                    // Choosing Cancel in the message box sets e.Cancel, which keeps the lock form
                    // open. Choosing OK lets the close continue and sets noticFlag.
                    if (MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OKCancel).Equals(DialogResult.Cancel))
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        noticFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLockSystem_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The form receives this event because KeyPreview is on. Only Enter pressed while
                // the password box has focus runs the check. It passes null sender and args, which
                // button_unlock_Click never reads.
                if (textBox_password.Focused && e.KeyCode == Keys.Return)
                {
                    button_unlock_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
