/*
 * Walks the main menu. Each of four buttons must open its own page, and the back key must return
 * to the menu. Exit, or the back key on the menu itself, must close the app, which PhoneDevice
 * records in Closed by the name of the exception that ended it.
 */
using Microsoft.Phone;
using Xunit;

namespace HelpThePrincessToBeRich.Tests
{
    public class MenuTests : Telefon
    {
        [Fact]
        public void KazdyPrzyciskOtwieraSwojaStroneAExitZamykaAplikacje()
        {
            Uruchom();
            Assert.Equal("MainPage", Strona());
            // Each pair is a menu button's name and the page class it must open.
            foreach (var (przycisk, strona) in new[] { ("button1", "Game"), ("btnScore", "ScorePage"), ("btnSettings", "SettingsPage"), ("btnTrial", "TrialPage") })
            {
                Assert.True(PhoneDevice.Click(przycisk));
                Assert.Equal(strona, Strona());
                PhoneDevice.Back();
                Assert.Equal("MainPage", Strona());
            }
            Assert.True(PhoneDevice.Click("btnExit"));
            Assert.Equal("ExitAppException", PhoneDevice.Closed);
        }

        [Fact]
        public void KlawiszWsteczWMenuZamykaAplikacje()
        {
            Uruchom();
            // One frame is run before pressing back, so that the menu page is running when the key
            // comes.
            PhoneDevice.Frames(1);
            PhoneDevice.Back();
            Assert.Equal("ExitAppException", PhoneDevice.Closed);
        }
    }
}
