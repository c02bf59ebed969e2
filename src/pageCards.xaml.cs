/*
 * Code-behind for a user control whose constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightApplication3
{
    /// <summary>
    /// Interaction logic for pageCards.xaml
    /// </summary>
    public partial class pageCards : UserControl
    {
        public pageCards()
        {
            InitializeComponent();
        }
    }
}
