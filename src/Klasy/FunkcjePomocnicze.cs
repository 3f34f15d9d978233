/*
 * Shared sound switch and random generator used by the game classes.
 */
using System;

namespace HelpThePrincessToBeRich.Klasy
{
    public class FunkcjePomocnicze
    {
        public static bool soundOnOff = true ;
        public static Random rn = new Random(DateTime.Now.Millisecond);
    }
}
