using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Forms
{
    public class LayoutHandler
    {
        private bool multiLevelVisible;
        private LayoutType layoutType;
        private StockInfo currSelectedStockInfo;
        private TradeType currTradeType;
        public bool IsSupportQuickKey { get; set; }
        public FormLayoutBase BaseForm { get; set; }
        public bool IsSingletonMode { get; set; } = true;
        public List<StockInfo> RequestMarketList { get; set; } = new List<StockInfo>();
        public List<Form> OpenForms { get; set; } = new List<Form>();

        public LayoutHandler(FormLayoutBase form)
        {
            this.BaseForm = form;
        }
        public bool MultiLevelVisible
        {
            get
            {
                return multiLevelVisible;
            }
            set
            {
                // Setting the same value raises no event.
                if (multiLevelVisible == value)
                    return;
                multiLevelVisible = value;
                if (MultiLevelVisibleChanged != null)
                    MultiLevelVisibleChanged();
            }
        }
        public event Action MultiLevelVisibleChanged;
        public event Action BeforeLayoutTypeChanged;

        public event Action AfterLayoutTypeChanged;
        public LayoutType LayoutType
        {
            get
            {
                return layoutType;
            }
            set
            {
                if (layoutType != value)
                {
                    // Before-handlers still see the old LayoutType and after-handlers see the new
                    // one.
                    if (BeforeLayoutTypeChanged != null)
                        BeforeLayoutTypeChanged();
                   
                    layoutType = value;
                    if (AfterLayoutTypeChanged != null)
                        AfterLayoutTypeChanged();
                }
              
            }
        }
        public StockInfo CurrSelectedStockInfo
        {
            get
            {
                return currSelectedStockInfo;
            }
            set
            {
                if (currSelectedStockInfo == value)
                    return;
                currSelectedStockInfo = value;
                // The global copy is updated before the event, so handlers reading GlobalValues
                // already see the new stock.
                GlobalValues.currSelectedStockInfo = value;
                // Handlers of SelectedStockInfoChanged run with needSynMarketInfo false, and it is
                // set back to true only after they return.
                GlobalValues.needSynMarketInfo = false;
                if (SelectedStockInfoChanged != null)
                    SelectedStockInfoChanged();
                GlobalValues.needSynMarketInfo = true;
            }
        }
        public event Action SelectedStockInfoChanged;

        public TradeType CurrTradeType
        {
            get
            {
                return currTradeType;
            }
            set
            {
                if (currTradeType == value)
                    return;
                currTradeType = value;
                if (SelectedTradeTypeChanged != null)
                    SelectedTradeTypeChanged();
            }
        }
        public event Action SelectedTradeTypeChanged;
        public T SetForm<T>(Control dockPanel, bool showForm = true, bool initForm = true) where T : FormLayoutContentBase, new()
        {
            try
            {
                var frm = CreateInstance<T>();
                frm.Dock = DockStyle.Fill;
                // A form must stop being top-level before it can be added to another control's
                // Controls, or WinForms throws.
                frm.TopLevel = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                dockPanel.Text = frm.Text;
                dockPanel.Controls.Add(frm);
                if (showForm)
                    frm.Show();
                if (initForm)
                    frm.InitForm();
                return frm;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Null is returned on any failure, so callers must check it.
            return default(T);
        }
        public FormLayoutContentBase SetForm(FormControlContainer ctl, Type type, bool showForm = true, bool initForm = true)
        {
            try
            {
                // A null instance makes the next line throw, so the method logs and returns null.
                var frm = CreateInstance(type);
                frm.Dock = DockStyle.Fill;
                frm.TopLevel = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                // The panel takes the lock state of its container.
                frm.IsLocked = ctl.IsLocked;
                frm.ContainerDockPanel = ctl;
                ctl.Content = frm;
                if (showForm)
                    frm.Show();
                if (initForm)
                    frm.InitForm();
                string txt = "";
                if (showForm)
                    txt = frm.Text;
                else
                {
                    // A hidden form's title comes from the "<Name>_Title" resource, falling back
                    // to its Text when the resource is null.
                    var title = (frm.Name + "_Title").ResourceValue();
                    if (title.IsNull())
                        txt = frm.Text;
                    else
                        txt = title;
                }
                ctl.Text = txt;
                return frm;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }
        public T CreateInstance<T>() where T : FormLayoutContentBase, new()
        {

            T t = default(T);
            var range = OpenForms.OfType<T>();
            if (range.Count() != 0)
            {
                t = range.FirstOrDefault();
            }
            // Only the first instance found is checked, so a disposed one is dropped from
            // OpenForms only when it comes first.
            if (t != null && t.IsDisposed)
                OpenForms.Remove(t);
            // In singleton mode the first open instance of T is reused; otherwise every call adds
            // a new one to OpenForms.
            if (t == null || !IsSingletonMode || t.IsDisposed)
            {
                t = new T();
                t.BaseForm = BaseForm;
                OpenForms.Add(t);
            }
            return t;
        }
        public FormLayoutContentBase CreateInstance(Type type)
        {
            // This overload never reuses an instance and ignores IsSingletonMode. A type that does
            // not derive from FormLayoutContentBase gives null, and one without a parameterless
            // constructor makes Activator throw.
            FormLayoutContentBase t = Activator.CreateInstance(type) as FormLayoutContentBase;
            if (t == null) return null;
            t.BaseForm = BaseForm;
            OpenForms.Add(t);
            
            return t;
        }
        public bool ExistsInstance<T>()
        {
            try
            {
                // Disposed forms still count here until CreateInstance<T> removes them.
                return OpenForms.OfType<T>().Count() != 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        public T GetInstance<T>() where T : Form
        {
            try
            {
                T t = default(T);
                var range = OpenForms.OfType<T>();
                if (range.Count() != 0)
                {
                    t = range.FirstOrDefault();
                }
                return t;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return default(T);
        }
        public T ConvertToInstance<T>(Form t) where T : Form
        {
            try
            {
                return t as T;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return default(T);
        }
        public void SendInfoToFrom<T>(int infoType, object infoContent = null) where T : FormLayoutContentBase, FormInterface
        {
            try
            {
                if (this.ExistsInstance<T>())
                {
                    InfoData info = new InfoData();
                    info.InfoType = infoType;
                    info.Info = infoContent;
                    // Invoke blocks the caller until the UI thread has run the delegate, so the
                    // message is handled before this method returns.
                    BaseForm.Invoke
                    (
                        new Action(() =>
                        {
                            var f = GetInstance<T>();
                            f.SendInfoToFrom(info);
                        }
                    ));
                }
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void SendInfoToFrom<T>(InfoData data) where T : FormLayoutContentBase, FormInterface
        {
            try
            {
                if (this.ExistsInstance<T>())
                {
                    BaseForm.Invoke
                    (
                        new Action(() =>
                        {
                            var f = GetInstance<T>();
                            f.SendInfoToFrom(data);
                        }
                    ));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public FormLayoutContentBase GetDockPanelContent(FormControlContainer panel)
        {
            return panel.Content;
        }
    }
}
