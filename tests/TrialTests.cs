/*
 * Tests the trial limits. A trial copy shows btnTrial, counts games in myFileIloscGier.txt and
 * shows how many free games are left. Once the count is used up, Play leads to TrialPage, whose
 * Buy button opens a marketplace review. With FullLicence set, there is no trial button and no
 * count file.
 */
using System.IO.IsolatedStorage;
using HelpThePrincessToBeRich.Klasy;
using Microsoft.Phone;
using Microsoft.Phone.Marketplace;
using Xunit;

namespace HelpThePrincessToBeRich.Tests
{
    public class TrialTests : Telefon
    {
        private static void ZagrajDoKonca()
        {
            PolozNagrode(10);
            DoKoncaGry();
        }

        [Fact]
        public void PoDziesieciuGrachPlayOtwieraStroneTrialAKupnoProsiORecenzje()
        {
            Uruchom();
            Assert.Contains("button btnTrial: ", PhoneDevice.Show());
            PhoneDevice.Click("button1");
            ZagrajDoKonca();
            // After one game, the info text shows 9 free games.
            Assert.Contains("text txtInfoTrial: Do you have 9\\n free games.", PhoneDevice.Show());

            // Writes a count of 10 to the file and clears the count in memory, so the restart must
            // take the count from the file.
            Punkty.ileRazyGrane = 10;
            new Punkty().zapisDanychIloscGier();
            Punkty.ileRazyGrane = 0;
            Punkty.strIleRazyGrane = null;
            PhoneDevice.Start(typeof(App).Assembly);
            PhoneDevice.Click("button1");
            // With 10 counted, the menu button still opens a game. Only after it, at 0 free games,
            // does Play lead to TrialPage.
            Assert.Equal("Game", Strona());
            ZagrajDoKonca();
            Assert.Contains("text txtInfoTrial: Do you have 0\\n free games.", PhoneDevice.Show());
            PhoneDevice.Click("btnPlay");
            Assert.Equal("TrialPage", Strona());

            Punkty.ileRazyGrane = 0;
            Punkty.strIleRazyGrane = null;
            // After another restart, the menu button itself goes straight to TrialPage.
            PhoneDevice.Start(typeof(App).Assembly);
            PhoneDevice.Click("button1");
            Assert.Equal("TrialPage", Strona());
            PhoneDevice.Click("btnBuy");
            Assert.Contains("marketplace review", PhoneDevice.Show());
            PhoneDevice.Click("btnBack");
            Assert.Equal("MainPage", Strona());
        }

        [Fact]
        public void PelnaWersjaNieMaPrzyciskuTrialINieLiczyGier()
        {
            // Set before Uruchom so the app starts as the full version. Dispose sets it back to
            // false.
            LicenseInformation.FullLicence = true;
            Uruchom();
            Assert.DoesNotContain("button btnTrial: ", PhoneDevice.Show());
            PhoneDevice.Click("button1");
            ZagrajDoKonca();
            Assert.Contains("button btnPlay: Play", PhoneDevice.Show());
            // The full version never writes the game count file.
            Assert.False(IsolatedStorageFile.GetUserStoreForApplication().FileExists("myFileIloscGier.txt"));
        }
    }
}
