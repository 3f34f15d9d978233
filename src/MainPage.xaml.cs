/*
 * The main menu page draws a background texture with the page's own XAML controls laid over it,
 * using XNA on the shared graphics device and driven by a GameTimer. The constructor loads saved
 * data through Punkty and, under a trial license, also the play count, then shows the trial
 * button. Arriving on the page turns sharing mode on, creates the SpriteBatch, loads textures and
 * sounds into static fields of Nagroda and Chmura, and starts the timer. Leaving the page undoes
 * these steps. The menu buttons navigate to the other pages.
 */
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
using HelpThePrincessToBeRich.Klasy;
using Microsoft.Phone.Marketplace;

namespace HelpThePrincessToBeRich
{
    public partial class MainPage : PhoneApplicationPage
    {
        GameTimer timer;
        ContentManager content;
        SpriteBatch spriteBatch;
        UIElementRenderer uiRenderer;
        private Texture2D tlo;
        private Punkty punkty;
        /// <summary>
        /// Static, so other pages can reach the same license object through MainPage.lic.
        /// </summary>
        public static LicenseInformation lic;
        // Constructor
        public MainPage()
        {
            lic = new LicenseInformation();

            punkty = new Punkty();
            punkty.odczytZPliku();
            punkty.odczytajStringa();

            this.InitializeComponent();

            // Only trial runs read the play count, which playGame then checks against its limit.
            if(lic.IsTrial())
            {
                punkty.odczytZPlikuIloscGier();
                punkty.odczytajStringaIloscGier();
                btnTrial.Visibility = System.Windows.Visibility.Visible;
            }

            // Event handler for getting texture from UIElementRenderer
            this.LayoutUpdated += new EventHandler(MainPage_LayoutUpdated);

            // Get the content manager from the application
            content = (Application.Current as App).Content;

            // Create a timer for this page
            timer = new GameTimer();
            // 333333 ticks of 100 ns is about 33.3 ms, so Update and Draw run about 30 times a
            // second.
            timer.UpdateInterval = TimeSpan.FromTicks(333333);
            timer.Update += OnUpdate;
            timer.Draw += OnDraw;
        }


        private void MainPage_LayoutUpdated(Object sender, EventArgs e)
        {
            // The renderer texture is sized to the page, so it is rebuilt only when the size
            // changes.
            int w = (int)ActualWidth;
            int h = (int)ActualHeight;

            // Before layout has produced a real size, the width or height is zero and no renderer
            // is created.
            if (w <= 0 || h <= 0)
                return;

            if (uiRenderer != null && uiRenderer.Texture != null &&
                uiRenderer.Texture.Width == w && uiRenderer.Texture.Height == h)
                return;

            // The old renderer is disposed before it is replaced, so its texture is not kept alive
            // next to the new one.
            if (uiRenderer != null)
                uiRenderer.Dispose();
            uiRenderer = new UIElementRenderer(this, w, h);
        }


        // When page is navigated to load content and start timer
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {

            // This to keep the graphics device from resetting when we navigate away from this page
            SharedGraphicsDeviceManager.Current.GraphicsDevice.SetSharingMode(true);
            spriteBatch = new SpriteBatch(SharedGraphicsDeviceManager.Current.GraphicsDevice);

            tlo = content.Load<Texture2D>("tloMenu");
            // These assets go into static fields, so the game's Nagroda and Chmura objects can use
            // them after this page has loaded them.
            Nagroda.imgNagroda1 = content.Load<Texture2D>("nagroda1m");
            Nagroda.imgNagroda2 = content.Load<Texture2D>("nagroda2m");
            Nagroda.imgNagroda3 = content.Load<Texture2D>("nagroda3m");

            Nagroda.ngr1 = content.Load<SoundEffect>("ngr1");
            Nagroda.ngr2 = content.Load<SoundEffect>("ngr2");
            Nagroda.ngr3 = content.Load<SoundEffect>("ngr3");

            Chmura.imgChmura1 = content.Load<Texture2D>("chmuraP");
            Chmura.imgChmura2 = content.Load<Texture2D>("chmuraL");




            // The timer starts only after the SpriteBatch and the background exist, because OnDraw
            // uses both of them.
            timer.Start();

            base.OnNavigatedTo(e);
        }


        // When page is navigated from turn off timer
        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            timer.Stop();
            // The batch is disposed here and created again in OnNavigatedTo, so each visit to the
            // page gets a new one.
            spriteBatch.Dispose();

            // This to keep the graphics device from resetting when we navigate away from this page
            SharedGraphicsDeviceManager.Current.GraphicsDevice.SetSharingMode(false);

            base.OnNavigatedFrom(e);
        }


        // Event handler for exitting app
        private void MainPage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            throw new Exception("ExitAppException");
        }


        private void OnUpdate(object sender, GameTimerEventArgs e)
        {
            // Event handler for back button
            this.BackKeyPress -= new EventHandler<System.ComponentModel.CancelEventArgs>(MainPage_BackKeyPress);
            // Removing the handler before adding it keeps a single subscription, even though this
            // line runs on every update.
            this.BackKeyPress += new EventHandler<System.ComponentModel.CancelEventArgs>(MainPage_BackKeyPress);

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


            // The background is drawn first and the UI texture second, so the controls appear on
            // top of the background.
            spriteBatch.Begin();

            #region rysowanie z tekstur

            spriteBatch.Draw(tlo, Vector2.Zero, Color.White);

            #endregion

            //Draw the texture containing rendered UI elements
            spriteBatch.Draw(uiRenderer.Texture, Vector2.Zero, Color.White);

            spriteBatch.End();
        }


        private void playGame(object sender, RoutedEventArgs e)
        {
            // The trial limit is strict: with a count of 10 the game still starts, and from 11 on
            // the trial page opens instead.
            if (lic.IsTrial() && Punkty.ileRazyGrane > 10)
            {
                this.NavigationService.Navigate(new Uri("/TrialPage.xaml", UriKind.Relative));
            }
            else
            {
                this.NavigationService.Navigate(new Uri("/Game.xaml", UriKind.Relative));
            }
        }

        private void btnScore_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/ScorePage.xaml", UriKind.Relative));
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            throw new Exception("ExitAppException");
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/TrialPage.xaml", UriKind.Relative));
        }

        private void btnSettings_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/SettingsPage.xaml", UriKind.Relative));
        }

    }
}
