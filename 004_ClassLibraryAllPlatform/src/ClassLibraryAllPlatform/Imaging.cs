/*
 * Declares two data-only value types whose fields follow the BITMAPINFOHEADER and RGBQUAD layouts
 * of the bitmap format. Callers fill and read the fields directly, since there are no methods or
 * checks.
 */
using System;

namespace ClassLibraryAllPlatform
{
    public struct BITMAPINFOHEADER
    {
        public UInt32 biSize;
        public Int32 biWidth;
        public Int32 biHeight;
        public UInt16 biPlanes;
        public UInt16 biBitCount;
        public UInt32 biCompression;
        public UInt32 biSizeImage;
        public Int32 biXPelsPerMeter;
        public Int32 biYPelsPerMeter;
        public UInt32 biClrUsed;
        public UInt32 biClrImportant;
    }

    public struct RGBQUAD
    {
        public Byte rgbBlue;
        public Byte rgbGreen;
        public Byte rgbRed;
        public Byte rgbReserved;
    }
}
