// Stand-in for WPF's PresentationCore under Mono (see the project file): the media types that the WPF controls
// held by the WinForms classes keep in fields, as empty shells; Freezable is Mono's own WindowsBase.
namespace System.Windows.Media
{
    public struct Color
    {
        // the chart forms set their canvases' colours; nothing is drawn under Mono
        public static Color FromRgb(byte r, byte g, byte b) => new Color();

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color();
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
