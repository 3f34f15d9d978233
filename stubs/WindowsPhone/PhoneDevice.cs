// Stand-in for the phone itself: starts the app, runs its frames, takes taps, clicks, typing
// and the back key, and tells what the screen shows. Used by stubs/PhoneHost and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace Microsoft.Phone
{
    internal static class PhoneDevice
    {
        // Sounds played and review pages asked for since the last Show.
        internal static readonly List<string> Events = new List<string>();

        // Null while the app runs; once closed, the message of the exception that closed it, or "".
        internal static string Closed;

        internal static PhoneApplicationPage Page
        {
            get { return PhoneApplicationFrame.Current.Page; }
        }

        // Creates the App, raises Launching and opens the page that the manifest's DefaultTask names.
        internal static void Start(Assembly app)
        {
            GameTimer.Started.Clear();
            TouchPanel.Gestures.Clear();
            Events.Clear();
            Closed = null;
            Run(() =>
            {
                Activator.CreateInstance(app.GetTypes().First(t => t.IsSubclassOf(typeof(Application))));
                PhoneApplicationService.Current.RaiseLaunching();
                XElement manifest = XElement.Load(app.GetManifestResourceStream("Properties/WMAppManifest.xml"));
                string first = (string)manifest.Descendants().First(e => e.Name.LocalName == "DefaultTask").Attribute("NavigationPage");
                PhoneApplicationFrame.Current.Navigate(new Uri("/" + first, UriKind.Relative));
            });
        }

        // An exception that escapes the app goes to Application.UnhandledException; unhandled, it
        // closes the app.
        private static void Run(Action action)
        {
            if (Closed != null)
                return;
            try
            {
                action();
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;
                if (!Application.Current.RaiseUnhandledException(e))
                    Closed = e.Message;
            }
        }

        internal static void Frames(int count)
        {
            Run(() =>
            {
                for (int i = 0; i < count; i++)
                    GameTimer.RunFrame();
            });
        }

        // The panel reports a gesture only of a type that the app enabled.
        internal static void Tap(float x, float y)
        {
            if ((TouchPanel.EnabledGestures & GestureType.Tap) != 0)
                TouchPanel.Gestures.Enqueue(new GestureSample(GestureType.Tap, new Vector2(x, y)));
        }

        // Only a shown element can be touched; false where the page shows none of that name.
        internal static bool Click(string name)
        {
            var button = Page.FindName(name) as Button;
            if (button == null || button.Visibility != Visibility.Visible)
                return false;
            Run(button.RaiseClick);
            return true;
        }

        internal static bool Type(string name, string text)
        {
            var textBox = Page.FindName(name) as TextBox;
            if (textBox == null || textBox.Visibility != Visibility.Visible)
                return false;
            textBox.Text = text;
            return true;
        }

        // A handler that navigated or cancelled ends it; else the frame goes back, or the app closes.
        internal static void Back()
        {
            Run(() =>
            {
                PhoneApplicationFrame frame = PhoneApplicationFrame.Current;
                int navigations = frame.Navigations;
                if (!frame.Page.PressBack() && frame.Navigations == navigations && !frame.GoBack())
                    Close();
            });
        }

        internal static void Close()
        {
            Run(PhoneApplicationService.Current.RaiseClosing);
            Closed = Closed ?? "";
        }

        internal static List<string> Show()
        {
            var lines = new List<string> { "page " + Page.GetType().FullName };
            foreach (KeyValuePair<string, object> named in Page.Names)
            {
                if (((UIElement)named.Value).Visibility != Visibility.Visible)
                    continue;
                if (named.Value is TextBlock textBlock)
                    lines.Add("text " + named.Key + ": " + textBlock.Text);
                if (named.Value is Button button)
                    lines.Add("button " + named.Key + ": " + button.Content);
                if (named.Value is TextBox textBox)
                    lines.Add("textbox " + named.Key + ": " + textBox.Text);
            }
            lines = lines.Select(line => line.Replace("\n", "\\n")).ToList();
            lines.AddRange(SharedGraphicsDeviceManager.Current.GraphicsDevice.Sprites);
            lines.AddRange(Events);
            Events.Clear();
            return lines;
        }
    }
}
