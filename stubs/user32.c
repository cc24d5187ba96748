/*
 * Stand-in for the display behind Windows' user32.dll: not the real library, and it changes no screen.
 * Built as libuser32.so, which Mono loads for a DllImport of user32.dll, it holds only what CResolution
 * calls. A mode with a positive width and height is accepted, and when it is applied (not only tested)
 * the mode is written to standard error; any other mode is refused with DISP_CHANGE_BADMODE.
 */
#include <stdio.h>

#define CDS_TEST 0x2
#define DISP_CHANGE_SUCCESSFUL 0
#define DISP_CHANGE_BADMODE -2

/* DEVMODEA as far as the display's size fields */
typedef struct {
    char dmDeviceName[32];
    short dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    int dmFields, dmPositionX, dmPositionY, dmDisplayOrientation, dmDisplayFixedOutput;
    short dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
    char dmFormName[32];
    short dmLogPixels;
    int dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
} DEVMODEA;

int ChangeDisplaySettingsA(DEVMODEA *mode, int flags)
{
    if (mode->dmPelsWidth <= 0 || mode->dmPelsHeight <= 0)
        return DISP_CHANGE_BADMODE;
    if (!(flags & CDS_TEST))
        fprintf(stderr, "user32 stand-in: display set to %dx%d\n", mode->dmPelsWidth, mode->dmPelsHeight);
    return DISP_CHANGE_SUCCESSFUL;
}
