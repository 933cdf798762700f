/*
 * Stand-in for the display, not a part of the launcher: a plain replacement of user32's
 * EnumDisplaySettings for machines without Windows, built as libuser32.so, which Mono loads for
 * DllImport( "user32.dll" ). The display's modes come from the environment variable
 * DISPLAY_MODES, e.g. "1920x1080@60 1920x1080@50 800x600@60 1280x720@60". Like user32, it
 * refuses a DEVMODE whose dmSize is not the size of the struct.
 */
#include <stdlib.h>
#include <stdio.h>

/* The native DEVMODEA layout, in the field order of the launcher's DEVMODE struct. */
typedef struct
{
    char dmDeviceName[ 32 ];
    short dmSpecVersion , dmDriverVersion , dmSize , dmDriverExtra;
    int dmFields , dmPositionX , dmPositionY , dmDisplayOrientation , dmDisplayFixedOutput;
    short dmColor , dmDuplex , dmYResolution , dmTTOption , dmCollate;
    char dmFormName[ 32 ];
    short dmLogPixels;
    int dmBitsPerPel , dmPelsWidth , dmPelsHeight , dmDisplayFlags , dmDisplayFrequency;
    int dmICMMethod , dmICMIntent , dmMediaType , dmDitherType , dmReserved1 , dmReserved2;
    int dmPanningWidth , dmPanningHeight;
} DEVMODEA;

/* Fills the mode at aModeNum and returns nonzero; past the last mode, with no modes or with a
   wrong dmSize, 0. */
int EnumDisplaySettingsA( const char *aDeviceName , int aModeNum , DEVMODEA *aDevMode )
{
    const char *aModes = aDevMode->dmSize == sizeof( DEVMODEA ) ? getenv( "DISPLAY_MODES" ) : NULL;
    int aWidth , aHeight , aFrequency , aLength;
    while ( aModes != NULL
         && sscanf( aModes , " %dx%d@%d%n" , &aWidth , &aHeight , &aFrequency , &aLength ) == 3 )
    {
        if ( aModeNum-- == 0 )
        {
            aDevMode->dmPelsWidth = aWidth;
            aDevMode->dmPelsHeight = aHeight;
            aDevMode->dmDisplayFrequency = aFrequency;
            return 1;
        }
        aModes += aLength;
    }
    return 0;
}
