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
                grid.LoadGridData(reg, 0, 1, MonitorFormat.Hex);
                grid.RefreshGridData(new ushort[] { 0x1f, 0xabcd }, MonitorFormat.Hex, 1);
                Assert.Equal("001f", grid.Rows[0].Cells[1].Value);
                Assert.Equal("abcd", grid.Rows[1].Cells[1].Value);
                Assert.Equal("H1", grid.Rows[1].HeaderCell.Value);
            }
        }
    }
}
