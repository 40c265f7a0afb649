using System;
using System.Windows.Forms;

namespace SnagItNotes
{
    static class Program
    {
        /// <summary>
        /// The program starts here. The manager window stays hidden and runs the notes and the tray
        /// icon.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new formManager());
        }
    }
}
