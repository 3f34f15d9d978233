/*
 * Tests the top-ten table in Punkty: inserting into its static arrays tabName and tabPunkty,
 * turning it into text and back, keeping it in files in isolated storage, and showing and saving
 * it on the score page after a game. NowaTabela empties the static arrays as a new start of the
 * app would. So after NowaTabela, only what is read back from the files can fill the table.
 */
using System.IO.IsolatedStorage;
using HelpThePrincessToBeRich.Klasy;
using Microsoft.Phone;
using Xunit;

namespace HelpThePrincessToBeRich.Tests
{
    public class ScoreTests : Telefon
    {
        /// <summary>
        /// Starts a game from the menu and catches a reward worth the given points. After playing
        /// to the end, it opens the score page, checks the points shown there, types the name and
        /// saves with button1.
        /// </summary>
        private static void ZagrajIZapisz(int punkty, string imie)
        {
            PhoneDevice.Click("button1");
            PolozNagrode(punkty);
            DoKoncaGry();
            PhoneDevice.Click("btnScore");
            Assert.Contains("text txtPunkty: " + punkty, PhoneDevice.Show());
            PhoneDevice.Type("textBox1", imie);
            PhoneDevice.Click("button1");
        }

        [Fact]
        public void ZapisaneWynikiStojaWKolejnosciNaTabeliIPoPonownymUruchomieniu()
        {
            Uruchom();
            ZagrajIZapisz(25, "Ann");
            PhoneDevice.Click("button1");
            ZagrajIZapisz(50, "Bob, Jr.");
            Assert.Equal("ScorePage", Strona());

            // Clears the table and starts the app again, so the score page can show only what was
            // read back from myFile.txt.
            NowaTabela();
            PhoneDevice.Start(typeof(App).Assembly);
            PhoneDevice.Click("btnScore");
            var ekran = PhoneDevice.Show();
            Assert.Contains("text txtPierwsze: Bob, Jr.", ekran);
            Assert.Contains("text txtPierwszePunkty: 50 Pts.", ekran);
            Assert.Contains("text txtDrugie: Ann", ekran);
            Assert.Contains("text txtDrugiePunkty: 25 Pts.", ekran);
            // Show writes line breaks as a backslash followed by n. This is the ten-place list,
            // with places 3 to 10 empty.
            Assert.Contains("text txtName: 1. Bob, Jr.\\n2. Ann\\n3. \\n4. \\n5. \\n6. \\n7. \\n8. \\n9. \\n10. \\n", ekran);

            // From the score page, back must open only the menu, both here and after a game whose
            // score is not saved.
            Assert.Equal(1, WsteczPoKlatkach());
            PhoneDevice.Click("button1");
            PolozNagrode(10);
            DoKoncaGry();
            PhoneDevice.Click("btnScore");
            Assert.Equal(1, WsteczPoKlatkach());
        }

        [Fact]
        public void DodajPunktyWstawiaWynikNaJegoMiejsceARemisStajeZaStarszym()
        {
            var punkty = NowaTabela();
            punkty.DodajPunkty(50, "A");
            punkty.DodajPunkty(30, "B");
            punkty.DodajPunkty(40, "C");
            // D ties with C and goes after it, giving A, C, D, B.
            punkty.DodajPunkty(40, "D");
            Assert.Equal(new[] { "A", "C", "D", "B", null }, Punkty.tabName[..5]);
            Assert.Equal(new[] { 50, 40, 40, 30, 0 }, Punkty.tabPunkty[..5]);

            // Six 20s fill places 5 to 10, so the table is full before F's 35 must push one entry
            // out.
            for (int i = 0; i < 6; i++)
                punkty.DodajPunkty(20, "E" + i);
            punkty.DodajPunkty(35, "F");
            Assert.Equal(new[] { 50, 40, 40, 35, 30, 20, 20, 20, 20, 20 }, Punkty.tabPunkty);
            // Among equal scores the carried one goes on down, so the oldest of them drops out.
            Assert.Equal(new[] { "F", "B", "E1", "E5" }, new[] { Punkty.tabName[3], Punkty.tabName[4], Punkty.tabName[5], Punkty.tabName[9] });
        }

        [Fact]
        public void TabelaZapisanaJakoTekstWracaZTekstu()
        {
            var punkty = NowaTabela();
            punkty.DodajPunkty(50, "Ann");
            punkty.DodajPunkty(25, "Bob");
            punkty.utworzStringa();
            // Each place adds its name, a comma, its points and a comma. The eight empty places
            // have no name, so each gives ",0,".
            Assert.Equal("Ann,50,Bob,25," + string.Concat(System.Linq.Enumerable.Repeat(",0,", 8)), punkty.obiekDoZapisu);

            NowaTabela();
            punkty.odczytajStringa();
            // An empty place comes back from the text with an empty name, not null.
            Assert.Equal(new[] { "Ann", "Bob", "" }, Punkty.tabName[..3]);
            Assert.Equal(new[] { 50, 25, 0 }, Punkty.tabPunkty[..3]);
        }

        [Fact]
        public void PlikiPowstajaTylkoGdyIchBrakALiczbaGierWracaZPliku()
        {
            UsunPliki();
            IsolatedStorageFile magazyn = IsolatedStorageFile.GetUserStoreForApplication();
            // Creates myFile.txt, which does not exist after UsunPliki.
            Punkty.StworzPlik();
            Assert.True(magazyn.FileExists("myFile.txt"));
            var zapis = new Punkty();
            zapis.zapisDanych();
            // A second call finds the file already there, so what zapisDanych wrote must still
            // read back unchanged.
            Punkty.StworzPlik();
            var odczyt = new Punkty();
            odczyt.odczytZPliku();
            Assert.Equal(zapis.obiekDoZapisu, odczyt.obiekDoZapisu);

            // The game count goes through its own file. It is zeroed in memory before reading, so
            // the 7 can only come from that file.
            Punkty.ileRazyGrane = 7;
            Punkty.StworzPlikIloscGier();
            new Punkty().zapisDanychIloscGier();
            Punkty.ileRazyGrane = 0;
            odczyt.odczytZPlikuIloscGier();
            odczyt.odczytajStringaIloscGier();
            Assert.Equal(7, Punkty.ileRazyGrane);
        }
    }
}
