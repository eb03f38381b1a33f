using PLCBuilder;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc.Data
{
    public class DownloadData
    {
        public DownloadData()
        {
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
