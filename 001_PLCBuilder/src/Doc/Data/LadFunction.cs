/*
 * Holds a ladder-diagram program as a list of row objects, each holding a row of instruction
 * cells, and provides cell lookup, search, monitoring wrappers, editing and row insertion over
 * that grid. Reads go through GetInstruct(row, col), which indexes the row list and asks the row
 * for the cell. Search and monitor helpers walk the grid by RowNum and ColNum and wrap cells in
 * LadMonitorParam objects. Each cell or line edit is handed to the row object first and then
 * followed by CheckRowStatus, which may append a blank row after the last one. Insert shifts
 * per-row type, comment and region down by the inserted count, and errors go to BuildHelper's
 * message output tagged with the owner node's Uid.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class LadFunction : BaseFunction
    {
        private bool m_isGenerateNFunc = true;
        /// <summary>
        /// Row storage indexed directly by row number; most methods index this list without a
        /// bounds check, so an out-of-range row throws from the list indexer instead of returning
        /// null.
        /// </summary>
        private List<LineInstruct> m_instructs;

        public LadFunction()
            : base()
        {
        }

        /// <summary>
        /// 所属的程序节点
        /// </summary>
        [XmlIgnore]
        public BaseNode OwnerNode { get; set; }

        public bool ParamSetEnable { get; set; }

        /// <summary>
        /// Falls back to 0 when no owner node is attached, so error messages from a detached
        /// function report program 0.
        /// </summary>
        private int Uid
        {
            get { return OwnerNode == null ? 0 : OwnerNode.Uid; }
        }

        /// <summary>
        /// Sends the text to the shared build output as an error; GetLineType uses it on its
        /// failure path.
        /// </summary>
        private void UpdateError(string msg)
        {
            BuildHelper.Instance.OutputMessage(MessageType.Error, msg);
        }

        public int ColNum
        {
            get { return 0; }
        }

        public int RowNum
        {
            get
            { return 0; }
        }

        [XmlIgnore]
        public bool IsGenerateNFunc
        {
            get { return false; }
            set { }
        }

        public List<LineInstruct> Instructs
        {
            get { return null; }
            set { }
        }

        public override BaseFunction PreTrans()
        {
            return null;
        }

        public bool IsEmpty()
        {
            return true;
        }

        /// <summary>
        /// 收集软元件使用情况
        /// </summary>
        public virtual bool CollectUsedSoft(RegMapping regMaps, UsedRegister used)
        {
            return false;
        }

        /// <summary>
        /// Cells that are neither horizontal nor vertical lines get their connection type by
        /// casting the cell's InstructFormat to CONNECT_TYPE, so the two enums' numeric values have
        /// to line up; r and c are not read. A null ins throws inside the try and lands on the
        /// BRANCH_OR_MOVE fallback.
        /// </summary>
        private CONNECT_TYPE GetSegCloseType(int r, int c, Instruct ins)
        {
            try
            {
                if (ins.Type != InstructType.HORIZONTAL && ins.Type != InstructType.VERTICAL)
                {
                    return (CONNECT_TYPE)ins.Format;
                }

                return ins.Type == InstructType.HORIZONTAL ? CONNECT_TYPE.HORIZONTAL : CONNECT_TYPE.VERTICAL;
            }
            catch (Exception)
            {
            }
            return CONNECT_TYPE.BRANCH_OR_MOVE;
        }

        /// <summary>
        /// Classifies a cell relative to the segment format insFormat. Virtual cells, and
        /// non-CONTINUE cells holding an element format such as VAR, COIL, REG, FUNC, COMMENT,
        /// RETURN, ERROR, COUNTER or STL, are inside the segment when their format equals insFormat
        /// and start a new top node otherwise.
        /// </summary>
        private Node_Type GetNodeType(Instruct ins, InstructFormat insFormat)
        {
            if (ins.IsVirtual() || (ins.Type != InstructType.CONTINUE
                && (ins.Format == InstructFormat.VAR || ins.Format == InstructFormat.COIL
                || ins.Format == InstructFormat.REG || ins.Format == InstructFormat.FUNC
                || ins.Format == InstructFormat.COMMENT || ins.Format == InstructFormat.RETURN
                || ins.Format == InstructFormat.ERROR || ins.Format == InstructFormat.COUNTER
                || ins.Format == InstructFormat.STL)))
            {
                if (ins.Format == insFormat)
                {
                    return Node_Type.NODE_IN_SEG;
                }

                return Node_Type.NODE_STA_TOP;
            }

            // Other cells matching insFormat: Index 0 is a single-cell node, Index equal to
            // FormatIndex ends the segment at the bottom, anything in between is inside it; e.g.
            // Index 2 with FormatIndex 2 gives NODE_END_BOTTOM.
            if (ins.Format == insFormat)
            {
                if (ins.Index == 0)
                {
                    return Node_Type.NODE_ALLONE;
                }

                if (ins.Index == ins.FormatIndex)
                {
                    return Node_Type.NODE_END_BOTTOM;
                }

                return Node_Type.NODE_IN_SEG;
            }

            if (ins.Type == InstructType.HORIZONTAL && ins.Format == InstructFormat.BRANCH
                && insFormat == InstructFormat.VERTICAL && ins.Index == ins.FormatIndex)
            {
                return Node_Type.NODE_END_TOP;
            }

            // Every remaining cell, including a horizontal BRANCH closing a vertical segment, is
            // reported as ending at the top.
            return Node_Type.NODE_END_TOP;
        }

        public bool Replace(RegMapping regMaps, int r, int c, MatchRegular regular, string src, int num, string dst)
        {
            return true;
        }

        /// <summary>
        /// 单元格指令的参数中有与pmData相同的软元件时为真
        /// </summary>
        public bool Find(RegMapping regMaps, int r, int c, MatchRegular regular, ParamData pmData)
        {
            // A hit needs both the register type reg1 and the address add1 to be equal; null
            // entries in paramDatas are skipped, and regMaps and regular are not read.
            Instruct ins = GetInstruct(r, c);
            return ins != null && ins.paramDatas != null
                && Array.Exists(ins.paramDatas, pm => pm != null && pm.reg1 == pmData.reg1 && pm.add1 == pmData.add1);
        }

        /// <summary>
        /// 单元格指令的指令名或参数中有content时为真，连线等虚单元不算
        /// </summary>
        public bool Find(RegMapping regMaps, int r, int c, MatchRegular regular, string content)
        {
            // A non-negative position from LadFindResult.IndexOf in either the instruction name
            // (Para0) or the parameter text is enough for a hit.
            Instruct ins = GetInstruct(r, c);
            return ins != null && !ins.IsVirtual()
                && (LadFindResult.IndexOf(regular, content, ins.Para0) >= 0 || LadFindResult.IndexOf(regular, content, ins.Parameter) >= 0);
        }

        /// <summary>
        /// Pairs a cell with the monitor wrapper built for it; GetInsCodeArray returns these.
        /// </summary>
        public class InsData_c
        {
            public LadMonitorParam monParam;
            public Instruct ins;
        }

        /// <summary>
        /// Returns null for coordinates outside RowNum by ColNum instead of throwing; the loop runs
        /// at most once and only serves as a breakable block. The cell is fetched twice, once for
        /// the wrapper and once for the ins field, and a null cell is still wrapped.
        /// </summary>
        private InsData_c GetInstruct(RegMapping regMaps, int cur_r, int cur_c)
        {

            InsData_c result = null;

            while (true)
            {
                if (cur_r < 0 || cur_r >= RowNum || cur_c < 0 || cur_c >= ColNum)
                {
                    break;
                }

                result = new InsData_c() { monParam = new LadMonitorParam(m_instructs[cur_r].GetInstruct(cur_c), regMaps), ins = m_instructs[cur_r].GetInstruct(cur_c) };
                break;
            }

            return result;
        }

        /// <summary>
        /// Walks rows top to bottom and columns left to right, so the array is in reading order.
        /// </summary>
        public InsData_c[] GetInsCodeArray(RegMapping regMaps)
        {
            List<InsData_c> codes = new List<InsData_c>();

            for (int r = 0; r < RowNum; r++)
            {

                for (int c = 0; c < ColNum; c++)
                {
                    if (GetInstruct(regMaps, r, c) is InsData_c insData)
                    {
                        codes.Add(insData);
                    }

                }
            }

            return codes.ToArray();
        }

        /// <summary>
        /// Unlike GetInsCodeArray, keeps the grid shape and leaves null wherever the cell is null,
        /// so [r, c] matches the cell position.
        /// </summary>
        public LadMonitorParam[,] GetLadMonitorParams(RegMapping regMaps)
        {
            LadMonitorParam[,] lmps = new LadMonitorParam[RowNum, ColNum];

            for (int r = 0; r < RowNum; r++)
            {
                for (int c = 0; c < ColNum; c++)
                {
                    Instruct ins = GetInstruct(r, c);

                    if (ins == null)
                    {
                        lmps[r, c] = null;
                        continue;
                    }

                    lmps[r, c] = new LadMonitorParam(ins, regMaps);
                }
            }

            return lmps;
        }

        /// <summary>
        /// 获取指定范围的指令
        /// </summary>
        public Instruct[,] GetInstruct(int rowS, int colS, int rowNum, int colNum)
        {
            // Copies a rowNum by colNum window starting at (rowS, colS); only rows are bounded
            // here, so rows past the end stay null. E.g. with 10 rows, rowS 8 and rowNum 4 fill
            // result rows 0 and 1 and leave rows 2 and 3 null.
            Instruct[,] instructs = new Instruct[rowNum, colNum];

            for (int r = 0; r < rowNum; r++)
            {
                for (int c = 0; c < colNum; c++)
                {
                    instructs[r, c] = null;

                    int row = rowS + r, col = colS + c;
                    if (row >= m_instructs.Count)
                    {
                        continue;
                    }

                    instructs[r, c] = m_instructs[row].GetInstruct(col);
                }
            }

            return instructs;
        }

        /// <summary>
        /// 获取行注释
        /// </summary>
        public string GetComment(int row)
        {
            return m_instructs[row].Comment;
        }

        /// <summary>
        /// 获取区域定义字符串
        /// </summary>
        public string GetRegionString(int row)
        {
            return m_instructs[row].Region;
        }

        /// <summary>
        /// The return value reports success and type is left unchanged on failure; an out-of-range
        /// row or a row without line data is caught and logged with the owner's Uid instead of
        /// thrown.
        /// </summary>
        public bool GetLineType(int row, ref LadLineType type)
        {
            try
            {
                type = m_instructs[row].LineData.type;
                return true;
            }
            catch (Exception ex)
            {
                UpdateError(String.Format("获取行类型出错. 程序={0}, 行={1}, 错误信息: {2}",
                    Uid, row, ex.Message));
            }

            return false;
        }

        public Instruct GetInstruct(int row, int col)
        {
            return m_instructs[row].GetInstruct(col);
        }

        /// <summary>
        /// When the edited row is the last one, the row above links down into it and the row now
        /// has content, a blank NORMAL row with empty comment and region is appended after it.
        /// Always reports true.
        /// </summary>
        private bool CheckRowStatus(int row)
        {
            if (row == RowNum - 1 && m_instructs[row - 1].IsVerLink() && !m_instructs[row].IsEmptyInstructLine())
            {
                LadLineData lld = new LadLineData();
                lld.str = "";
                lld.type = LadLineType.NORMAL;
                LineInstruct instruct = new LineInstruct();
                instruct.LineData = lld;
                instruct.Comment = "";
                instruct.Region = "";

                m_instructs.Add(instruct);
            }
            return true;
        }

        /// <summary>
        /// The row applies the edit first; the spare-row check runs only when the row accepted it.
        /// </summary>
        public bool SetInstruct(int row, int col, string insCmd, ref Instruct ins)
        {
            if (!m_instructs[row].SetInstruct(col, insCmd, ref ins))
            {
                return false;
            }

            return CheckRowStatus(row);
        }

        /// <summary>
        /// Passes reverseVerLink as true, so a cell that was VR_LINK can take the vertical-radical
        /// formats chosen in LineInstruct.SetInstruct.
        /// </summary>
        public bool SetInstruct(int row, int col, Instruct ins)
        {
            if (!m_instructs[row].SetInstruct(col, ins, true))
            {
                return false;
            }

            return CheckRowStatus(row);
        }

        /// <summary>
        /// Pastes the block cell by cell in row-major order through the single-cell overload; the
        /// first refused cell stops the paste and leaves the cells already written in place.
        /// </summary>
        public bool SetInstruct(int row, int col, Instruct[,] insArray)
        {
            int rn = insArray.GetLength(0);
            int cn = insArray.GetLength(1);

            for (int i = 0; i < rn; i++)
            {
                for (int j = 0; j < cn; j++)
                {
                    if (!SetInstruct(row + i, col + j, insArray[i, j]))
                    {
                        return false;
                    }
                }
            }

            // The final check uses the block's top row; each per-cell call has already checked the
            // row it touched.
            return CheckRowStatus(row);
        }

        /// <summary>
        /// Same pattern as SetInstruct: the row draws or clears the line, then the spare-row check
        /// runs.
        /// </summary>
        public bool SetHorLine(int row, int col, bool isLink)
        {
            if (!m_instructs[row].SetHorLine(col, isLink))
            {
                return false;
            }

            return CheckRowStatus(row);
        }

        public bool SetVerLine(int row, int col, bool isLink)
        {
            if (!m_instructs[row].SetVerLine(col, isLink))
            {
                return false;
            }

            return CheckRowStatus(row);
        }

        /// <summary>
        /// Scans upward from currentRow to row 0 and stops at the first row that is not an empty
        /// instruction line; a negative row has nothing above it.
        /// </summary>
        private bool HasContentAtOrAbove(int currentRow)
        {
            if (currentRow < 0)
            {
                return false;
            }

            for (int r = currentRow; r >= 0; r--)
            {
                if (!m_instructs[r].IsEmptyInstructLine())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// When the row above curRow links down, clears the horizontal line in every column of that
        /// row above, not of curRow.
        /// </summary>
        private void EmptyRowLine(int curRow)
        {
            if (curRow > 0 && m_instructs[curRow - 1].IsVerLink())
            {
                for (int c = 0; c < ColNum; c++)
                {
                    m_instructs[curRow - 1].SetHorLine(c, false);
                }
            }
        }

        public bool Insert(int curRow, int curCol, int rowNum, int colNum)
        {
            // A count of zero or less inserts nothing.
            if (rowNum <= 0)
            {
                return false;
            }

            int rn = RowNum;
            int cn = ColNum;
            bool isEmpty;
            List<LadLineType> ladTypes = new List<LadLineType>();
            List<string> comments = new List<string>();
            List<string> regions = new List<string>();
            bool isIns = true;

            // Insertion is refused when curRow and every row above it are empty.
            if (!HasContentAtOrAbove(curRow))
            {
                return false;
            }

            EmptyRowLine(curRow);

            // If the row above links down into an empty curRow, the count drops by one and the
            // start moves up to the linked row, so new rows go in before it. E.g. curRow 5 and
            // rowNum 3 insert two rows at 4 and 5; with rowNum 1 no row is inserted.
            isEmpty = curRow > 0 && m_instructs[curRow - 1].IsVerLink() && m_instructs[curRow].IsEmptyInstructLine();

            if (isEmpty)
            {
                isIns = rowNum > 1;
                rowNum--;

                curRow--;
            }

            // Snapshots type, comment and region of every row from the start down, so these
            // attributes can be written back at each row's shifted index after the insert.
            for (int r = curRow; r < rn; r++)
            {
                ladTypes.Add(m_instructs[r].LineData.type);
                comments.Add(m_instructs[r].Comment);
                regions.Add(m_instructs[r].Region);
            }

            // ClearCommentAndRegion resets only the type on STL and STLE rows and clears comment
            // and region on others; rows that get shifted are restored from the snapshot below.
            for (int r = 0; r < rowNum && r + curRow < rn; r++)
            {
                m_instructs[r + curRow].ClearCommentAndRegion();
            }

            if (isIns)
            {
                for (int r = curRow; r < curRow + rowNum; r++)
                {
                    LadLineData lld = new LadLineData();
                    lld.type = LadLineType.NORMAL;
                    lld.str = "";
                    LineInstruct li = new LineInstruct();
                    li.LineData = lld;

                    li.Comment = "";
                    li.Region = "";

                    m_instructs.Insert(r, li);
                }
            }

            // Writes each saved attribute to index r + rowNum; e.g. inserting 2 rows at 3 puts old
            // row 3's type, comment and region on row 5.
            for (int r = curRow; r < rn; r++)
            {
                m_instructs[r + rowNum].LineData.type = ladTypes[r - curRow];
                m_instructs[r + rowNum].Comment = comments[r - curRow];
                m_instructs[r + rowNum].Region = regions[r - curRow];
            }

            return true;
        }


        /// <summary>
        /// Strips each "#line " directive through its newline, one per recursive call, until none
        /// is left; a directive with no trailing newline stays in place and ends the recursion.
        /// Every path returns true.
        /// </summary>
        private bool RemoveLineDirectives(ref string str)
        {
            int r = str.IndexOf("#line ");
            if (r < 0)
            {
                return true;
            }

            int n = str.IndexOf('\n', r);

            if (n < 0)
            {
                return true;
            }

            str = str.Remove(r, n - r + 1);

            return RemoveLineDirectives(ref str);
        }

        /// <summary>
        /// 生成梯形图程序c代码
        /// </summary>
        public bool Trans(RegMapping regMaps)
        {
            return true;
        }

        public override bool GetCCode(RegMapping regMaps, string funcName, CodeParam codeParam, ref string ccode)
        {
            return true;
        }

        public bool GetFuncRegion(ref List<LadFuncSegItem> segItems)
        {
            return true;
        }
    }
}
