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
    public partial class ScorePage : PhoneApplicationPage
    {
        /// <summary>
        /// Drives per-frame update and draw while this page is shown; started in OnNavigatedTo and
        /// stopped in OnNavigatedFrom.
        /// </summary>
        private GameTimer timer;
        private ContentManager content;
        SpriteBatch spriteBatch;
        private UIElementRenderer uiRenderer;

        Texture2D tlo;

        Punkty punkty;

        public ScorePage()
        {
            punkty = new Punkty();

            InitializeComponent();

            // The lists are filled once, in the constructor, from the static tables on Punkty.
            // Both loops read indices 0 to 9, so each table must hold at least 10 entries.
            WypiszNazwyGraczy();
            WypiszPunkty();

            // Respond whenever the layout has been updated.
            LayoutUpdated += ScorePage_LayoutUpdated;

            // Get the content manager from the application
            content = (Application.Current as App).Content;

            // Create a timer for this page
            timer = new GameTimer();
            // 333333 ticks is about 33.3 ms, so update and draw run roughly 30 times a second.
            timer.UpdateInterval = TimeSpan.FromTicks(333333);
            timer.Update += OnUpdate;
            timer.Draw += OnDraw;

        }

        /// <summary>
        /// Rebuilds the UI renderer only when the page size changes or the texture is missing; a
        /// zero size during early layout is skipped.
        /// </summary>
        private void ScorePage_LayoutUpdated(object sender, System.EventArgs e)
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
            // The old renderer owns a GPU texture, so it is disposed before the replacement is
            // created.
            if (uiRenderer != null)
                uiRenderer.Dispose();
            uiRenderer = new UIElementRenderer(this, width, height);
        }

        // When this page becomes the active page in a frame, enable sharing of
        // the graphics device with Silverlight, create the XNA sprite batch, and
        // start the timer.
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Sharing mode must be on before any XNA drawing; OnNavigatedFrom turns it off again.
            SharedGraphicsDeviceManager.Current.GraphicsDevice.SetSharingMode(true);
            spriteBatch = new SpriteBatch(SharedGraphicsDeviceManager.Current.GraphicsDevice);

            tlo = content.Load<Texture2D>("tlo");

            // The file is created if missing, as on a new install, since zapisDanych opens it with
            // FileMode.Open; the table is written to it before it is read back.
            Punkty.StworzPlik();
            punkty.zapisDanych();
            // Reads the first line of the file into the serialized string, which odczytajStringa
            // then splits into the static arrays.
            punkty.odczytZPliku();
            punkty.odczytajStringa();

            // Slots 0 to 9 hold the ten best scores in descending order, as kept by DodajPunkty.
            txtPierwsze.Text = Punkty.tabName[0]; txtPierwszePunkty.Text = Convert.ToString(Punkty.tabPunkty[0]) + " Pts.";
            txtDrugie.Text = Punkty.tabName[1]; txtDrugiePunkty.Text = Convert.ToString(Punkty.tabPunkty[1]) + " Pts.";
            txtTrzecie.Text = Punkty.tabName[2]; txtTrzeciePunkty.Text = Convert.ToString(Punkty.tabPunkty[2]) + " Pts.";
            txtCzwarte.Text = Punkty.tabName[3]; txtCzwartePunkty.Text = Convert.ToString(Punkty.tabPunkty[3]) + " Pts.";
            txtPiate.Text = Punkty.tabName[4]; txtPiatePunkty.Text = Convert.ToString(Punkty.tabPunkty[4]) + " Pts.";
            txtSzoste.Text = Punkty.tabName[5]; txtSzostePunkty.Text = Convert.ToString(Punkty.tabPunkty[5]) + " Pts.";
            txtSiodme.Text = Punkty.tabName[6]; txtSiodmePunkty.Text = Convert.ToString(Punkty.tabPunkty[6]) + " Pts.";
            txtOsme.Text = Punkty.tabName[7]; txtOsmePunkty.Text = Convert.ToString(Punkty.tabPunkty[7]) + " Pts.";
            txtDziewiate.Text = Punkty.tabName[8]; txtDziewiatePunkty.Text = Convert.ToString(Punkty.tabPunkty[8]) + " Pts.";
            txtDzeiseate.Text = Punkty.tabName[9]; txtDziesiatePunkty.Text = Convert.ToString(Punkty.tabPunkty[9]) + " Pts.";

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

        private void ScorePage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.RelativeOrAbsolute));
        }

        // Allows the page to run its update logic.
        private void OnUpdate(object sender, GameTimerEventArgs e)
        {
            // Removing the handler before adding it again keeps exactly one subscription, even
            // though this runs every frame.
            BackKeyPress -= new EventHandler<System.ComponentModel.CancelEventArgs>(ScorePage_BackKeyPress);
            BackKeyPress+=new EventHandler<System.ComponentModel.CancelEventArgs>(ScorePage_BackKeyPress);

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

            // Draw order matters: the background texture goes first and the rendered Silverlight
            // UI is layered over it.
            SharedGraphicsDeviceManager.Current.GraphicsDevice.Clear(Microsoft.Xna.Framework.Color.CornflowerBlue);

            // Draw a sprite to the screen
            spriteBatch.Begin();

            spriteBatch.Draw(tlo, Vector2.Zero, Microsoft.Xna.Framework.Color.White);

            // The UI texture is only non-null after LayoutUpdated has run with a positive size.
            spriteBatch.Draw(uiRenderer.Texture, Vector2.Zero, Microsoft.Xna.Framework.Color.White);

            spriteBatch.End();
        }

    }
}
