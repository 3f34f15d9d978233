/*
 * Runs one game session on a Windows Phone page, drawing with XNA on the shared graphics device
 * and laying the page's Silverlight controls over it through a UIElementRenderer texture. The
 * constructor sets up a GameTimer that ticks about 30 times per second. OnNavigatedTo turns on
 * sharing mode, loads every texture and sound, and only then starts the timer; OnNavigatedFrom
 * stops the timer and releases the SpriteBatch. On each tick, OnUpdate runs either the playing
 * state or the end-of-game state, chosen by koniecGry, then reads taps and refreshes the points
 * text, and OnDraw paints the current positions. The flags, counters, background position and the
 * two lists are shared by these methods, and btnPlay_Click resets them for a new game.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using HelpThePrincessToBeRich.Klasy;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input.Touch;


namespace HelpThePrincessToBeRich
{
    public partial class Game : PhoneApplicationPage
    {
        // Timer associated to the SharedGraphicsDeviceManager.
        private GameTimer timer;

        // Content of this screen from 'Content' project of the solution.
        private ContentManager content;
        // Xna.Graphics will be used to draw textures.
        private SpriteBatch spriteBatch;
        // This component ensures we can draw Silverlight UIElements over Xna.Graphics.buffer.

        private UIElementRenderer uiRenderer;
        // Textures that we will use later.
        Texture2D tloZamek;
        Texture2D tloNiebo;
        // Position of background
        Vector2 pozycjaTla = Vector2.Zero;
        /// <summary>
        /// sound plays when a game ends, either from a fire hit or because no Nagroda is left
        /// below; koniec plays once, when the end-of-game fall finishes.
        /// </summary>
        public SoundEffect sound;
        public SoundEffect koniec;
         
        /// <summary>
        /// These objects live as long as the page, so btnPlay_Click reuses them and resets only
        /// their pierwszyPodskok flag and the two lists.
        /// </summary>
        Ksiezniczka ksiezniczka=  new Ksiezniczka();
        Smok smok = new Smok();
        Ogien ogien = new Ogien();
        Punkty zapisIloscGier = new Punkty();
        List<Nagroda> listaNagrod = new List<Nagroda>();
        List<Chmura> listaChmur = new List<Chmura>();

        /// <summary>
        /// Chooses the branch UpdateSprite runs. OberwanieOdSmoka and
        /// SprawdzenieCzySaPodNamiJeszczeNagrody set it to true, and only btnPlay_Click clears it.
        /// </summary>
        bool koniecGry = false;
        /// <summary>
        /// Sum of n.punkty over every Nagroda caught in the current game.
        /// </summary>
        int punkty = 0;
        /// <summary>
        /// Starts at 1 and grows by one per tick after the first jump. Each multiple of 200
        /// triggers a smok shot, which at about 30 ticks per second is roughly every 6.7 seconds.
        /// </summary>
        int licznikWysokosci = 1;
        /// <summary>
        /// Set once the end-of-game fall has finished; it gates the end sound, the game count and
        /// the buttons.
        /// </summary>
        bool koniecOdtworzone = false;

        public Game()
        {
            // CzytanieGestow acts only on Tap; the other enabled gesture types are read from the
            // queue and ignored.
            TouchPanel.EnabledGestures = GestureType.Tap | GestureType.DoubleTap | GestureType.Hold | GestureType.FreeDrag;
            
            InitializeComponent();

            // ActualWidth and ActualHeight are only known after layout, so the renderer is created
            // here and not in the constructor.
            LayoutUpdated += Game_LayoutUpdated;

            // Get the content manager from the application
            content = (Application.Current as App).Content;

            // Create a timer
            timer = new GameTimer();
            // One tick is 100 ns, so 333333 ticks is about 33.3 ms, which gives about 30 updates
            // per second.
            timer.UpdateInterval = TimeSpan.FromTicks(333333);
           
            timer.Update += OnUpdate;
            timer.Draw += OnDraw;
           
        }

        /// <summary>
        /// Keeps the UIElementRenderer texture the same size as the page. It returns early when the
        /// size is still zero or has not changed, and otherwise disposes the old renderer before
        /// making a new one.
        /// </summary>
        private void Game_LayoutUpdated(object sender, EventArgs e)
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
            uiRenderer = new UIElementRenderer(this,width, height);
        }

        /// <summary>
        /// Sharing mode has to be on before the SpriteBatch is created on the device. The timer
        /// starts last, so no Update or Draw runs before the content is loaded.
        /// </summary>
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            SharedGraphicsDeviceManager.Current.GraphicsDevice.SetSharingMode(true);

            spriteBatch = new SpriteBatch(SharedGraphicsDeviceManager.Current.GraphicsDevice);

            tloZamek = content.Load<Texture2D>("tlo");
            tloNiebo = content.Load<Texture2D>("niebo");
            ksiezniczka.imgStanie = content.Load<Texture2D>("stanieKS");
            ksiezniczka.imgLewo = content.Load<Texture2D>("ksL");
            ksiezniczka.imgPrawo = content.Load<Texture2D>("ksP");

            smok.imgSmok1 = content.Load<Texture2D>("dragonG");
            smok.imgSmok2 = content.Load<Texture2D>("dragonD");
            smok.imgSmok3 = content.Load<Texture2D>("dragonL");
            smok.imgSmok4 = content.Load<Texture2D>("dragonP");

            ogien.imgOgien = content.Load<Texture2D>("ogien");

            smok.soundRoar = content.Load<SoundEffect>("dragon");
            sound = content.Load<SoundEffect>("krzyk");
            koniec = content.Load<SoundEffect>("koniec");
            
          

            timer.Start();

            base.OnNavigatedTo(e);
        }

        /// <summary>
        /// The timer stops before the SpriteBatch is disposed, so no later Draw can use it.
        /// </summary>
        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Stop the timer and leave sharing mode.
            timer.Stop();
            spriteBatch.Dispose();

            SharedGraphicsDeviceManager.Current.GraphicsDevice.SetSharingMode(false);

            base.OnNavigatedFrom(e);
        }

        /// <summary>
        /// Cancels the default back action and navigates to MainPage instead.
        /// </summary>
        private void Game_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private void OnUpdate(object sender, GameTimerEventArgs e)
        {
            // Removing the handler before adding it again keeps exactly one subscription, even
            // though this runs on every tick.
            BackKeyPress -= Game_BackKeyPress;
            BackKeyPress += Game_BackKeyPress;
            UpdateSprite(e);
        }

        /// <summary>
        /// In the end state it scrolls everything back and, once the fall is done, shows the
        /// buttons. In the playing state it spawns, moves and culls clouds and Nagroda, moves
        /// ksiezniczka and tests for catches, hits and a loss. Taps and the points text are handled
        /// in both states.
        /// </summary>
        private void UpdateSprite(GameTimerEventArgs e)
        {
            if (koniecGry)
            {
                SpadanieWDol();

                ksiezniczka.Skok();
                foreach (Chmura ch in listaChmur)
                {
                    // Clouds move with -10, the opposite sign and twice the size of the +5 used
                    // while playing.
                    ch.Ruch(-10);
                }
                UsuniecieChmurGdyKoniec();
                // Moves the fire off-screen, so it is drawn out of view and cannot match a hit
                // test.
                ogien.pozycjaObrazu = new Vector2(-200,-200);
                if (koniecOdtworzone)
                {
                    btnPlay.Visibility = Visibility.Visible;
                    btnScore.Visibility = Visibility.Visible;
                    if (MainPage.lic.IsTrial())
                    {
                        // Trial users get 10 free games. The remaining count is clamped at 0,
                        // because ileRazyGrane reaches 11 when the last free game ends.
                        int liczbaWolnychGier = 10 - Punkty.ileRazyGrane;
                        if (liczbaWolnychGier < 0)
                        {
                            liczbaWolnychGier = 0;
                        }
                        txtInfoTrial.Text = "Do you have " + liczbaWolnychGier + "\n free games.";
                        recTrial.Visibility = Visibility.Visible;
                        txtInfoTrial.Visibility = Visibility.Visible;

                    }
                }
            }

            else
            {

                DodanieChmur();
                UsuniecieChmur();
                foreach (Chmura ch in listaChmur)
                {
                    ch.Ruch(5);
                }

                // A new Nagroda is added only when every existing one has Y >= 0; with an empty
                // list one is added at once.
                bool dodajNagrode = true;
                foreach (Nagroda nag in listaNagrod)
                {
                    if (nag.pozycjaObrazu.Y < 0)
                    {
                        dodajNagrode = false;
                    }
                }
                if (dodajNagrode)
                {
                    Nagroda n = new Nagroda();
                    listaNagrod.Add(n);
                }
                foreach (Nagroda nag in listaNagrod)
                {
                    nag.Ruch();
                }
                for (int i = 0; i < listaNagrod.Count; i++)
                {
                    if (listaNagrod[i].CzyZlecialZaDaleko())
                    {
                        listaNagrod.RemoveAt(i);
                    }
                }

                // Order matters: ksiezniczka moves before the catch test, and the loss test runs
                // after the background scroll and before the height counter, fire movement and hit
                // test.
                ksiezniczka.Ruch();

                ZlapanieNagrody();

                PrzesunTlo();
                SprawdzenieCzySaPodNamiJeszczeNagrody();
                ZliczanieWysokosci();

                ogien.ruch();

                OberwanieOdSmoka();
            }

            CzytanieGestow();
            UaktualnienieIlosciPunktow();
          }

        /// <summary>
        /// The draw order sets the layering: sky, castle background at pozycjaTla, clouds, fire,
        /// smok, Nagroda, ksiezniczka, and the Silverlight overlay on top.
        /// </summary>
        private void OnDraw(object sender, GameTimerEventArgs e)
        {
            // Draws the elements of UIElement class (like Silverlight standard elements) over the Xna.Graphics.buffer
            uiRenderer.Render();


            // The renderer took the device - need to take it back before we use Xna.Graphics
            SharedGraphicsDeviceManager.Current.GraphicsDevice.Clear(Color.CornflowerBlue);

            spriteBatch.Begin();

            spriteBatch.Draw(tloNiebo, Vector2.Zero, Color.White);
            spriteBatch.Draw(tloZamek, pozycjaTla, Color.White);

            foreach(Chmura ch in listaChmur)
            {
                ch.WyrysowanieObrazow(spriteBatch);
            }
            
            ogien.WyrysowanieObrazow(spriteBatch);
            smok.WyrysowanieObrazow(spriteBatch);

            foreach (Nagroda n in listaNagrod)
            {
                n.WyrysowanieObrazow(spriteBatch);
            }
                ksiezniczka.WyrysowanieObrazow(spriteBatch);

            spriteBatch.Draw(uiRenderer.Texture, Vector2.Zero, Color.White);//drawn from 1 point and need to be drawn on the end - that's why is here


            spriteBatch.End();

        }

        /// <summary>
        /// Tests a 30x30 fire box against a 45-wide, 80-tall ksiezniczka box, first vertically and
        /// then horizontally. Example: ksiezniczka at Y=400 spans 400..480, and fire at Y=390 gives
        /// 390&lt;400 and 420&gt;400, so the first vertical case passes.
        /// </summary>
        private void OberwanieOdSmoka()
        {
            if (ogien.pozycjaObrazu.Y<ksiezniczka.pozycjaKsiazniczki.Y && ogien.pozycjaObrazu.Y+30 > ksiezniczka.pozycjaKsiazniczki.Y ||
                     ogien.pozycjaObrazu.Y < ksiezniczka.pozycjaKsiazniczki.Y + 80 && ogien.pozycjaObrazu.Y + 30 > ksiezniczka.pozycjaKsiazniczki.Y + 80 ||
                     ogien.pozycjaObrazu.Y > ksiezniczka.pozycjaKsiazniczki.Y && ogien.pozycjaObrazu.Y + 30 < ksiezniczka.pozycjaKsiazniczki.Y + 80)
            {
                if (ogien.pozycjaObrazu.X <= ksiezniczka.pozycjaKsiazniczki.X && ogien.pozycjaObrazu.X + 30 >= ksiezniczka.pozycjaKsiazniczki.X ||
                      ogien.pozycjaObrazu.X > ksiezniczka.pozycjaKsiazniczki.X && ogien.pozycjaObrazu.X + 30 < ksiezniczka.pozycjaKsiazniczki.X + 45 ||
                      ogien.pozycjaObrazu.X <= ksiezniczka.pozycjaKsiazniczki.X + 45 && ogien.pozycjaObrazu.X + 30 >= ksiezniczka.pozycjaKsiazniczki.X + 45)
                {
                    // The hit ends the game, plays sound when soundOnOff is on, and sets CzyStoi
                    // on ksiezniczka.
                    koniecGry = true;
                    if (FunkcjePomocnicze.soundOnOff)
                    {
                        sound.Play();
                    }
                    ksiezniczka.CzyStoi = true;
                   
                }
            }
        }

        /// <summary>
        /// Example: the counter goes 1, 2, 3… after the first jump, so the first shot comes at 200
        /// after 199 ticks, and the next one at 400.
        /// </summary>
        private void ZliczanieWysokosci()
        {
            if (ksiezniczka.pierwszyPodskok)
            {
                licznikWysokosci += 1;
            }
            if (licznikWysokosci % 200 == 0)
            {

                smok.WylosujPozycjeSmoka();
                smok.GrajDzwiek();
                // The shot is aimed from the chosen smok number and position at the current
                // ksiezniczka position.
                ogien.WystrzelPocisk(smok.numerSmoka, smok.pozycjaObrazu, ksiezniczka.pozycjaKsiazniczki);
            }
        }

        private void DodanieChmur()
        {
            bool nieDodawajNowejChmury = false;

            if (ksiezniczka.pierwszyPodskok)
            {
                foreach (Chmura ch in listaChmur)
                {
                    if (ch.pozycjaObrazu.Y < 0)
                    {
                        nieDodawajNowejChmury = true;
                    }
                }
            }
            else
            {
                nieDodawajNowejChmury = true;
            }

            // Before the first jump a cloud is never added. After it, a cloud is added only when
            // none is above the screen top.
            if (!nieDodawajNowejChmury)
            {
                Chmura ch = new Chmura();
                listaChmur.Add(ch);
            }
        }

        /// <summary>
        /// During play, clouds with Y above 900 are removed.
        /// </summary>
        private void UsuniecieChmur()
        {
            for (int i = 0; i < listaChmur.Count; i++)
            {
                if (listaChmur[i].pozycjaObrazu.Y > 900)
                {
                    listaChmur.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// In the end state, clouds with Y below -200 are removed.
        /// </summary>
        private void UsuniecieChmurGdyKoniec()
        {
            for (int i = 0; i < listaChmur.Count; i++)
            {
                if (listaChmur[i].pozycjaObrazu.Y < -200)
                {
                    listaChmur.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Tests each Nagroda whose czyIstnieje is set, as a 25x25 box against the 45x80
        /// ksiezniczka box, using the same three-case overlap as OberwanieOdSmoka.
        /// </summary>
        private void ZlapanieNagrody()
        {
            foreach (Nagroda n in listaNagrod)
            {
                if(n.czyIstnieje){
                if (n.pozycjaObrazu.Y < ksiezniczka.pozycjaKsiazniczki.Y && n.pozycjaObrazu.Y + 25 > ksiezniczka.pozycjaKsiazniczki.Y ||
                     n.pozycjaObrazu.Y < ksiezniczka.pozycjaKsiazniczki.Y + 80 && n.pozycjaObrazu.Y + 25 > ksiezniczka.pozycjaKsiazniczki.Y + 80 ||
                     n.pozycjaObrazu.Y > ksiezniczka.pozycjaKsiazniczki.Y && n.pozycjaObrazu.Y + 25 < ksiezniczka.pozycjaKsiazniczki.Y + 80)
                {
                    if (n.pozycjaObrazu.X <= ksiezniczka.pozycjaKsiazniczki.X && n.pozycjaObrazu.X + 25 >= ksiezniczka.pozycjaKsiazniczki.X ||
                       n.pozycjaObrazu.X > ksiezniczka.pozycjaKsiazniczki.X && n.pozycjaObrazu.X + 25 < ksiezniczka.pozycjaKsiazniczki.X + 45 ||
                       n.pozycjaObrazu.X <= ksiezniczka.pozycjaKsiazniczki.X + 45 && n.pozycjaObrazu.X + 25 >= ksiezniczka.pozycjaKsiazniczki.X + 45)
                    {
                        // A catch bounces ksiezniczka, marks the Nagroda, sets pierwszyPodskok (so
                        // the first catch also starts scrolling and counting), adds points and
                        // plays its sound.
                        ksiezniczka.PodbicieSieNaNagrodzie();
                        n.ZlapanoNagrode();
                        ksiezniczka.pierwszyPodskok = true;
                        punkty += n.punkty;
                        n.OdtworzDzwiek();
                        foreach (Nagroda nag in listaNagrod)
                        {
                            nag.podbicieSieKsiezniczki = 40; //żeby udawać sprężystość skoków
                        }
                    }
                }
                }
            }
        }

        /// <summary>
        /// Counts a Nagroda as still below when its bottom edge Y+25 is greater than the top Y of
        /// ksiezniczka. Example: with ksiezniczka at Y=500, a Nagroda at Y=470 gives 495, which
        /// does not count.
        /// </summary>
        private void SprawdzenieCzySaPodNamiJeszczeNagrody()
        {
            bool czySaJeszczeNagr = false;

            foreach (Nagroda nag in listaNagrod)
            {
                if (nag.pozycjaObrazu.Y + 25 > ksiezniczka.pozycjaKsiazniczki.Y)
                {
                    czySaJeszczeNagr = true;
                }
            }

            // A loss needs all three: nothing left below, the first jump done, and no bounce in
            // progress.
            if (!czySaJeszczeNagr && ksiezniczka.pierwszyPodskok && ksiezniczka.podbicieSieNaNagrodzie == 0)
            {
                if (FunkcjePomocnicze.soundOnOff)
                {
                    sound.Play();
                }
                ksiezniczka.CzyStoi = true;
                
                koniecGry = true;
            }
        }

        /// <summary>
        /// After the first jump the background moves down 5 per tick from 0 and stops at exactly
        /// 900 after 180 ticks.
        /// </summary>
        private void PrzesunTlo()
        {
            if (ksiezniczka.pierwszyPodskok && pozycjaTla.Y < 900)
                pozycjaTla.Y += 5;
        }

        /// <summary>
        /// Scrolls the background back up by 10 per tick and clears every Nagroda on each end-state
        /// tick.
        /// </summary>
        private  void SpadanieWDol()
        {

            if (pozycjaTla.Y > 0)
            {
                pozycjaTla.Y -= 10;
            }
            // This block runs every frame until koniecOdtworzone is set, which needs the princess
            // at Y >= 700. ileRazyGrane is incremented, and the trial file written, in that frame
            // only, so each game counts once.
            if (pozycjaTla.Y <= 0 && koniecOdtworzone==false)
            {
                // Steps of 10 from a multiple of 5 can reach -5, so the position is clamped back
                // to 0.
                pozycjaTla.Y = 0;

                // The end sound, game count and trial save wait until ksiezniczka has fallen to Y
                // >= 700.
                if(pozycjaTla.Y==0 && ksiezniczka.pozycjaKsiazniczki.Y>=700){
                    if (FunkcjePomocnicze.soundOnOff)
                    {
                        koniec.Play();
                    }
                    koniecOdtworzone = true;

                Punkty.ileRazyGrane += 1;
             
               
                if(MainPage.lic.IsTrial()){
                Punkty.StworzPlikIloscGier();
                zapisIloscGier.zapisDanychIloscGier();
                }
                }
            }
            listaNagrod.Clear();
        }
        private void UaktualnienieIlosciPunktow()
        {
            //odwołanie się do kontrolki użytkownika (np. TextBoxa) jak do zwykłej zmiennej
            txtPunkty.Text = "Points : " + punkty;
        }

        /// <summary>
        /// Drains every queued gesture on each tick. A Tap starts the first jump if needed, sets
        /// the target X and nudges ksiezniczka 7 toward it. Example: a tap at X=100 with
        /// ksiezniczka at X=200 calls RuchOIle(-7), and equal X values give no nudge.
        /// </summary>
        private void CzytanieGestow()
        {
            while (TouchPanel.IsGestureAvailable)
            {
                GestureSample gestureSample = TouchPanel.ReadGesture();
                GestureType gestureType = gestureSample.GestureType;
                

                if ((gestureType == GestureType.Tap))
                    {

                        if (ksiezniczka.pierwszyPodskok == false)
                            ksiezniczka.WykonaniePodskoku();

                        ksiezniczka.pozycjaGdzieMaDotrzec = (int)gestureSample.Position.X;

                        if (gestureSample.Position.X < ksiezniczka.pozycjaKsiazniczki.X) ksiezniczka.RuchOIle(-7);
                        if (gestureSample.Position.X > ksiezniczka.pozycjaKsiazniczki.X) ksiezniczka.RuchOIle(7);

                    }
            }
        }

        /// <summary>
        /// Hides the end-of-game controls and resets the game state. A trial user past 10 games is
        /// then sent to TrialPage.
        /// </summary>
        private void btnPlay_Click(object sender, RoutedEventArgs e)
        {
            btnPlay.Visibility = Visibility.Collapsed;
            btnScore.Visibility = Visibility.Collapsed;
            recTrial.Visibility = Visibility.Collapsed;
            txtInfoTrial.Visibility = Visibility.Collapsed;
           
            pozycjaTla = Vector2.Zero;
            koniecGry = false;
            punkty = 0;
            licznikWysokosci = 1;
            koniecOdtworzone = false;

            ksiezniczka.pierwszyPodskok = false;
            listaChmur.Clear();
            listaNagrod.Clear();

            if (MainPage.lic.IsTrial() && Punkty.ileRazyGrane > 10)
            {
                NavigationService.Navigate(new Uri("/TrialPage.xaml", UriKind.Relative));
            }
        }

        /// <summary>
        /// The score is handed over through a static field before navigating.
        /// </summary>
        private void btnScore_Click(object sender, RoutedEventArgs e)
        {
            SaveScorePage.points = punkty;
            NavigationService.Navigate(new Uri("/SaveScorePage.xaml", UriKind.Relative));
        }
    }
}
