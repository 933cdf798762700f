using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ListScreenResolutions.Tests
{
    // Runs with HOME pointed at a temporary folder, so the settings file here is never the real one.
    public class LauncherTests
    {
        static readonly string mySettingsFile = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ) , "My Games" , "Transphoria" , "WindowInitScript.cfg" );

        const string myDefaults = "SessionName \"Transphoria\"\nResolution 1280 720\nFullscreen \"true\"\nVsync \"true\"\nShadows \"high\"";

        // Opens the launcher as Program does, on a display with aModes and with aSettings as the
        // settings file (none when null), and shows it so that its Load runs.
        static myLauncherForm OpenLauncher( string aModes , string aSettings )
        {
            Environment.SetEnvironmentVariable( "DISPLAY_MODES" , aModes );
            File.Delete( mySettingsFile );
            if ( aSettings != null )
            {
                Directory.CreateDirectory( Path.GetDirectoryName( mySettingsFile ) );
                File.WriteAllText( mySettingsFile , aSettings );
            }
            myLauncherForm aForm = new myLauncherForm( );
            aForm.Show( );
            return aForm;
        }

        static T Find<T>( Form aForm , string aName ) where T : Control
        {
            return (T)aForm.Controls.Find( aName , true ).Single( );
        }

        [Fact]
        public void ResolutionListsEachListedSizeOnceInDisplayOrder( )
        {
            using ( myLauncherForm aForm = OpenLauncher( "1920x1080@60 800x600@60 1280x720@60 1920x1080@50 1024x768@60" , null ) )
            {
                Assert.Equal( new[] { "1920x1080" , "1280x720" , "1024x768" } , Find<ComboBox>( aForm , "myResolutionComboBox" ).Items.Cast<string>( ) );
            }
        }

        [Fact]
        public void FirstRunWritesAndShowsTheDefaults( )
        {
            using ( myLauncherForm aForm = OpenLauncher( "1920x1080@60 1280x720@60" , null ) )
            {
                Assert.Equal( myDefaults , File.ReadAllText( mySettingsFile ) );
                Assert.Equal( "1280x720" , Find<ComboBox>( aForm , "myResolutionComboBox" ).Text );
                Assert.True( Find<CheckBox>( aForm , "myFullscreenCheckbox" ).Checked );
                Assert.True( Find<CheckBox>( aForm , "myVsyncCheckbox" ).Checked );
                Assert.Equal( "High" , Find<ComboBox>( aForm , "myShadowComboBox" ).Text );
            }
        }

        [Theory]
        [InlineData( "Resolution 1920 1080\nFullscreen \"false\"\nVsync \"false\"\nShadows \"low\"" , "1920x1080" , false , "Low" )]
        // A size that the display lacks falls back to the first item, an unknown Shadows to High.
        [InlineData( "Resolution 1600 900\nFullscreen \"true\"\nVsync \"true\"\nShadows \"ultra\"" , "1280x720" , true , "High" )]
        public void SavedSettingsAreShown( string aSettings , string aResolution , bool aChecked , string aShadows )
        {
            using ( myLauncherForm aForm = OpenLauncher( "1280x720@60 1920x1080@60" , "SessionName \"Transphoria\"\n" + aSettings ) )
            {
                Assert.Equal( aResolution , Find<ComboBox>( aForm , "myResolutionComboBox" ).Text );
                Assert.Equal( aChecked , Find<CheckBox>( aForm , "myFullscreenCheckbox" ).Checked );
                Assert.Equal( aChecked , Find<CheckBox>( aForm , "myVsyncCheckbox" ).Checked );
                Assert.Equal( aShadows , Find<ComboBox>( aForm , "myShadowComboBox" ).Text );
            }
        }

        [Theory]
        [InlineData( "1280x720@60 1920x1080@60" , 1 , "1920 1080" )]
        // A display with none of the listed sizes lists nothing, and Start keeps the saved size.
        [InlineData( "800x600@60" , -1 , "1280 720" )]
        public void StartSavesTheChosenSettingsStartsTheGameAndCloses( string aModes , int anIndex , string aResolution )
        {
            File.Delete( "Transphoria.log" );
            myLauncherForm aForm = OpenLauncher( aModes , null );
            Find<ComboBox>( aForm , "myResolutionComboBox" ).SelectedIndex = anIndex;
            Find<CheckBox>( aForm , "myFullscreenCheckbox" ).Checked = false;
            Find<ComboBox>( aForm , "myShadowComboBox" ).SelectedItem = "Low";
            Find<Button>( aForm , "myStartButton" ).PerformClick( );

            string aSaved = "SessionName \"Transphoria\"\nResolution " + aResolution + "\nFullscreen \"false\"\nVsync \"true\"\nShadows \"low\"";
            Assert.Equal( aSaved , File.ReadAllText( mySettingsFile ) );
            Assert.True( aForm.IsDisposed );
            // The stand-in game, which the test project puts in this working folder, logs what it started with.
            string aLog = "";
            for ( int aTry = 0 ; aTry < 100 && !aLog.EndsWith( "\n" ) ; aTry++ )
            {
                System.Threading.Thread.Sleep( 100 );
                aLog = File.Exists( "Transphoria.log" ) ? File.ReadAllText( "Transphoria.log" ) : "";
            }
            Assert.Equal( "Transphoria started with " + aSaved.Replace( "\n" , "; " ) + "\n" , aLog );
        }
    }
}
