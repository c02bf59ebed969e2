/*
 * Code-behind for a user control whose constructor only loads the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightApplication3
{
    /// <summary>
    /// Interaction logic for photoFrameRed.xaml
    /// </summary>
    public partial class photoFrameRed : UserControl
    {
        public photoFrameRed()
        {
            InitializeComponent();
        }
    }
}
