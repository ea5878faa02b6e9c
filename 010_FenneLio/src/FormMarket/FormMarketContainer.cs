/*
 * Hosts one market view at a time (the quote list, minute chart, daily K-line or tick chart) as a
 * child form, and treats the first control in Controls as the active one. OpenForm picks the child
 * type from a MenuOption, reuses a hosted child of that type or creates one, and brings it to the
 * front. A private ring of view types tracks the current type, so ChangeMarketDispaly can step to
 * the next view. The type and the active child's own state are saved to XML, and the restored node
 * is held until OnShown opens the form.
 */
using BaseLib;
using BaseLib.TelnoRio.Forms;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FenneLio.FormMarket
{
    public partial class FormMarketContainer : FormLayoutContentBase
    {
        /// <summary>
        /// Fixed ring of the four view types, in which each node knows the next view to show.
        /// </summary>
        private class MarketFormTypeChain
        {
            /// <summary>
            /// 行情
            /// </summary>
            public static MarketFormTypeChain Market = new MarketFormTypeChain
            {
                MarketFormType = MenuOption.Menu_Market
            };

            /// <summary>
            /// 分时图
            /// </summary>
            public static MarketFormTypeChain PicMinute = new MarketFormTypeChain
            {
                MarketFormType = MenuOption.Menu_PicMinute
            };

            /// <summary>
            /// 日K线
            /// </summary>
            public static MarketFormTypeChain PicKLine = new MarketFormTypeChain
            {
                MarketFormType = MenuOption.Menu_PicKLineday
            };

            /// <summary>
            /// 逐笔图
            /// </summary>
            public static MarketFormTypeChain PicTicks = new MarketFormTypeChain
            {
                MarketFormType = MenuOption.Menu_PicTicks
            };

            /// <summary>
            /// Runs after the static field initializers, so all four nodes exist before they are
            /// linked: Market, PicMinute, PicKLine, PicTicks, then back to Market.
            /// </summary>
            static MarketFormTypeChain()
            {
                Market.Next = PicMinute;
                PicMinute.Next = PicKLine;
                PicKLine.Next = PicTicks;
                PicTicks.Next = Market;
            }

            public MenuOption MarketFormType { get; private set; }

            public MarketFormTypeChain Next { get; private set; }
        }

        /// <summary>
        /// Current view type; it starts at the quote list and changes only through the
        /// MarketFormType setter.
        /// </summary>
        private MarketFormTypeChain chain = MarketFormTypeChain.Market;

        public override bool SupportSearch { get; set; }

        public override StockInfo CurrentStockInfo
        {
            get
            {
                return currentStockInfo;
            }
            set
            {
                // Returns early when the new value equals the current one, so a repeated
                // assignment sends no switch message.
                if (currentStockInfo == value)
                    return;
                currentStockInfo = value;
                FormInterface form = ActiveContent as FormInterface;
                if (form != null)
                {
                    // The lock state is saved, cleared for the send and then put back, so the
                    // container ends with the lock it had before.
                    bool _lock = this.IsLocked;
                    this.IsLocked = false;
                    form.SendInfoToFrom(new InfoData
                    {
                        InfoType = MessageKey.MESSAGE_StockInfo_Switch,
                        Info = value
                    });
                    this.IsLocked = _lock;
                }
            }
        }

        public MenuOption MarketFormType
        {
            get
            {
                return this.chain.MarketFormType;
            }
            set
            {
                // Any option other than the four view types leaves the current chain node
                // unchanged.
                if (value == MenuOption.Menu_Market)
                    chain = MarketFormTypeChain.Market;
                else if (value == MenuOption.Menu_PicMinute)
                    chain = MarketFormTypeChain.PicMinute;
                else if (value == MenuOption.Menu_PicKLineday)
                    chain = MarketFormTypeChain.PicKLine;
                else if (value == MenuOption.Menu_PicTicks)
                    chain = MarketFormTypeChain.PicTicks;
            }
        }

        public FormMarketContainer()
        {
            InitializeComponent();
        }

        private void FormMarketContainer_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Kept at least 1x1: the default layout first docks this form beside the 267-pixel order
        /// book in a pane not yet laid out, which leaves it no width, and Mono's window manager
        /// then maps a child form of no size again on each show of it, without end.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, Math.Max(width, 1), Math.Max(height, 1), specified);
        }

        public void OpenForm(MenuOption option, XElement node = null)
        {
            try
            {
                // Copies the stock of the form being replaced into the container before switching;
                // ActiveContent is still the old child here, so any switch message from the setter
                // reaches that old child.
                CurrentStockInfo = this.ActiveContent?.CurrentStockInfo;
                MarketFormType = option;
                FormMarketBaseForm formMarket = null;
                if (option == MenuOption.Menu_Market)
                {
                    // In the default layout the quote view is FormAllMarket, and the handler's
                    // instance of it is also told it was activated; otherwise a custom market list
                    // is used.
                    if (BaseForm.IsDefaultLayoutForm)
                    {
                        formMarket = CreateInstance<FormAllMarket>(node);
                        var formAllMarket = BaseForm.handler.GetInstance<FormAllMarket>();
                        formAllMarket.WindowActived();
                    }
                    else
                        formMarket = CreateInstance<FormMarketListCustom>(node);
                }
                else if (option == MenuOption.Menu_PicMinute)
                    formMarket = CreateInstance<FormPicMinute>(node);
                else if (option == MenuOption.Menu_PicKLineday)
                    formMarket = CreateInstance<FormPicKLine>(node);
                else if (option == MenuOption.Menu_PicTicks)
                    formMarket = CreateInstance<FormPicTicks>(node);
                // The child's lock state then follows this container through the child's IsLocked
                // override.
                if (formMarket != null)
                    formMarket.ContainerForm = this;
                if (formMarket.ContainerDockPanel != null)
                {
                    // The dock panel takes the child's title and search support, so switching
                    // views updates both.
                    formMarket.ContainerDockPanel.Text = formMarket.Text;
                    this.SupportSearch = formMarket != null && formMarket.SupportSearch;
                    this.ContainerDockPanel.SupportSearch = this.SupportSearch;
                }
                // Marks the newly opened form as the selected control.
                FormFunction.selectedControl = formMarket as FormInterface;
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, and steps done before the failure, such as
                // the type change, stay in effect.
                GlobalFunctions.logException(e);
            }
        }

        public void CloseForm()
        {
            try
            {
                this.ActiveContent?.Close();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void ChangeMarketDispaly()
        {
            try
            {
                // Opens the view after the current one in the ring, and OpenForm moves the chain,
                // so repeated calls cycle; from PicTicks, for example, the next call opens the
                // quote list again.
                OpenForm(chain.Next.MarketFormType, null);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        #region 数据获取函数
        /// <summary>
        /// 当前Form
        /// </summary>
        public FormMarketBaseForm ActiveContent
        {
            get
            {
                try
                {
                    // Returns null when there are no children or when the first child is not a
                    // market form.
                    if (this.Controls.Count == 0)
                        return null;
                    return this.Controls[0] as FormMarketBaseForm;
                }
                catch (Exception e)
                {
                    GlobalFunctions.logException(e);
                }
                return null;
            }
        }

        public bool CanContainFormType(MenuOption option)
        {
            try
            {
                // True only for the four view types that OpenForm can create; any other option
                // gives false.
                if (option == MenuOption.Menu_Market)
                    return true;
                else if (option == MenuOption.Menu_PicMinute)
                    return true;
                else if (option == MenuOption.Menu_PicKLineday)
                    return true;
                else if (option == MenuOption.Menu_PicTicks)
                    return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return false;
        }


        #endregion 


        protected override void OnShown(EventArgs e)
        {
            try
            {
                // Passes the node saved by RestoreContentInfoFromXml, or null when nothing was
                // restored, in which case a newly created child is initialised fresh.
                OpenForm(chain.MarketFormType, node);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            try
            {
                // Closes the front child until none is left, so the loop ends only as each Close
                // removes its form from Controls.
                while (this.Controls.Count > 0)
                {
                    (this.Controls[0] as FormMarketBaseForm)?.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void GetContentInfoToXmlList(XElement contentNode)
        {
            try
            {
                FormMarketBaseForm formMarket = this.ActiveContent;
                if (formMarket == null)
                    return;
                // The child writes its own state first, then the view type is stored under
                // MenuOption as its integer value; nothing is written when there is no child.
                formMarket.GetContentInfoToXmlList(contentNode);
                contentNode.SetElementValue("MenuOption", ((int)chain.MarketFormType).ToString());
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public override void RestoreContentInfoFromXml(XElement node)
        {
            try
            {
                // Reads back the integer MenuOption written by GetContentInfoToXmlList, and keeps
                // the node so OnShown can pass it to the child it creates.
                MarketFormType = (MenuOption)node.GetValue("MenuOption").Int();
                this.node = node;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public override void SetRequestMarketList()
        {
            try
            {
                // Forwards the request to the active child, if there is one.
                this.ActiveContent?.SetRequestMarketList();
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Layout node from the last restore, read when OnShown opens the form.
        /// </summary>
        XElement node = null;
        private T CreateInstance<T>(XElement node) where T : FormLayoutContentBase, new()
        {
            try
            {
                T form = null;
                // Reuses the first hosted child of type T, and a reused form is neither
                // initialised again nor restored from the node.
                var formArray = this.Controls.OfType<T>();
                if (formArray.Count() != 0)
                    form = formArray.FirstOrDefault();
                else
                {
                    // A new form is made by the handler with this container as its host, then it
                    // is either initialised or restored from the given node.
                    form = BaseForm.handler.SetForm<T>(this);
                    if (node == null)
                        form.InitForm();
                    else
                        form.RestoreContentInfoFromXml(node);
                }
                // BringToFront moves the form to index 0 of Controls, which is the slot
                // ActiveContent reads.
                form.BringToFront();
                return form;
            }
            catch (Exception e)
            {
                // Returns null after logging, so OpenForm gets no form.
                GlobalFunctions.logException(e);
            }
            return null;
        }

    }
}
