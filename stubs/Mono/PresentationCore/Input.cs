// Stand-in for WPF's PresentationCore under Mono (see the project file): the event argument and drawing types
// in the signatures of the methods that the WPF canvases override, as empty shells, so that those canvases'
// types load (FormPicMinute, FormPicTicks and FormPicKLine name them in their constructors), and the handler types of
// the events that the tick canvas's markup wires; nothing is drawn.
namespace System.Windows.Input
{
    public class MouseEventArgs : EventArgs
    {
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
    }

    public class MouseWheelEventArgs : MouseEventArgs
    {
    }

    public class KeyEventArgs : EventArgs
    {
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

    public delegate void MouseWheelEventHandler(object sender, MouseWheelEventArgs e);

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);
}

namespace System.Windows.Media
{
    public abstract class DrawingContext
    {
    }
}
