// Stand-in for WPF's PresentationCore under Mono (see the project file): only the type BaseLib names.
namespace System.Windows.Media
{
    public abstract class Brush
    {
    }
}
