using System;
using System.Windows.Forms;
using TalviLor.Properties;

namespace TalviLor
{
    class Program
    {
        /// <summary>
        /// Carries the user settings over from an earlier version once, then runs the start
        /// window, from which the control window and the settings dialog are opened.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (Settings.Default.UpgradeRequired)
            {
                Settings.Default.Upgrade();
                Settings.Default.UpgradeRequired = false;
                Settings.Default.Save();
            }

            Application.EnableVisualStyles();
            Application.Run(new FormDirectXStart());
        }
    }
}
