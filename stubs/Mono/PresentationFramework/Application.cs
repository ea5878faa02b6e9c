// Stand-in for WPF's PresentationFramework under Mono (see the project file): Application.LoadComponent, which the
// InitializeComponent that WPF's build writes for a XAML control (WpfPicture's TickCanvas) calls. No XAML is read here.
using System.Linq;
using System.Reflection;
using System.Windows.Markup;

namespace System.Windows
{
    public class Application
    {
        /// <summary>
        /// Makes the connections that the markup of the component would make, through the Connect that WPF's build wrote
        /// for it: each connection is offered the component itself (its own events), else a new element of the type of
        /// one of the component's still empty internal element fields (the markup's named elements, as WPF's build
        /// declares them); the one that it takes stays.
        /// A number that Connect does not know takes anything without a cast, and ends the walk.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var connector = component as IComponentConnector;
            if (connector == null)
            {
                return;
            }
            var fields = component.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(f => f.IsAssembly && typeof(UIElement).IsAssignableFrom(f.FieldType) && f.FieldType.GetConstructor(Type.EmptyTypes) != null && f.GetValue(component) == null)
                .ToList();
            for (int id = 1; !Connects(connector, id, new object()); id++)
            {
                if (Connects(connector, id, component))
                {
                    continue;
                }
                var field = fields.FirstOrDefault(f => Connects(connector, id, Activator.CreateInstance(f.FieldType)));
                fields.Remove(field);
            }
        }

        private static bool Connects(IComponentConnector connector, int id, object target)
        {
            try
            {
                connector.Connect(id, target);
                return true;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }
    }
}
