// Stand-in for WPF's PresentationCore under Mono (see the project file): the media types that the WPF controls
// held by the WinForms classes keep in fields, as empty shells; Freezable is Mono's own WindowsBase.
namespace System.Windows.Media
{
    public struct Color
    {
    }

    public class FontFamily
    {
    }

    public abstract class Geometry : Animation.Animatable
    {
    }

    public sealed class StreamGeometry : Geometry
    {
        protected override Freezable CreateInstanceCore() => new StreamGeometry();
    }
}

namespace System.Windows.Media.Animation
{
    public abstract class Animatable : Freezable
    {
    }
}
