// Stand-in for WPF's PresentationFramework under Mono (see the project file): the WPF controls' base chain up to
// PresentationCore's UIElement, as empty shells.
namespace System.Windows
{
    public class FrameworkElement : UIElement
    {
        // nothing is laid out under Mono
        public double ActualHeight => 0;
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        // set by the chart forms on their canvases
        public double FontSize { get; set; }

        public int TabIndex { get; set; }
    }

    public class ContentControl : Control
    {
    }

    public class UserControl : ContentControl
    {
    }
}

namespace System.Windows.Controls
{
    public abstract class Panel : FrameworkElement
    {
    }

    public class Grid : Panel
    {
    }
}

namespace System.Windows.Controls
{
    public class Decorator : FrameworkElement
    {
    }

    public class Viewbox : Decorator
    {
    }
}
