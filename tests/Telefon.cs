using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Reflection;
using HelpThePrincessToBeRich.Klasy;
using Microsoft.Phone;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Marketplace;
using Microsoft.Xna.Framework;
using Xunit;

// The tests share the app's and the phone's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HelpThePrincessToBeRich.Tests
{
    /// <summary>
    /// Starts the app on the phone stand-in as a new install; after each test removes the files
    /// it wrote and gives back the trial licence.
    /// </summary>
    public abstract class Telefon : IDisposable
    {
        protected static void Uruchom()
        {
            UsunPliki();
            NowaTabela();
            Punkty.ileRazyGrane = 0;
            Punkty.strIleRazyGrane = null;
            FunkcjePomocnicze.rn = new Random(1);
            FunkcjePomocnicze.soundOnOff = true;
            PhoneDevice.Start(typeof(App).Assembly);
        }

        // An empty top-ten table, as a new process of the app starts with.
        internal static Punkty NowaTabela()
        {
            Punkty.tabName = new string[10];
            Punkty.tabPunkty = new int[10];
            return new Punkty();
        }

        protected static void UsunPliki()
        {
            IsolatedStorageFile magazyn = IsolatedStorageFile.GetUserStoreForApplication();
            foreach (string plik in new[] { "myFile.txt", "myFileIloscGier.txt" })
                if (magazyn.FileExists(plik))
                    magazyn.DeleteFile(plik);
        }

        public void Dispose()
        {
            UsunPliki();
            LicenseInformation.FullLicence = false;
        }

        protected static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }

        protected static string Strona()
        {
            return PhoneDevice.Show()[0].Replace("page HelpThePrincessToBeRich.", "");
        }

        // Puts a reward of the given points just above the princess on the Game page, where she
        // catches it in the next frame.
        protected static void PolozNagrode(int punkty)
        {
            var gra = (Game)PhoneDevice.Page;
            Vector2 ksiezniczka = Pole<Ksiezniczka>(gra, "ksiezniczka").pozycjaKsiazniczki;
            var nagroda = new Nagroda { punkty = punkty, pozycjaObrazu = new Vector2(ksiezniczka.X + 10, ksiezniczka.Y - 10) };
            Pole<List<Nagroda>>(gra, "listaNagrod").Add(nagroda);
        }

        // Stays a few frames on the page, then presses the back key once: it ends on the menu;
        // returns how many pages that opened.
        protected static int WsteczPoKlatkach()
        {
            PhoneDevice.Frames(5);
            int nawigacje = PhoneApplicationFrame.Current.Navigations;
            PhoneDevice.Back();
            Assert.Equal("MainPage", Strona());
            return PhoneApplicationFrame.Current.Navigations - nawigacje;
        }

        // Runs frames until the game over shows Play; returns every line shown meanwhile.
        protected static List<string> DoKoncaGry()
        {
            var pokazane = new List<string>();
            for (int i = 0; i < 100 && !pokazane.Contains("button btnPlay: Play"); i++)
            {
                PhoneDevice.Frames(10);
                pokazane.AddRange(PhoneDevice.Show());
            }
            return pokazane;
        }
    }
}
