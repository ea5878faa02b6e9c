/*
 * Edits the default buy and sell order quantities for a single stock code and, on Save, validates
 * them and stores a DefaultOrderQualityInfo in DefaultOrderQualityDic. Load fills the trade-type
 * lookup. Choosing a type sets the search box's TradeType and clears its value. Picking a stock
 * fills the name and lot-size label and hands the StockInfo to both quantity editors. The two Set
 * overloads prefill the form from a tree node or an existing record, but only for stock trade
 * types. Save runs checkData before writing anything, and failures inside the methods are logged
 * rather than thrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.Bean;

namespace VelnoVik.SetDefaultNum
{ 
    public partial class FormSetStock : ZDBaseForm, FormSetting.ISetDefaultNum
    {
        /// <summary>
        /// Translation must run after InitializeComponent because it writes to controls created
        /// there. If either step throws, the exception is logged and the form is still constructed.
        /// </summary>
        public FormSetStock()
        {
            try
            {
                InitializeComponent();
                ControlTextTranslateExtend();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 控件多语言
        /// </summary>
        private void ControlTextTranslateExtend()
        {
            try
            {
                // Replaces the designer captions of these two controls with text looked up by key.
                // The other labels keep their designer text.
                FormXiaDanNumSetone_zdCheckBox_Clean.Text = GlobalFunctions.getTxtByKey("FormXiaDanNumSetone_zdCheckBox_Clean");
                label_exchange_stockHK.Text = GlobalFunctions.getTxtByKey("label_exchange_stockHK");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //设置窗体加载事件
        private void FormXiaDanNumSet_Load(object sender, EventArgs e)
        {
            try
            {
                // The lookup shows the "key" field and stores "value". A display column must be
                // added, or the dropdown list has nothing to show. Selecting index 0 starts the
                // form on the first stock type in the list.
                comboBox_stockType.DataSource = BaseLib.CommonValueManager.StockTypeList;
                comboBox_stockType.DisplayMember = "key";
                comboBox_stockType.ValueMember = "value";
                comboBox_stockType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                comboBox_stockType.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(comboBox_stockType.DisplayMember));
                comboBox_stockType.SelectedIndex = 0;
                // Column 0 is sized to its widest label plus 10 pixels. For example, label widths
                // of 48, 48 and 24 give 58 instead of the designer's 99. Column 2 is sized the
                // same way from the name and sell labels.
                int width = Math.Max(label_exchange_stockHK.Width, label_Code_stockHK.Width);
                width = Math.Max(width, lbl_stockHKbuynum.Width);
                tableLayoutPanel_stockHK.ColumnStyles[0].Width = width + 10;
                width = Math.Max(label_Name_stockHK.Width, lbl_stockHKsalenum.Width);
                tableLayoutPanel_stockHK.ColumnStyles[2].Width = width + 10;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //检查数据
        private bool checkData()
        {
            // Stays false unless every check passes. An exception therefore also returns false
            // after it is logged.
            bool result = false;
            try
            {
                StockInfo info = zdTextBox_searchStockHK.StockInfo;

                // A null StockInfo means the typed code was not resolved to a stock, so no
                // quantity checks are attempted.
                if (info == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormXiaDanNumSet_Msg_checkcode"));
                    return false;
                }
                int i;
                if (String.IsNullOrEmpty(textBox_buyNum.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100190"));
                    setNumfocus(1);
                    return false;
                }
                // TryParse rejects non-integer or overflowing text such as "1.5". The following
                // Parse runs only after TryParse succeeded, so zero and negative values are
                // rejected with the same message.
                if (!int.TryParse(textBox_buyNum.Text, out i) || int.Parse(textBox_buyNum.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100191"));
                    setNumfocus(1);
                    return false;
                }
                int j;
                if (String.IsNullOrEmpty(textBox_saleNum.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100192"));
                    setNumfocus(2);
                    return false;

                }
                if (!int.TryParse(textBox_saleNum.Text, out j) || int.Parse(textBox_saleNum.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100193"));
                    setNumfocus(2);
                    return false;
                }

                // Lot multiples are enforced only for HK and StockChinaK types, and are skipped
                // when the lot size parses to 0. For example, with a lot of 100, a buy of 250
                // gives 250 % 100 = 50 and is rejected, while 300 passes.
                if (info.TradeType== TradeType.StockHK|| TradeType.StockChinaK.Contains(info.TradeType))
                {
                    if (GlobalFunctions.PaseInt(info.FLotSize) != 0 && GlobalFunctions.PaseInt(this.textBox_buyNum.Text) % GlobalFunctions.PaseInt(info.FLotSize) != 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", info.FLotSize));
                        setNumfocus(1);
                        return false;
                    }
                    if (GlobalFunctions.PaseInt(info.FLotSize) != 0 && GlobalFunctions.PaseInt(this.textBox_saleNum.Text) % GlobalFunctions.PaseInt(info.FLotSize) != 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", info.FLotSize));
                        setNumfocus(2);
                        return false;
                    }

                }
                result = true;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return result;
        }

        /// <summary>
        /// 判断是否固定输入框和获取焦点
        /// </summary>
        private void setNumfocus(int isflag)
        {
            try
            {
                // A value of 1 focuses the buy editor; any other value focuses the sell editor.
                if (isflag == 1)
                {
                    this.textBox_buyNum.Focus();
                }
                else
                {
                    this.textBox_saleNum.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormXiaDanNumSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing only records an operation log entry. Nothing is saved here.
                GlobalFunctions.logOperation("下单默认量设置窗体关闭操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //批量设置按钮事件
        private void btn_listSet_Click(object sender, EventArgs e)
        {
        }

        private void zdTextBox_searchStockHK_UserControlValueChanged(object sender, StockInfo stock)
        {
            try
            {
                // When the box is ticked, both quantities are cleared before the new stock is
                // applied, so quantities from the previous code do not carry over.
                if (FormXiaDanNumSetone_zdCheckBox_Clean.Checked)
                {
                    textBox_buyNum.Text = null;
                    textBox_saleNum.Text = null;
                }
                // The lot label combines the stock's lot size with a translated suffix. A null
                // stock blanks both the name and the lot label.
                if (stock !=null)
                {
                    zdTextBoxBack_stockHKName.Text = stock.name;
                    label_batchStock.Text = stock.FLotSize + GlobalFunctions.getTxtByKey("FormXiaDanNumSet_label_batchStock");
                }
                else
                {
                    this.zdTextBoxBack_stockHKName.Text = "";
                    label_batchStock.Text = "";
                }
                // Both editors receive the stock even when it is null, so they drop any previous
                // stock.
                this.textBox_buyNum.StockInfo = stock;
                this.textBox_saleNum.StockInfo = stock;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_stockType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Converts the selected value to a TradeType for the search box. The search value
                // is then cleared so that a code of another type does not remain.
                var type = (TradeType)(comboBox_stockType.SelectedValue.Int());
                zdTextBox_searchStockHK.TradeType = type;
                zdTextBox_searchStockHK.EditValue = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region ISetDefaultNum 成员

        public void Set(TreeNode node)
        {
            try
            {
                // Nodes without a Tag are ignored. A Tag that is not a TradeType makes the cast
                // throw, and the exception is only logged.
                if (node == null || node.Tag == null)
                {
                    return;
                }
                var type = (BaseLib.TradeType)node.Tag;
                if (!TradeType.Stock.Contains(type))
                {
                    return;
                }
                StockInfo info = GlobalFunctions.getStockInfoStockHK(node.Text);
                if (info != null)
                {
                    // The type is set before the code because changing EditValue runs the type
                    // handler, which clears the search box. Reversing the order would wipe the
                    // code.
                    comboBox_stockType.EditValue = info.TradeType.GetTradeTypeConfig().ID.ToString();
                    zdTextBox_searchStockHK.Text = info.code;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void Set(DefaultOrderQualityInfo info)
        {
            try
            {
                if (info == null)
                {
                    return;
                }
                if (!TradeType.Stock.Contains(info.TradeType))
                {
                    return;
                }
                // Uses the same type-then-code order as the tree-node overload. The quantities are
                // filled last and are not validated until Save.
                comboBox_stockType.EditValue = info.TradeType.GetTradeTypeConfig().ID.ToString();
                zdTextBox_searchStockHK.Text = info.Code;
                textBox_buyNum.Text = info.BuyQuality;
                textBox_saleNum.Text = info.SaleQuality;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public bool Save()
        {
            try
            {
                GlobalFunctions.logOperation("下单默认量设置窗体保存按钮操作TradeType.Stock");
                // If validation fails, Save returns false and stores nothing.
                if (!checkData())
                {
                    return false;
                }
                DefaultOrderQualityInfo info = new DefaultOrderQualityInfo();
                // TradeType comes from the search box, which the type handler keeps in step with
                // the lookup. StockInfo is non-null here because checkData rejected null.
                info.TradeType = zdTextBox_searchStockHK.TradeType;
                info.ExchangeCode = zdTextBox_searchStockHK.StockInfo.jiaoyisuo;
                info.Code = zdTextBox_searchStockHK.Text;
                info.BuyQuality = textBox_buyNum.Text.Trim();
                info.SaleQuality = textBox_saleNum.Text.Trim();
                info.MarketType = info.TradeType.GetTradeTypeConfig().Text;
                // The name is looked up again by code and type. If no stock is found, the
                // null-conditional leaves CommodityName null instead of throwing.
                info.CommodityName = GlobalFunctions.GetStockInfo(info.Code, info.TradeType)?.name;
                // An existing entry with the same Key is replaced, so saving the same stock twice
                // keeps only the latest quantities.
                DefaultOrderQualityInfo.DefaultOrderQualityDic.AddOrUpdate(info.Key, info);
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        #endregion
    }

}
