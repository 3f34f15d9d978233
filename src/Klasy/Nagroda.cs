/*
 * Falling reward with a randomly weighted prize kind. The constructor places it above the top of
 * the screen and picks the kind and points. Ruch moves it down. WyrysowanieObrazow draws the
 * kind's shared texture while czyIstnieje holds, and OdtworzDzwiek plays the kind's shared sound
 * when the global sound switch is on. ZlapanoNagrode clears czyIstnieje so the reward stops
 * drawing, and CzyZlecialZaDaleko reports once it reaches Y 700.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
namespace HelpThePrincessToBeRich.Klasy
{
    public class Nagroda
    {
        /// <summary>
        /// Shared by every instance and passed straight to SpriteBatch.Draw, so they must be
        /// assigned before the first draw.
        /// </summary>
        public static Texture2D imgNagroda1, imgNagroda2, imgNagroda3;

        public static SoundEffect ngr1, ngr2, ngr3;

        public static bool czyMajaBycDzwieki;

        public bool czyIstnieje;

        /// <summary>
        /// 1, 2 or 3, fixed by the constructor; it selects both the texture and the sound.
        /// </summary>
        int numerNagrody;

        public Vector2 pozycjaObrazu;

        /// <summary>
        /// Calls of extra fall speed left: while above zero, Ruch adds another 3 pixels and counts
        /// it down.
        /// </summary>
        public int podbicieSieKsiezniczki;

        public int punkty;

        public Nagroda()
        {
            czyMajaBycDzwieki = true;
            podbicieSieKsiezniczki = 0;
            czyIstnieje = true;
            // X runs from 5 to 429, and a Y of -130 starts it above the visible area.
            pozycjaObrazu = new Vector2(FunkcjePomocnicze.rn.Next(5, 430), -130);

            // Next(1, 1000) yields 1 to 999, so prize 1 (10 points) takes 749 of 999 draws, prize
            // 2 (25 points) takes 200 and prize 3 (50 points) takes 50; a draw of 950 lands in the
            // last branch.
            int losowanie = FunkcjePomocnicze.rn.Next(1, 1000);

            if(losowanie < 750)
            {
                numerNagrody = 1;
                this.punkty = 10;
            }

            if(losowanie >= 750 && losowanie < 950)
            {
                numerNagrody = 2;
                this.punkty = 25;
            }

            if(losowanie >= 950)
            {
                numerNagrody = 3;
                this.punkty = 50;
            }
        }

        public void WyrysowanieObrazow(SpriteBatch sp)
        {
            if (czyIstnieje)
            {
                switch (numerNagrody)
                {
                    case 1:
                        {
                            sp.Draw(imgNagroda1, pozycjaObrazu, Color.White);
                        } break;
                    case 2:
                        {
                            sp.Draw(imgNagroda2, pozycjaObrazu, Color.White);
                        } break;
                    case 3:
                        {
                            sp.Draw(imgNagroda3, pozycjaObrazu, Color.White);
                        } break;
                }
            }
        }

        public void Ruch()
        {
            // With podbicieSieKsiezniczki at 2, three calls move it 6, 6 and then 3 pixels.
            pozycjaObrazu.Y += 3;
            if(podbicieSieKsiezniczki>0)
            {
                
                    pozycjaObrazu.Y += 3;
                    podbicieSieKsiezniczki--;
                

            }
        }

        public void ZlapanoNagrode()
        {
            czyIstnieje = false;
        }

        public bool CzyZlecialZaDaleko()
        {
            if (pozycjaObrazu.Y < 700) return false;
            else return true;
        }

        public void OdtworzDzwiek()
        {
            // Gated by the global switch that SettingsPage sets, not by czyMajaBycDzwieki.
            if (FunkcjePomocnicze.soundOnOff == true)
            {
                switch (numerNagrody)
                {
                    case 1:
                        {
                            ngr1.Play();
                        } break;
                    case 2:
                        {
                            ngr2.Play();
                        } break;
                    case 3:
                        {
                            ngr3.Play();
                        } break;
                }
            }
        }
    }
}
