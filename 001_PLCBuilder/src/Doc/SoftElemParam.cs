/*
 * Describes one soft-element register type: its name, type, data format, point count, address
 * range and two lock ranges. LockRegionComment turns those ranges into display text.
 */
using System;
using MotionController;

namespace PLCBuilder.Doc
{
    [Serializable]
    public class SoftElemParam
    {
        /// <summary>
        /// Copies each argument straight into its field with no range checks; lockRegionStart and
        /// lockRegionEnd fill the fields behind LockRegionStart and LockRegionEnd.
        /// </summary>
        public static SoftElemParam Create(string name,
            RegType reg, DataFormat format,
            int ptNum,
            int start, int end, bool lockRegion,
            int lockStart, int lockEnd, int lockRegionStart, int lockRegionEnd)
        {
            return new SoftElemParam()
            {
                mName = name,
                mRegs = reg,
                mFormat = format,
                mPtNum = ptNum,
                mStart = start,
                mEnd = end,
                mLockRegion = lockRegion,
                mLockStart = lockStart,
                mLockEnd = lockEnd,
                mLockRangeStart = lockRegionStart,
                mLockRangeEnd = lockRegionEnd
            };
        }
        private string mName;
        private RegType mRegs;
        private DataFormat mFormat;
        private int mPtNum;
        private int mStart;
        private int mEnd;
        private bool mLockRegion;
        private int mLockStart;
        private int mLockEnd;
        /// <summary>
        /// These two back the LockRegionStart and LockRegionEnd properties.
        /// </summary>
        private int mLockRangeStart;
        private int mLockRangeEnd;


        /// <summary>
        /// Leaves every field at its type default until Create's initializer or the setters fill
        /// it.
        /// </summary>
        public SoftElemParam() 
        {
        }

        /// <summary>
        /// 刚由默认值生成
        /// </summary>
        public bool _freshDefalut;

        /// <summary>
        /// 按系列设定默认参数：第index个自定义参数（A1、B1…）
        /// </summary>
        public void Init(bool enable)
        {
            // Same as calling Init with index 0, which gives the name A1.
            Init(enable, 0);
        }

        /// <summary>
        /// Sets only the name and the fresh-default flag, and other fields keep their values: index
        /// 0 gives "A1" and index 2 gives "C1".
        /// </summary>
        public void Init(bool enable, int index)
        {
            this.mName = (char)('A' + index) + "1";
            this._freshDefalut = true;
        }

        public string Name
        {
            get { return mName; }
            set { this.mName = value; }
        }

        public RegType Regs
        {
            get { return mRegs; }
            set { this.mRegs = value; }
        }

        public DataFormat Format
        {
            get { return mFormat; }
            set { this.mFormat = value; }
        }

        public int PtNum
        {
            get { return this.mPtNum; }
            set { this.mPtNum = value; }
        }

        public int Start
        {
            get { return this.mStart; }
            set { this.mStart = value; }
        }

        public int End
        {
            get { return this.mEnd; }
            set { this.mEnd = value; }
        }

        /// <summary>
        /// Only when this is true does LockRegionComment add the second range.
        /// </summary>
        public bool LockRegion
        {
            get { return this.mLockRegion; }
            set { this.mLockRegion = value; }
        }

        public int LockStart
        {
            get { return this.mLockStart; }
            set { this.mLockStart = value; }
        }

        public int LockEnd
        {
            get { return this.mLockEnd; }
            set { this.mLockEnd = value; }
        }

        public int LockRegionStart
        {
            get { return this.mLockRangeStart; }
            set { this.mLockRangeStart = value; }
        }

        public int LockRegionEnd
        {
            get { return this.mLockRangeEnd; }
            set { this.mLockRangeEnd = value; }
        }

        /// <summary>
        /// With LockRegion set, both ranges are joined, for example "0~99,500~7999"; otherwise only
        /// LockStart~LockEnd, for example "0~99".
        /// </summary>
        public string LockRegionComment
        {
            get
            {
                if (this.LockRegion)
                    return string.Format("{0}~{1},{2}~{3}", LockStart, LockEnd,
                        LockRegionStart, LockRegionEnd);
                else
                    return string.Format("{0}~{1}", LockStart, LockEnd);
            }
        }
    }
}
