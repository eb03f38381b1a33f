namespace PLCBuilder.Doc
{
    /// <summary>
    /// 当前PLC系列、系列ID与型号ID
    /// </summary>
    public static class PLCSeries
    {
        /// <summary>
        /// 当前系列
        /// </summary>
        public static string CurSeries = "";

        /// <summary>
        /// 当前系列ID
        /// </summary>
        public static string CurSeriesID = "";

        /// <summary>
        /// 当前型号ID
        /// </summary>
        public static string CurModelID = "";
    }
}
