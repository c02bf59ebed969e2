// Stand-in for the Silverlight runtime (the browser plug-in): only the System.Windows members that the
// application and its views use, so that its code runs on .NET. It renders nothing.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void OnStartup() => Startup?.Invoke(this, new StartupEventArgs());

        internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e) => UnhandledException?.Invoke(this, e);

        protected void InitializeComponent() => LoadComponent(this, new Uri(GetType().Name + ".xaml", UriKind.Relative));

        /// <summary>
        /// Reads the markup embedded in the component's assembly: the root's attributes go on the
        /// component itself, and each child element is created from its XAML namespace.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            using var stream = component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString);
            Apply(component, component, XElement.Load(stream));
        }

        // Attributes set properties (strings and enums) or wire events to the component's handler of
        // that name; x:Name names the element and fills the component's field of that name.
        static void Apply(object component, object target, XElement element)
        {
            foreach (var attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName, value = attribute.Value;
                if (attribute.Name == Xaml + "Name")
                {
                    ((FrameworkElement)target).Name = value;
                    component.GetType().GetField(value, BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(component, target);
                }
                else if (attribute.Name.Namespace == XNamespace.None && !attribute.IsNamespaceDeclaration)
                {
                    if (target.GetType().GetEvent(name) is EventInfo handler)
                    {
                        handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, value));
                        continue;
                    }
                    var property = target.GetType().GetProperty(name);
                    property.SetValue(target, property.PropertyType.IsEnum
                        ? Enum.Parse(property.PropertyType, value)
                        : Convert.ChangeType(value, property.PropertyType));
                }
            }
            foreach (var child in element.Elements())
            {
                var item = Activator.CreateInstance(TypeOf(child.Name, component));
                Apply(component, item, child);
                if (target is Panel panel)
                    panel.Children.Add((UIElement)item);
                else
                    ((ContentControl)target).Content = item;
            }
        }

        // The default namespace is System.Windows.Controls; "clr-namespace:N" is namespace N in the
        // component's assembly, "clr-namespace:N;assembly=A" in assembly A.
        static Type TypeOf(XName name, object component)
        {
            if (!name.NamespaceName.StartsWith("clr-namespace:"))
                return typeof(Control).Assembly.GetType("System.Windows.Controls." + name.LocalName, true);
            var parts = name.NamespaceName.Substring("clr-namespace:".Length).Split(";assembly=");
            var assembly = parts.Length > 1 ? Assembly.Load(parts[1]) : component.GetType().Assembly;
            return assembly.GetType(parts[0] + "." + name.LocalName, true);
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    public class Deployment : DependencyObject
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class DependencyObject
    {
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
    }

    public class FrameworkElement : UIElement
    {
        bool loaded;

        public string Name { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public event RoutedEventHandler Loaded;

        // Loaded is raised once per element.
        internal void OnLoaded()
        {
            if (loaded)
                return;
            loaded = true;
            Loaded?.Invoke(this, new RoutedEventArgs());
        }

        public object FindName(string name) => Name == name
            ? this
            : Host.ChildrenOf(this).OfType<FrameworkElement>().Select(child => child.FindName(name)).FirstOrDefault(found => found != null);
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal readonly Queue<Action> Queued = new Queue<Action>();

        public void BeginInvoke(Action action) => Queued.Enqueue(action);
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // The browser's script engine is not rebuilt: the script is written, on a line of its own,
        // to standard error, where a browser shows a script error.
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Media.Imaging
{
    // Keeps the address it is given; nothing is decoded.
    public class BitmapImage
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; }
    }
}

namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}
