// Stand-in for WPF's PresentationCore under Mono (see the project file): the base types of the WPF controls
// that the WinForms classes hold, as empty shells (and the one call FormMain's handler makes); DependencyObject is Mono's own WindowsBase.
namespace System.Windows.Media
{
    public abstract class Visual : DependencyObject
    {
    }
}

namespace System.Windows
{
    public class UIElement : Media.Visual
    {
        // FormMain's event handler repaints the K-line canvas; nothing is drawn under Mono
        public void InvalidateVisual()
        {
        }

        // the chart forms give their canvases the keyboard focus; there is none under Mono
        public bool Focusable { get; set; }

        public bool Focus() => false;

        // set by the K-line canvas on its parts as it is built; nothing is laid out or hit under Mono
        public bool SnapsToDevicePixels { get; set; }

        public bool IsHitTestVisible { get; set; }

        public bool AllowDrop { get; set; }

        public event DragEventHandler DragOver;

        // the events that a XAML control's markup wires to it (TickCanvas); no input reaches them under Mono
        public event Input.MouseButtonEventHandler MouseLeftButtonDown;

        public event Input.MouseButtonEventHandler MouseLeftButtonUp;

        public event Input.MouseEventHandler MouseLeave;

        public event Input.MouseWheelEventHandler MouseWheel;

        public event Input.KeyEventHandler KeyDown;

        public event Input.KeyEventHandler KeyUp;
    }

    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public sealed class DragEventArgs : EventArgs
    {
    }
}
