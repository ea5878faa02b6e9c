/*
 * Runs a settings dialog with a menu of labels on the left. Clicking a label creates a borderless
 * child form for that page, or reuses it, and shows it in panel1. Every page gets the same cloned
 * ParameterConfig, and formDic caches each page under its label so its edits survive switching.
 * Saving runs Check on each cached page that implements ISave, then Save on each, then RepeatCheck
 * on the config, and only then copies chosen config values into GlobalValues. Closing closes every
 * cached page and returns DialogResult.OK if a save succeeded, otherwise No.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace IxviVel.ParameterSetting
{
    public partial class FormSetting : ZDBaseForm
    {
        /// <summary>
        /// Pages edit this clone rather than GlobalValues.ParameterConfig. The one instance is
        /// handed to every page, so all pages write into the same config.
        /// </summary>
        private ParameterConfig config = GlobalValues.ParameterConfig.Clone();

        /// <summary>
        /// This is the label whose page is shown. It stays null until Load simulates the first
        /// click.
        /// </summary>
        private ZDLabelControl selectedItem;

        /// <summary>
        /// Holds the pages created so far, keyed by menu label. Only pages the user has opened are
        /// here, so checkData, save and closing act on those alone.
        /// </summary>
        private Dictionary<ZDLabelControl, Form> formDic = new Dictionary<ZDLabelControl, Form>();

        /// <summary>
        /// Set by a successful save and turned into the dialog result when the form closes.
        /// </summary>
        private bool isUpdated = false;

        public FormSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Controls docked Top stack with the last one added on top, so these four show in reverse
        /// order with the orders item first. Load relies on that last-added item.
        /// </summary>
        private void InitMenuItem()
        {
            try
            {
                CreateMenuItem("tabControl_StockParamSet_tabPage_QuickOrder".ResourceValue());
                CreateMenuItem("tabControl_common_tabPage_notice".ResourceValue());    //提醒
                CreateMenuItem("tabControl_common_tabPage_cancel".ResourceValue());     //撤单
                CreateMenuItem("tabControl_common_tabPage_orders".ResourceValue());    //委托
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds one menu label. Its Text is also what MenuItem_Click compares with resource
        /// values to pick the page class, so it must come from the same resource keys.
        /// </summary>
        private void CreateMenuItem(string text)
        {
            try
            {
                var lable = new ZDLabelControl();
                lable.Text = text;
                lable.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
                lable.Dock = DockStyle.Top;
                lable.Font = ZDFontConfig.FontDefault.Font9;
                lable.Location = new System.Drawing.Point(0, 0);
                lable.Size = new System.Drawing.Size(90, 28);
                lable.AutoSize = false;
                lable.Height = 44;
                lable.TabIndex = 26;
                lable.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
                lable.Padding = new Padding(20, 15, 20, 15);
                lable.Click += this.MenuItem_Click;
                lable.MouseEnter += this.MenuItem_MouseEnter;
                lable.MouseLeave += this.MenuItem_MouseLeave;
                this.panel_itemContainer.Controls.Add(lable);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Switches the visible page. It resets the old label's colour, gives the new label the
        /// content panel's colour, then fetches or creates the page and swaps it into panel1.
        /// Clicking the label that is already selected does nothing. checkData also calls this with
        /// a label to bring a failing page into view.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var label = sender as ZDLabelControl;
                if (label == null || label == this.selectedItem)
                    return;

                if (this.selectedItem != null)
                    this.selectedItem.BackColor = SystemColorConfig.ItemContainerBackColor;

                this.selectedItem = label;
                this.selectedItem.BackColor = this.panel1.BackColor;

                Form form = null;
                if (this.formDic.ContainsKey(label))
                {
                    form = this.formDic[label];
                }
                else
                {
                    // The page class is chosen by comparing the label text with localized resource
                    // values. Text that matches none leaves form null, and the method returns
                    // after the highlight has already moved.
                    var menuText = selectedItem.Text;
                    if (menuText == "tabControl_common_tabPage_orders".ResourceValue())
                    {
                        form = new FormSettingCommon(this.label_msg, this.config);
                    }
                    else if (menuText == "tabControl_common_tabPage_cancel".ResourceValue())
                    {
                        form = new FormSettingCancel(this.label_msg, this.config);
                    }
                    else if (menuText == "tabControl_common_tabPage_notice".ResourceValue())
                    {
                        form = new FormSettingNotice(this.label_msg, this.config);
                    }
                    else if (menuText == "tabControl_StockParamSet_tabPage_QuickOrder".ResourceValue())
                    {
                        form = new FormSettingQuickOrder(this.label_msg, this.config);
                    }

                    if (form != null)
                    {
                        // A form that is not top level, has no border and is docked to fill can be
                        // hosted as a child control inside panel1.
                        form.TopLevel = false;
                        form.Dock = DockStyle.Fill;
                        form.FormBorderStyle = FormBorderStyle.None;
                        this.formDic[label] = form;
                    }
                }

                if (form == null)
                    return;

                // Clear only detaches the previous page from panel1. The page stays in formDic, so
                // its state is kept for the next visit and for checkData and Save.
                this.panel1.Controls.Clear();
                this.panel1.Controls.Add(form);
                form.Show();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                var label = sender as ZDLabelControl;
                if (label == null)
                    return;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Restores the container colour when the mouse leaves any label except the selected one,
        /// which keeps its highlight.
        /// </summary>
        private void MenuItem_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                var label = sender as ZDLabelControl;
                if (label == null || label == this.selectedItem)
                    return;

                label.BackColor = SystemColorConfig.ItemContainerBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the menu and selects Controls[Count - 1], the last-added orders label, so its
        /// page shows on opening. For any language other than en-US the form becomes 160 pixels
        /// narrower. The buttons are then placed from the right edge of the bottom panel. Save sits
        /// both button widths plus 50 in from that edge, and close sits 15 to the right of save.
        /// Example for en-US with a 1054-wide panel and 80-wide buttons: save.X = 1054 - 80 - 80 -
        /// 50 = 844, close.X = 844 + 80 + 15 = 939, and Y = (52 - 28) / 2 = 12.
        /// </summary>
        private void FormSetting_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitMenuItem();
                this.panel_itemContainer.BackColor = SystemColorConfig.ItemContainerBackColor;
                MenuItem_Click(this.panel_itemContainer.Controls[this.panel_itemContainer.Controls.Count - 1], null);

                if (GlobalValues.currentLanguage != "en-US")
                {
                    this.Width = this.Width - 160;
                }
                this.button_save.Location = new System.Drawing.Point(this.panel_FormParamSet_btn.Width - this.button_save.Width - this.button_close.Width - 50, (this.panel_FormParamSet_btn.Height - this.button_save.Height) / 2);
                this.button_close.Location = new System.Drawing.Point(this.button_save.Right + 15, this.button_save.Location.Y);
                this.button_save.Focus();
                this.Text = "FormParameterSetting_Title".ResourceValue();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Focus set during Load happens before the window is visible, so the save button is
        /// focused again once the form is shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            this.button_save.Focus();
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("参数设置窗体关闭按钮操作");
            this.Close();
        }

        /// <summary>
        /// Runs Check on each cached page that implements ISave, in dictionary order. At the first
        /// failure it switches to that page through MenuItem_Click and returns false. Pages that do
        /// not implement ISave count as passing.
        /// </summary>
        public bool checkData()
        {
            try
            {
                foreach (var form in this.formDic.Keys)
                {
                    var save = this.formDic[form] as ISave;
                    if (save != null && !save.Check())
                    {
                        this.MenuItem_Click(form, null);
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

        /// <summary>
        /// The order matters. Every page must pass Check before any Save writes into config, and
        /// RepeatCheck then checks the combined config. If RepeatCheck fails, a message box is
        /// shown and nothing reaches GlobalValues, although the pages have already saved into the
        /// clone.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.checkData())
                    return;
                foreach (var form in this.formDic.Keys)
                {
                    var save = this.formDic[form] as ISave;
                    if (save != null)
                        save.Save();
                }

                if (!config.RepeatCheck())
                {
                    ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100850");
                    return;
                }

                // needReloadInnerHoldFlag is raised only when the setting changes. For example, a
                // stored true followed by a new false sets it, while true followed by true leaves
                // it as it was. This method never clears it.
                if (config.Common.InnerHoldTwoRecord)
                {
                    if (!GlobalValues.isInnerHoldTwoRecordFlag)
                        GlobalValues.needReloadInnerHoldFlag = true;
                    GlobalValues.isInnerHoldTwoRecordFlag = true;
                }
                else
                {
                    if (GlobalValues.isInnerHoldTwoRecordFlag)
                        GlobalValues.needReloadInnerHoldFlag = true;
                    GlobalValues.isInnerHoldTwoRecordFlag = false;
                }

                //单击委托
                GlobalValues.ClickOrderMultiFlag = config.Common.ClickOrderMultiOpen;

                //使用代码自动选择
                GlobalValues.WeiTuoPriceAutoSelectDigit = int.Parse(config.Common.AutoSelectDigit);

                //是否启用单一买卖按钮
                GlobalValues.isUseSingleTradeBtn = config.Common.DoOrderOneButton;

                //上下键平移
                GlobalValues.Normal_UpDown_Equal_Tab_Flag = config.Common.UpDownEqualTab;
                //左右键平移
                GlobalValues.Normal_LeftRight_Equal_Tab_Flag = config.Common.LeftRightEqualTab;
                //公共自选参数设置参数
                GlobalValues.SelfParamSetConfig = config.ConfigDic;

                // Marks the save, so closing later returns DialogResult.OK even if the user
                // answers No here.
                isUpdated = true;
                // Yes closes the dialog at once. No keeps it open for more edits.
                if (MessageBox.Show("FormParamSet_Save_Success".ResourceValue(), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Closes every cached page, then reports OK if a save happened while this form was open,
        /// otherwise No.
        /// </summary>
        private void FormSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                foreach (var item in this.formDic.Keys)
                {
                    formDic[item].Close();
                }
                GlobalFunctions.logOperation("参数设置窗体关闭操作");
                if (isUpdated)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
