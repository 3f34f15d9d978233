// Stand-in for Silverlight for Windows Phone 7.1 (System.Windows): only the members the app
// calls. Elements are plain objects; nothing is laid out or drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Phone.Controls;

namespace System.Windows
{
    public class Application
    {
        public static Application Current { get; private set; }

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public Interop.SilverlightHost Host { get; } = new Interop.SilverlightHost();

        public UIElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public Application()
        {
            Current = this;
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Microsoft.Phone.Xaml.Load(component, resourceLocator.OriginalString);
        }

        // Returns whether a handler marked the exception handled.
        internal bool RaiseUnhandledException(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class UIElement
    {
        public Visibility Visibility { get; set; }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class RoutedEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        /// <summary>
        /// Only stored here, and nothing reads it in this stub. In Silverlight on the phone,
        /// setting it to true shows the frame-rate counters over the app.
        /// </summary>
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Controls
{
    public class Button : UIElement
    {
        public object Content { get; set; }

        public event EventHandler<RoutedEventArgs> Click;

        internal void RaiseClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class TextBlock : UIElement
    {
        public string Text { get; set; } = "";
    }

    public class TextBox : UIElement
    {
        public string Text { get; set; } = "";
    }

    public class Grid : UIElement
    {
    }

    public class StackPanel : UIElement
    {
    }
}

namespace System.Windows.Shapes
{
    public class Rectangle : UIElement
    {
    }
}

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        private readonly PhoneApplicationFrame frame;

        internal NavigationService(PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }
    }

    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }
}

// Named only by the app's using directives; a namespace exists in a library only through a type.
namespace System.Windows.Ink
{
    internal static class NamespaceOnly
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal static class NamespaceOnly
    {
    }
}
