/*
 * Switches between four content cards (mainPageCard, galleryCard, profileHomeCard and
 * bingPageCard) by making one visible and collapsing the rest, so only one card shows at a time.
 * The caption of buttonLogin serves as the session flag: "Login" means signed out, and "Log out"
 * means signed in. The handlers compare that text to decide what a click does and whether
 * txtHomeButton and txtProfileButton are enabled. The login panel and backGroundBlocker are always
 * shown or hidden together, and the map card adds a pushpin layer once the map has loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Microsoft.Maps.MapControl;

namespace SilverlightApplication3
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Shows the main card and collapses the other three; the login panel and blocker keep
        /// their current state.
        /// </summary>
        private void buttonMain_Click(object sender, RoutedEventArgs e)
        {
            mainPageCard.Visibility = Visibility.Visible;
            galleryCard.Visibility = Visibility.Collapsed;
            profileHomeCard.Visibility = Visibility.Collapsed;
            bingPageCard.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the gallery card and collapses the other three.
        /// </summary>
        private void buttonGallery_Click(object sender, RoutedEventArgs e)
        {
            mainPageCard.Visibility = Visibility.Collapsed;
            galleryCard.Visibility = Visibility.Visible;
            profileHomeCard.Visibility = Visibility.Collapsed;
            bingPageCard.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Sets the start state in code, so the main card is the only visible card whatever the
        /// markup defaults are.
        /// </summary>
        private void mainPagePage_Loaded(object sender, RoutedEventArgs e)
        {
            //select the app load page
            mainPageCard.Visibility = Visibility.Visible;
            galleryCard.Visibility = Visibility.Collapsed;
            login.Visibility = Visibility.Collapsed;
            profileHomeCard.Visibility = Visibility.Collapsed;
            backGroundBlocker.Visibility = Visibility.Collapsed;
            bingPageCard.Visibility = Visibility.Collapsed;

            //disable the profile buttons at start
            if (buttonLogin.Content.ToString() == "Login")
            {
                // These two stay disabled until loginButton_Click changes the caption to "Log
                // out". If the markup caption is not exactly "Login", they are left as the markup
                // sets them.
                txtHomeButton.IsEnabled = false;
                txtProfileButton.IsEnabled = false;
            }

        }

        /// <summary>
        /// An exact "Login" caption opens the panel, an exact "Log out" caption resets to the
        /// signed-out state, and any other caption does nothing.
        /// </summary>
        private void buttonLogin_Click(object sender, RoutedEventArgs e)
        {
            if (buttonLogin.Content.ToString() == "Login")
            {
                //load the log in information
                login.Visibility = Visibility.Visible;
                // The blocker is shown with the panel, and both handlers that close the panel
                // collapse the two together.
                backGroundBlocker.Visibility = Visibility.Visible;
            }
            else if (buttonLogin.Content.ToString() == "Log out")
            {
                // Resetting the caption first means the next click opens the login panel again.
                buttonLogin.Content = "Login";
                mainPageCard.Visibility = Visibility.Visible;
                galleryCard.Visibility = Visibility.Collapsed;

                profileHomeCard.Visibility = Visibility.Collapsed;
                bingPageCard.Visibility = Visibility.Collapsed;
                //reset the buttons at the log the user out form current session
                txtHomeButton.IsEnabled = false;
                txtProfileButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Closes the overlay, moves to the profile card and flips the caption to "Log out", so the
        /// next buttonLogin click takes the log-out branch.
        /// </summary>
        private void loginButton_Click(object sender, RoutedEventArgs e)
        {
            //close login panel
            login.Visibility = Visibility.Collapsed;
            backGroundBlocker.Visibility = Visibility.Collapsed;


            //switch the content page
            profileHomeCard.Visibility = Visibility.Visible;
            mainPageCard.Visibility = Visibility.Collapsed;
            galleryCard.Visibility = Visibility.Collapsed;
            bingPageCard.Visibility = Visibility.Collapsed;
            // Clearing the fields means the panel opens empty the next time it is shown.
            txtboxUsername.Text = "";
            pswboxPassword.Password = "";
            buttonLogin.Content = "Log out";
            txtHomeButton.IsEnabled = true;
            txtProfileButton.IsEnabled = true;

        }

        /// <summary>
        /// Leaves the caption and the button states unchanged, so cancelling does not alter the
        /// session state.
        /// </summary>
        private void btnLoginCancel_Click(object sender, RoutedEventArgs e)
        {
            login.Visibility = Visibility.Collapsed;
            backGroundBlocker.Visibility = Visibility.Collapsed;
            txtboxUsername.Text = "";
            pswboxPassword.Password = "";

        }


        private void buttonBing_Click(object sender, RoutedEventArgs e)
        {
            bingPageCard.Visibility = Visibility.Visible;
            mainPageCard.Visibility = Visibility.Collapsed;
            profileHomeCard.Visibility = Visibility.Collapsed;
            galleryCard.Visibility = Visibility.Collapsed;
            // Centres the map at zoom level 12 on the same coordinates that MyMap_Loaded uses for
            // the pushpin.
            MyMap.SetView(new Location(61.055438, 28.103552), 12);
            // The handler is removed before it is added, so repeated clicks attach it only once.
            MyMap.Loaded -= new RoutedEventHandler(MyMap_Loaded);
            MyMap.Loaded += new RoutedEventHandler(MyMap_Loaded);
        }

        /// <summary>
        /// Each run creates a new MapLayer holding a single pushpin and adds that layer to the
        /// map's children.
        /// </summary>
        private void MyMap_Loaded(object sender, RoutedEventArgs e)
        {
            MapLayer ML = new MapLayer();
            MyMap.Children.Add(ML);

            //Create a pushpin
            Pushpin MyPin = new Pushpin();

            //setup the location parameters for the pushpin.
            MyPin.Location = new Location(61.055438, 28.103552);

            //Setup the picture for the pushpin.

            Image image = new Image();
            // The image is not drawn on the map; it appears at 180 by 180 as the pushpin's
            // tooltip.
            image.Source = new BitmapImage(new Uri("Images/catOntheTree.jpg", UriKind.RelativeOrAbsolute));
            image.Width = 180;
            image.Height = 180;
            ToolTipService.SetToolTip(MyPin, image);
            //Add the pushpin to the layer.
            ML.Children.Add(MyPin);
        }

        /// <summary>
        /// Gives the same result as txtHomeButton_Click, showing profileHomeCard; it is only
        /// reachable once login enables the button.
        /// </summary>
        private void txtProfileButton_Click(object sender, RoutedEventArgs e)
        {
            profileHomeCard.Visibility = Visibility.Visible;
            mainPageCard.Visibility = Visibility.Collapsed;
            bingPageCard.Visibility = Visibility.Collapsed;
            galleryCard.Visibility = Visibility.Collapsed;
        }

        private void txtHomeButton_Click(object sender, RoutedEventArgs e)
        {
            profileHomeCard.Visibility = Visibility.Visible;
            mainPageCard.Visibility = Visibility.Collapsed;
            bingPageCard.Visibility = Visibility.Collapsed;
            galleryCard.Visibility = Visibility.Collapsed;
        }
    }
}
