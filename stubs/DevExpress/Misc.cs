// Stand-in for the DevExpress WinForms controls (the wait form of DevExpress.XtraSplashScreen and the
// namespaces the parts name only in using lines), an outside library that is not served here.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows and closes a small "please wait" window.</summary>
    public class SplashScreenManager
    {
        Form waitForm;
        public static SplashScreenManager Default { get; } = new SplashScreenManager();
        public bool IsSplashFormVisible { get { return waitForm != null && waitForm.Visible; } }

        /// <summary>
        /// parentForm is ignored, and the window is shown on the calling thread and centred on the
        /// screen. DevExpress runs its wait form on a thread of its own and centres it over
        /// parentForm.
        /// </summary>
        public static void ShowDefaultWaitForm(Form parentForm)
        {
            var d = Default;
            if (d.IsSplashFormVisible) return;
            var f = new Form { FormBorderStyle = FormBorderStyle.FixedSingle, ControlBox = false, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.CenterScreen, Size = new Size(240, 80) };
            // The label always shows the same fixed text, where the default DevExpress wait form
            // shows its own caption and description.
            f.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "..." });
            d.waitForm = f;
            f.Show();
            f.Refresh();
        }

        public static void CloseDefaultWaitForm()
        {
            var d = Default;
            if (d.waitForm == null) return;
            d.waitForm.Close();
            d.waitForm.Dispose();
            d.waitForm = null;
        }
    }
}

// Placeholders: the parts name these namespaces in using lines only and use none of their types; a
// namespace needs a type to exist.
namespace DevExpress.Accessibility { internal class NamespaceAnchor { } }
namespace DevExpress.Mvvm.Native { internal class NamespaceAnchor { } }
namespace DevExpress.Data.Filtering { internal class NamespaceAnchor { } }
namespace DevExpress.Utils.Drawing { internal class NamespaceAnchor { } }
namespace DevExpress.Utils.Menu { internal class NamespaceAnchor { } }
namespace DevExpress.Utils.Paint { internal class NamespaceAnchor { } }
namespace DevExpress.Utils.WXPaint { internal class NamespaceAnchor { } }
namespace DevExpress.XtraBars.Alerter { internal class NamespaceAnchor { } }
namespace DevExpress.XtraBars.Bars { internal class NamespaceAnchor { } }
namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI { internal class NamespaceAnchor { } }
namespace DevExpress.XtraBars.Helpers { internal class NamespaceAnchor { } }
namespace DevExpress.XtraBars.Localization { internal class NamespaceAnchor { } }
namespace DevExpress.XtraBars.ToolbarForm { internal class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.CodedUISupport { internal class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.Drawing { internal class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.Filtering { internal class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.Popup { internal class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.Registrator { internal class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.ViewInfo { internal class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Blending { internal class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Columns.Serializable { internal class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Menu { internal class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { internal class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo { internal class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Card { internal class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Grid.Handler { internal class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Layout.Events { internal class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Tile { internal class NamespaceAnchor { } }
namespace DevExpress.XtraLayout.Customization { internal class NamespaceAnchor { } }
namespace DevExpress.XtraLayout.Helpers { internal class NamespaceAnchor { } }
namespace DevExpress.XtraLayout.Printing { internal class NamespaceAnchor { } }
namespace DevExpress.XtraLayout.Resizing { internal class NamespaceAnchor { } }
namespace DevExpress.XtraLayout.ViewInfo { internal class NamespaceAnchor { } }
namespace DevExpress.XtraPrinting { internal class NamespaceAnchor { } }
namespace DevExpress.XtraTabbedMdi { internal class NamespaceAnchor { } }
namespace DevExpress.XtraWaitForm { internal class NamespaceAnchor { } }
