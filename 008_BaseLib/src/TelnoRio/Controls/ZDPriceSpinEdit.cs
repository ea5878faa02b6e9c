/*
 * A price entry field built on the lookup spin editor, whose list offers the first three localized
 * order-price options. GetEditValue turns the current state into a price string. In typed mode
 * that is the typed number. Otherwise the selected option plus a buy or sell direction picks a
 * price from StockInfo. Clicking the shown option replaces it with the current price as a typed
 * number.
 */
using BaseLib.Bean;
using DevExpress.XtraEditors.Controls;
using System;
using System.Linq;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 自动下拉SpinEdit控件
    /// </summary>
    public class ZDPriceSpinEdit : ZDLookUpSpinEdit
    {

        public ZDPriceSpinEdit()
        {
            this.LookUpEdit.IsNeedAutoSetColumns = true;
            this.LookUpEdit.IsNeedSetValue = false;

            // The Standard style lets the lookup's own text area be typed into, not only used to
            // choose from the list.
            this.LookUpEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            this.LookUpEdit.Click += LookUpEdit_Click;


            // Only the first three entries of the localized price-option list are offered.
            LookUpEdit.DataSource = MultiLanguage.GetComboxList("comboBox_orderPrice").Take(3).ToList();
        }


        /// <summary>
        /// Without StockInfo the click is ignored. Otherwise, assigning EditValue runs the
        /// overridden setter, which clears the lookup and hides it, leaving the current price as a
        /// typed value. Moving focus to the parent and back makes the control go through losing and
        /// gaining focus again.
        /// </summary>
        void LookUpEdit_Click(object sender, EventArgs e)
        {
            if (StockInfo == null)
            {
                return;
            }
            this.LookUpEdit.ClosePopup();
            this.EditValue = StockInfo.currPrice;
            this.Parent.Focus();
            this.Focus();
        }


        /// <summary>
        /// 获取编辑框对应方向上的价格
        /// </summary>
        /// <returns></returns>
        public string GetEditValue(BuySellDirection direction)
        {
            try
            {
                if (IsCustomerMode)
                {
                    // An empty field gives "" instead of Value, so no default number is reported
                    // as a price.
                    return Text.IsNull() ? "" : Value.ToString();
                }
                if (StockInfo == null)
                {
                    return "";
                }

                // Rival takes the opposite side's quote: a buy returns lastSalePrice and a sell
                // returns lastBuyPrice. Pending takes the same side's quote, the reverse of Rival.
                // Latest ignores the direction.
                if (LookUpEdit.SelectedValue == OrderPriceOption.Rival.GetValue())
                {
                    if (direction == BuySellDirection.Buy)
                    {
                        return StockInfo.lastSalePrice;
                    }
                    else if (direction == BuySellDirection.Sell)
                    {
                        return StockInfo.lastBuyPrice;
                    }
                }
                else if (LookUpEdit.SelectedValue == OrderPriceOption.Pending.GetValue())
                {
                    if (direction == BuySellDirection.Buy)
                    {
                        return StockInfo.lastBuyPrice;
                    }
                    else if (direction == BuySellDirection.Sell)
                    {
                        return StockInfo.lastSalePrice;
                    }
                }
                else if (LookUpEdit.SelectedValue == OrderPriceOption.Latest.GetValue())
                {
                    return StockInfo.currPrice;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached for an option with no match, a direction that is neither Buy nor Sell, or an
            // exception that was logged.
            return "";
        }


        /// <summary>
        /// 是否没有进行填写
        /// </summary>
        public bool IsNull
        {
            get
            {
                if (IsCustomerMode)
                {
                    // In typed mode, emptiness depends on the text. Otherwise it depends on
                    // whether an option is selected.
                    return this.Text.IsNull();
                }
                return LookUpEdit.SelectedValue.IsNull();
            }
        }

        /// <summary>
        /// 是否客户端方式且没有填值
        /// </summary>
        public bool IsCustomerNull
        {
            get
            {
                // Only true for typed mode with no text; an empty lookup selection alone does not
                // count.
                return IsCustomerMode && Text.IsNull();
            }
        }



    }
}
