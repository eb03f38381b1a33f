/*
 * Tests single pieces of the project document, each by building its own objects and asserting on
 * what they return, write or send. Tests that touch static state either put it back in a finally
 * block (CMConfig.Device) or first make a new current project through BuildHelper.Instance. Both
 * kinds rely on the WinForms collection so that xunit does not run them alongside the other tests
 * of that collection. xunit builds a new instance for each test, so each test gets its own
 * temporary folder, which Dispose deletes with everything in it.
 */
using System;
using System.IO;
using System.Linq;
using MotionController;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using Xunit;

namespace PLCBuilder.Tests.Doc
{
    /// <summary>
    /// Pieces of the project document: memory blocks, operands, variables, comments, C code,
    /// network parameters and the external tool runner.
    /// </summary>
    [Collection("WinForms")]
    public class DocDataTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps this folder apart from those of other test instances and runs.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "plcdata_" + Guid.NewGuid().ToString("N"));

        public DocDataTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MemoryBlockSendsEachNameWithItsValue()
        {
            // CMConfig.Device is static and shared, so the old device is restored in finally even
            // when an assertion fails.
            MotionDevice old = CMConfig.Device;
            CMConfig.Device = new MotionDevice("CM");
            try
            {
                PLCMemory mem = new PLCMemory();
                mem.Set(RegType.Flag, 3, 4);
                mem.Datas[0] = 7;
                mem.Datas[1] = 9;

                Assert.True(mem.WriteToPLC());

                // Each value is expected as two commands in Datas order: a FLAG,123 command
                // carrying the name (FLAG3, then FLAG4) and the value, then a FLAG,120 command
                // carrying the value alone.
                Assert.Equal(new[] { "FLAG,123,1,FLAG3,7,", "FLAG,120,1,7,", "FLAG,123,1,FLAG4,9,", "FLAG,120,1,9," },
                    CMConfig.Device.Commands);
            }
            finally
            {
                CMConfig.Device = old;
            }
        }

        [Fact]
        public void UnusedMemoryBlockSavesAndLoads()
        {
            PLCMemory mem = new PLCMemory();
            mem.Set(RegType.Flag, 0, 9);
            // The file name is non-ASCII text, so the round trip also passes such a path through
            // Save and Load.
            string file = Path.Combine(dir, "块1");

            Assert.True(mem.Save(file, false));

            PLCMemory back = new PLCMemory();
            Assert.True(back.Load(file));
            // Set was given 9, yet the block reads back with 20 items; the test pins the count
            // that Load yields.
            Assert.Equal(20, back.DataCount);
        }

        [Fact]
        public void FieldBusOperandIsWrittenToTheLadderLines()
        {
            ParamData pm = new ParamData { add1 = 25, add2 = 0, k = 0 };
            CodeBuilder codes = new CodeBuilder();

            // With add1 25 and a CurFieldBus named BUS, the _$i1 placeholder is expected to become
            // the operand BUS.1.P2E.IL1__IO in the ladder lines. The same data written against a
            // plain MotionDevice must return false.
            Assert.True(pm.WriteParam(codes, 0, new CurFieldBus("BUS"), "MOV _$i1", InstParamType.REF_INT24));
            Assert.Contains("MOV BUS.1.P2E.IL1__IO", codes.lad);

            Assert.False(new ParamData { add1 = 25 }.WriteParam(new CodeBuilder(), 0, new MotionDevice("X"), "MOV _$i1", InstParamType.REF_INT24));
        }

        [Fact]
        public void IPValueConvertsBackToTheSameText()
        {
            Assert.Equal("192.168.1.20", EthParam.Value2IP(EthParam.IP2Value("192.168.1.20")));
        }

        [Fact]
        public void CommentWindowsHoldTheRequestedAddress()
        {
            SysSoftElemComment sys = new SysSoftElemComment();
            // Each of the 1024 names carries its own index, so a lookup can be checked by its
            // content.
            sys.M8000Comments = Enumerable.Range(0, 1024).Select(i => "M" + i).ToArray();
            // 600 % 256 = 88, so the window returned for M600 is expected to start at 512 and hold
            // M600 at index 88.
            Assert.Equal("M600", sys.GetComments(RegType.M, 600)[600 % 256]);

            Assert.True(BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID));
            PLC plc = BuildHelper.Instance.PLC;
            plc.Param.SoftElems.Add(SoftElemParam.Create("D", RegType.D, DataFormat.Word, 0, 0, 7999, true, 0, 499, 500, 7999));
            Assert.True(plc.SoftComments.SetSoftElemComment(RegType.D, 600, "速度"));
            plc.SoftComments.GetElemComment(RegType.D).Comments[123] = "急停";
            int start = 0;
            string[] comments = null;
            bool readOnly = false;

            // GetComment sets start to the window's first address, so D123's comment sits at 123 -
            // start. readOnly is expected to come back true for this address.
            Assert.True(plc.SoftComments.GetElemComment(RegType.D).GetComment(123, ref start, ref comments, ref readOnly));
            Assert.True(readOnly);
            Assert.Equal("急停", comments[123 - start]);
        }

        [Fact]
        public void VariableWithoutFileKeepsItsOperandData()
        {
            Variable v = new Variable();
            v.ParamData = new VariableData { comment = "主轴速度", defaultValue = 5 };

            // The path has no file behind it, yet Load must succeed and keep the ParamData set
            // beforehand, which is read back through Comment and VarData.
            Assert.True(v.Load(Path.Combine(dir, "none")));

            Assert.Equal("主轴速度", v.Comment);
            Assert.Equal(5, v.VarData.defaultValue);
        }

        [Fact]
        public void CCodeKeepsItsLines()
        {
            CodeFunction f = new CodeFunction();
            f.CfuncContent = "int a; // 计数\r\nint b;\r\n";
            string code = null;

            // Only the name is given; the split uses RemoveEmptyEntries, so the trailing CRLF adds
            // no empty third element.
            Assert.True(f.GetCCode(null, "f", null, ref code));
            Assert.Equal(new[] { "int a; // 计数", "int b;" }, code.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void ToolThatCannotStartIsReportedAndTheNextOneRuns()
        {
            // A program that does not exist makes Start return false, and the next call shows the
            // runner still starts one that does. The shell prints done with a bare line feed, but
            // the test expects CRLF, so GetAllOutput is expected to end each line with CRLF.
            Assert.False(CmdProcess.Start(dir, Path.Combine(dir, "none"), ""));

            Assert.True(CmdProcess.Start(dir, "/bin/sh", "-c \"echo done\""));
            Assert.Equal("done\r\n", CmdProcess.GetAllOutput());
        }
    }
}
