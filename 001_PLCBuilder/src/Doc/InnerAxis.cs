/*
 * Holds the motion settings of a single axis and the per-position list of those settings.
 * InnerAxisParam stores eight values: high, creep, origin-search and origin-offset speeds,
 * acceleration and deceleration times, an integer setting ID and a curve choice. They can be set
 * in three ways: all at once through Create, all at once through Init(int[]) using Create's
 * parameter order, or one by one through the properties. InnerPosParam only holds a List of
 * InnerAxisParam. Which constructor builds it decides whether that list starts empty or null.
 */
using System.Collections.Generic;

namespace PLCBuilder.Doc
{
    public class InnerAxisParam
    {
        /// <summary>
        /// The parameter order starts with the offset speed, not with the field order; Init(int[])
        /// relies on this same order.
        /// </summary>
        public static InnerAxisParam Create(int offSpeed, int highSpeed, int creepSpeed, int orignSpeed, int acceleTime, 
            int deceleTime, int dvitInter, AxisCurveType curve)
        {
            return new InnerAxisParam()
            {
                OffsetSpeed = offSpeed,
                HighSpeed = highSpeed,
                CreepSpeed = creepSpeed,
                OrignSpeed = orignSpeed,
                AcceleTimes = acceleTime,
                DeceleTimes = deceleTime,
                DvitInterID = dvitInter,
                CurveID = curve
            };
        }

        private int highSpeed;            // 高速度
        private int creepSpeed;           // 爬速度
        private int orignSpeed;           // 寻找原点速度
        private int offsetSpeed;          // 原点Offset速度
        private int acceleTime;           // 加速时间
        private int deceleTime;           // 减速时间
        private int dvitInterId;          // 齿距设置项ID
        private AxisCurveType curve;      // 曲线选择

        public InnerAxisParam() { }

        /// <summary>
        /// 没有设定时的初值
        /// </summary>
        public void Init(bool enable)
        {
            // Init(true) changes nothing. Init(false) zeroes the seven integer fields but leaves
            // curve as it was.
            if (!enable)
                highSpeed = creepSpeed = orignSpeed = offsetSpeed = acceleTime = deceleTime = dvitInterId = 0;
        }

        /// <summary>
        /// 由变量的数值设定，顺序同Create的参数
        /// </summary>
        public void Init(int[] values)
        {
            // Needs an array of at least eight entries; a shorter array throws
            // IndexOutOfRangeException. Example: {10, 500, 50, 100, 200, 200, 1, 0} gives
            // OffsetSpeed 10, HighSpeed 500, CreepSpeed 50, OrignSpeed 100, both times 200,
            // DvitInterID 1 and CurveID (AxisCurveType)0.
            offsetSpeed = values[0];
            highSpeed = values[1];
            creepSpeed = values[2];
            orignSpeed = values[3];
            acceleTime = values[4];
            deceleTime = values[5];
            dvitInterId = values[6];
            // An enum cast does not check its value, so any integer is accepted, including one
            // with no named AxisCurveType member.
            curve = (AxisCurveType)values[7];
        }

        public int OffsetSpeed
        {
            get { return offsetSpeed; }
            set { offsetSpeed = value; }
        }
        public int HighSpeed
        {
            get { return highSpeed; }
            set { highSpeed = value; }
        }
        public int CreepSpeed
        {
            get { return creepSpeed; }
            set { creepSpeed = value; }
        }
        public int OrignSpeed
        {
            get { return orignSpeed; }
            set { orignSpeed = value; }
        }
        public int AcceleTimes
        {
            get { return acceleTime; }
            set { acceleTime = value; }
        }
        public int DeceleTimes
        {
            get { return deceleTime; }
            set { deceleTime = value; }
        }
        public int DvitInterID
        {
            get { return dvitInterId; }
            set { dvitInterId = value; }
        }
        public AxisCurveType CurveID
        {
            get { return curve; }
            set { curve = value; }
        }
    }

    /// <summary>
    /// The parameterless constructor (the project file reader's) starts with no axis, so the
    /// axes read are the saved ones. The int constructor leaves AxisParams null.
    /// </summary>
    public class InnerPosParam
    {
        List<InnerAxisParam> axisParams;

        public InnerPosParam()
        {
            axisParams = new List<InnerAxisParam>();
        }

        public InnerPosParam(int msgMode)
        { }

        /// <summary>
        /// The setter replaces the whole list, null included; callers that hold the old list keep
        /// their own reference to it.
        /// </summary>
        public List<InnerAxisParam> AxisParams
        {
            get { return axisParams; }
            set { axisParams = value; }
        }

        private void InitAxisParams(int a)
        {
        }
    }
}
