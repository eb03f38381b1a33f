/*
 * These tests check how MonitorGridView lays out registers. The memory-block editor shows one line
 * per address. Hex values are padded to four digits. Thirty-two-bit formats fill the row of the
 * first register of each pair. Binary takes two rows per register. Data goes in two steps:
 * LoadGridData builds rows for a register, range and format, then RefreshGridData fills the
 * values, and its last argument is the address step. AllowUserToAddRows is turned off so that
 * RowCount counts only data rows.
 */
using System.Reflection;
using MotionController;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using PLCBuilder.UI;
using PLCBuilder.UI.Ctl;
using Xunit;

namespace PLCBuilder.Tests.Monitor
{
    /// <summary>
    /// A memory block opened in its editor shows its addresses and values in the MonitorGridView.
    /// </summary>
    [Collection("WinForms")]
    public class MemoryFormTests
    {
        [Fact]
        public void EditorGridShowsOneLinePerAddress()
        {
            PLCMemory mem = new PLCMemorySet().CreateNew();
            Assert.True(mem.Set(RegType.TableParam, 10, 12));
            mem.Datas[1] = 5;
            using (PLCMemoryForm frm = (PLCMemoryForm)mem.GetEditForm())
            {
                // The editor's grid is a private field and is read through reflection.
                MonitorGridView grid = (MonitorGridView)typeof(PLCMemoryForm).GetField("dataGridView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                Assert.Equal(3, grid.RowCount);
                Assert.Equal("K11", grid.Rows[1].HeaderCell.Value);
                Assert.Equal("5", grid.Rows[1].Cells[1].Value);
            }
        }

        [Fact]
        public void HexValuesArePaddedToTheRegisterWidth()
        {
            using (MonitorGridView grid = new MonitorGridView())
            {
                grid.AllowUserToAddRows = false;
                Register reg = new MTables();
                // Range 0..1 in Hex; each 16-bit value takes one row, so the step passed next is
                // 1.
                grid.LoadGridData(reg, 0, 1, MonitorFormat.Hex);
                grid.RefreshGridData(new ushort[] { 0x1f, 0xabcd }, MonitorFormat.Hex, 1);
                // 0x1f is padded to four lower-case hex digits: "001f".
                Assert.Equal("001f", grid.Rows[0].Cells[1].Value);
                Assert.Equal("abcd", grid.Rows[1].Cells[1].Value);
                // Headers here carry an H prefix, where the editor above shows K and the binary
                // test shows TABLE.
                Assert.Equal("H1", grid.Rows[1].HeaderCell.Value);
            }
        }

        [Theory]
        [InlineData(MonitorFormat.Float, new ushort[] { 0, 0x3f80, 0, 0x4000, 0, 0x4040, 0, 0x4080, 0, 0x40a0 })]
        [InlineData(MonitorFormat.Int32, new ushort[] { 1, 0, 2, 0, 3, 0, 4, 0, 5, 0 })]
        [InlineData(MonitorFormat.UInt32, new ushort[] { 1, 0, 2, 0, 3, 0, 4, 0, 5, 0 })]
        public void ThirtyTwoBitValueShowsInTheRowOfItsFirstRegister(MonitorFormat format, ushort[] regs)
        {
            using (MonitorGridView grid = new MonitorGridView())
            {
                grid.AllowUserToAddRows = false;
                Register reg = new MTables();
                // Range 0..9 gives ten rows; the step comes from GetAddStep for this register and
                // format instead of a fixed number.
                grid.LoadGridData(reg, 0, regs.Length - 1, format);
                grid.RefreshGridData(regs, format, grid.GetAddStep(reg, 0, format));
                // Only even rows are checked: the k-th 32-bit value sits in row 2k, the row of its
                // first register.
                for (int k = 0; k < regs.Length / 2; k++)
                    Assert.Equal((k + 1).ToString(), grid.Rows[2 * k].Cells[1].Value);
            }
        }

        [Fact]
        public void BinaryShowsTwoRowsARegisterNamedAfterIt()
        {
            using (MonitorGridView grid = new MonitorGridView())
            {
                grid.AllowUserToAddRows = false;
                grid.LoadGridData(new MTables(), 0, 1, MonitorFormat.Binary);
                grid.RefreshGridData(new ushort[] { 0x1234, 0x5678 }, MonitorFormat.Binary, 1);
                // Two registers in binary make four rows; each register's name heads its second
                // row.
                Assert.Equal(4, grid.RowCount);
                Assert.Equal("TABLE0", grid.Rows[1].HeaderCell.Value);
                Assert.Equal("TABLE1", grid.Rows[3].HeaderCell.Value);
                // 0x1234's lowest nibble 4 shows as "0100" in cell 0 of its second row; in 0x5678
                // the next nibble, 7, shows as "0111" in cell 1.
                Assert.Equal("0100", grid.Rows[1].Cells[0].Value);
                Assert.Equal("0111", grid.Rows[3].Cells[1].Value);

                // Loading an Inputs register into the same grid changes the header prefix to M
                // while the row layout stays the same.
                grid.LoadGridData(new Inputs(), 0, 1, MonitorFormat.Binary);
                Assert.Equal("M0", grid.Rows[1].HeaderCell.Value);
                Assert.Equal("M1", grid.Rows[3].HeaderCell.Value);
            }
        }
    }
}
