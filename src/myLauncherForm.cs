/*
 * A game launcher: on load it keeps the fixed resolutions that the primary display reports as
 * video modes, then fills the controls from a plain-text settings file under the user's Documents
 * "My Games" folder, writing a default file first if none exists. The load steps must run in
 * order: SetupResolutions fills myAvailableResolutions before SetupDropDown shows it, and
 * SetupDropDown creates the file that the later setups read. Start rewrites the whole file from
 * the control states in a fixed line order that the parsers depend on, starts the game executable
 * and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ListScreenResolutions
{
    public partial class myLauncherForm : Form
    {
        private const int ENUM_CURRENT_SETTINGS = -1;
        private const int ENUM_REGISTRY_SETTINGS = -2;

        /// <summary>
        /// Full path of the settings file, built in the constructor and read separately by each
        /// setup method.
        /// </summary>
        string mySettingsFile;
        string myMyGameFolderPath;

        /// <summary>
        /// Width and height are kept as strings, so matching against display modes compares text
        /// such as "1280" with dmPelsWidth.ToString().
        /// </summary>
        public struct ScreenResolution
        {
            public string ResX;
            public string ResY;

            public ScreenResolution( string anX, string aY )
            {
                ResX = anX;
                ResY = aY;
            }
        };


        /// <summary>
        /// Holds the supported resolutions in the order the display modes first match them. Combo
        /// box items are added in this same order, so a combo index is also an index into this
        /// list.
        /// </summary>
        List<ScreenResolution> myAvailableResolutions;
        // The resolution read from the settings file, written back by Start when the list is empty.
        ScreenResolution mySavedResolution;
        public myLauncherForm( )
        {
            InitializeComponent( );
            myAvailableResolutions = new List<ScreenResolution>( );
            // The trailing backslash lets the folder and file names be appended directly below and
            // in SetupDropDown.
            myMyGameFolderPath = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal ) + @"\My Games\";
            mySettingsFile = myMyGameFolderPath + @"Transphoria\WindowInitScript.cfg";
        }
        /// <summary>
        /// Managed layout of the Win32 display DEVMODE structure passed by reference to
        /// EnumDisplaySettings. Field order and types must not change, because the native call
        /// fills memory at these offsets.
        /// </summary>
        public struct DEVMODE
        {
            private const int CCHDEVICENAME = 32;
            private const int CCHFORMNAME = 32;

            [MarshalAs( UnmanagedType.ByValTStr, SizeConst = CCHDEVICENAME )]
            public string dmDeviceName;

            public Int16 dmSpecVersion;
            public Int16 dmDriverVersion;
            public Int16 dmSize;
            public Int16 dmDriverExtra;
            public Int32 dmFields;
            public Int32 dmPositionX;
            public Int32 dmPositionY;
            public ScreenOrientation dmDisplayOrientation;
            public Int32 dmDisplayFixedOutput;
            public Int16 dmColor;
            public Int16 dmDuplex;
            public Int16 dmYResolution;
            public Int16 dmTTOption;
            public Int16 dmCollate;

            [MarshalAs( UnmanagedType.ByValTStr, SizeConst = CCHFORMNAME )]
            public string dmFormName;

            public Int16 dmLogPixels;
            public Int32 dmBitsPerPel;
            public Int32 dmPelsWidth;
            public Int32 dmPelsHeight;
            public Int32 dmDisplayFlags;
            public Int32 dmDisplayFrequency;
            public Int32 dmICMMethod;
            public Int32 dmICMIntent;
            public Int32 dmMediaType;
            public Int32 dmDitherType;
            public Int32 dmReserved1;
            public Int32 dmReserved2;
            public Int32 dmPanningWidth;
            public Int32 dmPanningHeight;
        };


        /// <summary>
        /// Returns false once modeNum passes the last available mode, which ends the loop in
        /// SetupResolutions.
        /// </summary>
        [DllImport( "user32.dll" )]
        public static extern Boolean EnumDisplaySettings(
            string deviceName, int modeNum, ref DEVMODE devMode
        );
        /// <summary>
        /// Order matters: the resolution list must exist before the drop-down is filled, and
        /// SetupDropDown creates the settings file that the three later setups open.
        /// </summary>
        private void myLauncherForm_Load( object sender , EventArgs e )
        {
            SetupResolutions( );
            SetupDropDown( );
            SetupCheckBox( );
            SetupVsyncCheckBox( );
            SetupShadowComboBox( );
        }
        private void SetupResolutions( )
        {
            // Candidate resolutions. An entry is removed once matched, so it is added to the
            // available list at most once.
            List<ScreenResolution> aVideoModeList = new List<ScreenResolution>( );
            aVideoModeList.Add( new ScreenResolution( "1024" , "768" ) );
            aVideoModeList.Add( new ScreenResolution( "1152" , "864" ) );
            aVideoModeList.Add( new ScreenResolution( "1280" , "720" ) );
            aVideoModeList.Add( new ScreenResolution( "1280" , "800" ) );
            aVideoModeList.Add( new ScreenResolution( "1280" , "960" ) );
            aVideoModeList.Add( new ScreenResolution( "1280" , "1024" ) );
            aVideoModeList.Add( new ScreenResolution( "1360" , "768" ) );
            aVideoModeList.Add( new ScreenResolution( "1366" , "768" ) );
            aVideoModeList.Add( new ScreenResolution( "1400" , "1050" ) );
            aVideoModeList.Add( new ScreenResolution( "1440" , "900" ) );
            aVideoModeList.Add( new ScreenResolution( "1600" , "900" ) );
            aVideoModeList.Add( new ScreenResolution( "1600" , "1200" ) );
            aVideoModeList.Add( new ScreenResolution( "1680" , "1050" ) );
            aVideoModeList.Add( new ScreenResolution( "1920" , "1080" ) );
            aVideoModeList.Add( new ScreenResolution( "1920" , "1200" ) );





            DEVMODE aDevMode = new DEVMODE( );
            // dmSize must hold the managed struct size before the first call, so the native side
            // knows how much it may fill.
            aDevMode.dmSize = (Int16)Marshal.SizeOf( typeof( DEVMODE ) );

            // Mode indices start at 0 and grow by one until EnumDisplaySettings reports no more
            // modes.
            int aModeNum = 0;
            while ( EnumDisplaySettings(
                   null // primary display
                 , aModeNum // video mode index
                 , ref aDevMode // dev mode data, as a ref
            ) != false )
            {

                foreach ( ScreenResolution videoMode in aVideoModeList )
                {
                    // One resolution usually appears as several modes with different refresh rates
                    // or color depths. For example, 1920x1080 at 60 Hz matches and is removed, so
                    // 1920x1080 at 75 Hz finds nothing.
                    if ( videoMode.ResX == aDevMode.dmPelsWidth.ToString( ) && videoMode.ResY == aDevMode.dmPelsHeight.ToString( ) )
                    {
                        myAvailableResolutions.Add( videoMode );
                        aVideoModeList.Remove( videoMode );
                        // Leaving the loop right after Remove is required, because continuing a
                        // foreach over a modified List throws.
                        break;
                    }
                }
                aModeNum++;
            }
        }
        private void SetupDropDown( )
        {
            foreach ( ScreenResolution res in myAvailableResolutions)
            {
                myResolutionComboBox.Items.Add(res.ResX + "x" + res.ResY);
            }
            // Index 0 is the fallback when the saved resolution is not in the list. An empty list
            // leaves no item selected.
            if ( myResolutionComboBox.Items.Count > 0 )
            {
                myResolutionComboBox.SelectedIndex = 0;
            }

            // On first run the folder and a default file are written, in the same line order Start
            // uses.
            if ( !File.Exists(mySettingsFile) )
            {
                if ( !Directory.Exists( myMyGameFolderPath + "Transphoria" ) )
                {
                    Directory.CreateDirectory( myMyGameFolderPath + "Transphoria" );
                }
                using ( StreamWriter aWriter = new StreamWriter( mySettingsFile ) )
                {
                    aWriter.Write( "SessionName \"Transphoria\"\n" );
                    aWriter.Write( "Resolution 1280 720\n" );
                    aWriter.Write( "Fullscreen \"true\"\n" );
                    aWriter.Write( "Vsync \"true\"\n" );
                    aWriter.Write( "Shadows \"high\"" );
                    aWriter.Close( );
                }
            }


            string aFile;
            using ( StreamReader aReader = new StreamReader( mySettingsFile ) )
            {
                 aFile = aReader.ReadToEnd( );
            }
            // Trace for "Resolution 1280 720\n": the cut at the newline gives "Resolution 1280
            // 720", the cut at the first "1" gives "1280 720", then resX is "1280" and resY is
            // "720".
            string str = aFile.Substring( aFile.IndexOf( "Resolution" ) );
            str = str.Substring( 0, str.IndexOf( "\n" ) );
            str = str.Substring( str.IndexOf( "1" ) );
            string resX = str.Substring( 0, 4 );
            string resY = str.Substring( 5 );
            // Kept so Start can write this value back when no resolution is selected.
            mySavedResolution = new ScreenResolution( resX , resY );

            // Counts positions in myAvailableResolutions, which match the combo indices because
            // both share one order.
            int index = 0;
            foreach ( ScreenResolution res in myAvailableResolutions)
            {
                if (res.ResX == resX && res.ResY == resY)
                {
                    myResolutionComboBox.SelectedIndex = index;
                    break;
                }
                index++;
            }
        }

        /// <summary>
        /// Defaults to checked, and only the exact value false unchecks it.
        /// </summary>
        private void SetupCheckBox( )
        {
            myFullscreenCheckbox.Checked = true;
            string aFile;
            using ( StreamReader aReader = new StreamReader( mySettingsFile ) )
            {
                aFile = aReader.ReadToEnd( );
            }

            // Trace for "Fullscreen \"false\"\nVsync...": the text before "Vsync" is cut from the
            // first quote to the newline, giving "\"false\"", and removing the quotes leaves
            // false. This relies on the Vsync line following the Fullscreen line.
            string str = aFile.Substring( aFile.IndexOf( "Fullscreen" ) );
            str = str.Substring( 0 , str.IndexOf( "Vsync" ) );
            str = str.Substring( str.IndexOf( "\"" ) );
            str = str.Substring( 0 , str.IndexOf( "\n" ) );
            str = str.Replace( "\"" , "" );
            if ( str == "false" )
            {
                myFullscreenCheckbox.Checked = false;
            }
        }
        /// <summary>
        /// Same parsing as SetupCheckBox, bounded by the following "Shadows" line instead of
        /// "Vsync".
        /// </summary>
        private void SetupVsyncCheckBox( )
        {
            myVsyncCheckbox.Checked = true;
            string aFile;
            using ( StreamReader aReader = new StreamReader( mySettingsFile ) )
            {
                aFile = aReader.ReadToEnd( );
            }

            string str = aFile.Substring( aFile.IndexOf( "Vsync" ) );
            str = str.Substring( 0 , str.IndexOf( "Shadows" ) );
            str = str.Substring( str.IndexOf( "\"" ) );
            str = str.Substring( 0 , str.IndexOf( "\n" ) );
            str = str.Replace( "\"" , "" );
            if ( str == "false" )
            {
                myVsyncCheckbox.Checked = false;
            }
        }

        /// <summary>
        /// Item order sets the indices 0 to 3 used by the switch below, and the item texts must
        /// match the cases in myStartButton_Click.
        /// </summary>
        private void SetupShadowComboBox()
        {
            myShadowComboBox.Items.Add("High");
            myShadowComboBox.Items.Add( "Medium" );
            myShadowComboBox.Items.Add( "Low" );
            myShadowComboBox.Items.Add("Disabled");
            string aFile;
            using ( StreamReader aReader = new StreamReader( mySettingsFile ) )
            {
                aFile = aReader.ReadToEnd( );
            }

            string str = aFile.Substring( aFile.IndexOf( "Shadows" ) );
            // Shadows is the last line and has no newline after it, so everything from the first
            // quote to the end of the file is taken. "\"medium\"" becomes medium.
            str = str.Substring( str.IndexOf( "\"" ) );
            str = str.Replace( "\"" , "" );
            // High is selected first, so a value not in the switch leaves High.
            myShadowComboBox.SelectedIndex = 0;
            switch (str)
            {
                case "high":
                    myShadowComboBox.SelectedIndex = 0;
                    break;
                case "medium":
                    myShadowComboBox.SelectedIndex = 1;
                    break;
                case "low":
                    myShadowComboBox.SelectedIndex = 2;
                    break;
                case "disabled":
                    myShadowComboBox.SelectedIndex = 3;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lines are written in the fixed order SessionName, Resolution, Fullscreen, Vsync,
        /// Shadows, with no newline after Shadows. The setup parsers cut each value using the next
        /// line's key, so changing this order or format breaks the next load.
        /// </summary>
        private void myStartButton_Click( object sender , EventArgs e )
        {
            // Write to WindowInitScript file
            using (StreamWriter aWriter = new StreamWriter( mySettingsFile ))
			{
                aWriter.Write( "SessionName \"Transphoria\"\n" );
                // The selected index is used on myAvailableResolutions, which relies on the combo
                // items and the list sharing the same order. With no item selected the saved one stays.
                if ( myResolutionComboBox.SelectedIndex < 0 )
                {
                    aWriter.Write( "Resolution " + mySavedResolution.ResX + " " + mySavedResolution.ResY + "\n" );
                }
                else
                {
                    aWriter.Write( "Resolution " + myAvailableResolutions[ myResolutionComboBox.SelectedIndex ].ResX + " " + myAvailableResolutions[ myResolutionComboBox.SelectedIndex ].ResY + "\n" );
                }
                if ( myFullscreenCheckbox.Checked )
                {
                    aWriter.Write( "Fullscreen \"true\"\n" );
                }
                else
                {
                    aWriter.Write( "Fullscreen \"false\"\n" );
                }
                if ( myVsyncCheckbox.Checked )
                {
                    aWriter.Write( "Vsync \"true\"\n" );
                }
                else
                {
                    aWriter.Write( "Vsync \"false\"\n" );
                }

                // Turns the displayed item text back into the lowercase value that
                // SetupShadowComboBox reads.
                switch (myShadowComboBox.SelectedItem.ToString())
                {
                    case "High":
                        aWriter.Write("Shadows \"high\"");
                        break;
                    case "Medium":
                        aWriter.Write("Shadows \"medium\"");
                        break;
                    case "Low":
                        aWriter.Write("Shadows \"low\"");
                        break;
                    case "Disabled":
                        aWriter.Write("Shadows \"disabled\"");
                        break;
                }

			}


            // Started by bare file name with no folder. If starting fails, the catch shows an
            // error, and the form closes either way.
            string aGameExecutable = @"Transphoria.exe";

            // Run Main!
            try
            {
                Process.Start( aGameExecutable );
            }
            catch
            {
                MessageBox.Show( aGameExecutable + " must be in the same directory as the launcher!" , "Error!" , MessageBoxButtons.OK , MessageBoxIcon.Error );
            }
            // This form is the one passed to Application.Run, so closing it ends the launcher.
            this.Close( );
        }
    }
}
