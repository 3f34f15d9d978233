/*
 * Fire shot launched from a dragon. WystrzelPocisk places the shot next to the dragon and gives it
 * a fixed step that points away from the edge where Smok puts that dragon number. ruch advances
 * the shot by that step, and WyrysowanieObrazow draws it while czyLeci is set.
 */
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace HelpThePrincessToBeRich.Klasy
{
    public class Ogien
    {
        /// <summary>
        /// Per-instance texture, unlike Nagroda's shared ones; it must be set before a shot is
        /// drawn.
        /// </summary>
        public Texture2D imgOgien;

        public bool czyLeci;

        public Vector2 pozycjaObrazu;

        int przyspieszenieX;

        int przyspieszenieY;

        public Ogien()
        {
            czyLeci = false;
        }

        public void WystrzelPocisk(int numerSmoka, Vector2 smok, Vector2 ksiezniczka)
        {
            czyLeci = true;

            // The numbers follow Smok's placement: 1 sits at the top and fires down, 2 at the
            // bottom fires up, 3 on the left fires right and 4 on the right fires left. For
            // example, dragon 1 at (100, 0) fires from (150, 70), and one ruch call moves the shot
            // to (150, 74). Any other number still sets czyLeci but keeps the previous step and
            // position.
            switch(numerSmoka)
            {
                case 1:
                    {
                        przyspieszenieX = 0;
                        przyspieszenieY = 4;
                        pozycjaObrazu.X = smok.X +50;
                        pozycjaObrazu.Y = smok.Y +70;
                    } break;
                case 2:
                    {
                        przyspieszenieX = 0;
                        przyspieszenieY = -4;
                        pozycjaObrazu.X = smok.X + 50;
                        pozycjaObrazu.Y = smok.Y - 70;
                    } break;
                case 3:
                    {
                        przyspieszenieY = 0;
                        przyspieszenieX = 4;
                        pozycjaObrazu.X = smok.X + 70;
                        pozycjaObrazu.Y = smok.Y +50;
                    } break;
                case 4:
                    {
                        przyspieszenieY = 0;
                        przyspieszenieX = -4;
                        pozycjaObrazu.X = smok.X - 70;
                        pozycjaObrazu.Y = smok.Y + 50;
                    } break;
            }
        }

        public void ruch()
        {
            pozycjaObrazu.X += przyspieszenieX;
            pozycjaObrazu.Y += przyspieszenieY;
        }

        public void WyrysowanieObrazow(SpriteBatch sp)
        {
            if (czyLeci)
            {
                sp.Draw(imgOgien, pozycjaObrazu, Color.White);
            }
        }
    }
}
