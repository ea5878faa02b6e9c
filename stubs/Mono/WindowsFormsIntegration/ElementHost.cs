// Stand-in for WPF's WindowsFormsIntegration under Mono (see the project file): the WinForms control that hosts
// a WPF control, as an empty shell.
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
    }
}
