/*
 * Defines the abstract base for selection handles, exposing a cursor focus setting, lock, stretch
 * and move flags, hit tests and drawing hooks. As written, the flags and IsContain answer true for
 * every input, both hit tests and LoadCursor return null, and Draw, DrawFocusRect and
 * InitStretchByRect do nothing, so derived classes gain behaviour only by overriding the virtual
 * members.
 */
using System.Drawing ;
using System.Collections.Generic ;
using System.Windows.Forms ;

namespace MouseOpeTool.PelroLin.FocusTool
{
    /// <summary>
    /// 焦点类
    /// 基本上可应用于图形的所有类型，如点(调试的时候产生的跟踪点)、线(跟踪过程中的图形边缘)
    /// </summary>
    public abstract class Focus
    {
        public const int SmallRectWidth = 2;

        private List<FocusCursorRect> lsFocusCursorRects;

        #region Constructor
        /// <summary>
        /// The mouseFocus argument is not stored, so CursorFocus keeps its default value until a
        /// caller assigns it.
        /// </summary>
        protected Focus(EMouseFocus mouseFocus)
        {
        }

        /// <summary>
        /// Chains to the other constructor with EMouseFocus.None, which that constructor does not
        /// store either.
        /// </summary>
        protected Focus()
            : this(EMouseFocus.None)
        {
        }
        #endregion

        #region Property
        /// <summary>
        /// 光标焦点定义
        /// </summary>
        public EMouseFocus CursorFocus { get; set; }

        public bool IsLock
        {
            get { return true; }
        }

        public bool IsStretch { get { return true; } }

        public bool IsMove { get { return true; } }

        /// <summary>
        /// Returns null, so derived code that enumerates this set must check for null first.
        /// </summary>
        protected  List<FocusCursorRect> FocusCursorRectSet
        {
            get { return default(List<FocusCursorRect>); }
        }
        #endregion

        #region For Stretch
        protected virtual void InitStretchByRect(Rectangle rect, bool bLock, int iStart, ref List<FocusCursorRect> focusRcs)
        {
        }

        /// <summary>
        /// 用于标识焦点索引
        /// </summary>
        /// <returns></returns>
        public virtual int GetPointIndex()
        {
            return 0;
        }
        #endregion
        

        #region Other method
        public bool IsContain(Rectangle rc1, Rectangle rc2)
        {
            return true;
        }

        public Cursor LoadCursor()
        {
            return default(Cursor);
        }

        public virtual void Draw(Graphics gp)
        {
        }

        public virtual Focus HitTest(Point point)
        {
            return default(Focus);
        }

        public virtual Focus HitTest(Rectangle rect)
        {
            return default(Focus);
        }

        /// <summary>
        /// Returns Rectangle.Empty for every point, whatever SmallRectWidth holds.
        /// </summary>
        protected Rectangle Pt2SmallRect(Point pt)
        {
            return default(Rectangle);
        }

        protected void DrawFocusRect(Graphics gp, Rectangle rect)
        {
        }
        #endregion
    }
}
