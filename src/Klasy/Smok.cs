/*
 * Dragon that appears for a short time at a random screen edge. WylosujPozycjeSmoka picks one of
 * four sides, each about equally likely, chooses a random spot along that side and starts a
 * 40-call countdown. WyrysowanieObrazow counts down on every call and draws the side's texture
 * until the count reaches zero. GrajDzwiek plays the roar when the global sound switch is on.
 * numerSmoka uses the same 1 to 4 numbering as Ogien.WystrzelPocisk.
 */
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
namespace HelpThePrincessToBeRich.Klasy
{
    public class Smok
    {
        public Texture2D imgSmok1, imgSmok2, imgSmok3, imgSmok4;

        public SoundEffect soundRoar;

        public int numerSmoka;

        /// <summary>
        /// Draw calls left while the dragon shows; starting from the constructor's 0 it only goes
        /// negative, so nothing is drawn.
        /// </summary>
        int licznik;

        public Vector2 pozycjaObrazu;

        public bool pokarzSmoka;

        public Smok()
        {
            pokarzSmoka = false;
            licznik = 0;
        }

        public void WylosujPozycjeSmoka()
        {
            pokarzSmoka = true;
            licznik = 40;
            // The blocks below test the draw in turn, and a later match overwrites an earlier one:
            // 0.6 passes the second and third tests and ends as dragon 3. The outcome is 1 below
            // 0.25, 2 below 0.5, 3 below 0.75 and 4 from 0.75 up.
            double losowanie = FunkcjePomocnicze.rn.NextDouble();

            if(losowanie<0.25)
            {
                numerSmoka = 1;
                // Top edge, X from 10 to 399.
                pozycjaObrazu = new Vector2(FunkcjePomocnicze.rn.Next(10,400),0);

            }

            if(losowanie >= 0.25 && losowanie <50)
            {
                numerSmoka = 2;
                // Bottom at Y 700.
                pozycjaObrazu = new Vector2(FunkcjePomocnicze.rn.Next(10, 400), 700);
            }

            if(losowanie >= 0.5 && losowanie < 75)
            {
                numerSmoka = 3;
                // Left edge, Y from 0 to 699.
                pozycjaObrazu = new Vector2(0, FunkcjePomocnicze.rn.Next(0, 700));
            }

            if(losowanie >= 0.75)
            {
                numerSmoka = 4;
                pozycjaObrazu = new Vector2(380, FunkcjePomocnicze.rn.Next(0, 700));
            }
        }

        public void WyrysowanieObrazow(SpriteBatch sp)
        {
            // The count drops before the check, so after a reset to 40 the dragon is drawn on 39
            // calls, and the 40th call hides it.
            licznik--;
            if (licznik == 0) 
            { 
                pokarzSmoka = false; 
            }

            if(pokarzSmoka)
            {
                switch(numerSmoka)
                {
                    case 1:
                        {
                            sp.Draw(imgSmok1, pozycjaObrazu, Color.White);
                        } break;
                    case 2:
                        {
                            sp.Draw(imgSmok2, pozycjaObrazu, Color.White);
                        } break;
                    case 3:
                        {
                            sp.Draw(imgSmok3, pozycjaObrazu, Color.White);
                        } break;
                    case 4:
                        {
                            sp.Draw(imgSmok4, pozycjaObrazu, Color.White);
                        } break;
                }
            }
        }

        public void GrajDzwiek()
        {
            if (FunkcjePomocnicze.soundOnOff == true)
            {
                // soundRoar belongs to the instance and must be loaded before this runs.
                soundRoar.Play();
            }
        }
    }
}
