// Stand-in for WPF's PresentationCore under Mono (see the project file): the brush type BaseLib names, and the
// brushes and colours the K-line canvas gives its parts as it is built.
namespace System.Windows.Media
{
    public abstract class Brush
    {
    }

    // the tick canvas makes one as it takes its background colour, and converts nothing with it
    public sealed class BrushConverter : ComponentModel.TypeConverter
    {
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush()
        {
        }

        // the K-line form makes its candle brushes from its colour settings
        public SolidColorBrush(Color color)
        {
        }
    }

    public static class Brushes
    {
        public static SolidColorBrush Transparent { get; } = new SolidColorBrush();

        public static SolidColorBrush Black { get; } = new SolidColorBrush();
    }

    public static class Colors
    {
        public static Color Black => new Color();

        public static Color White => new Color();

        public static Color Red => new Color();

        public static Color DarkRed => new Color();

        public static Color Orange => new Color();

        public static Color Yellow => new Color();
    }

    // the canvas parts ask for aliased edges; nothing is drawn under Mono
    public enum EdgeMode
    {
        Unspecified,
        Aliased
    }

    public static class RenderOptions
    {
        public static readonly DependencyProperty EdgeModeProperty = DependencyProperty.RegisterAttached("EdgeMode", typeof(EdgeMode), typeof(RenderOptions));
    }
}
