/*
 * A double-buffered grid that shows monitored register values. LoadGridData picks column and row
 * counts from the register segment and display format, sizes the columns and writes row header
 * labels. RefreshGridData then fills cells from raw 16-bit register words or a bit array, using
 * the same layout. The register and format from the last load are kept in fields and read by the
 * refresh and cell-formatting code, so a load has to come before any refresh. In hex mode, cell
 * formatting rewrites header labels that parse as numbers.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using MotionController;
using PLCBuilder.Doc;

namespace PLCBuilder.UI.Ctl
{
    public class MonitorGridView: DataGridView
    {
        /// <summary>
        /// Register from the last load; SegStart numbers the header labels and HexFormatStrLength
        /// sets zero padding for hex refresh.
        /// </summary>
        private Register firstReg;
        private int GridColumnNum;    //当前数据列数//
        private int GridRowNum;       //当前数据行数//
        private int colWidth;         //当前列宽//     
        /// <summary>
        /// Format from the last load, which MonitorGridView_CellFormatting checks.
        /// </summary>
        private MonitorFormat monitorFormat;      //监控基地值[默认十进制，0 or H 0x,0 or B 0b]// 

        public MonitorGridView()
		{
            colWidth = 60;

			this.DoubleBuffered = true;    //true 双缓存/	
            CellFormatting += new DataGridViewCellFormattingEventHandler(MonitorGridView_CellFormatting);
		}

        private void MonitorGridView_ColumnWidthChanged(int columnIndex, int oldWidth)
        {
        }
		
        //列宽设置自适应调整//
        public void ResizeColumnWidth()
        {
            // The first column is 12 pixels wider than the rest, e.g. 72 against 60 with the
            // default width.
            for (int i = 0; i < this.GridColumnNum; i++)
            {
                if (i == 0)
                    Columns[i].Width = colWidth + 12;
                else
                    Columns[i].Width = colWidth;
            }
		}

        #region 监控数据值更新
        //重新刷新显示//
        public void LoadGridData(Register reg, RegisterSeg seg)
        {
            this.firstReg = reg;
            // Loads the whole segment, indices 0 through RegCount-1, using the format stored on
            // the segment.
            LoadGridData(reg, 0, seg.RegCount - 1, (MonitorFormat)seg.Format);
        }

        /// <summary>
        /// Returns registers per displayed value: 2 for Double, Float, UInt32 and Int32, and 1 for
        /// every other format. The reg and add arguments do not affect the result.
        /// </summary>
        public int GetAddStep(Register reg, int add, MonitorFormat monitorFmt)
        {
            int step;
            switch (monitorFmt)
            {
                case MonitorFormat.Double: step = 2; break;
                case MonitorFormat.Float: step = 2; break;
                case MonitorFormat.UInt32: step = 2; break;
                case MonitorFormat.Int32: step = 2; break;
                default:
                    step = 1;
                    break;
            }
            return step;
        }

        public bool LoadGridData(Register reg, int start, int end, MonitorFormat monitorFmt)
        {
            this.firstReg = reg;
            this.monitorFormat = monitorFmt;
            // The column count is values per row plus one, and Binary uses two rows per register.
            // A DY load of registers 0 to 9 gives 9 columns and 20 rows in Binary, and 5 columns
            // and 10 rows in any other format.
            if (reg.Seg == RegisterSeg.DY)
            {
                if (monitorFmt == MonitorFormat.Binary)
                {
                    this.GridColumnNum = (16 / 2) + 1;    //初始化列数//
                    this.GridRowNum = (end - start + 1) * 2;  //初始化行数//
                }
                else
                {
                    this.GridColumnNum = (16 / 4) + 1;    //初始化列数//
                    this.GridRowNum = (end - start + 1);  //初始化行数//
                }
            }
            else if (reg.Seg == RegisterSeg.MD)
            {
                // MD rows cover 32 bits. Binary gives 17 columns; other formats give
                // (32/2)/step+1, e.g. 17 for Hex and 9 for Int32.
                if (monitorFmt == MonitorFormat.Binary)
                {
                    this.GridColumnNum = (32 / 2) + 1;       //双寄存器模式//    
                    this.GridRowNum = (end - start + 1) * 2; //初始化行数//
                }
                else
                {
                    this.GridColumnNum = ((32 / 2) / this.GetAddStep(reg, 0, monitorFmt)) + 1;       //双寄存器模式//    
                    this.GridRowNum = (end - start + 1);  //初始化行数//
                }
            }
            else
            {
                if (monitorFmt == MonitorFormat.Binary)
                {
                    this.GridColumnNum = (16 / 2) + 1;
                    this.GridRowNum = (end - start + 1) * 2;  //初始化行数//
                }
                else
                {
                    // TL has step 1, so it gets (64/2)/1+1 = 33 columns, and the register's hex
                    // width is set to 8 digits for later refreshes.
                    if (monitorFmt == MonitorFormat.TL)
                    {
                        this.GridColumnNum = ((64 / 2) / this.GetAddStep(reg, 0, monitorFmt)) + 1;       //双寄存器模式//    
                        this.GridRowNum = (end - start + 1);  //初始化行数//
                        reg.HexFormatStrLength = 8;
                    }
                    else
                    {
                        // Other segments get 9 columns at step 1 and 5 columns at step 2.
                        this.GridColumnNum = ((16 / 2) / this.GetAddStep(reg, 0, monitorFmt)) + 1;
                        this.GridRowNum = (end - start + 1);  //初始化行数//
                    }
                }
            }
            // Counts are applied before any Columns or Rows indexing below, and ResizeColumnWidth
            // loops up to GridColumnNum.
            this.ColumnCount = this.GridColumnNum;
            this.RowCount = this.GridRowNum;
            ResizeColumnWidth();
            // Runs after ResizeColumnWidth, so every column except the first ends up colWidth-12
            // wide (48 by default).
            for (int i = 1; i < GridColumnNum; i++)
                Columns[i].Width = colWidth - 12;
            
            //初始化行首//
            if (reg.Seg == RegisterSeg.DY)
            {
                if (monitorFormat == MonitorFormat.Binary)
                {
                    //行首默认前缀[各进制]//
                    for (int i = 0; i < GridRowNum; i++)
                    {
                        // Odd rows (1, 3, ...) get the register label; with start 0 and SegStart
                        // 100, row 1 reads M100. Even rows get a bit-range text built from i/2.
                        if ((i + 1) % 2 == 0)
                            Rows[i].HeaderCell.Value = "M" + (start + reg.SegStart + i / 2);
                        else
                            Rows[i].HeaderCell.Value = "X" + (i / 2) + "0~" + "F";
                    }
                }
                else
                {
                    //行首默认前缀[各进制]//
                    string prefix = "M";
                    // One row per register, each labelled M plus start + SegStart + its row index.
                    for (int i = 0; i < GridRowNum; i++)
                        Rows[i].HeaderCell.Value = prefix + (start + reg.SegStart + i);
                }
            }
            else
            {
                if (monitorFormat == MonitorFormat.Binary)
                {
                    for (int i = 0; i < GridRowNum; i++)
                    {
                        // Odd rows use register start+SegStart+i/2 and even rows
                        // start+SegStart+(i+1)/2 plus the bit-range text. Rows 0 and 1 therefore
                        // both name register start+SegStart, and rows 2 and 3 the next one.
                        if ((i + 1) % 2 == 0)
                            Rows[i].HeaderCell.Value = reg.Name + (start + reg.SegStart + i / 2);
                        else
                            Rows[i].HeaderCell.Value = reg.Name + (start + reg.SegStart + (i + 1) / 2) + "X" + (i/2) + "0~" + "F";
                    }
                }
                else
                {
                    //行首默认前缀[各进制]//
                    string prefix = "M";
                    // RW uses prefix K in Dec and H in other formats; every other segment keeps M.
                    if (reg.Seg == RegisterSeg.RW)
                    {
                        if (this.monitorFormat == MonitorFormat.Dec)
                            prefix = "K";
                        else
                            prefix = "H";
                    }
                    string remark;
                    for (int i = 0; i < GridRowNum; i++)
                    {
                        // A non-empty remark replaces the numbered label. The number uses
                        // firstReg, which holds reg since the assignment at the top.
                        remark = input.GetRegRemark(reg.Seg, (start + firstReg.SegStart + i));
                        if (string.IsNullOrEmpty(remark))
                            Rows[i].HeaderCell.Value = prefix + (start + firstReg.SegStart + i);
                        else
                            Rows[i].HeaderCell.Value = remark;
                    }
                }
            }
            
			// Returns false on every path.
			return false;
		}
		
		public void RefreshGridData(BitArray bits)
		{
            int i;
            // BitArray.CopyTo packs eight bits per byte, lowest bit first. Byte i is shown in
            // column 0 of row i in base 2 without padding, e.g. 5 shows as 101.
            byte[] bytes = new byte[bits.Count / 8];
            for (i = 0; i < bytes.Length; i++)
                bytes[i] = 0;
            bits.CopyTo(bytes, 0);
            for (i = 0; i < GridRowNum; i++)
            {
                Rows[i].Cells[0].Value = Convert.ToString(bytes[i], 2);		//十六进制进制转换函数更改//
            }
        }

        public void RefreshGridData(ushort[] regs, MonitorFormat format, int step)
        {
            int i;
            if (format == MonitorFormat.Binary)
            {
                for (i = 0; i < regs.Length; i++)
                {
                    // Each register fills two rows: the high byte goes to row 2i and the low byte
                    // to row 2i+1. Each byte is split into its low nibble in column 0 and high
                    // nibble in column 1, padded to 4 digits. For 0x12AB, row 2i gets 0010 and
                    // 0001, and row 2i+1 gets 1011 and 1010.
                    int bval = (regs[i] >> 8) & 0xff;
                    string val = Convert.ToString(bval & 0x0f, 2);
                    while (val.Length < 4)
                        val = val.Insert(0, "0");
                    Rows[i * 2 + 0].Cells[0].Value = val;		//十六进制进制转换函数更改//
                    val = Convert.ToString((bval >> 4) & 0x0f, 2);
                    while (val.Length < 4)
                        val = val.Insert(0, "0");
                    Rows[i * 2 + 0].Cells[1].Value = val;		//十六进制进制转换函数更改//                 
                    bval = regs[i] & 0xff;
                    val = Convert.ToString(bval & 0x0f, 2);
                    while (val.Length < 4)
                        val = val.Insert(0, "0");
                    Rows[i * 2 + 1].Cells[0].Value = val;		//十六进制进制转换函数更改//
                    val = Convert.ToString((bval >> 4) & 0x0f, 2);
                    while (val.Length < 4)
                        val = val.Insert(0, "0");
                    Rows[i * 2 + 1].Cells[1].Value = val;		//十六进制进制转换函数更改//
                }
            }
            else
            {
                // Hex, Dec and Oct leave the switch with a radix for the per-register loop below.
                // The 32-bit formats write their cells and return inside the case; any other
                // format writes nothing.
                int radix = 0;
                switch (format)
                {
                    case MonitorFormat.Hex: radix = 16; break;  //修改为对应的Hex, Dec, Oct//
                    case MonitorFormat.Dec: radix = 10; break;  //修改为对应的Hex, Dec, Oct//
                    case MonitorFormat.Oct: radix = 8;  break;  //修改为对应的Hex, Dec, Oct//
                    case MonitorFormat.Float:
                    case MonitorFormat.Int32:
                    case MonitorFormat.UInt32:
                        {
                            // The loop counter advances twice per pass, and each register's low
                            // byte is stored first. Pairs of registers therefore read as 32-bit
                            // values with the first register as the low word on a little-endian
                            // machine, e.g. 0x0001, 0x0002 give Int32 131073.
                            byte[] bytes = new byte[regs.Length * 2];
                            for (i = 0; i < bytes.Length; i++)
                            {
                                bytes[i] = (byte)(regs[i / 2] & 0xff);
                                i++;
                                bytes[i] = (byte)((regs[i / 2] >> 8) & 0xff);
                            }
                            Single single;
                            Int32 int32val;
                            UInt32 uint32val;
                            switch (format)
                            {
                                // The default label shares the Float branch, though only Float,
                                // Int32 and UInt32 reach this inner switch.
                                default:
                                case MonitorFormat.Float:
                                    // Every 4 bytes make one value, shown in column 1 of the row of
                                    // its first register (row i/2), like the 16-bit formats.
                                    for (i = 0; i < bytes.Length - 3; i += 4)
                                    {
                                        if (i >= bytes.Length)
                                            break;
                                        single = BitConverter.ToSingle(bytes, i);
                                        Rows[i / 2].Cells[1].Value = single.ToString();
                                    }
                                    return;
                                case MonitorFormat.Int32:
                                    for (i = 0; i < bytes.Length - 3; i += 4)
                                    {
                                        if (i >= bytes.Length)
                                            break;
                                        int32val = BitConverter.ToInt32(bytes, i);
                                        // Every 4 bytes make one 32-bit value, placed in column 1 of
                                        // the row of its first register (row i/2).
                                        Rows[i / 2].Cells[1].Value = int32val.ToString();
                                    }
                                    return;
                                case MonitorFormat.UInt32:
                                    for (i = 0; i < bytes.Length - 3; i += 4)
                                    {
                                        if (i >= bytes.Length)
                                            break;
                                        uint32val = BitConverter.ToUInt32(bytes, i);
                                        Rows[i / 2].Cells[1].Value = uint32val.ToString();
                                    }
                                    return;
                            }
                        }
                    default:
                        return;
                }
                // Writes one value per register into column 1 of row i; the builder is cleared
                // after each register.
                StringBuilder strValue = new StringBuilder();
                int ival;
                for (i = 0; i < regs.Length; i++) 
                {
                    ival = regs[i];
                    if(format == MonitorFormat.Hex)
                    {
                        // Hex is lower case and left-padded with zeros to the register's
                        // HexFormatStrLength, e.g. 255 with length 4 gives 00ff. Dec appends the
                        // plain number and Oct uses base 8.
                        strValue.Append(Convert.ToString(ival, radix));
                        while(strValue.Length < firstReg.HexFormatStrLength)
                            strValue.Insert(0, "0", 1);
                    }
                    else if (format == MonitorFormat.Dec)
                    {
                        strValue.Append(ival);
                    }
                    else
                        strValue.Append(Convert.ToString(ival, radix));		//十六进制进制转换函数更改//                   
                    Rows[i].Cells[1].Value = strValue.ToString();
                    strValue.Clear();
                }
            }
        }
        #endregion

        #region 画监控行, 加上所属地址前缀
        private void MonitorGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Calls for the column header row (index -1) and for an empty grid are ignored.
            if (Rows.Count == 0 || e.RowIndex < 0)
                return;

            int headerNum;
            // Only headers holding a plain numeric string are processed; labels such as M100 or
            // remarks stay unchanged, and Dec makes no change at all.
            if (!int.TryParse(Rows[e.RowIndex].HeaderCell.Value as string, out headerNum))
                return;
            if (monitorFormat == MonitorFormat.Dec) //默认为十进制[参考Hex,Oct,Bin]//
            {
                ;
            }
            else if (monitorFormat == MonitorFormat.Hex)
            {
                // Walks row indices from GridRowNum-8 (or 0) for GridRowNum steps. An index below
                // the parsed header number gets a hex label of its own index, e.g. row 10 becomes
                // Ha. Once the index reaches the header number, values 1 to 5 relabel rows 0
                // through end-1 with a fixed range text.
                int start = GridRowNum > 8 ? GridRowNum - 8 : 0;
                int end = start + GridRowNum;
                while (start < end)
                {
                    if (start >= headerNum)
                    {
                        switch (headerNum)
                        {
                            case 1:
                                for (int i = 0; i < end; i++)
                                {
                                    Rows[i].HeaderCell.Value = "H10" + " ~ Hcf";
                                }
                                break;
                            case 2:
                                for (int i = 0; i < end; i++)
                                {
                                    Rows[i].HeaderCell.Value = "H200 ~ H2ff";
                                }
                                break;
                            case 3:
                                for (int i = 0; i < end; i++)
                                {
                                    Rows[i].HeaderCell.Value = "H300 ~ H7ff";
                                }
                                break;
                            case 4:
                                for (int i = 0; i < end; i++)
                                {
                                    Rows[i].HeaderCell.Value = "H800 ~ Hdff";
                                }
                                break;
                            case 5:
                                for (int i = 0; i < end; i++)
                                {
                                    Rows[i].HeaderCell.Value = "He00 ~ Hfff";
                                }
                                break;
                        }
                    }
                    else
                    {
                        Rows[start].HeaderCell.Value = "H" + start.ToString("x");
                    }
                    start++;
                }
            }
        }

        private void MonitorGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // For each displayed row whose header value is a string, the value is stored back as
            // an int. The scroll position read before the loop is assigned again afterwards.
            if (this.Rows.Count > 0 && this.Visible)
            {
                int rowCount = Rows.Count;
                int displayed = DisplayedRowCount(true);
                int start = FirstDisplayedScrollingRowIndex;
                for (int i = start; i < start + displayed && i < rowCount; i++)
                {
                    if(Rows[i].HeaderCell.Value is string)
                    {
                        Rows[i].HeaderCell.Value = int.Parse((string)Rows[i].HeaderCell.Value);
                    }
                }
                this.FirstDisplayedScrollingRowIndex = start;
            }
        }
        #endregion
    }
}
