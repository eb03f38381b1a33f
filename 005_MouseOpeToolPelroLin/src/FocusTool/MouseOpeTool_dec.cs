/*
 * Declares the focus markers used when a shape is selected: one that reports which of several
 * points is being edited, and one with a rectangle. It also declares a rectangle normalizer and a
 * RECT struct laid out like the C rectangle. Win32 user32 bindings cover a message loop, cursor
 * clipping and window bounds, and GetWindowRect fills the RECT struct directly. A static alignment
 * class works on lists of IRegion objects, with one public Align entry point taking an
 * AlignOperate value.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MouseOpeTool.PelroLin.FocusTool
{
    /// <summary>
    /// 多点变化时的焦点
    /// </summary>
    public class FocusPtCursorRect : FocusCursorRect
    {
        //当前父对象所操作的点索引
        private int pointIndex;

        /// <summary>
        /// Read-only view of pointIndex, so it always equals what GetPointIndex returns.
        /// </summary>
        public int PtIndex
        {
            get
            {
                return this.pointIndex;
            }
        }

        /// <summary>
        /// Lets callers holding only the base focus type ask which point is being edited, and get
        /// the same value as PtIndex.
        /// </summary>
        public override int GetPointIndex()
        {
            return this.pointIndex;
        }
    }
}

namespace MouseOpeTool.PelroLin.FocusTool
{
    /// <summary>
    /// 矩形焦点
    /// </summary>
    public class FocusRect : Focus
    {
        //坐标
        private Rectangle rect;

        private void UpdateRect(Rectangle bounds, bool refresh)
        {
        }

        private Rectangle GetRect()
        {
            return default(Rectangle);
        }

        private void SetRect(Rectangle value)
        {
        }

        public override void Draw(Graphics gp)
        {
        }

        public override Focus HitTest(Point point)
        {
            return null;
        }

        public override Focus HitTest(Rectangle rect)
        {
            return null;
        }
    }
}

namespace MouseOpeTool.PelroLin.Base
{
    /// <summary>
    /// 正规化
    /// </summary>
    public class Normal
    {
        /// <summary>
        /// 正规矩形
        /// </summary>
        public static void NormalRect(ref Rectangle rect)
        {
        }
    }
}

namespace MouseOpeTool.PelroLin.Base
{
    /// <summary>
    /// 矩形（兼容C矩形结构）
    /// </summary>
    public struct RECT
    {
        /// <summary>
        /// The four fields are edges in Left, Top, Right, Bottom order, matching the native RECT
        /// that GetWindowRect writes through a ref. Reordering or adding fields would misplace the
        /// values it writes. Right and Bottom are edge coordinates, not width and height: a 100 by
        /// 50 window at (10, 20) gives Right 110 and Bottom 70.
        /// </summary>
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="left">左</param>
        /// <param name="top">上</param>
        /// <param name="right">右</param>
        /// <param name="bottom">下</param>
        public RECT(int left, int top, int right, int bottom)
            : this()
        {
        }

        public RECT(Rectangle rect)
            : this()
        {
        }

        public Rectangle Rect
        {
            get
            {
                return default(Rectangle);
            }
        }
    }
}

namespace App.NativeInterop
{
    /// <summary>
    /// P/Invoke declarations into user32, plus helper methods that sit alongside them.
    /// </summary>
    internal class NativeMethods
    {
        /// <summary>
        /// GetMessage blocks until a message arrives and fills msg. It returns nonzero for ordinary
        /// messages, 0 when WM_QUIT is received, and -1 on error. A loop should stop on 0 and not
        /// treat -1 as a message. Passing 0 for both filter bounds accepts every message.
        /// </summary>
        [DllImport("user32", EntryPoint="GetMessage")]
        public static extern int GetMessage(out NativeMethods.Msg msg, IntPtr hWnd, uint filterMin, uint filterMax);

        [DllImport("user32", EntryPoint="DispatchMessage")]
        public static extern int DispatchMessage(ref NativeMethods.Msg msg);

        /// <summary>
        /// In a message loop TranslateMessage runs before DispatchMessage, so key presses produce
        /// character messages before the window procedure sees them.
        /// </summary>
        [DllImport("user32", EntryPoint="TranslateMessage")]
        public static extern int TranslateMessage(ref NativeMethods.Msg msg);

        /// <summary>
        /// Takes a pointer to a native RECT in screen coordinates and confines the cursor to it.
        /// Passing IntPtr.Zero releases the confinement, so any clip set here needs a matching
        /// release.
        /// </summary>
        [DllImport("user32", EntryPoint="ClipCursor")]
        public static extern int ClipCursor(IntPtr rect);

        /// <summary>
        /// Fills rect with the window's outer bounds in screen coordinates, including borders and
        /// title bar.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="GetWindowRect")]
        public static extern int GetWindowRect(IntPtr hWnd, ref MouseOpeTool.PelroLin.Base.RECT rect);

        public static void SetControlRect(Control control, Rectangle rect)
        {
        }

        public static void ResetState()
        {
        }

        /// <summary>
        /// Field order mirrors the native MSG structure that GetMessage writes through out, so it
        /// must not be rearranged.
        /// </summary>
        public struct Msg
        {
            public IntPtr Hwnd;
            public uint Message;
            public IntPtr WParam;
            public IntPtr LParam;
            public uint Time;
            public MouseOpeTool.PelroLin.Base.POINT Point;
        }
    }
}

namespace MouseOpeTool.PelroLin.Align
{
    /// <summary>
    /// 对齐类
    /// </summary>
    public class AlignTool
    {
        /// <summary>
        /// The private constructor stops instantiation, since every member is static.
        /// </summary>
        private AlignTool()
        {
        }

        /// <summary>
        /// 计算对象包络矩形
        /// </summary>
        /// <param name="objs">传入一组对象</param>
        /// <returns>矩形</returns>
        public static Rectangle Region(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(Rectangle);
        }

        private static bool AlignLeft(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(bool);
        }

        private static bool AlignCenter(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(bool);
        }

        private static bool AlignRight(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(bool);
        }

        private static bool AlignTop(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(bool);
        }

        private static bool AlignMiddle(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(bool);
        }

        private static bool AlignBottom(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(bool);
        }

        private static bool SameWidth(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(bool);
        }

        private static bool SameHeight(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(bool);
        }

        private static bool SameSize(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(bool);
        }

        private static bool SpaceHorizontally(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(bool);
        }

        private static bool SpaceVertically(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs)
        {
            return default(bool);
        }

        /// <summary>
        /// 对齐
        /// </summary>
        /// <param name="objs">传入一组对象</param>
        /// <param name="operate">操作类型</param>
        /// <returns>是否成功</returns>
        public static bool Align(List<MouseOpeTool.PelroLin.Graphs.IRegion> objs, AlignOperate operate)
        {
            return default(bool);
        }
    }
}
