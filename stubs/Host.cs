// Stand-in for the browser plug-in's host part: starts an Application and delivers clicks and typed
// text to its named elements, each followed by a layout pass. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace System.Windows
{
    public static class Host
    {
        public static void Start(Application application) => Deliver(application.OnStartup);

        // A disabled button takes no click.
        public static void Click(string name) => Deliver(() =>
        {
            if (Find(name) is Button { IsEnabled: true } button)
                button.OnClick();
        });

        public static void Type(string name, string text) => Deliver(() =>
        {
            switch (Find(name))
            {
                case TextBox textBox:
                    textBox.Text = text;
                    break;
                case PasswordBox passwordBox:
                    passwordBox.Password = text;
                    break;
            }
        });

        public static IEnumerable<UIElement> ChildrenOf(UIElement element) => element switch
        {
            Panel panel => panel.Children,
            ContentControl { Content: UIElement content } => new[] { content },
            _ => Enumerable.Empty<UIElement>()
        };

        static object Find(string name) => ((FrameworkElement)Application.Current.RootVisual).FindName(name);

        // After the input, a layout pass, then what Dispatcher.BeginInvoke queued.
        static void Deliver(Action input)
        {
            Guard(input);
            Guard(() => Layout(Application.Current.RootVisual));
            var queued = Deployment.Current.Dispatcher.Queued;
            while (queued.Count > 0)
                Guard(queued.Dequeue());
        }

        // An exception goes to Application.UnhandledException; unless a handler sets Handled, it goes on
        // out of the host, as the plug-in would stop the application.
        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                var e = new ApplicationUnhandledExceptionEventArgs(exception);
                Application.Current.OnUnhandledException(e);
                if (!e.Handled)
                    throw;
            }
        }

        // Loaded is raised on each visible element not yet loaded, the parent before its children, so
        // that a control shown by a handler loads after that handler has returned.
        static void Layout(UIElement element)
        {
            if (element.Visibility != Visibility.Visible)
                return;
            (element as FrameworkElement)?.OnLoaded();
            foreach (var child in ChildrenOf(element))
                Layout(child);
        }
    }
}
