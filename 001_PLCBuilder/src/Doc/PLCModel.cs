/*
 * Describes a PLC model by a series string and a model id string. The static Models list is built
 * once, at type initialization, with a single entry from PLCSeries.CurSeries and
 * PLCSeries.CurModelID.
 */
namespace PLCBuilder.Doc
{
    /// <summary>
    /// PLC 型号信息
    /// </summary>
    public class PLCModel
    {
        /// <summary>
        /// 软件支持的型号，第一个为默认型号
        /// </summary>
        public static readonly System.Collections.Generic.List<PLCModel> Models = new System.Collections.Generic.List<PLCModel> { new PLCModel(PLCSeries.CurSeries, PLCSeries.CurModelID) };

        /// <summary>
        /// 系列
        /// </summary>
        string series;

        /// <summary>
        /// ID型号
        /// </summary>
        string id;

        /// <summary>
        /// 指令格式表
        /// </summary>
        InstructFmtTable ift;

        /// <summary>
        /// Stores both strings as given; either can be replaced later through Series and ModelID.
        /// </summary>
        public PLCModel(string series, string id)
        {
            this.series = series;
            this.id = id;
        }

        public string Series
        {
            get { return series; }
            set { series = value; }
        }

        public string ModelID
        {
            get { return id; }
            set { id = value; }
        }

        public string GetConfigDirPath()
        {
            return null;
        }

        private string GetConfigurationRoot()
        {
            return null;
        }

        /// <summary>
        /// 得到寄存器ini文件
        /// </summary>
        /// <returns></returns>
        public string GetRegisterIniPath()
        {
            return null;
        }

        /// <summary>
        /// 得到格式表
        /// </summary>
        /// <returns></returns>
        private InstructFmtTable GetTable()
        {
            return null;
        }

        /// <summary>
        /// 获得指令格式表
        /// </summary>
        /// <returns></returns>
        public InstructFmtTable GetInstructFmtTable()
        {
            return null;
        }

        /// <summary>
        /// 判断
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public bool Equal(PLCModel src)
        {
            return true;
        }

        /// <summary>
        /// 得到ID 的整型值
        /// </summary>
        /// <returns></returns>
        public int GetModelValue()
        {
            return 0;
        }

        public override string ToString()
        {
            return null;
        }
    }
}
