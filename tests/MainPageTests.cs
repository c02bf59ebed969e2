/*
 * Drives MainPage only as its user would, through Host clicks and typing by element name, and
 * checks the result through the page's named fields. It checks which of the four cards is visible,
 * whether the login panel and its blocker are shown, and the login button's caption along with the
 * enabled state of Home and Profile. Each test gets its own App from the constructor, while Host,
 * Application.Current and the dispatcher queue are process-wide. The map test also checks the pin
 * and its image tooltip, and the last test sends an exception through the unhandled-error path.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Maps.MapControl;
using Xunit;

namespace SilverlightApplication3.Tests
{
    // Application.Current and Deployment.Current are shared, so every test stays in this one class.
    public class MainPageTests
    {
        readonly MainPage page;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from a fresh App whose
        /// constructor replaces Application.Current. Host.Start raises Startup, then runs a layout
        /// pass and the dispatcher queue before RootVisual is read.
        /// </summary>
        public MainPageTests()
        {
            var app = new App();
            Host.Start(app);
            page = (MainPage)app.RootVisual;
        }

        void AssertCard(UIElement shown)
        {
            // Exactly the given card must be Visible and each of the other three Collapsed; cards
            // are matched by reference.
            foreach (var card in new UIElement[] { page.mainPageCard, page.galleryCard, page.profileHomeCard, page.bingPageCard })
                Assert.Equal(card == shown ? Visibility.Visible : Visibility.Collapsed, card.Visibility);
        }

        void AssertLoginPanel(Visibility visibility)
        {
            // The login panel and the background blocker must always be shown or hidden together.
            Assert.Equal(visibility, page.login.Visibility);
            Assert.Equal(visibility, page.backGroundBlocker.Visibility);
        }

        void AssertLoggedIn(bool loggedIn)
        {
            // Login state shows in three places at once: the button caption and the enabled state
            // of the two navigation buttons.
            Assert.Equal(loggedIn ? "Log out" : "Login", page.buttonLogin.Content);
            Assert.Equal(loggedIn, page.txtHomeButton.IsEnabled);
            Assert.Equal(loggedIn, page.txtProfileButton.IsEnabled);
        }

        void AssertFieldsCleared()
        {
            Assert.Equal("", page.txtboxUsername.Text);
            Assert.Equal("", page.pswboxPassword.Password);
        }

        /// <summary>
        /// Opens the panel, fills both boxes and presses the panel's own loginButton. Each call is
        /// a separate Deliver, so the handlers and queued work of one step finish before the next
        /// step starts.
        /// </summary>
        static void LogIn()
        {
            Host.Click("buttonLogin");
            Host.Type("txtboxUsername", "anna");
            Host.Type("pswboxPassword", "secret");
            Host.Click("loginButton");
        }

        [Fact]
        public void StartShowsMainCardLoggedOut()
        {
            AssertCard(page.mainPageCard);
            AssertLoginPanel(Visibility.Collapsed);
            AssertLoggedIn(false);
        }

        [Fact]
        public void GalleryThenMain()
        {
            Host.Click("buttonGallery");
            AssertCard(page.galleryCard);
            Host.Click("buttonMain");
            AssertCard(page.mainPageCard);
        }

        [Fact]
        public void LoginOpensPanel()
        {
            Host.Click("buttonLogin");
            AssertLoginPanel(Visibility.Visible);
            AssertLoggedIn(false);
        }

        [Fact]
        public void LoginShowsProfileCard()
        {
            LogIn();
            AssertLoginPanel(Visibility.Collapsed);
            AssertCard(page.profileHomeCard);
            AssertFieldsCleared();
            AssertLoggedIn(true);
        }

        [Fact]
        public void CancelClosesPanelAndClearsFields()
        {
            Host.Click("buttonLogin");
            Host.Type("txtboxUsername", "anna");
            Host.Type("pswboxPassword", "secret");
            Host.Click("btnLoginCancel");
            AssertLoginPanel(Visibility.Collapsed);
            AssertFieldsCleared();
            AssertLoggedIn(false);
        }

        [Fact]
        public void LogOutFromGalleryReturnsToMain()
        {
            LogIn();
            Host.Click("buttonGallery");
            Host.Click("buttonLogin");
            AssertCard(page.mainPageCard);
            AssertLoggedIn(false);
        }

        [Fact]
        public void HomeWhileLoggedOutChangesNothing()
        {
            // Home starts disabled, as the first test checks, and Host.Click ignores a disabled
            // button, so no handler runs and the main card stays.
            Host.Click("txtHomeButton");
            AssertCard(page.mainPageCard);
        }

        [Fact]
        public void ProfileAfterLoginShowsProfileCard()
        {
            LogIn();
            Host.Click("buttonGallery");
            Host.Click("txtProfileButton");
            AssertCard(page.profileHomeCard);
        }

        [Fact]
        public void MapShowsOnePinWithPhoto()
        {
            var place = new Location(61.055438, 28.103552);
            Host.Click("buttonBing");
            AssertCard(page.bingPageCard);
            Assert.Equal(place, page.MyMap.Center);
            Assert.Equal(12, page.MyMap.ZoomLevel);
            // Assert.Single fails on zero or several items, so the map must hold exactly one
            // MapLayer, and that layer exactly one Pushpin.
            var pin = (Pushpin)Assert.Single(((MapLayer)Assert.Single(page.MyMap.Children)).Children);
            Assert.Equal(place, pin.Location);
            var image = (Image)ToolTipService.GetToolTip(pin);
            Assert.Equal((180.0, 180.0), (image.Width, image.Height));
            Assert.Equal("Images/catOntheTree.jpg", image.Source.UriSource.OriginalString);

            // Leaving the map card and opening it again must not add a second pin; the repeated
            // single-pin check below catches one.
            Host.Click("buttonMain");
            Host.Click("buttonBing");
            Assert.Single(((MapLayer)Assert.Single(page.MyMap.Children)).Children);
        }

        [Fact]
        public void UnhandledErrorIsReportedToPage()
        {
            var error = new StringWriter();
            // HtmlWindow.Eval writes the script to standard error, so redirecting it lets the test
            // read what the page reported.
            Console.SetError(error);
            // The queued action throws after the click's layout pass. Host.Guard hands it to
            // Application.UnhandledException, and the click returns normally only if a handler
            // sets Handled.
            Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("say \"hi\""));
            Host.Click("buttonGallery");
            // The expected script has the message's double quotes turned into single ones inside
            // the JavaScript Error string.
            Assert.Contains("throw new Error(\"Unhandled Error in Silverlight Application say 'hi'", error.ToString());
            // The page must still respond to input after the error.
            Host.Click("buttonMain");
            AssertCard(page.mainPageCard);
        }
    }
}
