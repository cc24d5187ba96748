/*
 * Asks Windows through ChangeDisplaySettings to change the primary display's pixel width and
 * height, with all the work done in the constructor. A DEVMODE is filled in with only its size
 * fields marked as valid. It is passed once with CDS_TEST, then once more with flags 0 to apply
 * it. Any non-zero result from either call shows a message box instead of throwing, so a caller
 * never learns of the failure in code.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ScrollingBoxTest
{
    /// <summary>
    /// Switches the primary display to the given width and height, or says why it can't.
    /// </summary>
    public class CResolution
    {
        private const int DM_PELSWIDTH = 0x80000;
        private const int DM_PELSHEIGHT = 0x100000;
        private const int CDS_TEST = 0x2;
        private const int DISP_CHANGE_SUCCESSFUL = 0;

        /// <summary>
        /// Sequential layout with Ansi strings makes the two names 32 single-byte characters each,
        /// so the field order and types must stay as they are to match the native structure the
        /// call reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct DEVMODE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;
            public int dmPositionX;
            public int dmPositionY;
            public int dmDisplayOrientation;
            public int dmDisplayFixedOutput;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
        }

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        private static extern int ChangeDisplaySettings(ref DEVMODE devMode, int flags);

        /// <summary>
        /// Constructing the object is what changes the display; the instance holds no state
        /// afterwards.
        /// </summary>
        public CResolution(int width, int height)
        {
            DEVMODE dm = new DEVMODE();
            // dmSize tells the call how large the passed structure is, and Marshal.SizeOf gives
            // the marshalled size rather than the managed one.
            dm.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
            // Only width and height are flagged as set, so the zeroed fields such as colour depth
            // and frequency are not read.
            dm.dmFields = DM_PELSWIDTH | DM_PELSHEIGHT;
            dm.dmPelsWidth = width;
            dm.dmPelsHeight = height;

            // Try the mode first, so that a refused one leaves the display as it was
            if (ChangeDisplaySettings(ref dm, CDS_TEST) != DISP_CHANGE_SUCCESSFUL
                || ChangeDisplaySettings(ref dm, 0) != DISP_CHANGE_SUCCESSFUL)
            {
                MessageBox.Show("The display can't be set to " + width + " x " + height + ".", "Resolution");
            }
        }
    }
}
