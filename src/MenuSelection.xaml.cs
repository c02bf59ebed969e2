/*
 * Code-behind for a menu user control; the constructor loads the layout declared in its XAML
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightApplication3
{
    /// <summary>
    /// Interaction logic for MenuSelection.xaml
    /// </summary>
    public partial class MenuSelection : UserControl
    {
        public MenuSelection()
        {
            InitializeComponent();
        }

        private void buttonMain_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
