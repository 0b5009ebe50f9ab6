/*
 * Sets one culture on the resource classes of both libraries when the first argument names it,
 * then prints four texts from the first library and two from the second to the console.
 */
using System;
using System.Globalization;

namespace Example
{
    // Prints some of the UI text of both libraries, in the culture named by the first argument when one is given.
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // Without an argument neither Culture is assigned, so every lookup below uses whatever
            // culture the classes already hold.
            if (args.Length > 0)
            {
                AutoDarkModeLib.Properties.Resources.Culture = new CultureInfo(args[0]);
                // The second class is given the same culture object, so both libraries print in
                // one language.
                AutoDarkModeConfig.Properties.Resources.Culture = AutoDarkModeLib.Properties.Resources.Culture;
            }

            Console.WriteLine(AutoDarkModeLib.Properties.Resources.NavbarTitle);
            Console.WriteLine(AutoDarkModeLib.Properties.Resources.TrayMenuItemForceDarkTheme);
            Console.WriteLine(AutoDarkModeLib.Properties.Resources.PostponeTime120);
            // Looks the text up by key through the resource manager, passing the chosen culture
            // explicitly.
            Console.WriteLine(AutoDarkModeLib.Properties.Resources.ResourceManager.GetString("UpdatesComboBoxInterval7", AutoDarkModeLib.Properties.Resources.Culture));

            Console.WriteLine(AutoDarkModeConfig.Properties.Resources.SwitchModesTextBlockHeaderForceLightHotkey);
            Console.WriteLine(AutoDarkModeConfig.Properties.Resources.tbFeatureDisabledWhileWallpaperMode);
        }
    }
}
