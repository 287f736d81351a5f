using System;
using System.Windows.Forms;

namespace UI
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment for its COM-based
        /// dialogs and clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Shell.ShellForm(new Platform.PlatformService()));
        }
    }
}
