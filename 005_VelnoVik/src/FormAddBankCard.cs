/*
 * A dialog that collects a bank card number, a cardholder name and, for local banks, a bank code,
 * checks them against the current user, and raises InfoHandler with a save request. The caller
 * sets currentUserType, isLocalBank, currentUser and currentUserName before the user presses
 * confirm. The confirm handler validates the fields and calls saveBankCard, which serializes the
 * card into a NetInfo and raises the event. showResultMsg takes a NetInfo result and shows a green
 * success or red failure line on the UI thread. Language and background changes also either
 * marshal to the UI thread or run directly.
 */
#region using

using BaseLib;
using CommonClassLib;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion using

namespace VelnoVik
{
    public class FormAddBankCard : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        #region 字段

        /// <summary>
        /// Decides the clientNo sent with the request: Futures sends "0", StockHK sends "1", and
        /// any other value is logged and the save is dropped.
        /// </summary>
        public BaseLib.TradeType currentUserType;
        /// <summary>
        /// When true, the bank code becomes a required field on confirm; when false it may be blank
        /// and is sent as an empty string.
        /// </summary>
        public bool isLocalBank;
        public string currentUser = string.Empty;
        /// <summary>
        /// The typed cardholder name must equal this value after trimming. While it stays empty,
        /// confirm can never pass, because a blank name is rejected first.
        /// </summary>
        public string currentUserName = string.Empty;
        public int AddKey = -1;
        private System.Drawing.Image WinBackImage;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tbPanel_BankCard;
        private System.Windows.Forms.Label lbl_BankCardName;
        private System.Windows.Forms.Label lbl_BankCardCode;
        private ZDTextBoxBack txt_BankCardCode;
        private ZDButton btn_Cancel;
        private System.Windows.Forms.Label lbl_BankCard;
        private ZDButton button_confirm;
        private ZDTextBoxBack txt_BankCardName;
        private ZDTextBoxBack txt_BankCard;
        private System.Windows.Forms.Panel panel_OperationButton;
        private System.Windows.Forms.PictureBox picTip;
        private System.Windows.Forms.Label lbl_AddBankCardMsg;

        #endregion 字段

        #region 构造函数

        public FormAddBankCard()
        {
            this.InitializeComponent();
            // Assigning through the winBackImage property repaints the background, but only when
            // the new image differs from the stored one.
            this.winlanguage = GlobalValues.currentLanguage;
            this.winBackImage = GlobalValues.background;
        }

        #endregion 构造函数

        private void FormAddBankCard_Load(object sender, EventArgs e)
        {
            // The designer sets ImeMode.On on the wrapper control, and this line sets the inner
            // text box to NoControl once the form loads.
            this.txt_BankCardName.textBox.ImeMode = ImeMode.NoControl;

            GlobalValues.ZDToolTip.SetDescribe(this.picTip, "Msg_Content_100721", true);
        }

