/*
 * Declares the gdi32 entry points the trackers draw with: pen, brush and stock-object creation,
 * selection into a device context, the mix-mode switch, and the rectangle, polygon, polyline,
 * ellipse, rounded-rectangle, pie and arc primitives. The shape functions take the RECT and POINT
 * structures aliased just below instead of WinForms Rectangle and Point, so WinForms values must
 * be turned into them before a call.
 */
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
        internal extern static IntPtr CreatePen(PenStyle style, int width, int color);
        /// <summary>
        /// Stock objects belong to the system, so a handle from here is not passed to DeleteObject
        /// the way CreatePen and CreateSolidBrush results are.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static IntPtr GetStockObject(int index);

        /// <summary>
        /// color is a COLORREF packed into an int, the same encoding CreatePen takes.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static IntPtr CreateSolidBrush(int color);
        [DllImport("gdi32.dll")]
        internal extern static void DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        internal extern static void MoveToEx(IntPtr hdc, int x, int y, IntPtr lpPoint);
        [DllImport("gdi32.dll")]
        internal extern static void LineTo(IntPtr hdc, int x, int y);
        /// <summary>
        /// Returns the object of the same kind that was selected before; selecting that back in
        /// before DeleteObject keeps the DC from holding a deleted handle.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

        /// <summary>
        /// Returns the previous mix mode, which can be passed back to restore the DC;
        /// TrackerArc.Draw resets to qCopy once it is done.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static RasterOperation SetROP2(IntPtr hdc, RasterOperation mode);

        /// <summary>
        /// Outlined with the DC's current pen and filled with its current brush.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static bool Rectangle(IntPtr hdc, RECT rect);


        /// <summary>
        /// count is how many entries of points are used; Polygon joins the last point back to the
        /// first.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static bool Polygon(IntPtr hdc, POINT[] points, int count);

        /// <summary>
        /// Unlike Polygon, the figure is left open and nothing is filled.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static bool Polyline(IntPtr hdc, POINT[] points, int count);

        [DllImport("gdi32.dll")]
        internal extern static bool Ellipse(IntPtr hdc, RECT rect);

        [DllImport("gdi32.dll")]
        internal extern static bool RoundRect(IntPtr hdc, RECT rect, POINT corner);

        /// <summary>
        /// Sets whether Arc and Pie run counterclockwise or clockwise from start to end, and
        /// returns the direction that was set before.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static Int32 SetArcDirection(IntPtr hdc, Int32 direction);

        /// <summary>
        /// ptStart and ptEnd only give directions from the centre of rect: the boundary runs from
        /// the ray through ptStart to the ray through ptEnd, so neither point has to lie on the
        /// ellipse.
        /// </summary>
        [DllImport("gdi32.dll")]
        internal extern static bool Pie(IntPtr hdc, RECT rect, POINT ptStart, POINT ptEnd);

        [DllImport("gdi32.dll")]
        internal extern static bool Arc(IntPtr hdc, RECT rect, POINT ptStart, POINT ptEnd);
        #endregion

        #region PelroLin.Base.RECT / POINT

        // WinForms => unmanaged
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RECT ToNativeRect(Rectangle rect) { return default(RECT); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static POINT ToNativePoint(Point point) { return default(POINT); }
        #endregion
    }
}
