/*
 * A search box control that pairs a stock auto-match editor with a switch panel holding a label
 * and an on/off picture; the panel starts hidden. A global keyboard hook started in the
 * constructor can pull focus into the editor when a letter or digit key is pressed while the
 * owning form holds focus. When the editor reports a stock with a code, it becomes the global
 * current selection, a market message event is raised and the box is cleared. The layout is
 * recomputed on size, first visibility and label text changes. RstLayoutByMode applies colours,
 * images and localized text, and its label text change in turn triggers a resize.
 */
using System;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraGrid.Views.Grid;
using BaseLib.UITools;
using System.Drawing;

namespace BaseLib.UITools
{
    public partial class SmartSearchTool : ZDBaseUserControl
    {
        bool isSmartMode = true;
        KeyboardHook k_hook;

        public bool IsSmartMode
        {
            get            {
                return false;
            }
            set
            {
                this.isSmartMode = value;
            }
        }

        /// <summary>
        /// Reads and writes go straight to the inner editor, so the control's own Text is never
        /// stored separately.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.zdSearchInput.Text;
            }
            set
            {
                this.zdSearchInput.Text = value;
            }
        }

        private bool isLoaded = false;


        public SmartSearchTool()
        {
            InitializeComponent();

            // The hook sees keystrokes for the whole application, so the Disposed handler below
            // must detach the handler and stop the hook, or key events would keep reaching a
            // disposed control.
            k_hook = new KeyboardHook();
            k_hook.KeyDownEvent+=new KeyEventHandler(hook_KeyDown);
            k_hook.Start();
            this.Disposed += (s, e) =>
            {
                k_hook.KeyDownEvent -= new KeyEventHandler(hook_KeyDown);
                k_hook.Stop();
            };

        }

        void hook_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the form that holds focus reacts, and only outside the global input mode. Codes
            // 48 to 57 are the top-row digits, 96 to 105 the numeric keypad digits and 65 to 90
            // the letters A to Z; any other key is left alone.
            if (this.IsSmartMode && !GlobalValues.isInputMode && this.FindForm().ContainsFocus)
            {
                if (e.KeyValue >= 48 && e.KeyValue <= 57)
                {
                    // Focusing this control runs OnGotFocus, which hands focus on to the editor.
                    this.Focus();
                    return;
                }
                if (e.KeyValue >= 96 && e.KeyValue <= 105)
                {
                    this.Focus();
                    return;
                }
                if (e.KeyValue >= 65 && e.KeyValue <= 90)
                {
                    this.Focus();
                    return;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // isLoaded limits this to the first time the control becomes visible, when a Graphics
            // can measure text at its real size.
            if (!isLoaded && this.Visible)
            {
                isLoaded = true;
                this.RstCtrlSize();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.zdSearchInput.Focus();
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.RstCtrlSize();
        }

        private void lblSmartMode_TextChanged(object sender, EventArgs e)
        {
            this.RstCtrlSize();
        }

        private void zdSearchInput_ValueChanged(object sender, StockInfo stock)
        {
            // A missing stock or empty code means no real match, so nothing is published and the
            // text is kept.
            if (stock == null || stock.code.IsNull())
            {
                return;
            }
            GlobalValues.currSelectedStockInfo = stock;
            ZDBaseUserControl.TriggerEvent(this, InfoType.Market_Send_Message_OpenPicMinute, null);
            // The text is cleared after the event so the box is ready for the next search.
            this.zdSearchInput.Text = null;
        }

        private void picOnOff_Click(object sender, EventArgs e)
        {
            this.IsSmartMode = !this.IsSmartMode;
            this.RstLayoutByMode();
        }
        public void SendKey(KeyEventArgs e)
        {
            this.zdSearchInput.SendKey(e);
        }

        public void RstControlColor()
        {
            this.RstLayoutByMode();
        }

        private void RstCtrlSize()
        {
            Graphics g = this.CreateGraphics();
            // Panel width is the measured label width plus 10 pixels of slack plus the picture
            // width; with a 40-pixel picture and a label measuring 55, that gives 105. The editor
            // then gets the remainder, 260 − 105 = 155 at the default size.
            this.pnlSwitch.Width = (int)g.MeasureString(this.lblSmartMode.Text, this.lblSmartMode.Font).Width + 10 + this.picOnOff.Width;
            this.zdSearchInput.Width = this.Width - this.pnlSwitch.Width;
            // The Graphics comes from CreateGraphics and is owned here, so it is disposed once
            // measuring is done.
            g.Dispose();
        }

        private void RstLayoutByMode()
        {
            if (this.IsSmartMode)
            {
                this.picOnOff.Image = GlobalValues.Smart_On;
            }
            else
            {
                this.picOnOff.Image = GlobalValues.Smart_Off;
            }
            this.lblSmartMode.ForeColor = GlobalValues.MainMenuFontColor;
            this.lblSmartMode.BackColor = GlobalValues.SystemColorConfig.MainMenuBackColor;

            this.picOnOff.SizeMode = PictureBoxSizeMode.CenterImage;
            // Setting the label text raises lblSmartMode_TextChanged, which resizes the panel to
            // fit the localized string.
            this.lblSmartMode.Text = GlobalFunctions.getTxtByKey("Common_SMART_SEARCH");
            this.zdSearchInput.RefreshStyle(true);
            this.zdSearchInput.RefreshStyle(GlobalValues.SystemColorConfig.MainMenuBackColor, GlobalValues.SystemColorConfig.DefaultForeColor);
            this.zdSearchInput.Properties.NullText = "panel_buttons_button_quickSearch".ResourceValue();
        }

        private void PromptInfo()
        {
            string key = "";
            string msg = "";
            if (this.isSmartMode)
            {
                key = "Common_PromptWhenSmartSwitchOn";
                msg = GlobalFunctions.getTxtByKey("Msg_Content_100728");
            }
            else
            {
                key = "Common_PromptWhenSmartSwitchOff";
                msg = GlobalFunctions.getTxtByKey("Msg_Content_100729");
            }
            string ifShow = GlobalFunctions.getIniValueFromDic("common", key, GlobalValues.SelfParamSetConfig);
            if (ifShow != "1")
            {
                string title = GlobalFunctions.getTxtByKey("Msg_Title_200000");
                string checkInfo = GlobalFunctions.getTxtByKey("tableLayoutPanel_Msg_checkBox_nitice_msg_flag");
                var diaResult = MessageBoxEx.Show(title, msg, checkInfo, true, false, 80);
                if (diaResult.DialogResult == DialogResult.OK && diaResult.Checked)
                {
                    GlobalFunctions.updateDictionaryValue("common", key, "1", GlobalValues.SelfParamSetConfig, true);
                }
            }
        }
    }
}
