// Stand-in for VOWin32APILibrary: Windows API structures the GUI parts of the program use, in
// namespace VO as the program names them, laid out as Windows lays them out.
using System.Runtime.InteropServices;

namespace VO
{
    /// <summary>DEVMODE (ANSI): the printer settings a print set-up hands over.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct _WINDEVMODE
    {
        public fixed byte dmDeviceName[32];
        public ushort dmSpecVersion;
        public ushort dmDriverVersion;
        public ushort dmSize;
        public ushort dmDriverExtra;
        public uint dmFields;
        public short dmOrientation;
        public short dmPaperSize;
        public short dmPaperLength;
        public short dmPaperWidth;
        public short dmScale;
        public short dmCopies;
        public short dmDefaultSource;
        public short dmPrintQuality;
        public short dmColor;
        public short dmDuplex;
        public short dmYResolution;
        public short dmTTOption;
        public short dmCollate;
        public fixed byte dmFormName[32];
        public ushort dmLogPixels;
        public uint dmBitsPerPel;
        public uint dmPelsWidth;
        public uint dmPelsHeight;
        public uint dmDisplayFlags;
        public uint dmDisplayFrequency;
    }
}
