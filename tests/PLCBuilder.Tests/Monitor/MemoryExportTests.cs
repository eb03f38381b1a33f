/*
 * A fresh block from PLCMemorySet is given a register range and some values, exported to CSV, and
 * the file's lines are compared. A Flag block must export nothing and create no file. A range that
 * ends before its start must be refused and leave the earlier range in place.
 */
using System.IO;
using MotionController;
using PLCBuilder.Doc.Data;
using Xunit;

namespace PLCBuilder.Tests.Monitor
{
    /// <summary>
    /// A memory block of the project written to a CSV file.
    /// </summary>
    public class MemoryExportTests
    {
        [Fact]
        public void MemoryBlockIsExportedToCsv()
        {
            PLCMemorySet set = new PLCMemorySet();
            PLCMemory mem = set.CreateNew();
            Assert.True(mem.Set(RegType.TableParam, 10, 12));
            mem.Datas[0] = 7;
            mem.Datas[2] = 65535;
            string file = Path.GetTempFileName();
            try
            {
                Assert.True(mem.Export2Csv(file));
                // Datas is indexed from Start, so Datas[0] is TABLE10 with 7, TABLE11 keeps its
                // initial 0, and Datas[2] is TABLE12 with 65535.
                Assert.Equal(new[] { "TABLE10,1,7", "TABLE11,1,0", "TABLE12,1,65535" }, File.ReadAllLines(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void BlockWithoutDataExportsNothing()
        {
            PLCMemory mem = new PLCMemorySet().CreateNew();
            Assert.True(mem.Set(RegType.Flag, 0, 3));
            string file = Path.Combine(Path.GetTempPath(), "plcmem_none.csv");
            // Deleting any file left by an earlier run keeps the Exists check below meaningful;
            // File.Delete does not throw when the file is missing.
            File.Delete(file);
            Assert.False(mem.Export2Csv(file));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void RangeEndingBeforeItsStartIsRefused()
        {
            PLCMemory mem = new PLCMemorySet().CreateNew();
            Assert.True(mem.Set(RegType.Flag, 0, 3));
            // Range 5..4 is refused, and Reg and End still hold the Flag range 0..3 set above.
            Assert.False(mem.Set(RegType.Variable, 5, 4));
            Assert.Equal(RegType.Flag, mem.Reg);
            Assert.Equal(3, mem.End);
        }
    }
}
