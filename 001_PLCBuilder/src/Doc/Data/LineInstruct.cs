/*
 * Represents one row of a ladder diagram: its line data (type, comment, region marker) plus a row
 * of instruction cells, with COL_NUM as the standard row width. The predicates classify the row as
 * STL, comment, region start or end, or empty by reading the line data. SetInstruct with an
 * Instruct works out which connector format a cell should take from the incoming instruction,
 * whether it links down and the cell to its right, then copies the instruction's fields into the
 * existing cell instead of replacing it. LadFunction relies on these row operations for editing
 * and for its empty-row and vertical-link checks.
 */
using System;
using System.Xml.Serialization;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class LineInstruct
    {
        #region 成员变量

        /// <summary>
        /// Static and shared by every row; IsEmptyInstructLine scans this many cells.
        /// </summary>
        public static int COL_NUM = 12;

        private LadLineData m_lineData;
        private string m_remark;

        #endregion

        #region 构造

        public LineInstruct()
        {
        }

        #endregion

        private void AddInstructCol()
        {
        }

        public int ColNum { get { return 0; } }

        public LadLineData LineData
        {
            get { return null; }
            set { }
        }

        public string Remark
        {
            get { return m_remark; }
            set { }
        }

        public string GetRemark(bool fill)
        {
            return null;
        }

        [XmlIgnore]
        public string Comment
        {
            // Returns null when no line data is set, whereas IsComment and the region and STL
            // predicates read m_lineData without that check.
            get { return m_lineData == null ? null : m_lineData.comment; }
            set { }
        }

        [XmlIgnore]
        public bool IsComment
        {
            get { return m_lineData.comment != null && m_lineData.comment != ""; }
        }

        [XmlIgnore]
        public string Region
        {
            get { return m_lineData == null ? null : m_lineData.region; }
            set { }
        }

        [XmlIgnore]
        public bool IsRegionStart
        {
            // A '{' anywhere in the region string marks a start and a '}' marks an end, so a
            // string holding both counts as both.
            get { return m_lineData.region.IndexOf('{') >= 0; }
        }

        [XmlIgnore]
        public bool IsRegionEnd
        {
            get { return m_lineData.region.IndexOf('}') >= 0; }
        }

        [XmlIgnore]
        public bool IsSTL
        {
            get { return m_lineData.type == LadLineType.STL; }
        }

        /// <summary>
        /// Looks only at line-level markers; IsEmptyInstructLine also requires every cell to be
        /// virtual.
        /// </summary>
        public bool IsEmptyLine
        {
            get
            {
                return !IsSTL && !IsComment && !IsRegionStart && !IsRegionEnd;
            }
        }

        [XmlIgnore]
        public bool IsSTLE
        {
            get { return m_lineData.type == LadLineType.STLE; }
        }

        public bool IsVerLink()
        {
            return false;
        }

        /// <summary>
        /// A string made only of spaces, tabs and NUL characters counts as empty, and so does ""
        /// since the loop never runs.
        /// </summary>
        private bool IsEmptyCommentString(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] != ' ' && str[i] != '\0' && str[i] != '\t')
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A carriage return or newline counts as empty only as the whole one-character comment;
        /// inside longer text it counts as content.
        /// </summary>
        private bool IsEmptyComment()
        {
            return (m_lineData.comment == null || m_lineData.comment == "" || m_lineData.comment == "\0"
                || m_lineData.comment == "\r" || m_lineData.comment == "\n" || IsEmptyCommentString(m_lineData.comment));
        }

        /// <summary>
        /// The row is empty only if it is not STL or STLE, its comment is null or blank, its region
        /// has no brace, and each of the first COL_NUM cells is virtual; the first failing test
        /// returns false.
        /// </summary>
        public bool IsEmptyInstructLine()
        {
            if (m_lineData.type == LadLineType.STL || m_lineData.type == LadLineType.STLE)
            {
                return false;
            }

            if (m_lineData.comment != null && !IsEmptyCommentString(m_lineData.comment))
            {
                return false;
            }

            if (m_lineData.region != null && (m_lineData.region.IndexOf('{') >= 0 || m_lineData.region.IndexOf('}') >= 0))
            {
                return false;
            }

            for (int i = 0; i < LineInstruct.COL_NUM; i++)
            {
                if (!GetInstruct(i).IsVirtual())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// An STL or STLE row is only demoted to NORMAL and keeps its comment and region; any other
        /// row has both set to empty strings.
        /// </summary>
        public void ClearCommentAndRegion()
        {
            if (m_lineData.type == LadLineType.STL || m_lineData.type == LadLineType.STLE)
            {
                m_lineData.type = LadLineType.NORMAL;
                return;
            }

            m_lineData.comment = "";
            m_lineData.region = "";
        }

        public Instruct GetInstruct(int col)
        {
            return null;
        }

        /// <summary>
        /// Rewrites the existing cell object in place with the chosen format and the listed fields
        /// of ins, so references held to that cell see the new content.
        /// </summary>
        private bool SetInstruct(int col, InstructFormat insFormat, Instruct ins)
        {
            Instruct cell= GetInstruct(col);
            cell.Format = insFormat;


            cell.ConvertIndex = ins.ConvertIndex;
            cell.ConvertIndex_2 = ins.ConvertIndex_2;
            cell.ConvertIndex_3 = ins.ConvertIndex_3;
            cell.FormatIndex = ins.FormatIndex;
            cell.Index = ins.Index;
            cell.Format_2 = ins.Format_2;
            cell.IsReverse = ins.IsReverse;
            cell.Link = ins.Link;
            cell.Parameter = ins.Parameter;
            cell.Type = ins.Type;
            cell.VarIndexes = ins.VarIndexes;
            cell.linkParam = ins.linkParam;
            cell.linkParam_2 = ins.linkParam_2;

            return true;
        }

        public bool SetInstruct(int col, Instruct ins, bool reverseVerLink)
        {
            InstructFormat format;
            Instruct cell = GetInstruct(col);
            bool wasVrLink = false;
            // Whether the overwritten cell was a VR_LINK decides if the reverseVerLink rules below
            // apply.
            if (cell.Format == InstructFormat.VR_LINK)
            {
                wasVrLink = true;
            }

            // The last column has no right neighbour, so it becomes BLANK for a virtual
            // instruction and BRANCH otherwise; e.g. in a row of 12 columns, col 11 takes this
            // path.
            if (col >= ColNum - 1)
            {
                format = ins.IsVirtual() ? InstructFormat.BLANK : InstructFormat.BRANCH;
                return SetInstruct(col, format, ins);
            }

            Instruct nextIns = GetInstruct(col + 1);

            // Overwriting a VR_LINK with a VERTICAL instruction gives VRADICAL when the next cell
            // links down or is a horizontal VAR, COIL, FUNC or REG, and VRB_RADICAL_T when the
            // next cell is VERTICAL or BLANK; other cases fall through to the general rules.
            if (reverseVerLink)
            {
                if (wasVrLink && ins.Format == InstructFormat.VERTICAL && (nextIns.IsLink2() || (nextIns.Type == InstructType.HORIZONTAL
                    && (nextIns.Format == InstructFormat.VAR || nextIns.Format == InstructFormat.COIL || nextIns.Format == InstructFormat.FUNC
                    || nextIns.Format == InstructFormat.REG))))
                {
                    format = InstructFormat.VRADICAL;
                    return SetInstruct(col, format, ins);
                }

                if (wasVrLink && ins.Format == InstructFormat.VERTICAL && (nextIns.Format == InstructFormat.VERTICAL
                    || nextIns.Format == InstructFormat.BLANK))
                {
                    format = InstructFormat.VRB_RADICAL_T;
                    return SetInstruct(col, format, ins);
                }
            }

            format = ins.Format;

            // Formats without a case keep ins.Format unchanged.
            switch (format)
            {
                case InstructFormat.VAR:
                case InstructFormat.COIL:
                case InstructFormat.REG:
                case InstructFormat.FUNC:
                case InstructFormat.COMMENT:
                case InstructFormat.ERROR:
                case InstructFormat.STL:
                    // Element cells take VAR_RADICAL_T when the instruction links down, BRANCH
                    // when horizontal, and keep their own format otherwise.
                    if (ins.IsLink2())
                    {
                        format = InstructFormat.VAR_RADICAL_T;
                    }
                    else if (ins.Type == InstructType.HORIZONTAL)
                    {
                        format = InstructFormat.BRANCH;
                    }
                    break;

                // A horizontal blank becomes BRANCH; a non-horizontal blank that links down
                // becomes VR_RADICAL_CHR.
                case InstructFormat.BLANK:
                    if (ins.Type == InstructType.HORIZONTAL)
                    {
                        format = InstructFormat.BRANCH;
                    }
                    else if (ins.IsLink2())
                    {
                        format = InstructFormat.VR_RADICAL_CHR;
                    }
                    break;

                // A BRANCH that links down becomes RETURN; a non-horizontal one without the link
                // becomes BLANK.
                case InstructFormat.BRANCH:
                    if (ins.IsLink2())
                    {
                        format = InstructFormat.RETURN;
                    }
                    else if (ins.Type != InstructType.HORIZONTAL)
                    {
                        format = InstructFormat.BLANK;
                    }
                    break;

                // VERTICAL becomes BRANCH only when the next cell is horizontal and the
                // instruction does not link down; otherwise RETURN.
                case InstructFormat.VERTICAL:
                    if (nextIns.Type != InstructType.HORIZONTAL || ins.IsLink2())
                    {
                        format = InstructFormat.RETURN;
                    }
                    else
                    {
                        format = InstructFormat.BRANCH;
                    }
                    break;

                // VR_LINK becomes VRADICAL when linking down or when the next cell is a horizontal
                // element, radical or return; failing that, VRB_RADICAL_T before a VERTICAL or
                // BLANK cell; otherwise it stays VR_LINK.
                case InstructFormat.VR_LINK:
                    if (ins.IsLink2() || (nextIns.Type == InstructType.HORIZONTAL
                    && (nextIns.Format == InstructFormat.VAR
                    || nextIns.Format == InstructFormat.COIL
                    || nextIns.Format == InstructFormat.FUNC
                    || nextIns.Format == InstructFormat.REG
                    || nextIns.Format == InstructFormat.COMMENT
                    || nextIns.Format == InstructFormat.RADICAL
                    || nextIns.Format == InstructFormat.RADICAL_T
                    || nextIns.Format == InstructFormat.RETURN)))
                    {
                        format = InstructFormat.VRADICAL;
                        break;
                    }

                    if (nextIns.Format == InstructFormat.VERTICAL
                        || nextIns.Format == InstructFormat.BLANK)
                    {
                        format = InstructFormat.VRB_RADICAL_T;
                    }
                    break;

                case InstructFormat.VRADICAL:
                    if (nextIns.Type != InstructType.HORIZONTAL && !ins.IsLink2())
                    {
                        format = InstructFormat.VRADICAL;
                    }
                    break;

                // VR_RADICAL_CHR becomes VRB_RADICAL_T before a vertical cell or a cell that is
                // BLANK in both type and format, VRADICAL before a horizontal cell or when linking
                // down, and stays as it is otherwise.
                case InstructFormat.VR_RADICAL_CHR:
                    if (nextIns.Type == InstructType.VERTICAL || (nextIns.Format == InstructFormat.BLANK
                       && nextIns.Type == InstructType.BLANK))
                    {
                        format = InstructFormat.VRB_RADICAL_T;
                        break;
                    }

                    if (nextIns.Type == InstructType.HORIZONTAL || ins.IsLink2())
                    {
                        format = InstructFormat.VRADICAL;
                    }
                    break;

                // A jump is accepted only when every cell to its right is horizontal; any other
                // cell fails the call before this cell is written.
                case InstructFormat.JUMPF:
                case InstructFormat.JUMPL:
                case InstructFormat.JMP:
                    for (int c = col + 1; c < ColNum; c++)
                    {
                        if (GetInstruct(c).Type != InstructType.HORIZONTAL)
                        {
                            return false;
                        }
                    }
                    break;
            }

            return SetInstruct(col, format, ins);
        }

        public bool InsertCol(int curCol, int num)
        {
            return true;
        }

        public bool SetInstruct(int col, string insCmd, ref Instruct ins)
        {
            return true;
        }

        public bool SetHorLine(int col, bool isLink)
        {
            return false;
        }

        public bool SetVerLine(int col, bool isLink)
        {
            return false;
        }
    }
}
