using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using HelpThePrincessToBeRich.Klasy;

namespace HelpThePrincessToBeRich
{
    public partial class SettingsPage : PhoneApplicationPage
    {
        /// <summary>
        /// Per-page frame timer; it is started on navigation to the page and stopped on navigation
        /// away.
        /// </summary>
        private GameTimer timer;
        private ContentManager content;
        SpriteBatch spriteBatch;
        private UIElementRenderer uiRenderer;

        Texture2D tlo;

        public SettingsPage()
        {
            // The label reflects the current global sound setting each time the page is
            // constructed.
            InitializeComponent();

            if (FunkcjePomocnicze.soundOnOff == true)
            {
                txtInfoSound.Text = "Sound is On.";
            }
            else
            {
                txtInfoSound.Text = "Sound is Off.";
            }

            // Respond whenever the layout has been updated.
            LayoutUpdated += SettingsPage_LayoutUpdated;

            // Get the content manager from the application
            content = (Application.Current as App).Content;

            // Create a timer for this page
            timer = new GameTimer();
            // 333333 ticks equals about 33.3 ms, roughly 30 updates per second.
            timer.UpdateInterval = TimeSpan.FromTicks(333333);
            timer.Update += OnUpdate;
            timer.Draw += OnDraw;
        }

        /// <summary>
        /// Rebuilds the UI renderer only when no texture exists or the page size has changed; zero
        /// sizes before layout are ignored.
        /// </summary>
        private void SettingsPage_LayoutUpdated(object sender, System.EventArgs e)
        {
            // Check to see if the texture needs to be created or recreated.  This
            // will happen on startup and any time the texture is lost due to a
            // device reset.
            int width = (int)ActualWidth;
            int height = (int)ActualHeight;
            if (width <= 0 || height <= 0)
                return;
            if (uiRenderer != null && uiRenderer.Texture != null &&
                uiRenderer.Texture.Width == width && uiRenderer.Texture.Height == height)
                return;
            // Dispose the old renderer first, since it holds a GPU texture.
            if (uiRenderer != null)
                uiRenderer.Dispose();
            uiRenderer = new UIElementRenderer(this, width, height);
        }

        // When this page becomes the active page in a frame, enable sharing of
        // the graphics device with Silverlight, create the XNA sprite batch, and
        // start the timer.
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Sharing mode must be enabled before using the XNA device; OnNavigatedFrom disables
            // it.
            SharedGraphicsDeviceManager.Current.GraphicsDevice.SetSharingMode(true);
            spriteBatch = new SpriteBatch(SharedGraphicsDeviceManager.Current.GraphicsDevice);

            tlo = content.Load<Texture2D>("tlo");
            
            timer.Start();
            base.OnNavigatedTo(e);
        }

        // When this page is no longer active in a frame, stop the timer and
        // disable XNA graphics device sharing.
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            timer.Stop();
            spriteBatch.Dispose();
            SharedGraphicsDeviceManager.Current.GraphicsDevice.SetSharingMode(false);

            base.OnNavigatedFrom(e);
        }

        private void SettingsPage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.RelativeOrAbsolute));
        }

        // Allows the page to run its update logic.
        private void OnUpdate(object sender, GameTimerEventArgs e)
        {
            // Removing the handler before adding it again keeps exactly one subscription, even
            // though this runs every frame.
            BackKeyPress -= new EventHandler<System.ComponentModel.CancelEventArgs>(SettingsPage_BackKeyPress);
            BackKeyPress+=new EventHandler<System.ComponentModel.CancelEventArgs>(SettingsPage_BackKeyPress);

            UpdateSprite(e);
        }

        // Makes updates to the scene.
        private void UpdateSprite(GameTimerEventArgs e)
        {
            // Nothing here
        }

        // Allows the page to draw itself.
        private void OnDraw(object sender, GameTimerEventArgs e)
        {
            // Have the renderer draw the UIElement to its texture.
            uiRenderer.Render();

            // Background first, then the Silverlight UI rendered on top.
            SharedGraphicsDeviceManager.Current.GraphicsDevice.Clear(Microsoft.Xna.Framework.Color.CornflowerBlue);

            // Draw a sprite to the screen
            spriteBatch.Begin();

            spriteBatch.Draw(tlo, Vector2.Zero, Microsoft.Xna.Framework.Color.White);

            spriteBatch.Draw(uiRenderer.Texture, Vector2.Zero, Microsoft.Xna.Framework.Color.White);

            spriteBatch.End();
        }

        /// <summary>
        /// Turns sound on; the setting is only in memory, so it is lost when the process ends.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            FunkcjePomocnicze.soundOnOff = true;
            txtInfoSound.Text = "Sound is On.";
        }

        /// <summary>
        /// Turns sound off for all later roar and reward sounds.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            FunkcjePomocnicze.soundOnOff = false;
            txtInfoSound.Text = "Sound is Off.";
        }
    }
}
