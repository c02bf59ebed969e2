using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;

namespace SilverlightApplication3
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            // All three handlers are subscribed in the constructor, so they are in place before
            // Startup is raised.
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        // Code to execute when the application is launched (eg, from Start)
        // This code will not execute when the application is reactivated
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Load the main control
            this.RootVisual = new MainPage();
        }

        // Code to execute when the application is closing (eg, user hit Back)
        // This code will not execute when the application is deactivated
        private void Application_Exit(object sender, EventArgs e)
        {

        }

        // Code to execute if a non-handled exception is thrown
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the browser's exception mechanism. On IE this will display it a yellow alert 
            // icon in the status bar and Firefox will display a script error.
            if (!System.Diagnostics.Debugger.IsAttached)
            {

                // NOTE: This will allow the application to continue running after an 
                // exception has been thrown but not handled. 
                // For production applications this error handling should be replaced 
                // with something that will report the error to the website and stop 
                // the application
                e.Handled = true;
                // BeginInvoke defers the report to a later dispatcher pass, outside the call stack
                // that raised the exception.
                Deployment.Current.Dispatcher
                           .BeginInvoke(() => ReportErrorToDOM(e));
            }
        }

        /// <summary>
        /// If an unhandled exception occurs, it is reported to the DOM and an alert is 
        /// displayed to the user. This will be visible in IE by a yellow alert icon in 
        /// the status bar or Firefox by a script error.
        /// </summary>
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            // Any failure while reporting is swallowed so this handler never throws in turn.
            try
            {
                // Message and stack trace are joined with no separator, e.g. "Boom" and "   at X"
                // give "Boom   at X".
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes become single quotes and CRLF becomes the two characters \n, so
                // the text fits inside the double-quoted JavaScript string built below.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                // Throwing from page script makes the browser show this as a script error.
                System.Windows.Browser.HtmlPage.Window.Eval(
                        "throw new Error(\"Unhandled Error in Silverlight Application " +
                        errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
