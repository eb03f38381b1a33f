/*
 * Stores the report configuration as three JSON lists: variable nodes, coil rows and register
 * rows. Each VarNode names a program, a register type and a flag number. GetEnumerator lets
 * foreach walk the VarNodes directly. Coils and Registers hold the ReportModifyData rows that
 * ReportAlarmData turns into download records. GetEditForm points the shared report form at this
 * node.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using WeifenLuo.WinFormsUI.Docking;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ReportModifyNode
    {
        /// <summary>
        /// 报表中的一个变量：所在程序、寄存器与比较标志号
        /// </summary>
        public class VarNode
        {
            /// <summary>
            /// VarNode has no opt-in attribute, so Json.NET writes all of its public properties by
            /// default.
            /// </summary>
            public string Program { get; set; }
            public MotionController.RegType Regitster { get; set; }
            public int FlagNumber { get; set; }
        }

        private List<VarNode> varNodes = new List<VarNode>();

        [JsonProperty]
        public List<VarNode> VarNodes
        {
            get { return varNodes; }
            set { varNodes = value; }
        }

        /// <summary>
        /// Returns the List's struct enumerator, so foreach over the node walks VarNodes without
        /// allocating.
        /// </summary>
        public List<VarNode>.Enumerator GetEnumerator()
        {
            return varNodes.GetEnumerator();
        }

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
        /// The report form edits this node's rows; it is one window shared by the nodes.
        /// </summary>
        public DockContent GetEditForm()
        {
            PLCBuilder.UI.ReportModifyForm form = PLCBuilder.UI.ReportModifyForm.Instance;
            // Each call re-points the single form, so the form edits whichever node called
            // GetEditForm most recently.
            form.ReportModify = this;
            return form;
        }
    }
}
