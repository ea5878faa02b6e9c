// Stand-in for WPF's PresentationCore under Mono (see the project file): the media types that the WPF controls
// held by the WinForms classes keep in fields, as empty shells; Freezable is Mono's own WindowsBase.
namespace System.Windows.Media
{
    public struct Color
    {
        // the chart forms set their canvases' colours, which keep them; nothing is drawn under Mono
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public static Color FromRgb(byte r, byte g, byte b) => FromArgb(255, r, g, b);

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };

        // the tick canvas changes a colour only when the new one differs
        public static bool operator ==(Color color1, Color color2) => color1.Equals(color2);

        public static bool operator !=(Color color1, Color color2) => !color1.Equals(color2);

        public override bool Equals(object o) => o is Color c && c.A == A && c.R == R && c.G == G && c.B == B;

        public override int GetHashCode() => (A << 24) | (R << 16) | (G << 8) | B;
    }

    public class FontFamily
    {
        public FontFamily()
        {
        }

        // the tick canvas's parts keep the font they would draw with
        public FontFamily(string familyName)
        {
        }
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
