/*
 * Code-behind for a user control that only loads its XAML layout on construction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace SilverlightApplication3
{
    public partial class galleryCardControl : UserControl
    {
        public galleryCardControl()
        {
            InitializeComponent();
        }
    }
}
