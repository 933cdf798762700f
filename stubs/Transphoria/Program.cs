// Stand-in for the game, not a part of the launcher: it reads the settings that the launcher
// wrote, prints them on one line and appends that line to Transphoria.log in its working folder,
// so that a run or a test can see that it started and with what.
using System;
using System.IO;

namespace Transphoria
{
    static class Program
    {
        static void Main( )
        {
            string aSettingsFile = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ) , "My Games" , "Transphoria" , "WindowInitScript.cfg" );
            string aLine = "Transphoria started with " + string.Join( "; " , File.ReadAllLines( aSettingsFile ) );
            Console.WriteLine( aLine );
            File.AppendAllText( "Transphoria.log" , aLine + Environment.NewLine );
        }
    }
}
