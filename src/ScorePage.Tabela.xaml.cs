/*
 * Part of ScorePage. It fills two text blocks with the ten entries of the static arrays
 * Punkty.tabName and Punkty.tabPunkty, numbering names 1 to 10 and listing scores in matching
 * order, and its button returns to MainPage.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using HelpThePrincessToBeRich.Klasy;

namespace HelpThePrincessToBeRich
{
    public partial class ScorePage : PhoneApplicationPage
    {
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private void WypiszNazwyGraczy()
        {            
            // Cleared first, so each call rebuilds the list instead of appending to it.
            txtName.Text = null;
            for (int i = 0; i < 10; i++)
            {
                txtName.Text += (i + 1) + ". " + Punkty.tabName[i] + "\n";
            }
        }

        private void WypiszPunkty()
        {

            txtScore.Text = null;
            for (int i = 0; i < 10; i++)
            {
                txtScore.Text += Punkty.tabPunkty[i] + "\n";
            }
        }
    }
}
