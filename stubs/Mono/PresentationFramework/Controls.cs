// Stand-in for WPF's PresentationFramework under Mono (see the project file): the WPF controls' base chain up to
// PresentationCore's UIElement, as empty shells.
namespace System.Windows
{
    public class FrameworkElement : UIElement
    {
        // nothing is laid out under Mono
        public double ActualHeight => 0;

        public double ActualWidth => 0;

        // set by the K-line canvas on its parts as it is built
        public double Width { get; set; }

        public HorizontalAlignment HorizontalAlignment { get; set; }

        public event SizeChangedEventHandler SizeChanged;

        // the tick canvas keeps its background brush here
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
    }

    public class ResourceDictionary
    {
        private readonly Collections.Generic.Dictionary<object, object> items = new Collections.Generic.Dictionary<object, object>();

        public object this[object key]
        {
            get { return items.TryGetValue(key, out object value) ? value : null; }
            set { items[key] = value; }
        }
    }

    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch
    }

    public static class SystemParameters
    {
        // before the chart is laid out, the K-line canvas counts the bars it shows across the screen
        public static double PrimaryScreenWidth => Forms.Screen.PrimaryScreen.Bounds.Width;
    }

    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

    public class SizeChangedEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        // set by the chart forms on their canvases
        public double FontSize { get; set; }

        public int TabIndex { get; set; }

        public Media.Brush Background { get; set; }
    }

    public class ContentControl : Control
    {
        // the K-line canvas puts its grid of parts here
        public object Content { get; set; }
    }

    public class UserControl : ContentControl
    {
    }
}

namespace System.Windows.Controls
{
    public abstract class Panel : FrameworkElement
    {
        public UIElementCollection Children { get; } = new UIElementCollection();
    }

    // the K-line canvas stacks its parts in a grid; they are only kept under Mono
    public class UIElementCollection
    {
        private readonly Collections.Generic.List<UIElement> items = new Collections.Generic.List<UIElement>();

        public virtual int Add(UIElement element)
        {
            items.Add(element);
            return items.Count - 1;
        }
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
