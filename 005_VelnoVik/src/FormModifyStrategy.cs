/*
 * Shows a small dialog for changing the price and quantity of a strategy order held in a
 * WeiTuoInfo. The constructor stores the order and applies the language and background, and the
 * Load event then fills the two text boxes from it through initData. The spin controls and the
 * focus handlers edit those boxes in place. The Modify button runs checkData, writes the new
 * "price:quantity" into the order, raises InfoHandler with it and closes the dialog. Cancel only
 * closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;

namespace VelnoVik
{
    /// <summary>
    /// 策略修改窗口
    /// </summary>
    public partial class FormModifyStrategy : DummyDoc, FormInterface
    {
        /// <summary>
        /// Raised only by the Modify button, with an InfoData of type
        /// ModifyStrategy_Send_ModifyInfo that carries the edited order; the owning code is
        /// expected to subscribe before the dialog is shown.
        /// </summary>
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler = null;

        /// <summary>
        /// Order being edited, shared by initData, checkData and the Modify handler; if it is null,
        /// the boxes stay empty and checkData rejects every submit.
        /// </summary>
        public WeiTuoInfo info;
        /// <summary>
        /// 窗口背景
        /// </summary>
        private Image WinBackImage;

        /// <summary>
        /// 当前显示的背景
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // Reference comparison skips the repaint when the same image is assigned again.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// A call from a worker thread is marshalled with a blocking Invoke, so the caller waits
        /// until the UI thread has repainted.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        /// <summary>
        /// The controls are created first so the background setter has controls to repaint; the
        /// boxes are filled later, on Load; an exception here is logged and the form may be left
        /// partly set up.
        /// </summary>
        public FormModifyStrategy(WeiTuoInfo weituo)
        {
            try
            {
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
                info = weituo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Unlike changeFormBackGround, a worker-thread call uses the non-blocking
                    // BeginInvoke with the inherited ChangeLanguageDelegate.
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

        /// <summary>
        /// Called once from Load. The quantity goes through getTextFomatting, which adds the
        /// thousands separators that other handlers strip; the price is shown as stored. Setting
        /// IsIntData to false on the price box overrides the designer's true, so the price accepts
        /// decimals while the quantity stays integer.
        /// </summary>
        private void initData()
        {
            try
            {
                this.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyOrder_1");
                if (info != null)
                {
                    //委托数量
                    this.textBox_ModifyFutures_OrderNumber.Text = GlobalFunctions.getTextFomatting(info.tradeNumber);
                    //委托价格
                    this.textBox_ModifyFutures_OrderPrice.Text = info.tradePrice;

                    textBox_ModifyFutures_OrderPrice.stockInfo = GlobalFunctions.GetStockInfoStrategy(info.code);
                    textBox_ModifyFutures_OrderNumber.stockInfo = GlobalFunctions.GetStockInfoStrategy(info.code);
                    textBox_ModifyFutures_OrderPrice.IsIntData = false;
                    textBox_ModifyFutures_OrderNumber.IsIntData = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel FormModifyTable_Futures;
        private System.Windows.Forms.Label label_ModifyFutures_OrderPrice;
        private System.Windows.Forms.Label label_ModifyFutures_OrderNumber;
        private System.Windows.Forms.Panel panel_buttons;
        private BaseLib.ZDTextBoxBack textBox_ModifyFutures_OrderPrice;
        private BaseLib.ZDTextBoxBack textBox_ModifyFutures_OrderNumber;
        private BaseLib.ZDNumericUpDown numericUpDown_ModifyFutures_OrderPrice;
        private ZDButton button_ModifyFutures_Modify;
        private ZDButton button_ModifyFutures_Cancel;
        private System.Windows.Forms.Panel panel_Price;
        private System.Windows.Forms.Panel panel_Number;
        private ZDNumericUpDown numericUpDown_ModifyFutures_OrderNumber;

        /// <summary>
        /// Returns true only when every rule passes; each failure shows a localized message,
        /// usually focuses the bad box, and returns false. Rules run in order: the order status
        /// must be TRADE_STATUS_WEICHUFA, price and quantity must differ from the order, and the
        /// price and quantity must be valid.
        /// </summary>
        private bool checkData()
        {
            try
            {
                if (info == null)
                {
                    return false;
                }

                if (info.status != GlobalConstants.TRADE_STATUS_WEICHUFA)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100352"));
                    return false;
                }

                //委托数量,委托价格如果与原来的委托相同,报错
                if (info.tradeNumber == textBox_ModifyFutures_OrderNumber.Text.Replace(",", "")
                    && info.tradePrice == textBox_ModifyFutures_OrderPrice.Text)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100194"));
                    return false;
                }
                decimal s = 0;
                StockInfo stockInfo = GlobalFunctions.GetStockInfoStrategy(info.code);
                // Only limit orders need a price: for other order types a blank or non-numeric
                // price passes.
                if (textBox_ModifyFutures_OrderPrice.Text.Trim().Equals(""))
                {
                    if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        this.textBox_ModifyFutures_OrderPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                    {
                        if (!decimal.TryParse(textBox_ModifyFutures_OrderPrice.Text.Trim(), out s))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                            this.textBox_ModifyFutures_OrderPrice.Focus();
                            return false;
                        }
                    }
                }
                if (textBox_ModifyFutures_OrderNumber.Text.Trim().Equals(""))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    this.textBox_ModifyFutures_OrderNumber.Focus();
                    return false;
                }
                else
                {
                    int p = 0;
                    // Commas are removed before parsing, so a formatted "1,200" is read as 1200.
                    if (!Int32.TryParse(textBox_ModifyFutures_OrderNumber.Text.Replace(",", ""), out p))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100197"));
                        this.textBox_ModifyFutures_OrderNumber.Focus();
                        return false;
                    }
                    if (p <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100198"));
                        this.textBox_ModifyFutures_OrderNumber.Focus();
                        return false;
                    }
                    // If okNumber parses to 3, a new quantity of 3 or less is rejected and 4
                    // passes, so the new quantity must exceed okNumber.
                    if (p <= GlobalFunctions.PaseInt(info.okNumber))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100196"));
                        this.textBox_ModifyFutures_OrderNumber.Focus();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return true;
        }

        private void FormModifyStrategy_Load(object sender, EventArgs e)
        {
            initData();
        }

        private void FormModifyStrategy_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// The order is changed only after checkData passes; if a check fails, info is left
        /// untouched and the dialog stays open.
        /// </summary>
        private void button_ModifyFutures_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略改单窗体修改按钮操作");
                if (checkData())
                {
                    // For example, a price of "3500.5" and a quantity of "1,200" give
                    // "3500.5:1200"; the price text is sent as typed, without trimming.
                    info.originalPrice = textBox_ModifyFutures_OrderPrice.Text + ":" + textBox_ModifyFutures_OrderNumber.Text.Replace(",", "");
                    InfoData data = new InfoData();
                    data.Info = info;
                    data.InfoType = InfoType.ModifyStrategy_Send_ModifyInfo;
                    InfoHandler.Invoke(this, new BaseLib.InfoEvent(data));
                    // The dialog closes only after the handler returns, so subscribers run while
                    // the form is still open.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_ModifyFutures_Cancel_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("策略改单窗体取消按钮操作");
            this.Close();
        }

        /// <summary>
        /// Each arrow click rewrites the price box through GlobalFunctions using the instrument
        /// info looked up by info.code; nothing happens if that lookup returns null.
        /// </summary>
        private void numericUpDown_ModifyFutures_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略改单窗体委托价格上下变动操作");
                ZDNumericUpDown button = sender as ZDNumericUpDown;
                StockInfo stockInfo = GlobalFunctions.GetStockInfoStrategy(info.code);
                if (button != null && stockInfo != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedPrice(textBox_ModifyFutures_OrderPrice, button, stockInfo, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The instrument info is re-attached to the quantity box on every click before
        /// GlobalFunctions rewrites its text.
        /// </summary>
        private void numericUpDown_ModifyFutures_OrderNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略改单窗体委托数量上下变动操作");
                ZDNumericUpDown button = sender as ZDNumericUpDown;
                if (button != null)
                {
                    ZDTextBoxBack textbox = textBox_ModifyFutures_OrderNumber;
                    textbox.stockInfo = GlobalFunctions.GetStockInfoStrategy(info.code);
                    GlobalFunctions.NumericUpDownValueChangedNumber(textbox, button, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// On focus the separators are removed so the user edits plain digits; Leave puts them
        /// back.
        /// </summary>
        private void textBox_ModifyFutures_OrderNumber_Enter(object sender, EventArgs e)
        {
            try
            {
                String value = textBox_ModifyFutures_OrderNumber.Text.Replace(",", "");
                textBox_ModifyFutures_OrderNumber.Text = value;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reformats whatever the user typed; checkData and the Modify handler both strip commas,
        /// so either form of the quantity is accepted.
        /// </summary>
        private void textBox_ModifyFutures_OrderNumber_Leave(object sender, EventArgs e)
        {
            try
            {
                textBox_ModifyFutures_OrderNumber.Text = GlobalFunctions.getTextFomatting(textBox_ModifyFutures_OrderNumber.Text);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int AddKey = -1;
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Incoming data is ignored; this dialog only sends through InfoHandler.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {

        }

        /// <summary>
        /// Constant key that callers use through FormInterface to identify this window type.
        /// </summary>
        public int GetFromKey()
        {
            return 1034;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has four columns: the price sits in row 0, the quantity in row 2, and the
        /// buttons in row 4, spanning all columns. Each spin control is docked inside a 20-pixel
        /// panel in column 2, next to its box. The designer sets IsIntData to true on the price
        /// box, and initData overrides it.
        /// </summary>
        private void InitializeComponent()
        {
            this.FormModifyTable_Futures = new System.Windows.Forms.TableLayoutPanel();
            this.label_ModifyFutures_OrderPrice = new System.Windows.Forms.Label();
            this.label_ModifyFutures_OrderNumber = new System.Windows.Forms.Label();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.button_ModifyFutures_Cancel = new BaseLib.ZDButton();
            this.button_ModifyFutures_Modify = new BaseLib.ZDButton();
            this.textBox_ModifyFutures_OrderPrice = new ZDTextBoxBack();
            this.textBox_ModifyFutures_OrderNumber = new ZDTextBoxBack();
            this.numericUpDown_ModifyFutures_OrderPrice = new BaseLib.ZDNumericUpDown();
            this.panel_Price = new System.Windows.Forms.Panel();
            this.panel_Number = new System.Windows.Forms.Panel();
            this.numericUpDown_ModifyFutures_OrderNumber = new BaseLib.ZDNumericUpDown();
            this.FormModifyTable_Futures.SuspendLayout();
            this.panel_buttons.SuspendLayout();
            this.panel_Price.SuspendLayout();
            this.panel_Number.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormModifyTable_Futures
            // 
            this.FormModifyTable_Futures.ColumnCount = 4;
            this.FormModifyTable_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.FormModifyTable_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormModifyTable_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormModifyTable_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormModifyTable_Futures.Controls.Add(this.label_ModifyFutures_OrderPrice, 0, 0);
            this.FormModifyTable_Futures.Controls.Add(this.label_ModifyFutures_OrderNumber, 0, 2);
            this.FormModifyTable_Futures.Controls.Add(this.panel_buttons, 0, 4);
            this.FormModifyTable_Futures.Controls.Add(this.textBox_ModifyFutures_OrderPrice, 1, 0);
            this.FormModifyTable_Futures.Controls.Add(this.textBox_ModifyFutures_OrderNumber, 1, 2);
            this.FormModifyTable_Futures.Controls.Add(this.panel_Price, 2, 0);
            this.FormModifyTable_Futures.Controls.Add(this.panel_Number, 2, 2);
            this.FormModifyTable_Futures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormModifyTable_Futures.Location = new System.Drawing.Point(0, 4);
            this.FormModifyTable_Futures.Name = "FormModifyTable_Futures";
            this.FormModifyTable_Futures.RowCount = 6;
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormModifyTable_Futures.Size = new System.Drawing.Size(220, 105);
            this.FormModifyTable_Futures.TabIndex = 24;
            // 
            // label_ModifyFutures_OrderPrice
            // 
            this.label_ModifyFutures_OrderPrice.AutoSize = true;
            this.label_ModifyFutures_OrderPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_ModifyFutures_OrderPrice.Location = new System.Drawing.Point(24, 0);
            this.label_ModifyFutures_OrderPrice.Name = "label_ModifyFutures_OrderPrice";
            this.label_ModifyFutures_OrderPrice.Size = new System.Drawing.Size(65, 22);
            this.label_ModifyFutures_OrderPrice.TabIndex = 11;
            this.label_ModifyFutures_OrderPrice.Text = "委托价格：";
            this.label_ModifyFutures_OrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ModifyFutures_OrderNumber
            // 
            this.label_ModifyFutures_OrderNumber.AutoSize = true;
            this.label_ModifyFutures_OrderNumber.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_ModifyFutures_OrderNumber.Location = new System.Drawing.Point(24, 27);
            this.label_ModifyFutures_OrderNumber.Name = "label_ModifyFutures_OrderNumber";
            this.label_ModifyFutures_OrderNumber.Size = new System.Drawing.Size(65, 22);
            this.label_ModifyFutures_OrderNumber.TabIndex = 14;
            this.label_ModifyFutures_OrderNumber.Text = "委托数量：";
            this.label_ModifyFutures_OrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // panel_Buttons
            //
            this.FormModifyTable_Futures.SetColumnSpan(this.panel_buttons, 4);
            this.panel_buttons.Controls.Add(this.button_ModifyFutures_Cancel);
            this.panel_buttons.Controls.Add(this.button_ModifyFutures_Modify);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_buttons.Location = new System.Drawing.Point(3, 57);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(219, 44);
            this.panel_buttons.TabIndex = 22;
            // 
            // button_ModifyFutures_Cancel
            // 
            this.button_ModifyFutures_Cancel.alpha = ((byte)(255));
            this.button_ModifyFutures_Cancel.arc = 2;
            this.button_ModifyFutures_Cancel.BorderColor = System.Drawing.Color.Silver;
            this.button_ModifyFutures_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ModifyFutures_Cancel.Location = new System.Drawing.Point(127, 5);
            this.button_ModifyFutures_Cancel.Name = "button_ModifyFutures_Cancel";
            this.button_ModifyFutures_Cancel.needDrawXuXian = false;
            this.button_ModifyFutures_Cancel.Size = new System.Drawing.Size(75, 30);
            this.button_ModifyFutures_Cancel.TabIndex = 23;
            this.button_ModifyFutures_Cancel.Text = "取 消";
            this.button_ModifyFutures_Cancel.UseVisualStyleBackColor = true;
            this.button_ModifyFutures_Cancel.Click += new System.EventHandler(this.button_ModifyFutures_Cancel_Click);
            // 
            // button_ModifyFutures_Modify
            // 
            this.button_ModifyFutures_Modify.alpha = ((byte)(255));
            this.button_ModifyFutures_Modify.arc = 2;
            this.button_ModifyFutures_Modify.BorderColor = System.Drawing.Color.Silver;
            this.button_ModifyFutures_Modify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ModifyFutures_Modify.Location = new System.Drawing.Point(30, 5);
            this.button_ModifyFutures_Modify.Name = "button_ModifyFutures_Modify";
            this.button_ModifyFutures_Modify.needDrawXuXian = false;
            this.button_ModifyFutures_Modify.Size = new System.Drawing.Size(75, 30);
            this.button_ModifyFutures_Modify.TabIndex = 22;
            this.button_ModifyFutures_Modify.Text = "改 单";
            this.button_ModifyFutures_Modify.UseVisualStyleBackColor = true;
            this.button_ModifyFutures_Modify.Click += new System.EventHandler(this.button_ModifyFutures_Modify_Click);
            // 
            // textBox_ModifyFutures_OrderPrice
            // 
            this.textBox_ModifyFutures_OrderPrice.BackColor = System.Drawing.Color.Transparent;
            this.textBox_ModifyFutures_OrderPrice.BorderColor = System.Drawing.Color.Silver;
            this.textBox_ModifyFutures_OrderPrice.CanFuShu = true;
            this.textBox_ModifyFutures_OrderPrice.IsIntData = true;
            this.textBox_ModifyFutures_OrderPrice.Location = new System.Drawing.Point(92, 0);
            this.textBox_ModifyFutures_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_ModifyFutures_OrderPrice.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_ModifyFutures_OrderPrice.MouseWheelChangeValue = true;
            this.textBox_ModifyFutures_OrderPrice.MultiLine = false;
            this.textBox_ModifyFutures_OrderPrice.Name = "textBox_ModifyFutures_OrderPrice";
            this.textBox_ModifyFutures_OrderPrice.needSelectAll = false;
            this.textBox_ModifyFutures_OrderPrice.PassworChar = ((char)(0));
            this.textBox_ModifyFutures_OrderPrice.ReadOnly = false;
            this.textBox_ModifyFutures_OrderPrice.Size = new System.Drawing.Size(100, 22);
            this.textBox_ModifyFutures_OrderPrice.stockInfo = null;
            this.textBox_ModifyFutures_OrderPrice.TabIndex = 25;
            // 
            // textBox_ModifyFutures_OrderNumber
            // 
            this.textBox_ModifyFutures_OrderNumber.BackColor = System.Drawing.Color.Transparent;
            this.textBox_ModifyFutures_OrderNumber.BorderColor = System.Drawing.Color.Silver;
            this.textBox_ModifyFutures_OrderNumber.CanFuShu = false;
            this.textBox_ModifyFutures_OrderNumber.IsIntData = true;
            this.textBox_ModifyFutures_OrderNumber.Location = new System.Drawing.Point(92, 27);
            this.textBox_ModifyFutures_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_ModifyFutures_OrderNumber.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_ModifyFutures_OrderNumber.MouseWheelChangeValue = true;
            this.textBox_ModifyFutures_OrderNumber.MultiLine = false;
            this.textBox_ModifyFutures_OrderNumber.Name = "textBox_ModifyFutures_OrderNumber";
            this.textBox_ModifyFutures_OrderNumber.needSelectAll = true;
            this.textBox_ModifyFutures_OrderNumber.PassworChar = ((char)(0));
            this.textBox_ModifyFutures_OrderNumber.ReadOnly = false;
            this.textBox_ModifyFutures_OrderNumber.Size = new System.Drawing.Size(100, 22);
            this.textBox_ModifyFutures_OrderNumber.stockInfo = null;
            this.textBox_ModifyFutures_OrderNumber.TabIndex = 26;
            this.textBox_ModifyFutures_OrderNumber.Enter += new System.EventHandler(this.textBox_ModifyFutures_OrderNumber_Enter);
            this.textBox_ModifyFutures_OrderNumber.Leave += new System.EventHandler(this.textBox_ModifyFutures_OrderNumber_Leave);
            //
            // numericUpDown_ModifyFutures_OrderPrice
            //
            this.numericUpDown_ModifyFutures_OrderPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_ModifyFutures_OrderPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_ModifyFutures_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_ModifyFutures_OrderPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_ModifyFutures_OrderPrice.Location = new System.Drawing.Point(0, 0);
            this.numericUpDown_ModifyFutures_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_ModifyFutures_OrderPrice.Name = "numericUpDown_ModifyFutures_OrderPrice";
            this.numericUpDown_ModifyFutures_OrderPrice.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_ModifyFutures_OrderPrice.TabIndex = 27;
            this.numericUpDown_ModifyFutures_OrderPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_ModifyFutures_OrderPrice.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_ModifyFutures_OrderPrice_ValueChanged);
            //
            // panel_Price
            //
            this.panel_Price.Controls.Add(this.numericUpDown_ModifyFutures_OrderPrice);
            this.panel_Price.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Price.Location = new System.Drawing.Point(192, 0);
            this.panel_Price.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Price.Name = "panel_Price";
            this.panel_Price.Size = new System.Drawing.Size(20, 22);
            this.panel_Price.TabIndex = 28;
            //
            // panel_Number
            //
            this.panel_Number.Controls.Add(this.numericUpDown_ModifyFutures_OrderNumber);
            this.panel_Number.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Number.Location = new System.Drawing.Point(192, 27);
            this.panel_Number.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Number.Name = "panel_Number";
            this.panel_Number.Size = new System.Drawing.Size(20, 22);
            this.panel_Number.TabIndex = 29;
            //
            // numericUpDown_ModifyFutures_OrderNumber
            //
            this.numericUpDown_ModifyFutures_OrderNumber.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_ModifyFutures_OrderNumber.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_ModifyFutures_OrderNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_ModifyFutures_OrderNumber.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_ModifyFutures_OrderNumber.Location = new System.Drawing.Point(0, 0);
            this.numericUpDown_ModifyFutures_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_ModifyFutures_OrderNumber.Name = "numericUpDown_ModifyFutures_OrderNumber";
            this.numericUpDown_ModifyFutures_OrderNumber.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_ModifyFutures_OrderNumber.TabIndex = 0;
            this.numericUpDown_ModifyFutures_OrderNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_ModifyFutures_OrderNumber.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_ModifyFutures_OrderNumber_ValueChanged);
            // 
            // FormModifyStrategy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 109);
            this.Controls.Add(this.FormModifyTable_Futures);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyStrategy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "策略改单";
            this.ToolTipText = "";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormModifyStrategy_FormClosing);
            this.Load += new System.EventHandler(this.FormModifyStrategy_Load);
            this.FormModifyTable_Futures.ResumeLayout(false);
            this.FormModifyTable_Futures.PerformLayout();
            this.panel_buttons.ResumeLayout(false);
            this.panel_Price.ResumeLayout(false);
            this.panel_Number.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
