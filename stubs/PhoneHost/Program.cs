// The phone, a console stand-in for the Windows Phone device: starts the app and runs the
// commands read from standard input, one a line (see README).
using System;
using Microsoft.Phone;

PhoneDevice.Start(typeof(HelpThePrincessToBeRich.App).Assembly);
string line;
while (PhoneDevice.Closed == null && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    string command = words.Length > 0 ? words[0] : "";
    if (command == "show")
        PhoneDevice.Show().ForEach(Console.WriteLine);
    else if (command == "frames" && words.Length == 2 && int.TryParse(words[1], out int count))
        PhoneDevice.Frames(count);
    else if (command == "tap" && words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y))
        PhoneDevice.Tap(x, y);
    else if (command == "click" && words.Length == 2)
    {
        if (!PhoneDevice.Click(words[1]))
            Console.WriteLine("no button " + words[1]);
    }
    else if (command == "type" && words.Length >= 2)
    {
        if (!PhoneDevice.Type(words[1], words.Length == 3 ? words[2] : ""))
            Console.WriteLine("no text box " + words[1]);
    }
    else if (command == "back")
        PhoneDevice.Back();
    else
        Console.WriteLine("commands: show, frames N, tap X Y, click NAME, type NAME TEXT, back");
}
if (PhoneDevice.Closed == null)
    PhoneDevice.Close();
Console.WriteLine(PhoneDevice.Closed == "" ? "closed" : "closed: " + PhoneDevice.Closed);
