/*
 * Defines the graphic formats a ladder-diagram cell can take and the record for one cell: its
 * instruction name, parameter text and data, reverse and link flags, and a set of index values.
 * The cell's kind comes from Format, with a second format in Format_2. IsVirtual and IsLink2 look
 * only at Para0 and Link, so a cell with no instruction name can still carry its line connections.
 */
using System;
using System.Collections.Generic;

namespace PLCBuilder.Doc.Data
{
    /// <summary>
    /// 梯形图单元格的图形格式
    /// </summary>
    public enum InstructFormat
    {
        BLANK, //空
        BRANCH, //水平线
        VERTICAL, //垂直线
        VR_LINK, //垂直连接
        VAR, //触点
        COIL, //线圈
        REG, //寄存器
        FUNC, //功能指令
        COUNTER, //计数器
        COMMENT, //注释
        ERROR, //错误
        STL, //顺控
        RETURN, //返回
        RADICAL, 
        RADICAL_T, 
        VAR_RADICAL_T, 
        VRADICAL, 
        VRB_RADICAL_T, 
        VR_RADICAL_CHR, 
        JMP, //跳转
        JUMPF, 
        JUMPL, 
    }

    /// <summary>
    /// 梯形图的一个单元格：指令、参数、格式与连线
    /// </summary>
    [Serializable]
    public class Instruct
    {
        public InstructFormat Format { get; set; }
        public InstructFormat Format_2 { get; set; }
        public int FormatIndex { get; set; }
        public int Index { get; set; }
        public int ConvertIndex { get; set; }
        public int ConvertIndex_2 { get; set; }
        public int ConvertIndex_3 { get; set; }
        public bool IsReverse { get; set; }
        public bool Link { get; set; }
        public string Parameter { get; set; }
        public InstructType Type { get; set; }
        public List<int> VarIndexes { get; set; }
        public string linkParam;
        public string linkParam_2;

        /// <summary>
        /// 指令名（第一个参数）
        /// </summary>
        public string Para0 { get; set; }

        public int paramCount;
        public ParamData[] paramDatas;

        /// <summary>
        /// 虚单元：没有指令内容，只是连线
        /// </summary>
        public bool IsVirtual()
        {
            // Null or empty Para0 makes the cell virtual; a name of spaces does not.
            return string.IsNullOrEmpty(Para0);
        }

        /// <summary>
        /// 与下一行相连
        /// </summary>
        public bool IsLink2()
        {
            // Reads Link, so setting Link is what marks the cell as joined to the next row.
            return Link;
        }
    }
}
