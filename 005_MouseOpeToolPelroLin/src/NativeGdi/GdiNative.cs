using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace NativeGdi
{
    // Link to structures
    using RECT = MouseOpeTool.PelroLin.Base.RECT;
    using POINT = MouseOpeTool.PelroLin.Base.POINT;

    internal partial class GdiNative
    {
        #region GDI Function

        //GDI
        /// <summary>
        /// The pen handle comes back to the caller, which must release it with DeleteObject once it
        /// is selected out of the DC.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static IntPtr CreatePen(PenStyle p, int p1, int p2);
        [DllImport("gdi32.dll")]
        internal extern static IntPtr GetStockObject(int p);

        [DllImport("gdi32.dll")]
        internal extern static IntPtr CreateSolidBrush(int p);
        [DllImport("gdi32.dll")]
        internal extern static void DeleteObject(IntPtr p);

        [DllImport("gdi32.dll")]
        internal extern static void MoveToEx(IntPtr p, int p1, int p2, IntPtr p_3);
        [DllImport("gdi32.dll")]
        internal extern static void LineTo(IntPtr p, int p1, int p2);
        [DllImport("gdi32.dll")]
        internal extern static IntPtr SelectObject(IntPtr p, IntPtr p1);

        /// <summary>
        /// Returns the previous raster mode, so a caller can put it back after drawing an inverted
        /// preview.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static RasterOperation SetROP2(IntPtr p, RasterOperation p1);

        /// <summary>
        /// The RECT is passed by value, so the native side only reads the shape's bounds and never
        /// writes them back.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static bool Rectangle(IntPtr p, RECT p1);


        [DllImport("gdi32.dll")]
        internal extern static bool Polygon(IntPtr p, POINT[] p1, int p2);

        [DllImport("gdi32.dll")]
        internal extern static bool Polyline(IntPtr p, POINT[] p1, int p2);

        [DllImport("gdi32.dll")]
        internal extern static bool Ellipse(IntPtr p, RECT p1);

        [DllImport("gdi32.dll")]
        internal extern static bool RoundRect(IntPtr p, RECT p1, POINT p2);

        /// <summary>
        /// The arc direction is a DC-wide setting, so it also applies to later Arc and Pie calls on
        /// the same DC.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static Int32 SetArcDirection(IntPtr p, Int32 p1);

        /// <summary>
        /// The two points are radial ends: the pie runs from the ray through the first point to the
        /// ray through the second.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static bool Pie(IntPtr p, RECT p1, POINT p2, POINT p3);

        [DllImport("gdi32.dll")]
        internal extern static bool Arc(IntPtr p, RECT p1, POINT p2, POINT p3);
        #endregion

        #region PelroLin.Base.RECT / POINT

        // WinForms => unmanaged
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RECT ToNativeRect(Rectangle b) { return default(RECT); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static POINT ToNativePoint(Point b) { return default(POINT); }
        #endregion
    }
}
