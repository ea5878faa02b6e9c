using BaseLib;
using BaseLib.TelnoRio.Forms;
using System.Windows.Forms;

namespace FenneLio.FormMarket
{
    public partial class FormMarketBaseForm : FormLayoutContentBase
    {
        /// <summary>
        /// Fallback order: this view's own stock, then the hosting container's, then the handler's
        /// selected stock, then the global one. The result is null when all of them are null.
        /// </summary>
        public StockInfo RequestStockInfo
        {
            get
            {
                if (currentStockInfo != null)
                    return currentStockInfo;
                if (ContainerForm != null && ContainerForm.CurrentStockInfo != null)
                    return ContainerForm.CurrentStockInfo;
                if (BaseForm.handler.CurrSelectedStockInfo != null)
                    return BaseForm.handler.CurrSelectedStockInfo;
                return GlobalValues.currSelectedStockInfo;
            }
        }

        public override bool IsLocked
        {
            get
            {
                if (ContainerForm != null)
                    return ContainerForm.IsLocked;
                return base.IsLocked;
            }
            // Sets both the container's value and the local one, so the local value is still
            // current once ContainerForm is cleared.
            set
            {
                if (ContainerForm != null)
                    ContainerForm.IsLocked = value;
                base.IsLocked = value;
            }
        }

        public override ToolStripItem[] AppendToolStripItemList
        {
            get
            {
                if (ContainerForm != null)
                    return ContainerForm.AppendToolStripItemList;
                return base.AppendToolStripItemList;
            }
            // Stored locally only; while the view is hosted, the getter returns the container's
            // list instead.
            set
            {
                base.AppendToolStripItemList = value;
            }
        }

        public override FormControlContainer ContainerDockPanel
        {
            get
            {
                if (ContainerForm != null)
                    return ContainerForm.ContainerDockPanel;
                return base.ContainerDockPanel;
            }
            set
            {
                base.ContainerDockPanel = value;
            }
        }

        public FormMarketContainer ContainerForm { get; set; }

        public FormMarketBaseForm()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)Msgs.WM_MOUSEACTIVATE)
            {
                FormFunction.selectedControl = this as FormInterface;
            }
            base.WndProc(ref m);
        }


    }
}
