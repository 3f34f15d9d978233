/*
 * Declares an empty Settings class that has only a parameterless constructor and holds no state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;

namespace HelpThePrincessToBeRich
{
	public class Settings
	{
        public Settings()
        { }
	}
}
