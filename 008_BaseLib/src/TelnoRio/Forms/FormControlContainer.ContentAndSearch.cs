/*
 * Hosts one FormLayoutContentBase inside panel1, copying its size flags and search support when it
 * is swapped in and closing the content it replaces. It also keeps a lock state that drives the
 * linkage button and is passed on to the content. Through a stock search box, a picked stock is
 * sent to the base form's handler under this container's GroupId, and given straight to the
 * content only when the container is unlinked (-1). A market data request is then sent. Entering
 * the container raises OnClickActivated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using BaseLib.TelnoRio.Controls;
using BaseLib.DraraVio;
using BaseLib.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BaseLib.TelnoRio.Forms
{
    /// <summary>
    /// 功能窗体的容器
    /// </summary>
    public partial class FormControlContainer : FormBorderless
    {

        /// <summary>
        /// 加空参构造是因为设计器会自动调用它
        /// </summary>
        private FormControlContainer()
        {
            // The buttons are created in InitializeComponent, so it must run before their tooltips
            // are set.
            InitializeComponent();

            // isLocked starts false, so this is the same unlocked tooltip the IsLocked setter uses
            // when unlocking.
            btn_linkage.ToolTip = "FormControlContainer_isLock_non_linked_window".ResourceValue();
            btn_float.ToolTip = "FormControlContainer_isFloat_pop_out".ResourceValue();
        }


        /// <summary>
        /// Being static, one subscription covers every container instance.
        /// </summary>
        public static event Action<object, StockInfo> MarketSelectionChanged;

        /// <summary>
        /// Raised when the focus enters the container (a click on it or its content), so the
        /// custom layout makes it its active panel; IsActivate is that mark.
        /// </summary>
        public event EventHandler OnClickActivated;
        public bool IsActivate { get; set; }

        /// <summary>
        /// OnEnter also fires when focus moves into any child, so a click inside the hosted content
        /// raises OnClickActivated as well.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            OnClickActivated?.Invoke(this, e);
        }



        public FormLayoutContentBase Content
        {
            get
            {
                return content;
            }
            set
            {
                // Assigning the content already shown returns here, so it is not closed and then
                // re-added.
                if (content == value) return;

                if (content != null)
                {
                    // The outgoing content is closed before it leaves the panel.
                    content.Close();
                }

                // Clearing first leaves the new content as the panel's only child.
                panel1.Controls.Clear();
                panel1.Controls.Add(value);
                content = value;
                
                // The container takes its resize flags and search support from whichever content
                // it hosts.
                WidthVariable = content.WidthVariable;
                HeightVariable = content.HeightVariable;
                
                SupportSearch = content.SupportSearch;
            }
        }

        private bool isLocked;
        /// <summary>
        /// 是否锁窗体
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return isLocked;
            }
            set
            {
                // Setting the same value does nothing, so the button image and tooltip change only
                // on a real toggle.
                if (isLocked == value) return;

                isLocked = value;

                if (isLocked)
                {
                    // Locked shows the linkage_false image with the locked-status tooltip;
                    // unlocked shows linkage_true.
                    btn_linkage.ImageOptions.Image = GlobalResources.linkage_false;
                    btn_linkage.ToolTip = "FormControlContainer_isLock_linkage_status".ResourceValue();
                }
                else
                {
                    btn_linkage.ImageOptions.Image = GlobalResources.linkage_true;
                    btn_linkage.ToolTip = "FormControlContainer_isLock_non_linked_window".ResourceValue();
                }

                // The content receives the same state, so both stay in step; with no content, only
                // the button changes.
                if (content != null)
                {
                    content.IsLocked = isLocked;
                }
            }
        }







        #region 布局相关


        #endregion


        /// <summary>
        /// 初始化搜索栏为输入股票提供一个搜索框
        /// </summary>
        private void InitSearchControl()
        {
            try
            {
                // The search box is built in code rather than by the designer; BeginInit/EndInit
                // wrap the property setup.
                this.zdSearchInput = new ZDAutoMatchTextEdit();
                ((System.ComponentModel.ISupportInitialize)(this.zdSearchInput.Properties)).BeginInit();
                this.panelControl1.Controls.Add(this.zdSearchInput);
                // Index 0 puts the box at the front of the z-order, which also sets its place
                // among the docked siblings in panelControl1.
                this.panelControl1.Controls.SetChildIndex(this.zdSearchInput, 0);
                this.zdSearchInput.Dock = System.Windows.Forms.DockStyle.Left;
                this.zdSearchInput.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.zdSearchInput.Location = new System.Drawing.Point(2, 2);
                this.zdSearchInput.Margin = new System.Windows.Forms.Padding(0);
                this.zdSearchInput.Name = "zdSearchInput";
                this.zdSearchInput.NeedResetSize = true;
                this.zdSearchInput.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F);
                this.zdSearchInput.Properties.Appearance.Options.UseFont = true;
                this.zdSearchInput.Properties.AutoHeight = false;
                this.zdSearchInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.zdSearchInput.Size = new System.Drawing.Size(100, 22);
                this.zdSearchInput.TabIndex = 1;
                this.zdSearchInput.TradeType = TradeType.None;
                this.zdSearchInput.UseCustomerStyle = false;
                // A stock picked in the box arrives in zdSearchInput_ValueChanged.
                this.zdSearchInput.ValueChanged += new Action<object, StockInfo>(zdSearchInput_ValueChanged);
                ((System.ComponentModel.ISupportInitialize)(this.zdSearchInput.Properties)).EndInit();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed setup leaves the container
                // without a working search box.
                GlobalFunctions.logException(ex);
            }
        }

        private void zdSearchInput_ValueChanged(object arg1, StockInfo arg2)
        {
            try
            {
                // 清空合约编辑框内容
                zdSearchInput.EditValue = null;

                // The box has already been cleared, so a null pick just empties it and stops.
                if (arg2 == null)
                    return;

                if (content == null)
                    return;

                // The pick is recorded for this container's group whatever the group is.
                BaseForm.handler.SetCurrSelectedStockInfo(arg2, this.GroupId);

                // 设置group=-1，使用content控件的合约
                if (this.GroupId == -1)
                {
                    // Only an unlinked container (-1) writes the stock straight into its content;
                    // a linked one leaves the content's stock unchanged here.
                    content.CurrentStockInfo = arg2;
                }

                // The request is sent after the selection has been recorded.
                BaseForm.SendMarketDataRequestMessageReal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }




    }
}
