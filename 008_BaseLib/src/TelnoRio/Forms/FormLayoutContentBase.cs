/*
 * Base for content panels embedded in a layout form. Each panel holds a current StockInfo, a group
 * id that decides whether it follows market switches, and a BaseForm link back to its
 * FormLayoutBase host. On load it applies display text and then skin through MultiLanguage. On
 * close it removes itself from the host's handler.OpenForms. Dropping a DataGridViewRow onto it
 * hands the row's bound StockInfo to CurrentStockInfo. SetRequestMarketList feeds the current
 * stock into either the shared float list or the host's list, and virtual hooks cover XML save and
 * restore, init and floating.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BaseLib.TelnoRio.Forms
{
    public partial class FormLayoutContentBase : DummyDoc
    {
        public FormLayoutContentBase()
        {
            InitializeComponent();
        }
        protected StockInfo currentStockInfo;
        private bool visibleChanging;

        /// <summary>
        /// Under Mono an embedded form shown while its panel has no width or height re-enters here
        /// (its window manager restores the bounds, which maps the window and reports it shown
        /// again) until the stack overflows; the nested call adds nothing and is skipped.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (visibleChanging)
            {
                return;
            }
            visibleChanging = true;
            try
            {
                base.OnVisibleChanged(e);
            }
            finally
            {
                // Clearing the flag in finally means a throwing base call cannot leave the guard
                // set, which would otherwise suppress every later visibility change.
                visibleChanging = false;
            }
        }

        /// <summary>
        /// parameter = true时,取出currentStockInfo加入浮动窗口的RequestFloatMarketList中
        /// </summary>
        /// <param name="floatFlag"></param>
        public virtual void SetRequestMarketList(bool floatFlag)
        {
            try
            {
                // A panel with no stock adds nothing to either list.
                if (currentStockInfo == null) { return; }
                if (floatFlag)
                {
                    // RequestFloatMarketList is reached through the LayoutHandler type, so it is
                    // one list shared by all hosts, while the other branch uses the host's own
                    // handler instance.
                    LayoutHandler.RequestFloatMarketList.Add(currentStockInfo);
                }
                else
                {
                    // This branch needs BaseForm to be set; when it is null the exception is
                    // caught and logged, and nothing is added.
                    BaseForm.handler.RequestMarketList.Add(currentStockInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public bool WidthVariable { get; set; } = true;
        public bool HeightVariable { get; set; } = true;

        protected int groupId;
        public virtual int GroupId
        {
            get
            {
                return groupId;
            }
            set
            {
                // Assigning the same id returns early, so overrides that call the base setter can
                // use the stored value to detect a real change.
                if (groupId == value)
                {
                    return;
                }
                groupId = value;
            }
        }


        public virtual FormControlContainer ContainerDockPanel
        {
            get;
            set;
        }

        public virtual bool RegisterStockInfoChanged { get; set; } = true;

        public virtual bool SupportSearch { get; set; } = true;

        public virtual bool SupportClose { get; set; } = true;

        public virtual ToolStripItem[] AppendToolStripItemList
        {
            get;
            set;
        }

        public FormLayoutBase BaseForm { get; set; }
        public bool IsTradeForm { get; set; }
        public bool UseCustomerStyle { get; set; } = true;

        public override void changeFormSkinNo()
        {
            MultiLanguage.InitControlValue(this, false, UseCustomerStyle, IsTradeForm);
        }

        public override void changeFormDisplay()
        {
            MultiLanguage.InitControlValue(this, true, false, false);
        }

        private void FormLayoutContentBase_Load(object sender, EventArgs e)
        {
            try
            {
                // Display text is applied before the skin, and a failure in either is logged, so
                // the form still loads.
                changeFormDisplay();
                changeFormSkinNo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public virtual void GetContentInfoToXmlList(XElement contentNode)
        {
        }

        public virtual void RestoreContentInfoFromXml(XElement node)
        {
        }

        public struct MessageKey
        {
            public const int MESSAGE_StockInfo_Switch = 9001;
        }

        public virtual void InitForm()
        {

        }
        public virtual void Float(bool isFloat)
        {
        }
        private void FormLayoutContentBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Removing the panel from the host's list is what lets
                // FormLayoutBase.CloseChildForm's loop shrink; a panel without a host is skipped.
                if (BaseForm != null)
                {
                    BaseForm.handler.OpenForms.Remove(this);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void FormLayoutContentBase_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                //将拖拽过来的stockInfo设为当前current
                DataGridViewRow row = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                // If the dragged data is not a DataGridViewRow, row is null and the dereference
                // throws, which is logged. If the bound item is not a StockInfo, null is assigned.
                StockInfo stockInfo = row.DataBoundItem as StockInfo;
                CurrentStockInfo = stockInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLayoutContentBase_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Every drag is accepted with Move whatever it carries; checking the data type is
                // left to DragDrop.
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Decides in order: no registration gives false, GroupId -1 gives false, GroupId 0 gives
        /// true for any event, otherwise the ids must match. For example, a panel in group 3
        /// switches on an event for group 3 but not on one for group 5.
        /// </summary>
        protected bool IsSwitchingMarket(MarketChangedEventArgs e)
        {
            try
            {
                if (!RegisterStockInfoChanged)
                    return false;

                //未绑定合约的标志
                if (this.GroupId == -1)
                {
                    return false;
                }
                //与鼠标联动的标志
                if (this.GroupId == 0)
                {
                    return true;
                }
                return this.GroupId == e.GroupId;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached only after an exception; the panel then switches, as if it followed every
            // group.
            return true;
        }
    }
}
