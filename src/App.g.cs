#pragma warning disable 1591

using System;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace HelpThePrincessToBeRich {
    
    
    public class App : System.Windows.Application, System.IServiceProvider {
        
        // Avoid double-initialization
        private bool phoneApplicationInitialized;

        private bool _contentLoaded;
        /// <summary>
        /// Provides access to the Windows Phone application's root frame.
        /// </summary>
        public Microsoft.Phone.Controls.PhoneApplicationFrame RootFrame {
            get;
            private set;
        }
        
        /// <summary>
        /// Provides access to XNA content management for the application.
        /// </summary>
        public Microsoft.Xna.Framework.Content.ContentManager Content {
            get;
            private set;
        }

        /// <summary>
        /// Constructor for the Application object.
        /// </summary>
        public App() {
            // Global handler for uncaught exceptions. 
            UnhandledException += Application_UnhandledException;

            // Standard Silverlight initialization
            InitializeComponent();

            // Phone-specific initialization
            InitializePhoneApplication();
            
            // XNA Application initialization
            InitializeXnaApplication();

            // Show graphics profiling information while debugging.
            if (System.Diagnostics.Debugger.IsAttached) {
                // Display the current frame rate counters.
                Application.Current.Host.Settings.EnableFrameRateCounter = true;

                // Disable the application idle detection by setting the UserIdleDetectionMode property of the
                // application's PhoneApplicationService object to Disabled.
                // Caution:- Use this under debug mode only. Application that disables user idle detection will continue to run
                // and consume battery power when the user is not using the phone.
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }

        }

        // Code to execute when the application is launching (eg, from Start)
        // This code will not execute when the application is reactivated
        private void Application_Launching(object sender, LaunchingEventArgs e) {
        }

        // Code to execute when the application is activated (brought to foreground)
        // This code will not execute when the application is first launched
        private void Application_Activated(object sender, ActivatedEventArgs e) {
        }

        // Code to execute when the application is deactivated (sent to background)
        // This code will not execute when the application is closing
        private void Application_Deactivated(object sender, DeactivatedEventArgs e) {
        }

        // Code to execute when the application is closing (eg, user hit Back)
        // This code will not execute when the application is deactivated
        private void Application_Closing(object sender, ClosingEventArgs e) {
        }

        // Code to execute if a navigation fails
        private void RootFrame_NavigationFailed(object sender, System.Windows.Navigation.NavigationFailedEventArgs e) {
            if (System.Diagnostics.Debugger.IsAttached) {
                // A navigation has failed; break into the debugger
                System.Diagnostics.Debugger.Break();
            }
        }

        // Code to execute on Unhandled Exceptions
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e) {
            if (System.Diagnostics.Debugger.IsAttached) {
                // An unhandled exception has occurred; break into the debugger
                System.Diagnostics.Debugger.Break();
            }
        }

        #region Phone application initialization

        // Do not add any additional code to this method
        private void InitializePhoneApplication() {
            if (phoneApplicationInitialized)
                return;

            // Create the frame but don't set it as RootVisual yet; this allows the splash
            // screen to remain active until the application is ready to render.
            RootFrame = new PhoneApplicationFrame();
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // Handle navigation failures
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // Ensure we don't initialize again
            phoneApplicationInitialized = true;
        }

        // Do not add any additional code to this method
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e) {
            // Set the root visual to allow the application to render
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // Remove this handler since it is no longer needed
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        #endregion

        #region XNA initialization

        private void InitializeXnaApplication() {
            // Create the content management object used to load content
            Content = new Microsoft.Xna.Framework.Content.ContentManager(this, "Content");

            // Timer to raise events for the XNA DispatcherHelper object
            Microsoft.Xna.Framework.GameTimer timer = new Microsoft.Xna.Framework.GameTimer();
            timer.FrameAction += FrameworkDispatcherFrameAction;
            timer.Start();
        }

        /// <summary>
        /// Event handler that forwards events to the shared XNA FrameworkDispatcher.
        /// </summary>
        private void FrameworkDispatcherFrameAction(object sender, EventArgs e) {
            Microsoft.Xna.Framework.FrameworkDispatcher.Update();
        }

        #endregion

        // Returns the first lifetime object assignable to the requested type, or null where none is.
        public object GetService(Type serviceType) {
            foreach (var service in ApplicationLifetimeObjects) {
                if (serviceType.IsAssignableFrom(service.GetType()))
                    return service;
            }
            return null;
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/HelpThePrincessToBeRich;component/App.xaml", System.UriKind.Relative));
        }
    }
}

#pragma warning restore 1591
