using System.Collections.Generic;

namespace MotionController.Information
{
    /// <summary>
    /// 系列的工作模式和编码器个数，按系列ID查找
    /// </summary>
    public static class TypeDefine
    {
        public const int SimpleMode = 0;         //简易模式
        public const int StandaraMode = 1;       //标准模式
        public const int Start19MultiMotion = 2; //多轴运动
        public const int StartEndMode = 3;       //起止模式
        public const int RobertMode = 4;         //机器人模式

        /// <summary>
        /// 系列ID -> 工作模式。A series ID not listed reads as StandaraMode.
        /// </summary>
        public static readonly SeriesTable IdentifierMapArray = new SeriesTable(StandaraMode);

        /// <summary>
        /// 系列ID -> 编码器个数。A series ID not listed reads as 0.
        /// </summary>
        public static readonly SeriesTable EncoderCount = new SeriesTable(0);

        /// <summary>
        /// 按系列ID取值的表；没有登记的ID给出默认值。
        /// </summary>
        public class SeriesTable
        {
            private readonly Dictionary<string, int> values = new Dictionary<string, int>();
            private readonly int defaultValue;

            public SeriesTable(int defaultValue)
            {
                this.defaultValue = defaultValue;
            }

            /// <summary>
            /// A series ID that was never set reads as the default given to the constructor, e.g.
            /// StandaraMode (1) in IdentifierMapArray.
            /// </summary>
            public int this[string seriesID]
            {
                get
                {
                    int v;
                    // A null ID gives the default instead of the ArgumentNullException that
                    // Dictionary throws for a null key.
                    if (seriesID != null && values.TryGetValue(seriesID, out v))
                        return v;
                    return defaultValue;
                }
                // Setting a listed ID overwrites it. Unlike the getter, a null ID throws here.
                set { values[seriesID] = value; }
            }
        }
    }
}
