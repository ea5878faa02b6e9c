/*
 * Docking window base that keeps its text and skin in step with global settings and carries one
 * static message channel between windows. Setting winlanguage raises PropertyChanged and then
 * reapplies the language. Language and skin changes move themselves onto the UI thread through
 * delegates created in the constructor, then hand the form to GlobalFunctions. TriggerEvent wraps
 * a type number and a payload in an InfoEvent and delivers it to every subscriber of the shared
 * static EventHandler, logging a handler failure instead of throwing it. The Show overloads choose
 * between floating bounds and a docked state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace BaseLib
{
    /// <summary>
    /// 停靠窗体基类，加入了语言切换、皮肤切换和窗体间消息派发
    /// </summary>
    public class DummyDoc : DockContent
    {
        public delegate void ChangeLanguage();
        /// <summary>
        /// Created in the constructor and pointing back at changeFormDisplay, so the marshalled
        /// call reaches an override too; replacing the delegate changes what a cross-thread
        /// language change runs.
        /// </summary>
        public ChangeLanguage ChangeLanguageDelegate;
        public delegate void ChangeSkinNO();
        public ChangeSkinNO ChangeSkinNODelegate;

        /// <summary>
        /// Backing field for winlanguage; it is null until the property is first set.
        /// </summary>
        string Winlanguage;
        public event PropertyChangedEventHandler PropertyChanged;

        public DummyDoc()
        {
            ChangeLanguageDelegate = new ChangeLanguage(changeFormDisplay);
            ChangeSkinNODelegate = new ChangeSkinNO(changeFormSkinNo);
        }

        /// <summary>
        /// 窗体语言，改变时刷新窗体文字
        /// </summary>
        public string winlanguage
        {
            get { return Winlanguage; }
            set
            {
                // An equal value does nothing, so setting the same language again neither raises
                // PropertyChanged nor redraws the text.
                if (Winlanguage != value)
                {
                    Winlanguage = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("winlanguage"));
                    changeFormDisplay();
                }
            }
        }

        /// <summary>
        /// 语言切换
        /// </summary>
        public virtual void changeFormDisplay()
        {
            // On a worker thread the delegate runs this same method synchronously on the UI
            // thread, where InvokeRequired is false, so the second pass applies the language.
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeLanguageDelegate);
                return;
            }
            GlobalFunctions.changeFormLanguage(this);
        }

        /// <summary>
        /// 皮肤切换
        /// </summary>
        public virtual void changeFormSkinNo()
        {
            // Same marshalling as changeFormDisplay: the delegate re-enters this method on the UI
            // thread before the skin is applied.
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeSkinNODelegate);
                return;
            }
            GlobalFunctions.changeFormSkinNo(this);
        }

        /// <summary>
        /// 窗体控件事件延后挂载（行情列表在数据准备好后调用）
        /// </summary>
        public virtual void addFormControlEvent()
        {
        }

        /// <summary>
        /// Set by addFormControlEvent once the events are attached, so they are attached only once.
        /// </summary>
        protected bool isFormControlEventAdded;

        /// <summary>
        /// 本窗口ID：实现了FormInterface的窗体返回它自己的ID
        /// </summary>
        public int GetFromKey()
        {
            // A form that does not implement FormInterface gets 0, so 0 means the window has no
            // ID.
            return (this as FormInterface)?.GetFromKey() ?? 0;
        }

        /// <summary>
        /// 按指定停靠状态显示，浮动时放在给定区域
        /// </summary>
        public void Show(DockPanel dockPanel, DockState dockState, Rectangle floatWindowBounds)
        {
            // Only Float uses the bounds; every docked state ignores them.
            if (dockState == DockState.Float)
                Show(dockPanel, floatWindowBounds);
            else
                Show(dockPanel, dockState);
        }

        /// <summary>
        /// 按指定停靠状态显示，浮动时以给定屏幕位置为左上角
        /// </summary>
        public void Show(DockPanel dockPanel, DockState dockState, Point floatWindowLocation)
        {
            // The float size is the panel's DefaultFloatWindowSize when one is set, otherwise this
            // form's current size; a null panel also uses the form size.
            Size size = dockPanel != null && dockPanel.DefaultFloatWindowSize != Size.Empty ? dockPanel.DefaultFloatWindowSize : this.Size;
            Show(dockPanel, dockState, new Rectangle(floatWindowLocation, size));
        }

        /// <summary>
        /// 是否已有该类型的窗体打开
        /// </summary>
        public static bool ExistsInstance<T>() where T : Form
        {
            // Looks at every open form in the application, docked or not, and subclasses of T
            // count as well.
            return Application.OpenForms.OfType<T>().Any();
        }

        /// <summary>
        /// Static, so all windows share one subscriber list and any window's message reaches every
        /// subscriber.
        /// </summary>
        public static event InfoEvent.InfoEventHander EventHandler;
        public static void TriggerEvent(object sender, InfoEvent e)
        {
            // A handler that throws is logged, and the multicast call stops there, so handlers
            // after it do not receive that message.
            try
            {
                if (EventHandler != null)
                    EventHandler(sender, e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public static void TriggerEvent(object sender, InfoData data)
        {
            TriggerEvent(sender, new InfoEvent(data));
        }
        /// <summary>
        /// Example: TriggerEvent(this, (int)DummyDocAction.FrushOrderInfo) sends InfoData with
        /// InfoType 1130 and a null Info.
        /// </summary>
        public static void TriggerEvent(object sender, int InfoType, object info = null)
        {
            TriggerEvent(sender, new InfoData() { InfoType = InfoType, Info = info });
        }
    }

    /// <summary>
    /// 停靠窗体派发给主窗体的刷新请求（值为主窗体处理的消息号）
    /// </summary>
    public enum DummyDocAction
    {
        /// <summary>
        /// These values travel as InfoType through TriggerEvent, so each must stay equal to the
        /// number its receiver compares against.
        /// </summary>
        FrushAccountInfo = 1109,
        FrushOrderInfo = 1130,
        FrushHoldInfo = 1131,
        FrushFillInfo = 1132,
        FrushAccountInfoFuturesCN = 1133,
    }
}
