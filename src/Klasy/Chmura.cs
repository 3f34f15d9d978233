using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace HelpThePrincessToBeRich.Klasy
{
    public class Chmura
    {
        public static Texture2D imgChmura1;             // obrazek dla figury chmury w polu ekranu (prawo)
        public static Texture2D imgChmura2;             // obrazek dla figury chmury w polu ekranu (lewo)

        private int numerChmury;                        // zmienna definiujaca numer chmury odnosnie indeksu rysowania

        public Vector2 pozycjaObrazu;                   // zmienna odpowiedzialna za pozycje zaznaczonego obrazka

        public Chmura()
        {
            // Random.Next has an exclusive upper bound: X is in -200..749 and Y in -200..-131, so
            // a cloud always starts above the visible area.
            pozycjaObrazu = new Vector2(FunkcjePomocnicze.rn.Next(-200,750), FunkcjePomocnicze.rn.Next(-200,-130));
            var numerRand = FunkcjePomocnicze.rn.NextDouble();
            // Each of the two images is chosen with roughly equal chance.
            if (numerRand < 0.5)
                numerChmury = 1;
            else
                numerChmury = 2;
        }


        /// <summary>
        /// Metoda rysujaca aktualny stan aktualnej klasy.
        /// </summary>
        /// <param name="sp">Zmienna sluzaca do rysowania obrazkow klasy SpriteBatch</param>
        /// 
        public void WyrysowanieObrazow(SpriteBatch sp)
        {
            // Only 1 and 2 are ever assigned, so the default branch draws nothing.
            switch (numerChmury)
            {
                case 1:
                    sp.Draw(imgChmura1, pozycjaObrazu, Color.White);
                    break;
                case 2:
                    sp.Draw(imgChmura2, pozycjaObrazu, Color.White);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Metoda sluzaca do przesuniecia chmury o zadany skok.
        /// </summary>
        /// <param name="i">Zmienna odpowiedzialna za wartosc skoku (+ wartosci w dol / - wartosci w gore)</param>
        /// 
        public void Ruch(int i)
        {
            // A positive i moves the cloud down the screen, a negative one moves it up.
            pozycjaObrazu.Y += i;
        }
    }
}
