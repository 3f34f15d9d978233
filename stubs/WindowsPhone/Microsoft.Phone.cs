// Stand-in for Microsoft.Phone of Windows Phone 7.1: pages, the frame that navigates between
// them, the application service, the Marketplace licence (always a trial) and the review task.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : UIElement
    {
        // x:Name to element, in the order of the page's XAML.
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public NavigationService NavigationService { get; internal set; }

        public double ActualWidth { get; internal set; }

        public double ActualHeight { get; internal set; }

        public event EventHandler<CancelEventArgs> BackKeyPress;

        public event EventHandler LayoutUpdated;

        public object FindName(string name)
        {
            return Names.TryGetValue(name, out object element) ? element : null;
        }

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        internal void Show(NavigationService navigationService)
        {
            NavigationService = navigationService;
            // Unlike a real page, where layout passes set ActualWidth and ActualHeight and raise
            // LayoutUpdated repeatedly, this stub fixes them at 480 by 800 and raises
            // LayoutUpdated once per visit.
            ActualWidth = 480;
            ActualHeight = 800;
            LayoutUpdated?.Invoke(this, EventArgs.Empty);
            OnNavigatedTo(new NavigationEventArgs());
        }

        internal void Leave()
        {
            OnNavigatedFrom(new NavigationEventArgs());
        }

        // Returns whether a handler cancelled the back key.
        internal bool PressBack()
        {
            var args = new CancelEventArgs();
            BackKeyPress?.Invoke(this, args);
            return args.Cancel;
        }
    }

    public class PhoneApplicationFrame : UIElement
    {
        internal static PhoneApplicationFrame Current;

        private readonly Stack<PhoneApplicationPage> backStack = new Stack<PhoneApplicationPage>();

        internal PhoneApplicationPage Page;

        internal int Navigations;

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public PhoneApplicationFrame()
        {
            Current = this;
        }

        /// <summary>
        /// The page is created and shown before this call returns, while navigation on the phone
        /// completes asynchronously.
        /// </summary>
        internal bool Navigate(Uri source)
        {
            var page = (PhoneApplicationPage)Xaml.CreateClass(source.OriginalString);
            if (page == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            if (Page != null)
            {
                Page.Leave();
                backStack.Push(Page);
            }
            Open(page);
            return true;
        }

        /// <summary>
        /// An empty back stack gives false here; the real frame's GoBack throws
        /// InvalidOperationException.
        /// </summary>
        internal bool GoBack()
        {
            if (backStack.Count == 0)
                return false;
            Page.Leave();
            Open(backStack.Pop());
            return true;
        }

        private void Open(PhoneApplicationPage page)
        {
            Page = page;
            Navigations++;
            page.Show(new NavigationService(this));
            Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

        /// <summary>
        /// This stub never raises Activated or Deactivated; the phone raises them when the app
        /// resumes or is switched away from.
        /// </summary>
        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        public event EventHandler<ClosingEventArgs> Closing;

        public PhoneApplicationService()
        {
            Current = this;
        }

        internal void RaiseLaunching()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        internal void RaiseClosing()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }
}

namespace Microsoft.Phone.Marketplace
{
    // The Marketplace cannot be had here: the app is always unpaid. Only a test's own call sets
    // FullLicence; no start, setting or phone command does.
    public class LicenseInformation
    {
        internal static bool FullLicence;

        public bool IsTrial()
        {
            return !FullLicence;
        }
    }
}

namespace Microsoft.Phone.Tasks
{
    // Records that the review page was asked for; it buys nothing.
    public class MarketplaceReviewTask
    {
        public void Show()
        {
            Microsoft.Phone.PhoneDevice.Events.Add("marketplace review");
        }
    }
}
