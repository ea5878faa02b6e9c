/*
 * A spin editor that hosts a hidden lookup editor as a child control, so one field can hold either
 * a typed number or an option picked from a list. Clicking an editor button opens the lookup's
 * popup. Picking an option shows the lookup over the spin text and clears the spin's own value.
 * Assigning Text or EditValue closes the popup and clears the lookup, which hides it again. Font,
 * name, size, style and reset calls are passed on to the lookup so the two editors stay aligned
 * and look alike.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 自动下拉SpinEdit控件
    /// </summary>
    public class ZDLookUpSpinEdit : ZDSpinEdit, IInitValue
    {

        /// <summary>
        /// True while the lookup has no selected value by the IsNull check, meaning the typed
        /// number is the value in effect.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsCustomerMode
        {
            get
            {
                return LookUpEdit.SelectedValue.IsNull();
            }
        }


        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Assigning the text it already has returns early, so a repeated assignment does
                // not throw away a selected list option.
                if (Text == value)
                {
                    return;
                }

                base.Text = value;
                // Any new text switches to typed mode: the lookup value becomes null, and
                // LookUpEdit_EditValueChanged then hides the lookup and sends it to the back.
                LookUpEdit.ClosePopup();
                LookUpEdit.EditValue = null;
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
                // Both sides are object, so == compares references; a freshly boxed number equal
                // to the current one still passes and clears the lookup.
                if (base.EditValue == value)
                {
                    return;
                }

                base.EditValue = value;
                LookUpEdit.ClosePopup();
                LookUpEdit.EditValue = null;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public new string Name 
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                // The child's name is derived from this control's name, e.g. "price" gives
                // "pricezdLookUpEdit".
                LookUpEdit.Name = Name + "zdLookUpEdit";
            }
        }

        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                LookUpEdit.Font = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SelectedIndex
        {
            get
            {
                return LookUpEdit.SelectedIndex;
            }
            set
            {
                LookUpEdit.SelectedIndex = value;
            }
        }


        /// <summary>
        /// 数据源
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get
            {
                return LookUpEdit.DataSource;
            }
            set
            {
                LookUpEdit.DataSource = value;
            }
        }

        /// <summary>
        /// Serialized as content so that properties set on the inner lookup in the designer are
        /// saved. The constructor adds this instance to Controls and wires its events; an instance
        /// assigned later through the setter gets neither.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ZDLookUpEdit LookUpEdit
        {
            get;
            set;
        } = new ZDLookUpEdit();
        
        public ZDLookUpSpinEdit()
        {
            // Makes the button at index 1 the spin button, so the other editor button can serve to
            // open the lookup popup.
            Properties.SpinButtonIndex = 1;
            LookUpEdit.IsNeedAutoSetColumns = true;

            // The lookup keeps no buttons of its own; its popup opens only through this editor's
            // ButtonClick.
            LookUpEdit.Properties.Buttons.Clear();
            
            
            // The lookup starts hidden at the top-left corner and is shown only once an option is
            // selected.
            LookUpEdit.Visible = false;
            Controls.Add(LookUpEdit);
            LookUpEdit.Location = new System.Drawing.Point(0);
            base.ButtonClick += ZDSpinEdit_ButtonClick;
            LookUpEdit.EditValueChanged += LookUpEdit_EditValueChanged;
            LookUpEdit.SizeChanged += LookUpEdit_SizeChanged;
        }


        public override void RefreshStyle(bool isTradeForm = false)
        {
            base.RefreshStyle(isTradeForm);

            LookUpEdit.Font = this.Font;
            LookUpEdit.RefreshStyle(isTradeForm);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The lookup leaves a 30-unit DPI-scaled strip on the right, floored, so the spin
            // buttons stay visible. For example, if the scaled strip is 30, a 120 px wide editor
            // gets a 90 px wide lookup.
            LookUpEdit.Width = this.Width - 30.ToDpiSize(Math.Floor);
            LookUpEdit.Height = this.Height;
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Pins the lookup back to the parent's size whenever it resizes itself. The second pass
        /// sets the same values, so the resizing does not keep repeating.
        /// </summary>
        void LookUpEdit_SizeChanged(object sender, EventArgs e)
        {
            LookUpEdit.Width = this.Width - 30.ToDpiSize(Math.Floor);
            LookUpEdit.Height = this.Height;
        }


        /// <summary>
        /// 设置默认值
        /// </summary>
        public void SetValue()
        {
            LookUpEdit.SetValue();
        }

        void ZDSpinEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Every button click opens the list. The spin button is reported through the Spin
            // event instead.
            LookUpEdit.ShowPopup();
        }

        void LookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A null lookup value means typed mode, so the lookup is hidden behind the spin text.
            if (LookUpEdit.EditValue == null)
            {
                LookUpEdit.Visible = false;
                LookUpEdit.SendToBack();
                return;
            }

            
            // This writes base.EditValue and bypasses this class's EditValue override, which would
            // otherwise clear the lookup selection that was just made.
            base.EditValue = null;
            LookUpEdit.Visible = true;
            LookUpEdit.BringToFront();
        }

        public override void ResetSize()
        {
            try
            {
                base.ResetSize();
                LookUpEdit.ResetSize();
            }
            catch (Exception ex)
            {
                // Errors from either reset are logged and not passed on to the caller.
                GlobalFunctions.logException(ex);
            }
        }


        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                base.OnLostFocus(e);
                // Closing the popup on focus loss keeps a list from staying open after the user
                // moves on.
                LookUpEdit.ClosePopup();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
