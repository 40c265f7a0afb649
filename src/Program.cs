using System;
using System.Windows.Forms;

namespace SnagItNotes
{
    static class Program
    {
        /// <summary>
        /// The program starts here. The manager runs the notes and the tray icon, and is never
        /// seen itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            formManager Manager = new formManager();
            // Showing the manager runs its Load, which closes it when there is no note to show.
            // Mono then fails to show the closed form, and the program ends quietly. Mono does
            // not hide a form from inside its Load, so it is hidden here, once a window manager
            // has taken it.
            try
            {
                Manager.Show();
            }
            catch (ObjectDisposedException) when (Manager.IsDisposed)
            {
                return;
            }
            Application.DoEvents();
            Manager.Hide();
            Manager.FormClosed += delegate { Application.ExitThread(); };
            Application.Run();
        }
    }
}
