/*
 * Resolves binding text to the variable group it names and lists that group's variables as
 * ParamData entries. GetDataGUID yields the group id, which GetDataListFromGUId then turns into
 * entries through the current PLC.
 */
using System.Collections.Generic;

namespace PLCBuilder.Doc.Data
{
    /// <summary>
    /// 交换缓冲区的变量绑定：绑定文本为"变量名.组GUId"，组GUId即项目变量组的名称，"DT"为项目的变量区
    /// </summary>
    public partial class ParamData
    {
        /// <summary>
        /// 变量所在组的GUId
        /// </summary>
        public string GUId { get; set; }

        /// <summary>
        /// 表格列绑定时表格的名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 绑定文本中的组GUId；没有指定组（或尚未绑定）时为项目的变量区"DT"
        /// </summary>
        public static string GetDataGUID(string strVarBind)
        {
            // The last dot splits name from group, e.g. "Speed.Axis1" gives "Axis1", "a.b.c" gives
            // "c"; "Speed", "Speed." or null give "DT".
            int dot = strVarBind == null ? -1 : strVarBind.LastIndexOf('.');
            string gid = dot < 0 ? null : strVarBind.Substring(dot + 1);
            return string.IsNullOrWhiteSpace(gid) ? "DT" : gid;
        }

        /// <summary>
        /// 绑定指向表格的列时返回该表格；项目的变量组不是表格，所以绑定总指向变量
        /// </summary>
        public static ParamData GetTableColumnBindingParam(string strVarBind)
        {
            // Always null, so every binding is handled as a variable.
            return null;
        }

        /// <summary>
        /// 组中的全部变量；"DT"为项目的变量区，其他GUId按名称找变量组，找不到时为空表
        /// </summary>
        public static List<ParamData> GetDataListFromGUId(string gid)
        {
            List<ParamData> list = new List<ParamData>();
            PLC plc = BuildHelper.Instance.PLC;
            // No current PLC, or an unknown group, ends in the empty list below.
            VariableSet set = plc == null ? null : "DT".Equals(gid) ? plc.Variables : plc.GetVariableGroup(gid);
            if (set == null || set.Variables == null)
                return list;
            foreach (Variable v in set.Variables)
            {
                ParamData pm = new ParamData();
                pm.VarName = v.Name;
                // Only VarName and GUId are filled; GUId keeps the id passed in, "DT" included.
                pm.GUId = gid;
                list.Add(pm);
            }
            return list;
        }
    }
}
