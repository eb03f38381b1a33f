/*
 * Collects the byte blocks sent to the controller for one download, one property per kind of data
 * plus a table of two typed byte lists. Progress is reported through a static event shared by all
 * instances.
 */
namespace PLCBuilder.Doc.Data
{
    public class DownloadData
    {
        public DownloadData()
        {
        }

        /// <summary>
        /// 各类型的下载数据
        /// </summary>
        public System.Collections.Generic.Dictionary<DownloadDataType, System.Collections.Generic.List<byte>> DldData { get; } = new System.Collections.Generic.Dictionary<DownloadDataType, System.Collections.Generic.List<byte>>
        {
            { DownloadDataType.Type0x0201, new System.Collections.Generic.List<byte>() },
            { DownloadDataType.Type0x0202, new System.Collections.Generic.List<byte>() },
        };

        /// <summary>
        /// 生成进度（百分比）
        /// </summary>
        public static event System.Action<int> ProgressChanged;

        /// <summary>
        /// With no subscriber this does nothing; every subscriber receives each percent, whichever
        /// instance is building.
        /// </summary>
        public static void UpdateProgress(int percent)
        {
            if (ProgressChanged != null)
                ProgressChanged(percent);
        }
        public DownloadEnum DownType { get; set; }

        public byte[] HeadDatas { get; set; }

        public byte[] HeadExDatas { get; set; }
        public byte[] BinDatas { get; set; }
        public byte[] SourDatas { get; set; }

        public byte[] PlcParamDatas { get; set; }

        public byte[] InterDatas { get; set; }

        public byte[] CanopenParams { get; set; }

        public byte[] EtherCatParams { get; set; }

        public byte[] AlarmReport { get; set; }
        public byte[] AlarmReportConfig { get; set; }
    }
}
