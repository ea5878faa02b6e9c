/*
 * Creates borderless child forms, fills host controls with them, and keeps a per-handler record of
 * the content forms it creates. CreateInstance<T> reuses the first tracked form of a type when
 * singleton mode is on, while the Type-based CreateInstance always makes a new one; both SetForm
 * overloads build on them, strip the border, dock to fill, optionally show and initialise, and set
 * the host's caption. Layout type and selected stock changes raise events for subscribers, and
 * market clicks are passed on unchanged. Static lists gather market requests from every floating
 * container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib.TelnoRio.Forms;
using BaseLib;
using WeifenLuo.WinFormsUI.Docking;

namespace BaseLib.TelnoRio.Forms {
    public partial class LayoutHandler {
        #region Constructor
        public LayoutHandler(FormLayoutBase form) {
            this.BaseForm    = form;
        }
        private bool multiLevelVisible;
        private LayoutType layoutType;
        /// <summary>
        /// Stored with the selected stock, so selecting the same stock under another group still
        /// counts as a change.
        /// </summary>
        private int groupId;
        private TradeType currTradeType;
        #endregion

        #region Public Properties
        public bool IsSupportQuickKey { get; set; }
        public FormLayoutBase BaseForm { get; set; }
        public bool IsSingletonMode { get; set; } = true;
        public List<StockInfo> RequestMarketList { get; set; } = new List<StockInfo>();
        public List<StockInfo> RequestMarketList10 { get; set; } = new List<StockInfo>();
        public static List<StockInfo> RequestFloatMarketList { get; set; } = new List<StockInfo>();
        public static List<StockInfo> RequestFloatMarketList10 { get; set; } = new List<StockInfo>();
        public List<Form> OpenForms { get; set; } = new List<Form>();
        public static List<FormControlContainer> FloatForms { get; set; } = new List<FormControlContainer>();
        public event Action MultiLevelVisibleChanged;

        //Layout type event
        public event Action BeforeLayoutTypeChanged;
        public event Action AfterLayoutTypeChanged;
        public LayoutType LayoutType {
            get {
                return layoutType;
            }
            // Before fires while the getter still returns the old value and After once it returns
            // the new one; assigning the current value raises neither.
            set {
                if (layoutType != value) {
                    if (BeforeLayoutTypeChanged != null) BeforeLayoutTypeChanged();
                    layoutType = value;
                    if (AfterLayoutTypeChanged != null) AfterLayoutTypeChanged();
                }
            }
        }

        /// <summary>
        /// Returns early only when both the stock and the group are unchanged. The global sync flag
        /// is false only while SelectedStockInfoChanged handlers run; if a handler throws, the
        /// exception is logged and the flag is left false.
        /// </summary>
        public void SetCurrSelectedStockInfo(StockInfo value, int groupId) {
            try {
                if (CurrSelectedStockInfo == value&&this.groupId==groupId) return;
                CurrSelectedStockInfo = value;
                this.groupId = groupId;
                GlobalValues.currSelectedStockInfo = value;
                GlobalValues.needSynMarketInfo = false;
                if (SelectedStockInfoChanged != null) SelectedStockInfoChanged();
                GlobalValues.needSynMarketInfo = true;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        //Market event
        public static void SetFloatStockList() {
            // Empties both static lists, asks each floating container's content to rebuild its
            // request via SetRequestMarketList(true), then removes duplicates using StockInfo's
            // own equality. Containers with no content are skipped.
            try {
                RequestFloatMarketList.Clear();
                RequestFloatMarketList10.Clear();
                foreach (FormControlContainer item in FloatForms) {
                    if (item.Content != null) item.Content.SetRequestMarketList(true);
                }
                RequestFloatMarketList = RequestFloatMarketList.Distinct().ToList();
                RequestFloatMarketList10 = RequestFloatMarketList10.Distinct().ToList();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        public event MarketClickEventHandler OnMarketClick;
        /// <summary>
        /// Forwards to subscribers unchanged; with none attached the call does nothing.
        /// </summary>
        public void OnMarketClickEvent(object sender, MarketClickEventArgs e) {
            if (OnMarketClick != null) OnMarketClick(sender, e);
        }
        public event MarketLevelClickEventHandler OnMarketLevelClick;
        public void OnMarketLevelClickEvent(object sender, ZDMarketLevelClickEventArgs e) {
            if (OnMarketLevelClick != null) OnMarketLevelClick(sender, e);
        }
        #endregion

        #region order type methods

        public event Action SelectedTradeTypeChanged;
        #endregion

        #region SetForm Method
        /// <summary>
        /// In singleton mode this may return an already open form, which is then added to this
        /// panel. The panel caption is taken from the form's Text. Any exception is logged and null
        /// is returned.
        /// </summary>
        public T SetForm<T>(Control dockPanel, bool showForm = true, bool initForm = true) where T : FormLayoutContentBase, new() {
            try {
                T form = CreateInstance<T>();
                form.Dock = DockStyle.Fill;
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                dockPanel.Text = form.Text;
                dockPanel.Controls.Add(form);
                if (showForm) form.Show();
                if (initForm) form.InitForm();
                return form;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        /// <summary>
        /// Always creates a new form and binds it to the container's group and the container
        /// itself. If the type does not derive from FormLayoutContentBase, CreateInstance returns
        /// null, the next line throws, and the method logs it and returns null.
        /// </summary>
        public FormLayoutContentBase SetForm(FormControlContainer ctl, Type type, bool showForm = true, bool initForm = true) {
            try {
                FormLayoutContentBase form = CreateInstance(type);
                form.Dock = DockStyle.Fill;
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.GroupId = ctl.GroupId;
                form.ContainerDockPanel = ctl;
                ctl.Content = form;
                if (showForm) form.Show();
                if (initForm) form.InitForm();

                string title = "";
                if (showForm) {
                    title = form.Text;
                }else {
                    string name = form.Name + "_Title";
                    string titleValue = name.ResourceValue();
                    if (titleValue.IsNull()) {
                        title = form.Text;
                    }else {
                        title = titleValue;
                    }
                }
                ctl.Text = title;
                return form;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        /// <summary>
        /// Takes the first tracked form of type T and drops it from the list if disposed. A new
        /// form is created when none exists, singleton mode is off, or the found one is disposed.
        /// </summary>
        public T CreateInstance<T>() where T : FormLayoutContentBase, new() {
            T form = null;
            var list = OpenForms.OfType<T>();
            if (list.Count() != 0) form = list.FirstOrDefault();
            if (form != null && form.IsDisposed) OpenForms.Remove(form);
            if (form == null || !IsSingletonMode || form.IsDisposed) {
                form = new T();
                form.BaseForm = BaseForm;
                OpenForms.Add(form);
            }
            return form;
        }

        /// <summary>
        /// The type needs a public parameterless constructor; no existing form is reused.
        /// </summary>
        public FormLayoutContentBase CreateInstance(Type type) {
            FormLayoutContentBase form = Activator.CreateInstance(type) as FormLayoutContentBase;
            if (form == null) return null;
            form.BaseForm = BaseForm;
            OpenForms.Add(form);
            return form;
        }

        /// <summary>
        /// Disposed forms still in OpenForms count as existing.
        /// </summary>
        public bool ExistsInstance<T>() {
            try {
                var list = OpenForms.OfType<T>();
                return list.Count() != 0;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
            return false;
        }


        #endregion



        public FormLayoutContentBase GetDockPanelContent(FormControlContainer panel) {
            return panel.Content;
        }

        /// <summary>
        /// Passes args to the matching constructor of T. The form is not added to OpenForms and
        /// gets no BaseForm.
        /// </summary>
        public static T InitForm<T>(Control dockPanel, params object[] args) where T : Form {
            try {
                T form = Activator.CreateInstance(typeof(T), args) as T;
                form.Dock = DockStyle.Fill;
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                dockPanel.Controls.Add(form);
                form.Show();
                return form;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
            return null;
        }
    }
}
