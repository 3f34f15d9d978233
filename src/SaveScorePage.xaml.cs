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
    public partial class SaveScorePage : PhoneApplicationPage
    {
        private GameTimer timer;
        private ContentManager content;
        SpriteBatch spriteBatch;
        private UIElementRenderer uiRenderer;

        Texture2D tlo;

        Punkty punkty;

        /// <summary>
        /// Score of the finished game, set before navigating here; the constructor reads it once
        /// when the page is created.
        /// </summary>
        public static int points;

        public SaveScorePage()
        {
            punkty = new Punkty();

            InitializeComponent();

            // The text is set only at construction, so a later change to points is not shown on
            // this page instance.
            txtPunkty.Text = points + "";

            // Respond whenever the layout has been updated.
            LayoutUpdated += SaveScorePage_LayoutUpdated;

            // Get the content manager from the application
            content = (Application.Current as App).Content;

            // Create a timer for this page
            timer = new GameTimer();
            timer.UpdateInterval = TimeSpan.FromTicks(333333);
            timer.Update += OnUpdate;
            timer.Draw += OnDraw;
        }

        /// <summary>
        /// Recreates the UI renderer only when the page size changes or no texture exists;
        /// non-positive sizes occur before layout and are skipped.
        /// </summary>
        private void SaveScorePage_LayoutUpdated(object sender, System.EventArgs e)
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
            if (uiRenderer != null)
                uiRenderer.Dispose();
            uiRenderer = new UIElementRenderer(this, width, height);
        }

        // When this page becomes the active page in a frame, enable sharing of
        // the graphics device with Silverlight, create the XNA sprite batch, and
        // start the timer.
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // XNA drawing needs the shared device in sharing mode; it is turned off again when
            // leaving the page.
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

        private void SaveScorePage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.RelativeOrAbsolute));
        }

        // Allows the page to run its update logic.
        private void OnUpdate(object sender, GameTimerEventArgs e)
        {
            // Removing the handler before adding it again keeps exactly one subscription, even
            // though this runs every frame.
            BackKeyPress -= new EventHandler<System.ComponentModel.CancelEventArgs>(SaveScorePage_BackKeyPress);
            BackKeyPress += new EventHandler<System.ComponentModel.CancelEventArgs>(SaveScorePage_BackKeyPress);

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

            // Background is drawn first, then the Silverlight UI texture on top of it.
            SharedGraphicsDeviceManager.Current.GraphicsDevice.Clear(Microsoft.Xna.Framework.Color.CornflowerBlue);

            // Draw a sprite to the screen
            spriteBatch.Begin();

            spriteBatch.Draw(tlo, Vector2.Zero, Microsoft.Xna.Framework.Color.White);
           
            spriteBatch.Draw(uiRenderer.Texture, Vector2.Zero, Microsoft.Xna.Framework.Color.White);

            spriteBatch.End();
        }

        /// <summary>
        /// Order matters: the score is inserted in memory, the file is created if missing, then
        /// written, because zapisDanych opens with FileMode.Open and throws if the file does not
        /// exist.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // The entered name is stored as typed; utworzStringa escapes a comma in it for the file.
            punkty.DodajPunkty(points, textBox1.Text);

            Punkty.StworzPlik();

            punkty.zapisDanych();

            NavigationService.Navigate(new Uri("/ScorePage.xaml", UriKind.RelativeOrAbsolute));
        }

        
    }
}
