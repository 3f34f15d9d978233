/*
 * Checks the sound switch on the settings page. With sound off, a whole game shows no sound line.
 * With it back on, the same game plays the catch sound, the scream and the end sound, in that
 * order.
 */
using System.Linq;
using Microsoft.Phone;
using Xunit;

namespace HelpThePrincessToBeRich.Tests
{
    public class SettingsTests : Telefon
    {
        /// <summary>
        /// Plays one game from the menu with a 10-point reward caught, and keeps only the sound
        /// lines shown.
        /// </summary>
        private static string[] DzwiekiGry()
        {
            PhoneDevice.Click("button1");
            PolozNagrode(10);
            return DoKoncaGry().Where(linia => linia.StartsWith("sound")).ToArray();
        }

        [Fact]
        public void BezDzwiekuGraNicNieGraAPoWlaczeniuZnowuGra()
        {
            Uruchom();
            PhoneDevice.Click("btnSettings");
            Assert.Contains("text txtInfoSound: Sound is On.", PhoneDevice.Show());
            PhoneDevice.Click("button1");
            Assert.Contains("text txtInfoSound: Sound is Off.", PhoneDevice.Show());
            // Back from the settings page must open only the menu.
            Assert.Equal(1, WsteczPoKlatkach());
            Assert.Empty(DzwiekiGry());

            PhoneDevice.Back();
            PhoneDevice.Click("btnSettings");
            PhoneDevice.Click("button2");
            Assert.Contains("text txtInfoSound: Sound is On.", PhoneDevice.Show());
            PhoneDevice.Back();
            Assert.Equal(new[] { "sound ngr1", "sound krzyk", "sound koniec" }, DzwiekiGry());
        }
    }
}
