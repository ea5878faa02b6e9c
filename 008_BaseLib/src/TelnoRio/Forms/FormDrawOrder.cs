/*
 * Holds one shared order panel for drawn-line orders, where the user picks a volume, a price type,
 * a price offset and one action button (buy, sell, close, reverse or remove). A click on an action
 * button goes through ChangeActionButtonNew, which highlights that button, records it in
 * ActionButton, raises OnValueNewChanged and then moves DrawLineState from None to Create. Action
 * reads the recorded button back as a code through GetAction. SetOrder and CleanAction load values
 * into the controls with IsChangeValueOnControls cleared, and they use ChangeActionButton, which
 * raises no OnValueNewChanged. Both closing overrides cancel the close except on application exit
 * or system shutdown, so the static Instance survives and is only hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BaseLib.TelnoRio.Controls;

namespace BaseLib.TelnoRio.Forms
{
    using ZDButton = BaseLib.TelnoRio.Controls.ZDButton;
    public partial class FormDrawOrder : ZDFormBase
    {
        /// <summary>
        /// Declared with an empty delegate so it can be invoked without a null check. Only Notice
        /// raises it, and Notice skips it while IsChangeValueOnControls is false.
        /// </summary>
        public event EventHandler OnValueChanged = delegate { };
        /// <summary>
        /// NoticeNew raises this after ActionButton is updated but before DrawLineState changes, so
        /// handlers see the new Action together with the old DrawLineState.
        /// </summary>
        public event EventHandler OnValueNewChanged = delegate { };//新版划线下单
        public event EventHandler OnValueChangedOut = delegate { };
        public DrawLineMode DrawLineMode { get; set; }
        /// <summary>
        /// ChangeActionButton and ChangeActionButtonNew set this to None when the action is
        /// cleared, and to Create only when it was None; any other state is kept.
        /// </summary>
        public DrawLineState DrawLineState { get; set; }
        /// <summary>
        /// The highlighted action button, or null when no action is chosen. GetAction maps it to
        /// the code that Action returns.
        /// </summary>
        private ZDButton ActionButton;
        /// <summary>
        /// True while the price type box, the offset label and the offset editor are shown.
        /// IsExpand starts true, so the first btnExpand click collapses the panel.
        /// </summary>
        private bool IsExpand = true;
        /// <summary>
        /// Cleared during programmatic loads in CleanAction and SetOrder so that Notice stays
        /// silent, and set back to true at the end of each.
        /// </summary>
        private bool IsChangeValueOnControls = true;
        private bool isSupportMarketType = true;
        public bool IsSupportMarketType
        {
            get
            {
                return this.isSupportMarketType;
            }
            set
            {
                if (this.isSupportMarketType != value)
                {
                    this.isSupportMarketType = value;
                }
            }
        }

        private bool m_isfenshiModifyOrder = true;
        public bool ISFENSHIMODIFYORDER 
        {
            get
            {
                return m_isfenshiModifyOrder;
            }
            set
            {
                m_isfenshiModifyOrder = value;
            }
        
        }

        public int action = int.MinValue;
        /// <summary>
        /// The getter does not read the action field. It computes the code from ActionButton
        /// through GetAction, so the value written by the setter is not what this property returns.
        /// </summary>
        public int Action
        {
            get
            {
                return this.GetAction();
            }
            set
            {
                this.action = value;
            }
        }
        public uint Vol
        {
            get
            {
                // The cast drops any fraction. The designer limits the editor to whole values from
                // 1 to 99.
                return (uint)this.nudVolume.Value;
            }
        }
        public int PriceType
        {
            get
            {
                // Returns a 1-based code: index 0 (market) gives 1 and index 1 gives 2. SetOrder
                // subtracts 1 to turn the code back into an index.
                return this.cbPriceType.SelectedIndex+1;
            }
        }
        public int GoOnOption
        {
            get
            {
                // Also 1-based. InitOrderBox and CleanAction select index 1, so the default reads
                // 2.
                return this.cbGoOnTime.SelectedIndex+1;
            }
        }
        public int PriceFloat
        {
            get
            {
                // Casting a decimal to int truncates toward zero, so 2.7 reads as 2 and -2.7 reads
                // as -2.
                return (int)this.nudPriceFloat.Value;
            }
        }

        /// <summary>
        /// btnOppo_ForeColorChanged compares button colours, so this value must differ from the
        /// Black used for inactive buttons.
        /// </summary>
        private Color ActiveButtonColor = Color.DarkRed;

        private bool m_isHooking = false;
        /// <summary>
        /// Every action-button click sets this to true, and so does NoticeOut. Nothing in this
        /// class sets it back to false.
        /// </summary>
        public bool ISHooking
        {
            get
            {
                return m_isHooking;
            }
            set
            {
                m_isHooking = value;
            }
        }

        /// <summary>
        /// Private, so Instance is the only object. Init must run after InitializeComponent because
        /// it fills the controls created there.
        /// </summary>
        private FormDrawOrder()
        {
            this.InitializeComponent();
            this.Init();
            this.nudVolume.ValueChanged += this.NudVolume_ValueChanged;
            this.nudPriceFloat.ValueChanged += this.nudPriceFloat_ValueChanged;

            // Any action or expand button that receives focus hands it straight to the volume
            // editor through Btn_GotFocus.
            this.btnRemove.GotFocus += Btn_GotFocus;
            this.btnOppo.GotFocus += Btn_GotFocus;
            this.btnBuy.GotFocus += Btn_GotFocus;
            this.btnSell.GotFocus += Btn_GotFocus;
            this.btnClose.GotFocus += Btn_GotFocus;
            this.btnExpand.GotFocus += Btn_GotFocus;
        }

        /// <summary>
        /// Resets the offset to 0, selects market, selects index 1 in the hidden validity box and
        /// clears the action, which sets DrawLineState to None. The volume is left as it is, and
        /// Notice is not suppressed here.
        /// </summary>
        public void InitOrderBox()
        {
            this.nudPriceFloat.Value = 0m;
            this.cbPriceType.SelectedIndex = 0;
            this.cbGoOnTime.SelectedIndex = 1;
            this.cbGoOnTime.Visible = false;
            this.ChangeActionButton(null);
        }

        private void Init()
        {
            try
            {
                this.Text = GlobalFunctions.getTxtByKey("FormLineOrder_Title");
                labVol.Text = GlobalFunctions.getTxtByKey("FormLineOrder_label_vol");
               
                label1.Text = "panel_beyond_checkBox_beyond".ResourceValue();                              //超价
                // The item order matters: index 0 disables the offset editor in
                // cbPriceType_SelectedIndexChanged, and PriceType reports index + 1.
                string[] OrderTypeItems = new string[] {
                    GlobalFunctions.getTxtByKey("FormLineOrder_pricetype_market"),
                    GlobalFunctions.getTxtByKey("FormLineOrder_pricetype_line")
                    };
                for (int i = 0; i < OrderTypeItems.Length; i++)
                {
                    this.cbPriceType.Properties.Items.Add(OrderTypeItems[i]);
                }
                this.cbPriceType.SelectedIndex = 0;
                string[] validateTypeItems = new string[] {
                    GlobalFunctions.getTxtByKey("FormLineOrder_validate_forever"),            //永久有效
                    GlobalFunctions.getTxtByKey("FormLineOrder_validate_today")               //当日有效
                    };
                for (int i = 0; i < validateTypeItems.Length; i++)
                {
                    cbGoOnTime.Items.Add(validateTypeItems[i]);
                }
                // The empty first entry lines indices 1 to 4 up with the action codes that
                // GetAction returns for buy, sell, close and reverse.
                string[] functionItems = new string[] {
                    "",
                    GlobalFunctions.getTxtByKey("FormLineOrder_function_buy"),
                    GlobalFunctions.getTxtByKey("FormLineOrder_function_sell"),
                    GlobalFunctions.getTxtByKey("FormLineOrder_function_close"),
                    GlobalFunctions.getTxtByKey("FormLineOrder_function_convert"),  //反转
 };
                // Tooltips are set only for English, where each button shows just the first letter
                // of its localized name.
                if (GlobalValues.Language == global::TelnoRio.Common.CultureLanguage.EnglishSimple)
                {
                    this.btnBuy.ToolTip = functionItems[1];
                    this.btnSell.ToolTip = functionItems[2];
                    this.btnClose.ToolTip = functionItems[3];
                    this.btnOppo.ToolTip = functionItems[4];

                    this.btnRemove.ToolTip = GlobalFunctions.getTxtByKey("FormLineOrder_function_del");

                }
                // Substring(0, 1) throws on an empty lookup result. The catch then logs the
                // exception, and the remaining buttons keep their designer text.
                this.btnBuy.Text = functionItems[1].Substring(0,1);
                this.btnSell.Text = functionItems[2].Substring(0, 1);
                this.btnClose.Text = functionItems[3].Substring(0, 1);
                this.btnOppo.Text = functionItems[4].Substring(0, 1);
                this.btnRemove.Text = GlobalFunctions.getTxtByKey("FormLineOrder_function_del").Substring(0, 1);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike InitOrderBox, this clears only the action and the validity selection. Volume,
        /// price type and offset keep their values.
        /// </summary>
        public void CleanAction()
        {
            this.IsChangeValueOnControls = false;
            this.ChangeActionButton(null);
            this.cbGoOnTime.SelectedIndex = 1;
            this.IsChangeValueOnControls = true;
        }

        /// <summary>
        /// The SmartOrder codes are 1-based. For example, OrderPriceType 2 selects index 1, which
        /// enables the offset editor, and GoOnOption 0 becomes index -1, which clears the WinForms
        /// selection.
        /// </summary>
        public void SetOrder(OrderHelper.SmartOrder order)
        {
            this.IsChangeValueOnControls = false;
            this.nudVolume.Value = order.OrderVolume;
            this.nudPriceFloat.Value = order.OrderPriceFloat;
            this.cbPriceType.SelectedIndex = order.OrderPriceType - 1;
            this.cbGoOnTime.SelectedIndex = order.GoOnOption - 1;
            // An OrderFunction outside 1 to 4 matches no case, so the previously highlighted
            // button and DrawLineState stay unchanged.
            switch (order.OrderFunction)
            {
                case 1:
                    this.ChangeActionButton(this.btnBuy);
                    break;
                case 2:
                    this.ChangeActionButton(this.btnSell);
                    break;
                case 3:
                    this.ChangeActionButton(this.btnClose);
                    break;
                case 4:
                    this.ChangeActionButton(this.btnOppo);
                    break;
            }
            this.IsChangeValueOnControls = true;
        }

        /// <summary>
        /// Collapsing saves the current Width in Tag, then shrinks the form by the distance from
        /// cbPriceType to btnExpand. With the designer positions that is 289 - 113 = 176, so 520
        /// becomes 344. Expanding reads the saved width back from Tag, so it relies on a collapse
        /// having happened first.
        /// </summary>
        private void FitLocations()
        {
            if (IsExpand)
            {
                this.btnExpand.Text = "<";
                this.Width = this.Tag.ToString().Int();
            }
            else
            {
                this.btnExpand.Text = ">";
                this.Tag = this.Width;
                this.Width = this.Width - (this.btnExpand.Left - this.cbPriceType.Left);
            }
            this.cbPriceType.Visible =
                this.label1.Visible =
                    this.nudPriceFloat.Visible = IsExpand;
        }

        /// <summary>
        /// A null ActionButton gives 0. Buy, sell, close and reverse give 1 to 4, and remove gives
        /// -1.
        /// </summary>
        private int GetAction()
        {
            int action = 0;
            if (ActionButton != null)
            {
                if (this.ActionButton == this.btnBuy)
                {
                    action = 1;
                }
                else if (this.ActionButton == this.btnSell)
                {
                    action = 2;
                }
                else if (this.ActionButton == this.btnClose)
                {
                    action = 3;
                }
                else if (this.ActionButton == this.btnOppo)
                {
                    action = 4;
                }
                else if (this.ActionButton == this.btnRemove)
                {
                    action = -1;
                }
                else
                {
                    throw new ArgumentException("missing action.");
                }
            }
            return action;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // When the argument is not a FormClosingEventArgs, fe is null and the close is always
            // cancelled.
            FormClosingEventArgs fe = e as FormClosingEventArgs;
            if (fe != null && (fe.CloseReason == CloseReason.ApplicationExitCall || fe.CloseReason == CloseReason.WindowsShutDown))
            {
                return;
            }
            // Cancelled after the base call, so closing only hides the panel whatever other
            // handlers decided, except on application exit or system shutdown.
            e.Cancel = true;
            this.Hide();
        }
        private void btnBuy_Click(object sender, EventArgs e)
        {
            this.ChangeActionButtonNew(this.btnBuy);
            // Set after ChangeActionButtonNew has run, so OnValueNewChanged handlers still see the
            // previous hooking value.
            m_isHooking = true;
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            this.ChangeActionButtonNew(this.btnSell);
            m_isHooking = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.ChangeActionButtonNew(this.btnClose);
            m_isHooking = true;
        }

        private void btnOppo_Click(object sender, EventArgs e)
        {
            this.ChangeActionButtonNew(this.btnOppo);
            m_isHooking = true;
        }

        /// <summary>
        /// Public so that outside code can choose the remove action. Action then reads -1.
        /// </summary>
        public void btnRemove_Click(object sender, EventArgs e)
        {
            this.ChangeActionButtonNew(this.btnRemove);
            m_isHooking = true;
        }

        /// <summary>
        /// Programmatic counterpart of ChangeActionButtonNew. It does the same recolouring and
        /// state update but raises no OnValueNewChanged.
        /// </summary>
        private void ChangeActionButton(ZDButton activeBtn)
        {
            // Every button goes back to Black first, so at most one button carries
            // ActiveButtonColor. If btnOppo's colour actually changes, btnOppo_ForeColorChanged
            // runs.
            this.btnBuy.ForeColor = Color.Black;
            this.btnSell.ForeColor = Color.Black;
            this.btnClose.ForeColor = Color.Black;
            this.btnOppo.ForeColor = Color.Black;
            this.btnRemove.ForeColor = Color.Black;
            if (activeBtn != null)
            {
                activeBtn.ForeColor = this.ActiveButtonColor;
            }
            this.ActionButton = activeBtn;
            if (activeBtn == null)
            {
                this.DrawLineState = BaseLib.DrawLineState.None;
            }
            else
            {
                if (this.DrawLineState == BaseLib.DrawLineState.None)
                {
                    this.DrawLineState = BaseLib.DrawLineState.Create;
                }
            }
        }

        //私有方法 -- 改变Action的样式
        private void ChangeActionButtonNew(ZDButton activeBtn)
        {
            this.btnBuy.ForeColor = Color.Black;
            this.btnSell.ForeColor = Color.Black;
            this.btnClose.ForeColor = Color.Black;
            this.btnOppo.ForeColor = Color.Black;
            this.btnRemove.ForeColor = Color.Black;
            if (activeBtn != null)
            {
                activeBtn.ForeColor = this.ActiveButtonColor;
            }
            this.ActionButton = activeBtn;
            // Called after ActionButton is set and before DrawLineState changes, for every click
            // including remove.
            this.NoticeNew();
            if (activeBtn == null)
            {
                this.DrawLineState = BaseLib.DrawLineState.None;
            }
            else
            {
                if (this.DrawLineState == BaseLib.DrawLineState.None)
                {
                    this.DrawLineState = BaseLib.DrawLineState.Create;
                }
            }
        }

        private void Notice()
        {
            if (IsChangeValueOnControls == true)
            {
                OnValueChanged(this, EventArgs.Empty);
            }
        }
        private void NoticeNew()
        {
            // Unlike Notice, this ignores IsChangeValueOnControls.
            if (OnValueNewChanged != null)
            {
                OnValueNewChanged(this, EventArgs.Empty);
            }
        }
        private void NoticeOut()
        {
            // Only sets the hooking flag and raises no event.
            m_isHooking = true;
        }

        private void NudVolume_ValueChanged(object sender, EventArgs e)
        {
        }

        private void nudPriceFloat_ValueChanged(object sender, EventArgs e)
        {
        }

        private void cbGoOnTime_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Index 0 disables the offset editor and index 1 enables it. Any other index, such as -1,
        /// leaves the editor as it was. PriceFloat still returns the stored value while the editor
        /// is disabled.
        /// </summary>
        private void cbPriceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //市价
            if (cbPriceType.SelectedIndex == 0)
            {
                nudPriceFloat.Enabled = false;
            }
            //限价
            if (cbPriceType.SelectedIndex == 1)
            {
                nudPriceFloat.Enabled = true;
            }
        }

        private void btnExpand_Click(object sender, EventArgs e)
        {
            this.IsExpand = !this.IsExpand;
            this.FitLocations();
        }

        private void Btn_GotFocus(object sender, EventArgs e)
        {
            this.nudVolume.Focus();
        }

        /// <summary>
        /// The colour is compared only when btnOppo's own colour changes. When reverse is selected,
        /// DarkRed differs from Black and the volume editor is disabled. When btnOppo returns to
        /// Black, it matches the still-black buy or sell button and the editor is enabled. Any
        /// exception here is swallowed.
        /// </summary>
        private void btnOppo_ForeColorChanged(object sender, EventArgs e)
        {
            try
            {
                this.nudVolume.Enabled = this.btnOppo.ForeColor == this.btnBuy.ForeColor ||
                                         this.btnOppo.ForeColor == this.btnSell.ForeColor;
            }
            catch (Exception)
            {

            }
        }

        private void FormDrawOrder_Load(object sender, EventArgs e)
        {
            try
            {
                // Each child is centred vertically by making its top margin half of the leftover
                // height. A 28-pixel button in the 42-pixel panel gets 7, and a 12-pixel label
                // gets 15.
                foreach (var item in panel_container.Controls)
                {
                    if (item is Control)
                    {
                        var item1 = item as Control;
                        item1.Margin = new Padding(item1.Margin.Left, (panel_container.Height - item1.Height) / 2, item1.Margin.Right, item1.Margin.Bottom);
                    }
                }
                //基于文字大小更换对应宽度
                var width = this.btnOppo.Right + this.btnOppo.Margin.Right + this.btnRemove.Margin.Left + this.btnRemove.Width + this.btnRemove.Margin.Right + 10;
                // With the designer values this is 450 + 3 + 20 + 29 + 3 + 10 = 515, so the form
                // ends just past the remove button.
                this.Width = width;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only OnClosing hides the form. This override just keeps the close cancelled outside
            // application exit and system shutdown.
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.ApplicationExitCall || e.CloseReason == CloseReason.WindowsShutDown)
            {
                return;
            }
            e.Cancel = true;//先屏蔽掉，避免fenshigraph 关闭时自动关闭
        }
        /// <summary>
        /// The single shared panel. The constructor is private, and both closing overrides cancel
        /// the close except on application exit or system shutdown, so this one instance is hidden
        /// and shown again rather than rebuilt.
        /// </summary>
        public static readonly FormDrawOrder Instance = new FormDrawOrder();
    }
}
