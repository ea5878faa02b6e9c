/*
 * Base class for chart forms that each show one stock. When ContainerForm is set, the group, tool
 * strip items and dock panel come from that container. The stock to request falls back from the
 * form's own stock to the container's, then the linked selection, then the global selection. Hosts
 * subscribe to the drag and click events, and a parent-notify message marks the form as the
 * selected control.
 */
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Forms;

namespace FenneLio.FormMarket
{
    public partial class FormMarketBaseForm : FormLayoutContentBase
    {
        public FormMarketBaseForm()
        {
            InitializeComponent();
        }

        public virtual event ChartDragEventHandler OnChartDrag;

        public virtual event MarketClickEventHandler OnMarketClick;

        /// <summary>
        /// Sources are tried in order and the first non-null one wins; the global selection is
        /// returned even if it is null.
        /// </summary>
        public StockInfo RequestStockInfo
        {
            get
            {
                //窗口数据优先
                if (currentStockInfo != null) return currentStockInfo;

                //所在容器的数据优先
                if (ContainerForm != null && ContainerForm.CurrentStockInfo != null)
                    return ContainerForm.CurrentStockInfo;

                //联动个股数据优先
                if (BaseForm.handler.CurrSelectedStockInfo != null)
                    return BaseForm.handler.CurrSelectedStockInfo;

                return GlobalValues.currSelectedStockInfo;
            }
        }

        /// <summary>
        /// Reads come from the container when there is one; writes go to both the container and
        /// this form, so the local value is current if the container is later cleared.
        /// </summary>
        public override int GroupId
        {
            get
            {
                if (ContainerForm != null)
                    return ContainerForm.GroupId;
                return base.GroupId;
            }
            set
            {
                if (ContainerForm != null)
                    ContainerForm.GroupId = value;

                base.GroupId = value;
            }
        }

        /// <summary>
        /// Only the getter defers to the container; a value set here is seen only while
        /// ContainerForm is null.
        /// </summary>
        public override ToolStripItem[] AppendToolStripItemList
        {
            get
            {
                if (ContainerForm != null)
                    return ContainerForm.AppendToolStripItemList;
                return base.AppendToolStripItemList;
            }
            set
            {
                base.AppendToolStripItemList = value;
            }
        }

        /// <summary>
        /// Same rule as AppendToolStripItemList: the stored panel is used only without a container.
        /// </summary>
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

        protected override void WndProc(ref Message m)
        {
            const int WM_PARENTNOTIFY = 0x0210;

            // WM_PARENTNOTIFY arrives when a child window is created or destroyed or a mouse
            // button is pressed over a child; the cast gives null if this form does not implement
            // FormInterface.
            if (m.Msg == WM_PARENTNOTIFY)
            {
                FormFunction.selectedControl = this as FormInterface;
            }
            base.WndProc(ref m);
        }
    }
}
