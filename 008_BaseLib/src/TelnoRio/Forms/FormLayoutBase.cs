/*
 * Abstract host window for layout forms. Construction builds the designer layout and then a
 * LayoutHandler bound to this form, whose OpenForms list tracks the child panels. Most members are
 * empty virtual hooks for derived forms to override; only skin change, activation and closing do
 * work here. Activation records the form as GlobalValues.CurrentLayoutForm and raises
 * Common_ActiveForm. Closing a form that is not the current one closes every child in
 * handler.OpenForms.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Forms
{
    using StockCNLib;
    public abstract partial class FormLayoutBase : DummyDoc
    {
        public FormLayoutBase()
        {
            InitializeComponent();

            // The handler is created after InitializeComponent and receives this form, so child
            // panels can reach the host's OpenForms and RequestMarketList through it.
            handler = new LayoutHandler(this);
        }
        public LayoutHandler handler;
        public bool IsTradeForm
        {
            get;
            set;
        }
        public bool UseCustomerStyle { get; set; } = true;

        public virtual void ResetRequestMarketList()
        {
        }
        public virtual FormLayoutContentBase ActiveMarketContentForm { get; }
        public FormControlContainer ActiveContainer { get; set; }

        public virtual void ChangeMultiLevelMarketDisplay()
        {

        }
        public virtual void OpenMarketAll()
        {
        }
        public virtual void OpenMarketAll(ZDEnum.ZDEnumCls.MarketType marketType)
        {
        }
        /// <summary>
        /// changeFormSkinNo();换行情主题会首先执行这个方法。
        /// </summary>
        public override void changeFormSkinNo()
        {
            // Both flags are passed through, so derived forms control the colouring by setting
            // UseCustomerStyle and IsTradeForm before a theme change.
            GlobalFunctions.ChangeTradeControlColor(this, UseCustomerStyle, IsTradeForm);
        }
        public virtual void OpenForm(MenuOption option)
        { }

        public virtual void CloseForm()
        { }

        public virtual void OpenMinute(int days, string marketType)
        {
        }
        public virtual void OpenKLine(string KLineType)
        {
        }
        public virtual void OpenTick()
        {
        }
        public virtual void OpenChartMatrix()
        {
        }
        public virtual void SetChartMatrix(int rowCount, int colCount)
        {
        }
        public virtual void OpenClickOrderForm()
        {
        }
        public virtual void ChangeMarketDisplay()
        {

        }
        public virtual void Display()
        {

        }


        /// <summary>
        /// 发送行情请求
        /// </summary>
        public virtual void SendMarketDataRequestMessageReal()
        {
        }

        public virtual void SetMultiLevelVisible()
        {
        }

        protected override void OnActivated(EventArgs e)
        {
            try
            {
                base.OnActivated(e);
                // Exceptions from the base handler, this assignment or the event are logged and
                // not rethrown, so activation never fails outward.
                GlobalValues.CurrentLayoutForm = this;

                DummyDoc.TriggerEvent(this, InfoType.Common_ActiveForm, null);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        public abstract void SynchroSmartSearchStockInfo();

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Children are closed only when this form is not the current layout form; closing the
            // current one leaves its panels in OpenForms.
            if (this != GlobalValues.CurrentLayoutForm)
            {

                CloseChildForm();
            }
        }

        public abstract void ReceiveKey(object sender, KeyEventArgs e);
        /// <summary>
        /// 界面关闭触发这里
        /// </summary>
        public void CloseChildForm()
        {
            //这个窗口关闭了就需要关闭其它子面板
            try
            {
                // The loop ends only because each closed child removes itself from OpenForms, as
                // FormLayoutContentBase_FormClosed does when its BaseForm is this form.
                // FirstOrDefault cannot return null here, because the count was just checked as
                // above zero.
                while (handler.OpenForms.Count > 0)
                {
                    var frm = handler.OpenForms.FirstOrDefault();
                    frm.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
