/*
 * Holds the search form's view-mode settings and an extension method that strips every handler a
 * control has registered for one event. RemoveControlEvent finds the event's static key on Control
 * by field name, reads the control's non-public handler list, and removes the delegate stored
 * under that key.
 */
using System.Windows.Forms;
using ZalveVia.Trading.CTP;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraGrid;
using System.ComponentModel;
using CommonClassLib;
using BaseLib;
using Microsoft.Office.Interop.Excel;
using FenneLio;
using TelnoRio.Common;
using System.Reflection;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace VelnoVik.search
{
    public partial class FormSearchOrderAll : BaseLib.DummyDoc, FormInterface
    {
        public class ViewTypeConfig
        {
            public ViewType ViewType { get; set; }

            public decimal DistanceRate { get; set; }
        }
        public enum ViewType { HideSubView, FilledInSub, HoldInSub, }
    }

    public static class EventControler
    {
        public static void RemoveControlEvent(this System.Windows.Forms.Control control, string eventName)
        {
            // eventName must name a static non-public field declared on Control; an unmatched name
            // makes the method do nothing.
            var methodInfo = typeof(System.Windows.Forms.Control).GetField(eventName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            if (methodInfo != null)
            {
                // The field is static, so the control argument plays no part in this read.
                var eventObject = methodInfo.GetValue(control);
                var eventPropertyInfo = control.GetType().GetProperty("Events",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var eventHandlerList = (EventHandlerList)eventPropertyInfo.GetValue(control, null);
                if (eventObject != null && eventHandlerList != null)
                {
                    // Indexing by the key returns the combined delegate, so removing it clears
                    // every handler for that event at once.
                    eventHandlerList.RemoveHandler(eventObject, eventHandlerList[eventObject]);
                }
            }
        }
    }
}
