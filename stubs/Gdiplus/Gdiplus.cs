// Stand-in for the native GDI+ C++ classes (Gdiplus::Graphics, Pen, Brush and their Status) that GT's
// NativeDrawingHelpers hold by pointer, and for the flat-API functions it calls through PInvoke. The
// functions are the real GDI+ flat API, served on Linux by Mono's libgdiplus.
using System;
using System.Runtime.InteropServices;

namespace Gdiplus
{
    public enum Status
    {
        Ok = 0,
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Graphics
    {
        public IntPtr graphics;
        public Status status;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Pen
    {
        public IntPtr pen;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Brush
    {
        public IntPtr brush;
    }
}

namespace NativeDrawingHelpers
{
    public static unsafe class PInvoke
    {
        [DllImport("gdiplus.dll")]
        public static extern Gdiplus.Status GdipDeleteGraphics(IntPtr graphics);

        [DllImport("gdiplus.dll")]
        public static extern void GdipFree(void* ptr);

        [DllImport("gdiplus.dll")]
        public static extern Gdiplus.Status GdipDrawLineI(IntPtr graphics, IntPtr pen, int x1, int y1, int x2, int y2);
    }
}
