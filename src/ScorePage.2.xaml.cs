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
using Microsoft.Xna.Framework.Graphics;

using HelpThePrincessToBeRich.Klasy;

namespace HelpThePrincessToBeRich
{
    public partial class ScorePage : PhoneApplicationPage
    {
        private GameTimer timer;
        private ContentManager content;
        private SpriteBatch spriteBatch;
        private UIElementRenderer uiRenderer;
        private Texture2D tlo;

        public ScorePage()
        {
            InitializeComponent();

            // The lists are filled once, in the constructor, from the static tables on Punkty.
            // Both loops read indices 0 to 9, so each table must hold at least 10 entries.
            WypiszNazwyGraczy();
            WypiszPunkty();


            LayoutUpdated += MainPage_LayoutUpdated;

            // Get the content manager from the application
            content = (Application.Current as App).Content;

            // Create a timer
            timer = new GameTimer();
            timer.UpdateInterval = TimeSpan.FromTicks(333333);

            timer.Update += OnUpdate;
            timer.Draw += OnDraw;

        }

        private void MainPage_LayoutUpdated(object sender, EventArgs e)
        {
            int width = (int)ActualWidth;
            int height = (int)ActualHeight;

            if (width <= 0 || height <= 0)
                return;

            if (null != uiRenderer && null != uiRenderer.Texture
                && uiRenderer.Texture.Width == width && uiRenderer.Texture.Height == height)
                return;

            // Xna has changed to UIElementRenderer
            if (null != uiRenderer)
                uiRenderer.Dispose();
            uiRenderer = new UIElementRenderer(this, width, height);
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            SharedGraphicsDeviceManager.Current.GraphicsDevice.SetSharingMode(true);

            spriteBatch = new SpriteBatch(SharedGraphicsDeviceManager.Current.GraphicsDevice);

            tlo = content.Load<Texture2D>("tlo");

            timer.Start();

            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Stop the timer and leave sharing mode.
            timer.Stop();

            SharedGraphicsDeviceManager.Current.GraphicsDevice.SetSharingMode(false);

            base.OnNavigatedFrom(e);
        }

        private void MainPage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private void OnUpdate(object sender, GameTimerEventArgs e)
        {
            // The back-key handler is re-attached every frame, with the removal keeping only a
            // single subscription.
            BackKeyPress -= MainPage_BackKeyPress;
            BackKeyPress += MainPage_BackKeyPress;
            UpdateSprite(e);
        }

        private void UpdateSprite(GameTimerEventArgs e)
        {

        }

        private void OnDraw(object sender, GameTimerEventArgs e)
        {
            // Draws the elements of UIElement class (like Silverlight standard elements) over the Xna.Graphics.buffer
            uiRenderer.Render();

            // The renderer took the device - need to take it back before we use Xna.Graphics
            SharedGraphicsDeviceManager.Current.GraphicsDevice.Clear(Color.CornflowerBlue);

            spriteBatch.Begin();

            spriteBatch.Draw(tlo, Vector2.Zero, Color.White);


            // The Silverlight texture goes on top of the background, so the name and score text
            // stay visible.
            spriteBatch.Draw(uiRenderer.Texture, Vector2.Zero, Color.White);//drawn from 1 point and need to be drawn on the end - that's why is here


            spriteBatch.End();

        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private void WypiszNazwyGraczy()
        {            
            // Setting Text to null first means the ten lines appended below start from an empty
            // block.
            txtName.Text = null;
            for (int i = 0; i < 10; i++)
            {
                txtName.Text += (i + 1) + ". " + Punkty.tabName[i] + "\n";
            }
        }

        private void WypiszPunkty()
        {

            txtScore.Text = null;
            for (int i = 0; i < 10; i++)
            {
                txtScore.Text += Punkty.tabPunkty[i] + "\n";
            }
        }
    }
}
