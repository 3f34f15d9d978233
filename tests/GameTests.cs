/*
 * Checks the game in two ways. End to end, it starts the app on PhoneDevice, clicks, taps and runs
 * frames, reading the lines Show returns for the screen. Piece by piece, it drives the princess,
 * reward, dragon and fire objects directly. The piece tests put a Los into the shared
 * FunkcjePomocnicze.rn so that every random draw is known in advance. The end-to-end tests rely on
 * Uruchom to reset that source and the saved files first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HelpThePrincessToBeRich.Klasy;
using Microsoft.Phone;
using Microsoft.Xna.Framework;
using Xunit;

namespace HelpThePrincessToBeRich.Tests
{
    public class GameTests : Telefon
    {
        // A Random of the test's own: Next and NextDouble hand out the given values in turn.
        private class Los : Random
        {
            /// <summary>
            /// Values are handed out in the order given, whether the caller asks for an int or a
            /// double.
            /// </summary>
            private readonly Queue<double> wartosci;

            public Los(params double[] wartosci)
            {
                this.wartosci = new Queue<double>(wartosci);
            }

            /// <summary>
            /// The requested range is ignored: the next queued value is cast to int, so 749.0 gives
            /// 749. Once the queue is empty, Dequeue throws InvalidOperationException.
            /// </summary>
            public override int Next(int minValue, int maxValue)
            {
                return (int)wartosci.Dequeue();
            }

            public override double NextDouble()
            {
                return wartosci.Dequeue();
            }
        }

        [Fact]
        public void TapniecieIZlapanaNagrodaDajaPunktyAGraKonczySieIZaczynaOdNowa()
        {
            Uruchom();
            PhoneDevice.Click("button1");
            PhoneDevice.Frames(1);
            // The reward's line reads "sprite nagroda x,y"; its third space-separated word is the
            // position, and the part before the comma is x.
            string nagroda = PhoneDevice.Show().First(linia => linia.StartsWith("sprite nagroda"));
            float x = float.Parse(nagroda.Split(' ')[2].Split(',')[0]);
            // Taps 12 px right of the reward's x, at its column, which is what should bring the
            // princess under the falling reward.
            PhoneDevice.Tap(x + 12, 400);

            var pokazane = new List<string>();
            // Runs up to 400 frames and collects every shown line, stopping at the first frame
            // that plays the catch sound.
            for (int i = 0; i < 400 && !pokazane.Any(linia => linia.StartsWith("sound ngr")); i++)
            {
                PhoneDevice.Frames(1);
                pokazane.AddRange(PhoneDevice.Show());
            }
            // Show is called again after the loop, so this checks the points on the current
            // screen.
            Assert.DoesNotContain("text txtPunkty: Points : 0", PhoneDevice.Show());

            pokazane = DoKoncaGry();
            Assert.Contains("sound krzyk", pokazane);
            Assert.Contains("sound koniec", pokazane);
            Assert.Contains("button btnScore: Save score", pokazane);

            // Play on the game-over screen starts a new round, with points back at 0 and the Play
            // button gone.
            PhoneDevice.Click("btnPlay");
            PhoneDevice.Frames(1);
            List<string> ekran = PhoneDevice.Show();
            Assert.Contains("text txtPunkty: Points : 0", ekran);
            Assert.DoesNotContain("button btnPlay: Play", ekran);
        }

        [Fact]
        public void KsiezniczkaSkaczeO105PiksliIBezDrugiegoSkokuWPowietrzu()
        {
            var ksiezniczka = new Ksiezniczka();
            // Her first jump starts from the ground at 700. The jump at frame 10 comes while she
            // is still in the air.
            ksiezniczka.WykonaniePodskoku();
            float najwyzej = 700;
            for (int i = 0; i < 80; i++)
            {
                if (i == 10)
                    ksiezniczka.WykonaniePodskoku();
                ksiezniczka.Ruch();
                // Y grows downwards, so the smallest Y seen is the top of the jump.
                najwyzej = Math.Min(najwyzej, ksiezniczka.pozycjaKsiazniczki.Y);
            }
            // 105 px up; the fall's first pixel comes in the call that ends the rise.
            Assert.Equal(700 - 105 + 1, najwyzej);
            // After 80 frames she has landed back at 700, so the mid-air jump added no height.
            Assert.Equal(700, ksiezniczka.pozycjaKsiazniczki.Y);

            // Once she is on the ground, a jump works again and lifts her within one frame.
            ksiezniczka.WykonaniePodskoku();
            ksiezniczka.Ruch();
            Assert.True(ksiezniczka.pozycjaKsiazniczki.Y < 700);
        }

        [Theory]
        [InlineData(100, -7, 74)]
        [InlineData(1000, 7, 431)]
        [InlineData(-500, -7, -3)]
        public void KsiezniczkaIdzieDoCeluIStajeNaKrawedzi(int cel, int krok, float koniec)
        {
            // Each row gives a target x, the step passed to RuchOIle and the x where she must rest
            // after 100 frames. Targets of 1000 and -500 lie past the screen edges, so she rests
            // at 431 and -3.
            var ksiezniczka = new Ksiezniczka { pozycjaGdzieMaDotrzec = cel };
            ksiezniczka.RuchOIle(krok);
            for (int i = 0; i < 100; i++)
                ksiezniczka.Ruch();
            Assert.Equal(koniec, ksiezniczka.pozycjaKsiazniczki.X);
        }

        [Fact]
        public void NagrodaLiczySieRazAOgienObokNieTrafia()
        {
            Uruchom();
            PhoneDevice.Click("button1");
            var gra = (Game)PhoneDevice.Page;
            Ogien ogien = Pole<Ogien>(gra, "ogien");
            Ksiezniczka ksiezniczka = Pole<Ksiezniczka>(gra, "ksiezniczka");

            // Fire 50 px right of and 10 px below the princess must not end the game.
            ogien.pozycjaObrazu = new Vector2(ksiezniczka.pozycjaKsiazniczki.X + 50, ksiezniczka.pozycjaKsiazniczki.Y + 10);
            PhoneDevice.Frames(1);
            Assert.False(Pole<bool>(gra, "koniecGry"));

            // A 25-point reward caught and then left for five frames must add 25 only once, not
            // once per frame.
            PolozNagrode(25);
            PhoneDevice.Frames(5);
            Assert.Contains("text txtPunkty: Points : 25", PhoneDevice.Show());

            // Fire 8 px right of and 25 px below her is a hit: the game ends and the scream plays.
            ogien.pozycjaObrazu = new Vector2(ksiezniczka.pozycjaKsiazniczki.X + 8, ksiezniczka.pozycjaKsiazniczki.Y + 25);
            PhoneDevice.Frames(1);
            Assert.True(Pole<bool>(gra, "koniecGry"));
            Assert.Contains("sound krzyk", PhoneDevice.Show());
        }

        [Fact]
        public void NagrodaMaWartoscWedlugLosuISpadaSzybciejGdyKsiezniczkaSiePodbija()
        {
            // Each new Nagroda takes two values. The second one decides the points: 749 gives 10,
            // 750 already gives 25, and 950 gives 50.
            FunkcjePomocnicze.rn = new Los(100, 749, 100, 750, 100, 950);
            Assert.Equal(new[] { 10, 25, 50 }, new[] { new Nagroda().punkty, new Nagroda().punkty, new Nagroda().punkty });

            FunkcjePomocnicze.rn = new Los(100, 1);
            // podbicieSieKsiezniczki is set to 2 to test the faster fall after the princess
            // bounces.
            var nagroda = new Nagroda { podbicieSieKsiezniczki = 2 };
            var drogi = new List<float>();
            for (int i = 0; i < 3; i++)
            {
                float y = nagroda.pozycjaObrazu.Y;
                nagroda.Ruch();
                drogi.Add(nagroda.pozycjaObrazu.Y - y);
            }
            // Expected: 6 px in each of the first two frames, then 3.
            Assert.Equal(new float[] { 6, 6, 3 }, drogi);
        }

        [Theory]
        [InlineData(0.1, 1, 200, 0, 250, 74)]
        [InlineData(0.3, 2, 200, 700, 250, 626)]
        [InlineData(0.6, 3, 0, 200, 74, 250)]
        [InlineData(0.8, 4, 380, 200, 306, 250)]
        public void SmokPojawiaSieNaKrawedziIStrzelaWzdluzNiej(double los, int krawedz, float x, float y, float ogienX, float ogienY)
        {
            // NextDouble's value picks the edge: 0.1, 0.3, 0.6 and 0.8 give edges 1 to 4. The
            // three 200s feed the Next calls that follow.
            FunkcjePomocnicze.rn = new Los(los, 200, 200, 200);
            var smok = new Smok();
            smok.WylosujPozycjeSmoka();
            Assert.Equal(krawedz, smok.numerSmoka);
            // Edges 1 and 2 put the dragon at y 0 and y 700; edges 3 and 4 put it at x 0 and x
            // 380.
            Assert.Equal(new Vector2(x, y), smok.pozycjaObrazu);

            var ogien = new Ogien();
            ogien.WystrzelPocisk(smok.numerSmoka, smok.pozycjaObrazu, Vector2.Zero);
            ogien.ruch();
            // After one move, fire from edges 1 and 2 sits at x 250, and fire from edges 3 and 4
            // sits at y 250.
            Assert.Equal(new Vector2(ogienX, ogienY), ogien.pozycjaObrazu);
        }
    }
}
