using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HelpThePrincessToBeRich.Klasy
{
    /// <summary>
    /// Klasa reprezentujaca obrazek ksiezniczki.
    /// </summary>
    /// 

    public class Ksiezniczka
    {
        public Texture2D imgStanie;                         // obrazek dla figury ksiezniczki stojacej
        public Texture2D imgLewo;                           // obrazek dla figury ksiezniczki idacej w lewo
        public Texture2D imgPrawo;                          // obrazek dla figury ksiezniczki idacej w prawo

        public Vector2 pozycjaKsiazniczki;                   // przechowuje pozycje wyswietlanego obrazka figury ksiazniczki
        public int pozycjaGdzieMaDotrzec;                   // zmienna definiujaca docelowa pozycja w ktora ma "dojsc" ksiezniczka

        public int podbicieSieNaNagrodzie;                  // zmienna odpowiedzialna za podrzut ksiezniczki w momencie uderzenia w nagrode
        public bool pierwszyPodskok;                        // zmienna odpowiedzialna za zdefiniowanie pierwszego podskoku gracza jako niepoliczony
        
        public Ksiezniczka()
        {
            CzyStoi = true;
            CzyMaSpadac = false;
            // Starts true so the first call to WykonaniePodskoku is accepted.
            CzyMaSkoczyc = true;
            pierwszyPodskok = false;
            podskok = false;
            prawo = false;
            // Y = 700 is the ground line. Ruch treats Y >= 700 as standing, so the figure starts
            // on the ground.
            pozycjaKsiazniczki = new Vector2(270, 700);
            spadanie = false;
        }

        public bool CzyStoi;        // zmienna odpowiedzialna za ustawienie zmiennej okreslajacej czy ksiezniczka stoi czy nie
        
        /// <summary>
        /// Metoda rysujaca obrazki figury ksiazniczki.
        /// </summary>
        /// <param name="sp">Zmienna sluzaca do identyfikacji podobrazka klasy SpriteBatch</param>
        /// 
        public void WyrysowanieObrazow(SpriteBatch sp)
        {
            // Standing takes priority over facing, so on the ground the standing image is drawn
            // whatever the last direction was.
            if (CzyStoi)
            {
                sp.Draw(imgStanie,pozycjaKsiazniczki,Color.White);
            }
            else if (prawo == true)
            {
                sp.Draw(imgPrawo,pozycjaKsiazniczki,Color.White);
            }
            else
            {
                sp.Draw(imgLewo,pozycjaKsiazniczki,Color.White);
            }
        }


        bool ruch;                              //zmienna okreslajaca czy ksiezniczka ma za zadanie sie poruszyc
        int ruchOIle;                           //wektor ruchu w ktorym ksiezniczka ma za zadanie przejsc az zostanie dojscie do wlasciwej pozycji

        bool podskok;                           //okresla czy dany moment ksiezniczka skacze czy nie
        bool prawo;                             //okresla czy ksiezniczka ma spojrzec w prawo czy nie

        bool spadanie;                          //okresla czy ksiezniczka ma za zadanie spasc w dol ekranu lub poruszac sie w polu ekranu
        int spadaniePredkosc;                   //zmienna odpowiedzialna za opadanie ksiezniczki po skoku

        bool CzyMaSpadac;                       //zmienna okresla czy teraz ksiezniczka ma opasc
        bool CzyMaSkoczyc;                      //zmienna okresla czy ksiezniczka moze wykonac kolejny podskok



        /// <summary>
        /// Metoda odpowiedzialna za ustawienie ruchu ksiezniczki na wprost.
        /// </summary>
        /// <param name="Oile">Zmienna odpowiedzialna za wektor poruszania sie figury ksiezniczki</param>
        /// 
        public void RuchOIle(int Oile)
        {
            // A zero step leaves the facing flag as it was, so the figure keeps looking the last
            // way it moved.
            ruchOIle = Oile;
            if (Oile < 0)
                prawo = false;
            if (Oile > 0)
                prawo = true;
        }


        /// <summary>
        /// Metoda konczaca ruch ksiezniczki.
        /// </summary>
        /// 
        public void KoniecRuchu()
        {
            ruch = false;
        }


        /// <summary>
        /// Metoda sluzaca do wykonania sie ruchu postaci.
        /// </summary>
        /// 
        public void Ruch()
        {
            //okreslenie czy ruch ma sie jeszcze wykonac
            if (pozycjaGdzieMaDotrzec > pozycjaKsiazniczki.X + 22 && ruchOIle > 0)
                ruch = true;
            else if (pozycjaGdzieMaDotrzec < pozycjaKsiazniczki.X + 22 && ruchOIle < 0)
                ruch = true;
            else
                ruch = false;

            //wykonanie ruchu
            if(ruch == true)
            {
                // The bounds are tested before the step is added, so X can pass 0 or 430 by up to
                // one step.
                if (pozycjaKsiazniczki.X > 0 && ruchOIle < 0)
                    pozycjaKsiazniczki.X += ruchOIle;
                if (pozycjaKsiazniczki.X < 430 && ruchOIle > 0)
                    pozycjaKsiazniczki.X += ruchOIle;
            }

            //sprawdzenie czy postac ma "przyjac" postac stojaca
            if(pozycjaKsiazniczki.Y >= 700)
            {
                podskok = false;
                CzyStoi = true;
            }
            else
                CzyStoi = false;

            // Vertical motion runs every Ruch call, even when there is no horizontal movement.
            Skok();
        }


        public void SpadanieNaZiemie()
        {
            
        }


        /// <summary>
        /// Metoda odpowiedzialna za poruszanie sie ksiezniczki podczas uderzenia w prostokat z nagroda.
        /// </summary>
        /// 
        public void PodbicieSieNaNagrodzie()
        {
            // This does not check CzyMaSkoczyc, so a hit restarts the rise even in mid-air.
            podbicieSieNaNagrodzie = 30;
            spadanie = true;
            spadaniePredkosc = 0;
            CzyMaSpadac = true;
        }


        /// <summary>
        /// Metoda odpowiedzialna za wykonanie podskoku przez gracza.
        /// </summary>
        /// 
        public void Skok()
        {
            #region zmiana pozycji podczas podbicia
            // Each band decrements the counter and the later ifs test the new value, so at a band
            // edge two steps run in one call (at 26: -6 then -5). A full rise from 30 lifts Y by
            // 5*(6+5+4+3+2+1) = 105 px.
            if (podbicieSieNaNagrodzie > 25)
            {
                pozycjaKsiazniczki.Y -= 6;
                podbicieSieNaNagrodzie--;
            }
            if(podbicieSieNaNagrodzie > 20 && podbicieSieNaNagrodzie <= 25)
            {
                pozycjaKsiazniczki.Y -= 5;
                podbicieSieNaNagrodzie--;
            }
            if(podbicieSieNaNagrodzie > 15 && podbicieSieNaNagrodzie <= 20)
            {
                pozycjaKsiazniczki.Y -= 4;
                podbicieSieNaNagrodzie--;
            }
            if(podbicieSieNaNagrodzie > 10 && podbicieSieNaNagrodzie <= 15)
            {
                pozycjaKsiazniczki.Y -= 3;
                podbicieSieNaNagrodzie--;
            }
            if(podbicieSieNaNagrodzie > 5 && podbicieSieNaNagrodzie <= 10)
            {
                pozycjaKsiazniczki.Y -= 2;
                podbicieSieNaNagrodzie--;
            }
            if(podbicieSieNaNagrodzie > 0 && podbicieSieNaNagrodzie <= 5)
            {
                pozycjaKsiazniczki.Y -= 1;
                podbicieSieNaNagrodzie--;
            }
            #endregion


            #region zmiana pozycji podczas spadania

            // The fall begins in the same call the rise ends. Its counter of 30 adds the mirrored
            // 105 px, with speeds growing from 1 to 6.
            if (podbicieSieNaNagrodzie == 0 && spadanie == true)
            {
                spadaniePredkosc = 30;
                spadanie = false;
            }

            if(spadaniePredkosc > 25)
            {
                pozycjaKsiazniczki.Y += 1;
                spadaniePredkosc--;
            }
            if(spadaniePredkosc > 20 && spadaniePredkosc <= 25)
            {
                pozycjaKsiazniczki.Y += 2;
                spadaniePredkosc--;
            }
            if (spadaniePredkosc > 15 && spadaniePredkosc <= 20)
            {
                pozycjaKsiazniczki.Y += 3;
                spadaniePredkosc--;
            }
            if (spadaniePredkosc > 10 && spadaniePredkosc <= 15)
            {
                pozycjaKsiazniczki.Y += 4;
                spadaniePredkosc--;
            }
            if (spadaniePredkosc > 5 && spadaniePredkosc <= 10)
            {
                pozycjaKsiazniczki.Y += 5;
                spadaniePredkosc--;
            }
            if (spadaniePredkosc > 0 && spadaniePredkosc <= 5)
            {
                pozycjaKsiazniczki.Y += 6;
                spadaniePredkosc--;
            }
            #endregion


            // A new jump is allowed only once both the rise and the fall counters are spent.
            if (spadaniePredkosc == 0 && spadanie == false)
                CzyMaSkoczyc = true;

            // Within this class, CzyMaSpadac is only ever set and never cleared. After the first
            // hit, every idle call below the ground adds 8 px, so Y can end up to 708.
            if(pozycjaKsiazniczki.Y <= 700 && spadaniePredkosc == 0 && podbicieSieNaNagrodzie == 0 && CzyMaSpadac == true)
            {
                pozycjaKsiazniczki.Y += 8;
            }
                
        }


        /// <summary>
        /// Metoda definiujaca czy ksiezniczka moze wykonac podskok lub nie.
        /// </summary>
        /// 
        public void WykonaniePodskoku()
        {
            // podskok blocks a second jump until Ruch sees the ground. CzyMaSkoczyc blocks it
            // until the fall counter is spent.
            if (podskok == false && CzyMaSkoczyc)
            {
                podbicieSieNaNagrodzie = 30;
                podskok = true;
                spadanie = true;
                spadaniePredkosc = 0;
                CzyMaSkoczyc = false;
                CzyStoi = false;
            }
        }

    }
}
