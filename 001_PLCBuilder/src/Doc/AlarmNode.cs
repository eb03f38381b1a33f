/*
 * Keeps a project's alarm settings: a list of alarms, each an IO address, an IO number and a
 * description, plus the download settings in Data. Only members marked JsonProperty are written to
 * JSON, so the list goes out through AllAlarms and the count is never saved.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 报警节点：项目中所有报警设定
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AlarmNode
    {
        /// <summary>
        /// 一条报警：报警地址、IO号与描述
        /// </summary>
        public class AlarmInfo
        {
            [JsonProperty]
            public IO AlarmAddr { get; set; }

            [JsonProperty]
            public uint AlarmIONum { get; set; }

            [JsonProperty]
            public string AlarmDescription { get; set; }
        }

        /// <summary>
        /// Starts as an empty list, but the AllAlarms setter may later replace it with null.
        /// </summary>
        private List<AlarmInfo> alarms;

        public AlarmNode()
        {
            alarms = new List<AlarmInfo>();
        }

        [JsonProperty]
        public List<AlarmInfo> AllAlarms
        {
            get { return alarms; }
            set { alarms = value; }
        }

        /// <summary>
        /// 报警的下载设定
        /// </summary>
        [JsonProperty]
        public AlarmData Data { get; set; } = new AlarmData();

        public int TotalAlarms
        {
            // A null list counts as zero alarms rather than throwing.
            get { return alarms == null ? 0 : alarms.Count; }
        }

        /// <summary>
        /// Lets foreach run over the node itself; this needs AllAlarms to be non-null.
        /// </summary>
        public List<AlarmInfo>.Enumerator GetEnumerator()
        {
            return alarms.GetEnumerator();
        }
    }
}