        public override void changeFormDisplay()
        {
            try
            {
                // BeginInvoke posts the language change to the UI thread without waiting, so a
                // caller on another thread returns at once.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SendInfoToFrom(InfoData obj)
        {
        }

        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// A fixed key that this form reports through FormInterface.
        /// </summary>
        public int GetFromKey() { return 1062; }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        /// <summary>
        /// 窗体的背景
        /// </summary>
        public System.Drawing.Image winBackImage
        {
            get { return WinBackImage; }

            set
            {
                // This is a reference comparison, so assigning the same image object again skips
                // the repaint.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has applied the background,
                // unlike the queued call in changeFormDisplay.
                this.Invoke(new Action(() => { GlobalFunctions.changeFormBackGround(this); }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        private void button_confirm_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in field order and return at the first failure, so each click
                // shows at most one message and saveBankCard runs only if every check passes.
                if (string.IsNullOrWhiteSpace(txt_BankCard.Text.Trim()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100722"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                if (string.IsNullOrWhiteSpace(txt_BankCardName.Text.Trim()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100723"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                // The comparison is exact and case-sensitive after trimming. For example, " AB "
                // becomes "AB" and passes only when currentUserName is exactly "AB".
                if (txt_BankCardName.Text.Trim() != currentUserName)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100757"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                // The bank code is required only for local banks.
                if (isLocalBank && string.IsNullOrWhiteSpace(txt_BankCardCode.Text.Trim()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100758"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                saveBankCard();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void saveBankCard()
        {
            try
            {
                NetInfo postInfo = new NetInfo();
                postInfo.code = CommandCode.SaveBankInfo;
                // The client number is chosen before any field is read, so an unsupported trade
                // type exits here with only a log line and no event.
                if (this.currentUserType == TradeType.Futures)
                {
                    postInfo.clientNo = "0";
                }
                else if (this.currentUserType == TradeType.StockHK)
                {
                    postInfo.clientNo = "1";
                }
                else
                {
                    GlobalFunctions.logOperation("保存银行卡模板失败，交易类型非法！" + this.currentUserType);
                    return;
                }

                BankInfo info = new BankInfo();
                info.clientNo = this.currentUser;
                info.cardNo = txt_BankCard.Text.Trim();
                info.name = txt_BankCardName.Text.Trim();
                info.bankId = txt_BankCardCode.Text.Trim();
                // The card is carried as the string from MyToString in infoT. bankId is always
                // set, even when it is empty for non-local banks.
                postInfo.infoT = info.MyToString();

                BaseLib.InfoData reportData = new BaseLib.InfoData();
                reportData.InfoType = InfoType.TRADE_ADD_BANKCARD;
                reportData.Info = postInfo;
                // The event is raised synchronously, so the operation log line below is written
                // only after the handlers return without throwing.
                InfoHandler(this, new BaseLib.InfoEvent(reportData));

                GlobalFunctions.logOperation("保存银行卡模板");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void showResultMsg(NetInfo obj)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // The method re-enters itself on the UI thread and waits for it; on that pass
                    // InvokeRequired is false and the label is updated.
                    this.Invoke(new Action(() => { this.showResultMsg(obj); }));
                }
                else
                {
                    // Any errorCode other than SUCCESS shows the same failure text, so the
                    // specific error is not shown to the user.
                    if (obj.errorCode == ErrorCode.SUCCESS)
                    {
                        lbl_AddBankCardMsg.Text = GlobalFunctions.getTxtByKey("Msg_Content_100725");
                        lbl_AddBankCardMsg.ForeColor = Color.Green;
                    }
                    else
                    {
                        lbl_AddBankCardMsg.Text = GlobalFunctions.getTxtByKey("Msg_Content_100726");
                        lbl_AddBankCardMsg.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing the form leads to Dispose, which releases the designer components.
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only if the designer created
            // it; the base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddBankCard));
            this.tbPanel_BankCard = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_BankCardName = new System.Windows.Forms.Label();
            this.lbl_BankCardCode = new System.Windows.Forms.Label();
            this.txt_BankCardCode = new BaseLib.ZDTextBoxBack();
            this.lbl_BankCard = new System.Windows.Forms.Label();
            this.txt_BankCardName = new BaseLib.ZDTextBoxBack();
            this.txt_BankCard = new BaseLib.ZDTextBoxBack();
            this.panel_OperationButton = new System.Windows.Forms.Panel();
            this.btn_Cancel = new BaseLib.ZDButton();
            this.button_confirm = new BaseLib.ZDButton();
            this.picTip = new System.Windows.Forms.PictureBox();
            this.lbl_AddBankCardMsg = new System.Windows.Forms.Label();
            this.tbPanel_BankCard.SuspendLayout();
            this.panel_OperationButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPanel_BankCard
            // 
            this.tbPanel_BankCard.ColumnCount = 4;
            this.tbPanel_BankCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel_BankCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanel_BankCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tbPanel_BankCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbPanel_BankCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel_BankCard.Controls.Add(this.lbl_BankCardName, 1, 3);
            this.tbPanel_BankCard.Controls.Add(this.lbl_BankCardCode, 1, 5);
            this.tbPanel_BankCard.Controls.Add(this.txt_BankCardCode, 2, 5);
            this.tbPanel_BankCard.Controls.Add(this.lbl_BankCard, 1, 1);
            this.tbPanel_BankCard.Controls.Add(this.txt_BankCardName, 2, 3);
            this.tbPanel_BankCard.Controls.Add(this.txt_BankCard, 2, 1);
            this.tbPanel_BankCard.Controls.Add(this.panel_OperationButton, 1, 7);
            this.tbPanel_BankCard.Controls.Add(this.picTip, 3, 5);
            this.tbPanel_BankCard.Controls.Add(this.lbl_AddBankCardMsg, 1, 0);
            this.tbPanel_BankCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_BankCard.Location = new System.Drawing.Point(0, 0);
            this.tbPanel_BankCard.Margin = new System.Windows.Forms.Padding(0);
            this.tbPanel_BankCard.Name = "tbPanel_BankCard";
            this.tbPanel_BankCard.RowCount = 8;
            this.tbPanel_BankCard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbPanel_BankCard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_BankCard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tbPanel_BankCard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_BankCard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tbPanel_BankCard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_BankCard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tbPanel_BankCard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbPanel_BankCard.Size = new System.Drawing.Size(394, 180);
            this.tbPanel_BankCard.TabIndex = 3;
            // 
            // lbl_BankCardName
            // 
            this.lbl_BankCardName.AutoSize = true;
            this.lbl_BankCardName.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_BankCardName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BankCardName.Location = new System.Drawing.Point(57, 62);
            this.lbl_BankCardName.Name = "lbl_BankCardName";
            this.lbl_BankCardName.Size = new System.Drawing.Size(80, 24);
            this.lbl_BankCardName.TabIndex = 16;
            this.lbl_BankCardName.Text = "持卡人名称：";
            this.lbl_BankCardName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BankCardCode
            // 
            this.lbl_BankCardCode.AutoSize = true;
            this.lbl_BankCardCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_BankCardCode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BankCardCode.Location = new System.Drawing.Point(45, 94);
            this.lbl_BankCardCode.Name = "lbl_BankCardCode";
            this.lbl_BankCardCode.Size = new System.Drawing.Size(92, 24);
            this.lbl_BankCardCode.TabIndex = 21;
            this.lbl_BankCardCode.Text = "到帐银行代号：";
            this.lbl_BankCardCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_BankCardCode
            // 
            this.txt_BankCardCode.AutoSelectDigit = false;
            this.txt_BankCardCode.BackColor = System.Drawing.Color.Black;
            this.txt_BankCardCode.BorderColor = System.Drawing.Color.Silver;
            this.txt_BankCardCode.CanFuShu = false;
            this.txt_BankCardCode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_BankCardCode.isFocusedAutoTrimDot = false;
            this.txt_BankCardCode.IsIntData = true;
            this.txt_BankCardCode.IsLock = false;
            this.txt_BankCardCode.Location = new System.Drawing.Point(140, 94);
            this.txt_BankCardCode.Margin = new System.Windows.Forms.Padding(0);
            this.txt_BankCardCode.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_BankCardCode.MouseWheelChangeValue = false;
            this.txt_BankCardCode.MultiLine = false;
            this.txt_BankCardCode.Name = "txt_BankCardCode";
            this.txt_BankCardCode.needSelectAll = false;
            this.txt_BankCardCode.PassworChar = '\0';
            this.txt_BankCardCode.ReadOnly = false;
            this.txt_BankCardCode.Size = new System.Drawing.Size(183, 22);
            this.txt_BankCardCode.stockInfo = null;
            this.txt_BankCardCode.TabIndex = 38;
            // 
            // lbl_BankCard
            // 
            this.lbl_BankCard.AutoSize = true;
            this.lbl_BankCard.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_BankCard.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BankCard.Location = new System.Drawing.Point(45, 30);
            this.lbl_BankCard.Name = "lbl_BankCard";
            this.lbl_BankCard.Size = new System.Drawing.Size(92, 24);
            this.lbl_BankCard.TabIndex = 45;
            this.lbl_BankCard.Text = "到帐银行卡号：";
            this.lbl_BankCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_BankCardName
            // 
            this.txt_BankCardName.AutoSelectDigit = false;
            this.txt_BankCardName.BackColor = System.Drawing.Color.Black;
            this.txt_BankCardName.BorderColor = System.Drawing.Color.Silver;
            this.txt_BankCardName.CanFuShu = false;
            this.txt_BankCardName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_BankCardName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txt_BankCardName.isFocusedAutoTrimDot = false;
            this.txt_BankCardName.IsIntData = false;
            this.txt_BankCardName.IsLock = false;
            this.txt_BankCardName.Location = new System.Drawing.Point(140, 62);
            this.txt_BankCardName.Margin = new System.Windows.Forms.Padding(0);
            this.txt_BankCardName.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_BankCardName.MouseWheelChangeValue = false;
            this.txt_BankCardName.MultiLine = false;
            this.txt_BankCardName.Name = "txt_BankCardName";
            this.txt_BankCardName.needSelectAll = false;
            this.txt_BankCardName.PassworChar = '\0';
            this.txt_BankCardName.ReadOnly = false;
            this.txt_BankCardName.Size = new System.Drawing.Size(183, 22);
            this.txt_BankCardName.stockInfo = null;
            this.txt_BankCardName.TabIndex = 47;
            // 
            // txt_BankCard
            // 
            this.txt_BankCard.AutoSelectDigit = false;
            this.txt_BankCard.BackColor = System.Drawing.Color.Black;
            this.txt_BankCard.BorderColor = System.Drawing.Color.Silver;
            this.txt_BankCard.CanFuShu = false;
            this.txt_BankCard.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_BankCard.isFocusedAutoTrimDot = false;
            this.txt_BankCard.IsIntData = true;
            this.txt_BankCard.IsLock = false;
            this.txt_BankCard.Location = new System.Drawing.Point(140, 30);
            this.txt_BankCard.Margin = new System.Windows.Forms.Padding(0);
            this.txt_BankCard.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_BankCard.MouseWheelChangeValue = false;
            this.txt_BankCard.MultiLine = false;
            this.txt_BankCard.Name = "txt_BankCard";
            this.txt_BankCard.needSelectAll = false;
            this.txt_BankCard.PassworChar = '\0';
            this.txt_BankCard.ReadOnly = false;
            this.txt_BankCard.Size = new System.Drawing.Size(183, 22);
            this.txt_BankCard.stockInfo = null;
            this.txt_BankCard.TabIndex = 48;
            // 
            // panel_OperationButton
            // 
            this.tbPanel_BankCard.SetColumnSpan(this.panel_OperationButton, 3);
            this.panel_OperationButton.Controls.Add(this.btn_Cancel);
            this.panel_OperationButton.Controls.Add(this.button_confirm);
            this.panel_OperationButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OperationButton.Location = new System.Drawing.Point(20, 126);
            this.panel_OperationButton.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OperationButton.Name = "panel_OperationButton";
            this.panel_OperationButton.Size = new System.Drawing.Size(423, 54);
            this.panel_OperationButton.TabIndex = 49;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.alpha = 255;
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Cancel.arc = 2;
            this.btn_Cancel.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Location = new System.Drawing.Point(200, 12);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.needDrawXuXian = false;
            this.btn_Cancel.Size = new System.Drawing.Size(75, 30);
            this.btn_Cancel.TabIndex = 0;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // button_confirm
            // 
            this.button_confirm.alpha = 255;
            this.button_confirm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_confirm.arc = 2;
            this.button_confirm.BorderColor = System.Drawing.Color.Silver;
            this.button_confirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_confirm.Location = new System.Drawing.Point(97, 12);
            this.button_confirm.Name = "button_confirm";
            this.button_confirm.needDrawXuXian = false;
            this.button_confirm.Size = new System.Drawing.Size(75, 30);
            this.button_confirm.TabIndex = 46;
            this.button_confirm.Text = "确定";
            this.button_confirm.UseVisualStyleBackColor = true;
            this.button_confirm.Click += new System.EventHandler(this.button_confirm_Click);
            // 
            // picTip
            // 
            this.picTip.Image = ((System.Drawing.Image)(resources.GetObject("picTip.Image")));
            this.picTip.Location = new System.Drawing.Point(340, 94);
            this.picTip.Margin = new System.Windows.Forms.Padding(0);
            this.picTip.Name = "picTip";
            this.picTip.Size = new System.Drawing.Size(34, 24);
            this.picTip.TabIndex = 50;
            this.picTip.TabStop = false;
            // 
            // lbl_AddBankCardMsg
            // 
            this.lbl_AddBankCardMsg.AutoSize = true;
            this.tbPanel_BankCard.SetColumnSpan(this.lbl_AddBankCardMsg, 3);
            this.lbl_AddBankCardMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_AddBankCardMsg.ForeColor = System.Drawing.Color.Red;
            this.lbl_AddBankCardMsg.Location = new System.Drawing.Point(23, 0);
            this.lbl_AddBankCardMsg.Name = "lbl_AddBankCardMsg";
            this.lbl_AddBankCardMsg.Size = new System.Drawing.Size(417, 30);
            this.lbl_AddBankCardMsg.TabIndex = 51;
            this.lbl_AddBankCardMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormAddBankCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 180);
            this.Controls.Add(this.tbPanel_BankCard);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddBankCard";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "银行卡模板添加";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormAddBankCard_Load);
            this.tbPanel_BankCard.ResumeLayout(false);
            this.tbPanel_BankCard.PerformLayout();
            this.panel_OperationButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}
