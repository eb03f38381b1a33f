using System.Collections.Generic;
using Newtonsoft.Json;
using WeifenLuo.WinFormsUI.Docking;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// Holds the report definitions split into coil entries and register entries; both lists start
    /// empty.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ReportModifyNode
    {
        private List<ReportModifyData> coils;
        private List<ReportModifyData> regs;

        public ReportModifyNode()
        {
            coils = new List<ReportModifyData>();
            regs = new List<ReportModifyData>();
        }

        [JsonProperty]
        public List<ReportModifyData> Coils
        {
            get { return coils; }
            set { coils = value; }
        }
        [JsonProperty]
        public List<ReportModifyData> Registers
        {
            get { return regs; }
            set { regs = value; }
        }

        /// <summary>
        /// No edit form exists for this node, so callers get null and must check for it.
        /// </summary>
        public DockContent GetEditForm()
        {
            return null;
        }
    }
}
