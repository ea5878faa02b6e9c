/*
 * Builds a Windows Forms dialog that shows a strategy's fields, fills them from an existing
 * StrategyCombination or with defaults, and turns them back into a StrategyCombination on save.
 * The constructor builds a four-column table one row at a time, then loads the fields. Save calls
 * BuildStrategy, which checks the fields in order and stops at the first failure with a message
 * key. Otherwise it derives the account string, key, price-type detail and decimal places, and
 * makes one StrategyDetailDef per filled leg. The result is raised through InfoHandler as
 * Strategy_Set and the form closes; strategyId is the only state carried from construction to
 * saving.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
    /// <summary>
    /// The strategy creator FormStrategy opens when strategies run on the strategy server
    /// (GlobalValues.isStrategyOnLocalFlag off): code, name, two or three legs (contract, direction,
    /// quantity), difference or ratio, the price formula, the price step and the largest order.
    /// Saving hands the strategy to FormMain (1201, Strategy_Set) as the other creators do.
    /// </summary>
    public class FormStrategyCreateSimple : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Returned by GetFromKey as this form's identity.
        /// </summary>
        public const int FORM_KEY = 1050;

        /// <summary>
        /// Holds whatever setAddKey was last given; -1 until then.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Key of the strategy being edited; empty means BuildStrategy derives a new key from the
        /// account string and the strategy code.
        /// </summary>
        private string strategyId = "";
        private readonly TextBox txt_strategyCode = new TextBox();
        private readonly TextBox txt_strategyName = new TextBox();
        private readonly RadioButton rdo_difference = new RadioButton();
        private readonly RadioButton rdo_parity = new RadioButton();
        private readonly TextBox txt_formula = new TextBox();
        private readonly TextBox txt_minChange = new TextBox();
        private readonly TextBox txt_maxOrderNum = new TextBox();
        /// <summary>
        /// Three parallel arrays: index i of each holds the contract, direction and quantity of leg
        /// i, so they must stay the same length.
        /// </summary>
        private readonly TextBox[] txt_code = { new TextBox(), new TextBox(), new TextBox() };
        private readonly ComboBox[] cmb_direction = { new ComboBox(), new ComboBox(), new ComboBox() };
        private readonly TextBox[] txt_quantity = { new TextBox(), new TextBox(), new TextBox() };

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// A null strategy gives a blank form; otherwise the form shows the strategy, and with
        /// isChangeMonth it is saved as a new one (its legs are meant to be rolled by hand).
        /// </summary>
        public FormStrategyCreateSimple(StrategyCombination strategy, bool isChangeMonth)
        {
            Text = "新增策略";
            StartPosition = FormStartPosition.CenterParent;
            Width = 460;
            Height = 420;
            // Four columns match AddRow, which adds exactly four controls per call, so each call
            // fills one row from left to right.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, AutoSize = true };
            AddRow(table, "策略代码", txt_strategyCode, "策略名称", txt_strategyName);
            rdo_difference.Text = "价差";
            rdo_parity.Text = "价比";
            // Both radio buttons sit in the same table, so WinForms keeps them mutually exclusive;
            // difference is the default.
            rdo_difference.Checked = true;
            AddRow(table, "价差类型", rdo_difference, "", rdo_parity);
            AddRow(table, "价差公式", txt_formula, "最小变动价位", txt_minChange);
            AddRow(table, "最大报单", txt_maxOrderNum, "", new Label());
            for (int i = 0; i < txt_code.Length; i++)
            {
                cmb_direction[i].DropDownStyle = ComboBoxStyle.DropDownList;
                // Item order matters: index 0 maps to direct 1 and index 1 to direct 2, both when
                // loading and in BuildStrategy.
                cmb_direction[i].Items.AddRange(new object[] { GlobalConstants.TRADE_BUYSALE_BUY, GlobalConstants.TRADE_BUYSALE_SALE });
                AddRow(table, "合约" + (i + 1), txt_code[i], "方向/手数", LegPanel(i));
            }
            var btn_save = new Button { Text = "保存" };
            var btn_cancel = new Button { Text = "取消" };
            btn_save.Click += (s, e) => Save();
            btn_cancel.Click += (s, e) => Close();
            AddRow(table, "", btn_save, "", btn_cancel);
            Controls.Add(table);

            if (strategy == null)
            {
                txt_formula.Text = "p1-p2";
                for (int i = 0; i < txt_code.Length; i++)
                {
                    // A blank form defaults leg 1 to the first direction and the other legs to the
                    // second; only legs 1 and 2 get quantity 1, so leg 3 starts unused.
                    cmb_direction[i].SelectedIndex = i == 0 ? 0 : 1;
                    txt_quantity[i].Text = i < 2 ? "1" : "";
                }
                return;
            }
            // Clearing the key when isChangeMonth is set makes BuildStrategy create a new key
            // rather than overwrite the loaded strategy.
            strategyId = isChangeMonth ? "" : strategy.fKeyId;
            txt_strategyCode.Text = strategy.fCode;
            txt_strategyName.Text = strategy.fName;
            // Only priceTypeReal 2 shows as ratio; any other value shows as difference.
            rdo_difference.Checked = strategy.priceTypeReal != 2;
            rdo_parity.Checked = strategy.priceTypeReal == 2;
            txt_formula.Text = strategy.priceFormula;
            txt_minChange.Text = strategy.minChangePrice.ToString();
            txt_maxOrderNum.Text = strategy.maxNum.ToString();
            for (int i = 0; i < txt_code.Length; i++)
            {
                // Rows beyond selfList's count, or a null selfList, get a blank contract and
                // quantity with the default direction.
                StrategyDetailDef leg = strategy.selfList != null && i < strategy.selfList.Count ? strategy.selfList[i] : null;
                txt_code[i].Text = leg == null ? "" : leg.code;
                cmb_direction[i].SelectedIndex = leg == null ? (i == 0 ? 0 : 1) : (leg.direct == 1 ? 0 : 1);
                txt_quantity[i].Text = leg == null ? "" : leg.quantity.ToString();
            }
        }

        private Panel LegPanel(int i)
        {
            // Puts the direction box and quantity box together in the fourth cell of a leg row.
            var panel = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(0) };
            cmb_direction[i].Width = 50;
            txt_quantity[i].Width = 60;
            panel.Controls.Add(cmb_direction[i]);
            panel.Controls.Add(txt_quantity[i]);
            return panel;
        }

        private static void AddRow(TableLayoutPanel table, string caption1, Control control1, string caption2, Control control2)
        {
            table.Controls.Add(new Label { Text = caption1, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control1);
            table.Controls.Add(new Label { Text = caption2, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control2);
        }

        /// <summary>
        /// The strategy the form's fields describe, or null with the resource key of the first
        /// field that is wrong: the code, at least two legs whose contracts are loaded, each with a
        /// positive whole quantity, a formula naming p1 and p2, a positive price step.
        /// </summary>
        public StrategyCombination BuildStrategy(out string msgKey)
        {
            msgKey = null;
            if (GlobalFunctions.isNull(txt_strategyCode.Text))
            {
                msgKey = "Msg_Content_100476";
                return null;
            }
            var legs = new List<KeyValuePair<int, StockInfo>>();
            for (int i = 0; i < txt_code.Length; i++)
            {
                string code = txt_code[i].Text.Trim();
                // Blank rows are skipped, so any leg can be left empty; with rows 1 and 3 filled,
                // legs keeps row keys 0 and 2.
                if (code == "")
                {
                    continue;
                }
                // Foreign futures are tried first, then domestic futures, then spot gold; the
                // first match wins.
                StockInfo stock = GlobalFunctions.getStockInfoFutures(code) ?? GlobalFunctions.getStockInfoFuturesInner(code) ?? GlobalFunctions.getStockInfoSpotGold(code);
                if (stock == null || !GlobalFunctions.IsInteger(txt_quantity[i].Text) || GlobalFunctions.PaseInt(txt_quantity[i].Text) <= 0)
                {
                    // An unknown contract and a quantity that isn't a positive whole number get
                    // different keys; an unknown contract is reported before its quantity.
                    msgKey = stock == null ? "Msg_Content_100036" : "Msg_Content_100503";
                    return null;
                }
                legs.Add(new KeyValuePair<int, StockInfo>(i, stock));
            }
            string formula = txt_formula.Text.Trim().ToLower();
            // Legs are counted only after every filled row has passed its own checks, so a bad row
            // is reported before a missing second leg.
            if (legs.Count < 2 || formula.IndexOf("p1") < 0 || formula.IndexOf("p2") < 0)
            {
                msgKey = legs.Count < 2 ? "Msg_Content_100036" : "Msg_Content_100478";
                return null;
            }
            // Any step that parses to zero or less is rejected here.
            decimal minChange = GlobalFunctions.PaseDecimal(txt_minChange.Text);
            if (minChange <= 0)
            {
                msgKey = "Msg_Content_100488";
                return null;
            }

            StrategyCombination info = new StrategyCombination();
            info.setType = "2";
            // Built from the distinct markets of the legs, not from their row order.
            info.userId = GetUserId(legs.Select(x => x.Value.MarketType));
            info.fCode = txt_strategyCode.Text.Trim();
            // For a new strategy, account "1,U" and code "S1" give key "1,U~S1"; an edited one
            // keeps its loaded key.
            info.fKeyId = GlobalFunctions.isNull(strategyId) ? info.userId + "~" + info.fCode : strategyId;
            info.fName = txt_strategyName.Text.Trim();
            info.priceTypeReal = rdo_difference.Checked ? 1 : 2;
            // The formula is stored trimmed and lower-cased; for example "P2/P1" with ratio gives
            // detail type 3 + 1 = 4.
            info.priceFormula = formula;
            // 1/2 (difference) and 3/4 (ratio) tell whether p1 comes before p2 in the formula.
            info.priceTypeDetailTypeReal = (info.priceTypeReal == 1 ? 1 : 3) + (formula.IndexOf("p1") > formula.IndexOf("p2") ? 1 : 0);
            info.minChangePrice = minChange;
            info.maxNum = GlobalFunctions.PaseInt(txt_maxOrderNum.Text);
            // Counts the decimals of the step without trailing zeros: 0.50 gives "50", trimmed to
            // "5", so 1; a step of 5 has no point and gives 0.
            info.dotLen = minChange.ToString().Contains(".") ? minChange.ToString().Split('.')[1].TrimEnd('0').Length : 0;
            info.selfList = new ObservableCollection<StrategyDetailDef>();
            foreach (var leg in legs)
            {
                StockInfo stock = leg.Value;
                StrategyDetailDef def = new StrategyDetailDef();
                def.fKeyId = info.fKeyId;
                def.userId = info.userId;
                def.fCode = info.fCode;
                // Numbered by position among filled legs, not by row: rows 1 and 3 become "1" and
                // "2", while leg.Key still reads row 3's direction and quantity.
                def.indexNo = (info.selfList.Count + 1).ToString();
                // The first filled leg gets model 1 and every later one gets 2.
                def.model = info.selfList.Count == 0 ? 1 : 2;
                def.exchangeNo = stock.jiaoyisuo;
                def.code = stock.code;
                def.direct = cmb_direction[leg.Key].SelectedIndex == 0 ? 1 : 2;
                def.quantity = GlobalFunctions.PaseDecimal(txt_quantity[leg.Key].Text);
                def.priceType = 1;
                // Each leg carries the login of its own market; anything not found as foreign or
                // domestic futures falls to code type "3" with only the spot user set.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    def.codeType = "1";
                    def.tradeUserId = GlobalValues.CurrentUserFutures;
                    def.tradeUserPwd = GlobalValues.CurrentUserPwdFutures;
                    def.tradeBroker = "";
                    def.tradeServer = GlobalValues.currFrontServer;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    def.codeType = "2";
                    def.tradeUserId = GlobalValues.CurrentUserFuturesInner;
                    def.tradeUserPwd = GlobalValues.CurrentUserPwdFuturesInner;
                    def.tradeBroker = GlobalValues.CurrentUserBrokerIdFuturesInner;
                    def.tradeServer = GlobalValues.CurrentUserTradeServerFuturesInner;
                }
                else
                {
                    def.codeType = "3";
                    def.tradeUserId = GlobalValues.CurrentUserSpot;
                }
                info.selfList.Add(def);
            }
            return info;
        }

        /// <summary>
        /// The accounts of the legs' markets, as the other creators join them: "1,user" for foreign
        /// futures, "2,user,broker" for domestic futures, "3,user,broker" for spot, joined by ":".
        /// </summary>
        private static string GetUserId(IEnumerable<string> marketTypes)
        {
            var types = marketTypes.Distinct().ToList();
            var accounts = new List<string>();
            // Accounts are added in a fixed order (foreign, domestic, spot) whatever the legs'
            // order, so foreign plus domestic legs give "1,A:2,B,C".
            if (types.Contains(GlobalConstants.MarketType_FuturesOut))
            {
                accounts.Add("1," + GlobalValues.CurrentUserFutures);
            }
            if (types.Contains(GlobalConstants.MarketType_FuturesInner))
            {
                accounts.Add("2," + GlobalValues.CurrentUserFuturesInner + "," + GlobalValues.CurrentUserBrokerIdFuturesInner);
            }
            if (types.Contains(GlobalConstants.MarketType_Spot))
            {
                accounts.Add("3," + GlobalValues.CurrentUserSpot + "," + GlobalValues.CurrentUserBrokerIdSpot);
            }
            return string.Join(":", accounts);
        }

        private void Save()
        {
            try
            {
                string msgKey;
                StrategyCombination info = BuildStrategy(out msgKey);
                if (info == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(msgKey));
                    return;
                }
                // Keeps the key so a later save from this form reuses it rather than deriving a
                // new one.
                strategyId = info.fKeyId;
                InfoData data = new InfoData();
                data.Info = info;
                data.InfoType = InfoType.Strategy_Set;
                // The strategy leaves the form only through this event; with no subscriber the
                // form still closes.
                InfoHandler?.Invoke(this, new InfoEvent(data));
                Close();
            }
            catch (Exception ex)
            {
                // A failure while building or raising the event is logged and the form stays open.
                GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// The form ignores any info sent to it.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
    }
}
