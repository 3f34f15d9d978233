using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;


namespace HelpThePrincessToBeRich
{
    public partial class TrialPage : PhoneApplicationPage
    {
        GameTimer timer;
        ContentManager content;
        SpriteBatch spriteBatch;
        UIElementRenderer uiRenderer;
        private Texture2D tlo;


        public TrialPage()
        {
            InitializeComponent();


            // Event handler for getting texture from UIElementRenderer
            this.LayoutUpdated += new EventHandler(TrialPage_LayoutUpdated);

            // Get the content manager from the application
            content = (Application.Current as App).Content;

            // Create a timer for this page
            timer = new GameTimer();
            // 333333 ticks is about 1/30 s, so updates run at roughly 30 per second.
            timer.UpdateInterval = TimeSpan.FromTicks(333333);
            timer.Update += OnUpdate;
            timer.Draw += OnDraw;
        }


        private void TrialPage_LayoutUpdated(Object sender, EventArgs e)
        {
            int w = (int)ActualWidth;
            int h = (int)ActualHeight;

            // Before the first layout the size is 0; a renderer of that size is not created.
            if (w <= 0 || h <= 0)
                return;

            // The renderer is rebuilt only when the page size changes. The old one is disposed
            // first so its texture is released.
            if (uiRenderer != null && uiRenderer.Texture != null &&
                uiRenderer.Texture.Width == w && uiRenderer.Texture.Height == h)
                return;

            if (uiRenderer != null)
                uiRenderer.Dispose();
            uiRenderer = new UIElementRenderer(this, w, h);
        }


        // When page is navigated to load the background and start timer
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {

            // This to keep the graphics device from resetting when we navigate away from this page
            SharedGraphicsDeviceManager.Current.GraphicsDevice.SetSharingMode(true);
            // Sharing mode must be on before XNA draws on this page. The SpriteBatch is then built
            // on that same shared device.
            spriteBatch = new SpriteBatch(SharedGraphicsDeviceManager.Current.GraphicsDevice);

            tlo = content.Load<Texture2D>("tlo");

            timer.Start();

            base.OnNavigatedTo(e);
        }


        // When page is navigated from turn off timer
        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            // The timer stops before sharing is turned off, so no Draw runs on a device that is no
            // longer shared.
            timer.Stop();
            spriteBatch.Dispose();

            // This to keep the graphics device from resetting when we navigate away from this page
            SharedGraphicsDeviceManager.Current.GraphicsDevice.SetSharingMode(false);

            base.OnNavigatedFrom(e);
        }


        // Event handler for going back to MainPage
        private void TrialPage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This navigates forward to the menu instead of going back, so the trial page is not
            // left to the back stack.
            e.Cancel = true;
            this.NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }


        private void OnUpdate(object sender, GameTimerEventArgs e)
        {
            // Event handler for back button
            this.BackKeyPress -= new EventHandler<System.ComponentModel.CancelEventArgs>(TrialPage_BackKeyPress);
            this.BackKeyPress += new EventHandler<System.ComponentModel.CancelEventArgs>(TrialPage_BackKeyPress);

            UpdateSprite(e);
        }


        private void UpdateSprite(GameTimerEventArgs e)
        {
        }


        private void OnDraw(object sender, GameTimerEventArgs e)
        {
            // Render UI element into a texture
            uiRenderer.Render();

            // Clear to CornflowerBlue
            SharedGraphicsDeviceManager.Current.GraphicsDevice.Clear(Color.CornflowerBlue);


            spriteBatch.Begin();

            #region rysowanie z tekstur

            // The background is drawn first so the UI texture lands on top of it.
            spriteBatch.Draw(tlo, Vector2.Zero, Color.White);

            #endregion

            //Draw the texture containing rendered UI elements
            spriteBatch.Draw(uiRenderer.Texture, Vector2.Zero, Color.White);

            spriteBatch.End();
        }


        private void btnBuy_Click(object sender, RoutedEventArgs e)
        {
            // This opens the Marketplace review page for this application.
            Microsoft.Phone.Tasks.MarketplaceReviewTask task = new Microsoft.Phone.Tasks.MarketplaceReviewTask();
            task.Show();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }
    }
}
