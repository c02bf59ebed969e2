// Stand-in for the Silverlight runtime's System.Windows.Controls: only the controls and members that
// the application and its views use. Nothing is drawn.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class UserControl : ContentControl
    {
        /// <summary>
        /// Silverlight's UserControl has no InitializeComponent; the build generates one in each
        /// view's partial class. Here the base class loads the embedded resource named after the
        /// type plus ".xaml".
        /// </summary>
        protected void InitializeComponent() => Application.LoadComponent(this, new Uri(GetType().Name + ".xaml", UriKind.Relative));
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void OnClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
    }

    public class PasswordBox : Control
    {
        public string Password { get; set; } = "";
    }

    public class Image : FrameworkElement
    {
        public BitmapImage Source { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    // Keeps each element's tooltip so that the host can show it.
    public static class ToolTipService
    {
        static readonly ConditionalWeakTable<DependencyObject, object> toolTips = new ConditionalWeakTable<DependencyObject, object>();

        public static void SetToolTip(DependencyObject element, object value) => toolTips.AddOrUpdate(element, value);

        public static object GetToolTip(DependencyObject element) => toolTips.TryGetValue(element, out var value) ? value : null;
    }
}
