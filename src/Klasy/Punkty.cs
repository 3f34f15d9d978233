/*
 * Ten-entry high-score table and a games-played count, kept in static fields that every instance
 * shares and stored in isolated-storage text files. DodajPunkty inserts a score in descending
 * order. utworzStringa flattens the table into one comma-separated line and zapisDanych writes it;
 * odczytZPliku reads the line back and odczytajStringa parses it into the table. The count follows
 * the same create, write, read and parse pattern with its own file. The create methods must run
 * before the write methods, which open the file with FileMode.Open.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;

namespace HelpThePrincessToBeRich.Klasy
{
    class Punkty
    {
        /// <summary>
        /// Slot 0 holds the highest score; names start null and scores start at 0.
        /// </summary>
        public static string[] tabName = new string[10];
        public static int[] tabPunkty = new int[10];

        public string obiekDoZapisu;

        public static string strIleRazyGrane;
        public static int ileRazyGrane;

        public Punkty()
        {
        }

        public void DodajPunkty(int punkty, string nazwa)
        {
            // Carries the new entry down the table: where it beats a slot, it takes that slot and
            // the displaced entry is carried on, so one pass keeps the order and drops the lowest
            // entry. Adding 40 to 50, 30, 10, 0 gives 50, 40, 30, 10. Because the test is a strict
            // <, a tie goes below the existing entry, and a score no higher than slot 9 changes
            // nothing.
            for (int i = 0; i < 10; i++)
            {
                int pomP;
                string pomStr;

                if (tabPunkty[i] < punkty)
                {
                    pomP = tabPunkty[i];
                    pomStr = tabName[i];
                    tabPunkty[i] = punkty;
                    tabName[i] = nazwa;
                    punkty = pomP;
                    nazwa = pomStr;
                }
            }
        }

        public void utworzStringa()
        {
            obiekDoZapisu = null;
            // Each name and score is followed by a comma, so the line ends with one and splits
            // into 21 fields; a null name becomes an empty field, as in "A,40,,0,".
            for (int i = 0; i < 10; i++)
            {
                // A percent sign or comma in a name is escaped (%25, %2C), so no name shifts the
                // later fields; odczytajStringa unescapes it.
                obiekDoZapisu = obiekDoZapisu + tabName[i]?.Replace("%", "%25").Replace(",", "%2C") + "," + tabPunkty[i] + ",";
            }
        }

        public void odczytajStringa()
        {
            if (obiekDoZapisu != null)
            {
                int i = 0;

                // Each field is unescaped after the split, so an escaped comma stays inside its
                // name.
                string[] words = Array.ConvertAll(obiekDoZapisu.Split(','), Uri.UnescapeDataString);

                // Even positions are names and odd positions are scores for slot i/2. The trailing
                // empty field at 20 is ignored, a shorter line fills only the first slots, and a
                // score that is not an integer makes int.Parse throw.
                foreach (string word in words)
                {
                    if (i == 0) tabName[0] = word;
                    if (i == 1) tabPunkty[0] = int.Parse(word);
                    if (i == 2) tabName[1] = word;
                    if (i == 3) tabPunkty[1] = int.Parse(word);
                    if (i == 4) tabName[2] = word;
                    if (i == 5) tabPunkty[2] = int.Parse(word);
                    if (i == 6) tabName[3] = word;
                    if (i == 7) tabPunkty[3] = int.Parse(word);
                    if (i == 8) tabName[4] = word;
                    if (i == 9) tabPunkty[4] = int.Parse(word);
                    if (i == 10) tabName[5] = word;
                    if (i == 11) tabPunkty[5] = int.Parse(word);
                    if (i == 12) tabName[6] = word;
                    if (i == 13) tabPunkty[6] = int.Parse(word);
                    if (i == 14) tabName[7] = word;
                    if (i == 15) tabPunkty[7] = int.Parse(word);
                    if (i == 16) tabName[8] = word;
                    if (i == 17) tabPunkty[8] = int.Parse(word);
                    if (i == 18) tabName[9] = word;
                    if (i == 19) tabPunkty[9] = int.Parse(word);

                    i++;
                }
            }
        }

        public static void StworzPlik()
        {
            // Creates an empty file only when none exists, so a saved table is kept.
            if (!IsolatedStorageFile.GetUserStoreForApplication().FileExists("myFile.txt"))
            {

                IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication();

                StreamWriter sr = new StreamWriter(new IsolatedStorageFileStream("myFile.txt",
                                           System.IO.FileMode.Create, userStore));


                sr.Close();
            }
        }

        public void zapisDanych()
        {
            // Rebuilds the line from the static table first; the file must exist, because
            // FileMode.Open throws when it is missing.
            utworzStringa();

            IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication();

            IsolatedStorageFileStream streamm = userStore.OpenFile("myFile.txt",
                                                 System.IO.FileMode.Open,
                                                 System.IO.FileAccess.Write);

            using (StreamWriter sw = new StreamWriter(streamm))
            {
                sw.Write(obiekDoZapisu);

                sw.Close();

            }
        }

        public void odczytZPliku()
        {
            if (IsolatedStorageFile.GetUserStoreForApplication().FileExists("myFile.txt"))
            {
                IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication();

                IsolatedStorageFileStream myFileStream = userStore.OpenFile("myFile.txt",
                                                   System.IO.FileMode.Open, System.IO.FileAccess.Read);

                using (StreamReader sr = new StreamReader(myFileStream))
                {
                    // Only the first line is read; an empty file yields null, which
                    // odczytajStringa skips, and a missing file leaves the field unchanged.
                    obiekDoZapisu = sr.ReadLine();

                    sr.Close();
                }
            }
        }

        public static void StworzPlikIloscGier()
        {
            if (!IsolatedStorageFile.GetUserStoreForApplication().FileExists("myFileIloscGier.txt"))
            {

                IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication();

                StreamWriter sr = new StreamWriter(new IsolatedStorageFileStream("myFileIloscGier.txt",
                                           System.IO.FileMode.Create, userStore));


                sr.Close();
            }
        }

        public void zapisDanychIloscGier()
        {
            utworzStringaIloscGier();
            IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication();

            IsolatedStorageFileStream streamm = userStore.OpenFile("myFileIloscGier.txt",
                                                 System.IO.FileMode.Open,
                                                 System.IO.FileAccess.Write);

            using (StreamWriter sw = new StreamWriter(streamm))
            {
                // Writes just the number's digits, for example 7.
                sw.Write(ileRazyGrane);

                sw.Close();

            }
        }

        public void odczytZPlikuIloscGier()
        {
            if (IsolatedStorageFile.GetUserStoreForApplication().FileExists("myFileIloscGier.txt"))
            {
                IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication();

                IsolatedStorageFileStream myFileStream = userStore.OpenFile("myFileIloscGier.txt",
                                                   System.IO.FileMode.Open, System.IO.FileAccess.Read);

                using (StreamReader sr = new StreamReader(myFileStream))
                {
                    // Null when the file is empty, so odczytajStringaIloscGier then leaves the
                    // count unchanged.
                    strIleRazyGrane = sr.ReadLine();

                    sr.Close();
                }
            }
        }

        public void utworzStringaIloscGier()
        {
            strIleRazyGrane = null;
            strIleRazyGrane = strIleRazyGrane + ileRazyGrane + ",";
        }

        public void odczytajStringaIloscGier()
        {
            if (strIleRazyGrane != null)
            {
                int i = 0;

                // Only the first field is parsed, so both "7" and "7," give 7; a non-numeric field
                // makes int.Parse throw.
                string[] words = strIleRazyGrane.Split(',');

                foreach (string word in words)
                {
                    if (i == 0) ileRazyGrane = int.Parse(word);

                    i++;
                }
            }
        }

    }
}
