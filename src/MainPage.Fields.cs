using System.Windows.Controls;
using Microsoft.Maps.MapControl;

namespace SilverlightApplication3
{
    /// <summary>
    /// The elements of MainPage.xaml that the code-behind uses; LoadComponent fills each field from
    /// the element whose x:Name it has.
    /// </summary>
    public partial class MainPage
    {
        internal mainPageCardControl mainPageCard;
        internal galleryCardControl galleryCard;
        internal Grid profileHomeCard;
        internal Grid bingPageCard;
        internal Grid login;
        internal Grid backGroundBlocker;
        internal Button buttonLogin;
        internal Button txtHomeButton;
        internal Button txtProfileButton;
        internal TextBox txtboxUsername;
        internal PasswordBox pswboxPassword;
        internal Map MyMap;
    }
}
