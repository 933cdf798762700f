using System;
using System.Windows.Forms;

namespace ListScreenResolutions
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main( )
        {
            // Runs the launcher form on an STA thread, which Windows Forms requires, and returns
            // when the form closes.
            Application.EnableVisualStyles( );
            Application.SetCompatibleTextRenderingDefault( false );
            Application.Run( new myLauncherForm( ) );
        }
    }
}
