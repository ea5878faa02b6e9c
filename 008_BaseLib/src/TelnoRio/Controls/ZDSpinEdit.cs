/*
 * Base numeric spin editor that turns empty text or values into null and applies the application's
 * theme colors. SpinEditType chooses the mask and how spin buttons and the mouse wheel step the
 * value. For Price, the number of decimal places in the mask follows StockInfo.dotLength. While it
 * has focus the editor sets the global input-mode flag, and ResetSize scales the height for DPI
 * once.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 官方的SpinEdit控件,加入文件自身样式
    /// </summary>
    public class ZDSpinEdit : DevExpress.XtraEditors.SpinEdit, IRefreshStyle, IResetSize
    {
        /// <summary>
        /// Sets the price mask's decimal places through SetMask.
        /// </summary>
        StockInfo stockInfo = null;
        SpinEditType spinEditType;

        /// <summary>
        /// 是否获得焦点自动去掉了小数点后面的0
        /// </summary>
        [Browsable(false)]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool isFocusedAutoTrimDot = false;

        /// <summary>
        /// Lets ResetSize scale the height once; it is cleared after the first successful scaling.
        /// </summary>
        public bool NeedResetSize
        {
            get;
            set;
        } = true;

        public ZDSpinEdit()
        {
            this.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.Properties.Mask.EditMask = "G00";
            // Starts with no value rather than 0.
            this.EditValue = null;
            this.Spin += ZDSpinEdit_Spin;


            this.MouseWheel += ZDSpinEdit_MouseWheel;
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Text that IsNull treats as empty is stored as null, so the editor shows no value
                // instead of a number.
                if (value != null && value.IsNull())
                {
                    value = null;
                }
                base.Text = value;
            }
        }

        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
            set
            {
                // The same rule for values: anything whose string form counts as empty becomes
                // null.
                if (value != null && value.ToString().IsNull())
                {
                    value = null;
                }
                base.EditValue = value;
            }
        }

        /// <summary>
        /// 行情信息
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StockInfo StockInfo
        {
            get
            {
                return stockInfo;
            }
            set
            {
                if (stockInfo == value)
                {
                    return;
                }
                stockInfo = value;
                // Changing the quote only recomputes the mask when the type is Price.
                if (spinEditType != SpinEditType.Price)
                {
                    return;
                }
                SetMask();
            }
        }


        /// <summary>
        /// Spin类型
        /// </summary>
        [Browsable(true)]
        [DefaultValue(SpinEditType.Normal)]
        public SpinEditType SpinEditType
        {
            get
            {
                return spinEditType;
            }
            set
            {
                if (spinEditType == value)
                {
                    return;
                }
                spinEditType = value;
                // Price switches to a numeric mask whose pattern SetMask fills in. Quality uses a
                // whole-number mask and turns off decimals. Normal leaves the mask type as it is.
                if (spinEditType == SpinEditType.Price)
                {
                    this.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                }
                else if (spinEditType == SpinEditType.Quality)
                {
                    Properties.Mask.MaskType = MaskType.Numeric;
                    this.Properties.Mask.EditMask = "G00";
                    this.Properties.IsFloatValue = false;
                }


                // SetMask runs for every type, so when a StockInfo is already set it replaces the
                // mask chosen just above.
                SetMask();
            }
        }

        /// <summary>
        /// 数量控件能否输入负数
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool CanFuShu
        {
            get;
            set;
        }

        /// <summary>
        /// 是否设置了整数类型数据
        /// </summary>
        [Browsable(false)]
        [DefaultValue(true)]
        public bool IsIntData
        {
            get
            {
                // The inverse of IsFloatValue, so setting true disallows decimals.
                return !Properties.IsFloatValue;
            }
            set
            {
                Properties.IsFloatValue = !value;
            }
        }

        void ZDSpinEdit_Spin(object sender, SpinEventArgs e)
        {
            try
            {
                // Normal keeps the built-in step. For the other types the step is done by the
                // GlobalFunctions helpers, and Handled stops the built-in increment from also
                // applying.
                if (SpinEditType == SpinEditType.Normal)
                {
                    return;
                }
                if (SpinEditType == SpinEditType.Price)
                {
                    GlobalFunctions.SetChangedValuePrice(this, e.IsSpinUp);
                }
                else if (SpinEditType == SpinEditType.Quality)
                {
                    GlobalFunctions.SetChangedValue(this, e.IsSpinUp);
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void ZDSpinEdit_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (SpinEditType == SpinEditType.Price)
                {
                    // A positive Delta means the wheel moved away from the user, which counts as a
                    // step up. Normal uses the same helper as Quality here, and Handled is not
                    // set.
                    GlobalFunctions.SetChangedValuePrice(this, e.Delta > 0);
                }
                else
                {
                    GlobalFunctions.SetChangedValue(this, e.Delta > 0);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                base.OnGotFocus(e);
                // Only enabled editors with typable text turn input mode on.
                if (this.Enabled && this.Properties.TextEditStyle == TextEditStyles.Standard)
                {
                    GlobalValues.isInputMode = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                base.OnLostFocus(e);
                GlobalValues.isInputMode = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// No initializer, so this starts false, unlike ZDMemoEdit's true.
        /// </summary>
        public bool UseCustomerStyle
        {
            get;
            set;
        }

        /// <summary>
        /// Virtual so derived editors can also restyle their child controls after these colors are
        /// applied.
        /// </summary>
        public virtual void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                this.Properties.Appearance.BackColor = GlobalValues.SystemColorConfig.InputControlBackColor;
                this.Properties.Appearance.ForeColor = GlobalValues.SystemColorConfig.InputControlForeColor;
                this.Properties.AppearanceDisabled.BackColor = GlobalValues.SystemColorConfig.DisableColor;

                if (isTradeForm)
                {
                    this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
                    Properties.Appearance.BorderColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 重置控件大小
        /// </summary>
        public virtual void ResetSize()
        {
            try
            {
                if (!NeedResetSize)
                {
                    return;
                }
                // Scaling only once keeps repeated calls from multiplying the height again.
                this.Height = this.Height.ToDpiSize();
                NeedResetSize = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 按行情的小数位数设置掩码
        /// </summary>
        void SetMask()
        {
            try
            {
                if (stockInfo != null)
                {
                    // No decimals gives the N00 mask. Otherwise the 11-character pattern
                    // "#########0." gets one zero per decimal place, e.g. dotLength 2 gives
                    // "#########0.00".
                    if (stockInfo.dotLength == 0)
                    {
                        this.Properties.Mask.EditMask = "N00";
                    }
                    else
                    {
                        this.Properties.Mask.EditMask = "#########0.".PadRight(11 + stockInfo.dotLength, '0');
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
