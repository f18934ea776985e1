/*
 * Pairs a managed System.Drawing.Graphics with a native GDI+ graphics object and draws through the
 * native one, using pens looked up by ID in PenPool. Disposing releases the native graphics and
 * then the managed device context, while Dispose(false) releases only the native graphics.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

using Bitmap = System.Drawing.Bitmap;
using Graphics = System.Drawing.Graphics;
using Image = System.Drawing.Image;

namespace NativeDrawingHelpers
{
    public class Graphics : IDisposable
    {
        // Releases the native Gdiplus graphic, then the managed device context.
        private unsafe void ReleaseGraphics()
        {
            // Native Gdiplus graphic
            ReleaseNativeGraphics();

            // Managed .Net graphic
            mManagedGraphics.ReleaseHdc();
        }

        private unsafe void ReleaseNativeGraphics()
        {
            // Native Gdiplus graphic
            if (null != mNativeGraphics)
            {
                // The native graphics handle is deleted before the wrapper block holding it is
                // freed, and the field is cleared so that repeated calls do nothing.
                Gdiplus.Graphics* rpGraphics = mNativeGraphics;
                PInvoke.GdipDeleteGraphics(rpGraphics->graphics);
                PInvoke.GdipFree(rpGraphics);
                mNativeGraphics = null;
            }
        }

        //
        // Destructor, dispose resources
        //
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseGraphics();
            }
            else
            {
                ReleaseNativeGraphics();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        // Line, etc.
        public unsafe void DrawLine(int penID, int x0, int y0, int x1, int y1)
        {
            Gdiplus.Pen* pPen = PenPool.LookupNative(penID);
            Gdiplus.Graphics* pGraphics = mNativeGraphics;
            // Needs mNativeGraphics to be live, so DrawLine cannot be called after Dispose. A
            // failed draw stores its status in the native wrapper instead of throwing, and a
            // successful draw leaves any earlier status in place.
            Gdiplus.Status ret =  PInvoke.GdipDrawLineI(pGraphics->graphics, pPen->pen, x0, y0, x1, y1);

            if (ret != Gdiplus.Status.Ok)
            {
                pGraphics->status = ret;
            }
        }

        // A portion of a native Gdiplus graphic, paried to a .Net drawing graphic
        private System.Drawing.Graphics mManagedGraphics;
        private unsafe Gdiplus.Graphics* mNativeGraphics;

    }
}
