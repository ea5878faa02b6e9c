/*
 * Lets the user pick option contracts and passes them to whichever opener windows are set. On Load
 * the futures list is narrowed once to entries with an option type. Fill then rebinds the list box
 * on every keystroke in the code box. OK forwards each selected contract to marketList and main,
 * then saves through marketList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;

namespace FenneLio
{
    /// <summary>
    /// 选择期权: lists the option contracts among the futures (those with an option type), filtered
    /// by the typed code; OK hands each selected one to the window that opened it, the watchlist
    /// (marketList, which then saves its list) or the contract chooser (main).
    /// </summary>
    public class FormSelectOption : ZDBaseForm
    {
        /// <summary>the option list's key among the market windows</summary>
        public const int FORM_KEY = 2031;

        /// <summary>
        /// Set by the caller. Either, both or neither may be set, and OK skips a null one through
        /// the null-conditional calls.
        /// </summary>
        public FormMarketSelfList marketList;
        public FormSelectHeYue main;

        private readonly TextBox textBox_Code = new TextBox();
        private readonly ListBox listBox_Option = new ListBox();
        private readonly Button button_OK = new Button();
        private readonly Button button_Cancel = new Button();
        /// <summary>
        /// Stays empty until Load runs, so a Fill before then shows nothing.
        /// </summary>
        private List<StockInfo> options = new List<StockInfo>();

        public FormSelectOption()
        {
            Text = GlobalFunctions.getTxtByKey("FormSelectOption");
            Size = new Size(360, 420);
            StartPosition = FormStartPosition.CenterParent;
            textBox_Code.Dock = DockStyle.Top;
            listBox_Option.Dock = DockStyle.Fill;
            // Several rows can be selected, which is why OK loops over SelectedItems.
            listBox_Option.SelectionMode = SelectionMode.MultiExtended;
            listBox_Option.DisplayMember = "code";
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            button_OK.Text = GlobalFunctions.getTxtByKey("Common_OK");
            button_Cancel.Text = GlobalFunctions.getTxtByKey("Common_Cancel");
            buttons.Controls.Add(button_Cancel);
            buttons.Controls.Add(button_OK);
            Controls.Add(listBox_Option);
            Controls.Add(textBox_Code);
            Controls.Add(buttons);
            textBox_Code.TextChanged += (s, e) => Fill();
            button_OK.Click += button_OK_Click;
            button_Cancel.Click += (s, e) => Close();
            Load += (s, e) =>
            {
                // The global list is read only here, so contracts added later appear only after
                // the form is reopened.
                options = GlobalValues.AllMarketInfoListFutures.Where(p => p != null && !string.IsNullOrEmpty(p.FOptionType)).ToList();
                Fill();
            };
        }

        private void Fill()
        {
            string code = textBox_Code.Text.Trim();
            // Blank trimmed text shows every option. Otherwise the match is a case-insensitive
            // substring test, so typing "c" keeps code "XC01". A null code counts as empty and
            // matches only a blank filter.
            listBox_Option.DataSource = options.Where(p => code.Length == 0 || (p.code ?? "").IndexOf(code, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (StockInfo stock in listBox_Option.SelectedItems.Cast<StockInfo>().ToList())
                {
                    marketList?.addOneStock(stock);
                    main?.addOneStock(stock);
                }
                // Saves once, after all selections have been added.
                marketList?.saveSelectOptionData();
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open, and any stocks added before the failure remain added.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
