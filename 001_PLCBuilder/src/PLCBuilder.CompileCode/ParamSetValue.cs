/*
 * Records the target series and model in the static PLCSeries state. GetSeriesID stores its
 * argument as the current series ID and returns it unchanged, and phasePar copies a PLC's series
 * and model ID there.
 */
using PLCBuilder.Doc;

namespace PLCBuilder.CompileCode
{
    /// <summary>
    /// 下载前的参数设定
    /// </summary>
    public class ParamSetValue
    {
        /// <summary>
        /// 系列对应的系列ID：当前软件支持的系列都按市场1处理，系列名即系列ID
        /// </summary>
        public static string GetSeriesID(string series)
        {
            PLCSeries.CurSeriesID = series;
            return series;
        }

        /// <summary>
        /// 把PLC的参数设定整理到当前系列
        /// </summary>
        public void phasePar(PLC plc)
        {
            PLCSeries.CurSeries = plc.Series;
            PLCSeries.CurModelID = plc.ModelID;
        }
    }

    /// <summary>
    /// 系统保留参数区的布局
    /// </summary>
    public static class CodeSystemParcel
    {
        /// <summary>
        /// 高速计数在保留参数中的起始下标
        /// </summary>
        public const int DEF_RES_STACK_OFFSET_3II = 0;
    }
}
