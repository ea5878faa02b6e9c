// Stand-in for WPF's WindowsFormsIntegration under Mono (see the project file): the WinForms control that hosts
// a WPF control, as a shell that keeps the control it is handed.
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
        // the chart forms' designers give it a transparent background, as WPF's host allows
        public ElementHost()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        // the chart forms hand their WPF canvas to it; nothing is drawn under Mono
        public UIElement Child { get; set; }
    }
}
