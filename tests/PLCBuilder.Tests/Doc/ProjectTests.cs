/*
 * Covers the project document through BuildHelper.Instance: making a new project, adding, renaming
 * and removing programs in its node sets, and saving to a folder and loading the project file
 * back. Each test starts with CreateNewPLC, which makes a new current project. The failure tests
 * check with Assert.Same that a failed load leaves that current project in place. Saves go into a
 * per-test temporary folder that Dispose removes if a save created it.
 */
using System;
using System.IO;
using System.Linq;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using Xunit;

namespace PLCBuilder.Tests.Doc
{
    /// <summary>
    /// The project document as the main window uses it: a new project, its program groups,
    /// editing them, and saving to a folder and opening again.
    /// </summary>
    [Collection("WinForms")]
    public class ProjectTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "plcdoc_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        private static PLC NewProject()
        {
            Assert.True(BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID));
            return BuildHelper.Instance.PLC;
        }

        /// <summary>
        /// The name must be set before Save, because Save is given only the folder and the file it
        /// writes is expected at the name plus PLC.Suffix inside it.
        /// </summary>
        private string ProjectFile(PLC plc, string name)
        {
            plc.ProjectName = name;
            return Path.Combine(dir, name + "." + PLC.Suffix);
        }

        [Fact]
        public void NewProjectHoldsMainProgramAndCommonCFunction()
        {
            PLC plc = NewProject();

            BaseNode[] scans = plc.SubScanFunc.FullSubNodeArrays;
            Assert.Single(scans);
            Assert.Equal(StringHelper.MainFuncName, scans[0].ShowName);
            // The single scan program must be the main one, and the C function set must hold the
            // ComCFuncProgram object itself.
            Assert.True(((ScanNode)scans[0]).IsMain);
            Assert.Same(plc.ComCFuncProgram, plc.CFuncPrograms.FullSubNodeArrays.Single());
        }

        [Fact]
        public void ProgramsAreAddedRenamedAndRemovedThroughTheirSet()
        {
            PLC plc = NewProject();
            NodeSet set = plc.SubScanFunc;

            BaseNode node = set.CreateChildProgram();
            set.Add(node);
            // The name is set after Add, so the set must hold the node itself rather than a copy
            // taken when it was added.
            node.ShowName = "上料";
            Assert.Contains(set.FullSubNodeArrays, n => n.ShowName == "上料");

            Assert.True(set.Remove(node));
            Assert.DoesNotContain(node, set.FullSubNodeArrays);
        }

        [Fact]
        public void MainProgramCannotBeRemoved()
        {
            PLC plc = NewProject();
            BaseNode main = plc.SubScanFunc.FullSubNodeArrays[0];

            // Remove refuses the main program by returning false, and the program stays in the
            // set.
            Assert.False(plc.SubScanFunc.Remove(main));
            Assert.Contains(main, plc.SubScanFunc.FullSubNodeArrays);
        }

        [Fact]
        public void InterruptSetsStartEmptyAndTakePrograms()
        {
            PLC plc = NewProject();
            NodeSet[] sets = { plc.ExtInterPrograms, plc.TimeInterPrograms, plc.HighInterPrograms };

            foreach (NodeSet set in sets)
            {
                // An empty set may give null here, hence the fallback. After Remove, Assert.Empty
                // needs a non-null empty array, since it throws on null.
                Assert.Empty(set.FullSubNodeArrays ?? new BaseNode[0]);
                BaseNode node = set.CreateChildProgram();
                // Add on an empty set is expected to return 0.
                Assert.Equal(0, set.Add(node));
                Assert.True(set.Remove(node));
                Assert.Empty(set.FullSubNodeArrays);
            }
        }

        [Fact]
        public void SavedProjectOpensWithTheSameTree()
        {
            PLC plc = NewProject();
            BaseNode scan = plc.SubScanFunc.CreateChildProgram();
            plc.SubScanFunc.Add(scan);
            scan.ShowName = "上料";
            TimeInterNode timer = (TimeInterNode)plc.TimeInterPrograms.CreateChildProgram();
            // The interrupt source and tick count are set here so both can be checked after the
            // load.
            timer.InterID = InterSource.Specific;
            timer.TickTimes = 5;
            plc.TimeInterPrograms.Add(timer);
            string file = ProjectFile(plc, "工程1");

            // The test relies only on Save writing the project file and the program files into
            // dir.
            Assert.True(plc.Save(dir, false, false));
            Assert.True(BuildHelper.Instance.LoadPLCFromFile(file));

            PLC opened = BuildHelper.Instance.PLC;
            // A load builds a new PLC object and makes it current rather than refilling the old
            // one.
            Assert.NotSame(plc, opened);
            Assert.Equal("工程1", opened.ProjectName);
            Assert.Equal(new[] { StringHelper.MainFuncName, "上料" }, opened.SubScanFunc.FullSubNodeArrays.Select(n => n.ShowName));
            TimeInterNode t = (TimeInterNode)opened.TimeInterPrograms.FullSubNodeArrays.Single();
            Assert.Equal(InterSource.Specific, t.InterID);
            Assert.Equal(5, t.TickTimes);
            // CurProject.Path is expected to be exactly the path given to the load.
            Assert.Equal(file, BuildHelper.Instance.CurProject.Path);
            // What the constructor creates (main program, common C function, default parameters)
            // is not doubled by reading the file.
            Assert.Same(opened.ComCFuncProgram, opened.CFuncPrograms.FullSubNodeArrays.Single());
            Assert.Equal(plc.Param.SoftElems.Count, opened.Param.SoftElems.Count);
        }

        [Fact]
        public void VariablesComeBack()
        {
            PLC plc = NewProject();
            // No Add follows, yet exactly one variable is expected back, so creating it through
            // Variables must be enough for it to be saved.
            Variable v = (Variable)plc.Variables.CreateChildProgram();
            v.Name = "速度";
            v.Comment = "主轴速度";
            v.Format = VarFormat.Float;
            string file = ProjectFile(plc, "变量");

            Assert.True(plc.Save(dir, false, false));
            Assert.True(BuildHelper.Instance.LoadPLCFromFile(file));

            Variable back = BuildHelper.Instance.PLC.Variables.Variables.Single();
            Assert.Equal("速度", back.Name);
            Assert.Equal("主轴速度", back.Comment);
            Assert.Equal(VarFormat.Float, back.Format);
        }

        [Fact]
        public void SoftElementCommentsComeBack()
        {
            PLC plc = NewProject();
            Assert.True(plc.SoftComments.SetSoftElemComment(MotionController.RegType.M, 10, "启动"));
            string file = ProjectFile(plc, "注释");

            Assert.True(plc.Save(dir, false, false));
            Assert.True(BuildHelper.Instance.LoadPLCFromFile(file));

            // The comment set on M10 must be readable through GetSoftElemComment on the loaded
            // project.
            Assert.Equal("启动", BuildHelper.Instance.PLC.SoftComments.GetSoftElemComment(MotionController.RegType.M, 10));
        }

        [Fact]
        public void MissingProjectFileIsNotOpened()
        {
            PLC plc = NewProject();

            Assert.False(BuildHelper.Instance.LoadPLCFromFile(Path.Combine(dir, "none." + PLC.Suffix)));
            // A missing file makes the load return false, and the project that was current stays
            // current, checked by reference.
            Assert.Same(plc, BuildHelper.Instance.PLC);
        }

        [Fact]
        public void FileThatIsNoProjectIsNotOpened()
        {
            PLC plc = NewProject();
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "bad." + PLC.Suffix);
            // The file holds plain text rather than a project, and the load must report false
            // rather than throw.
            File.WriteAllText(file, "这不是工程文件");

            Assert.False(BuildHelper.Instance.LoadPLCFromFile(file));
            Assert.Same(plc, BuildHelper.Instance.PLC);
        }

        [Fact]
        public void ProjectWhoseProgramFileIsGoneIsNotOpened()
        {
            PLC plc = NewProject();
            BaseNode main = plc.SubScanFunc.FullSubNodeArrays[0];
            string file = ProjectFile(plc, "缺程序");
            Assert.True(plc.Save(dir, false, false));
            // GetFileName gives the main program's file relative to dir. Deleting it makes the
            // whole load fail even though the project file itself is intact.
            File.Delete(Path.Combine(dir, main.GetFileName()));

            Assert.False(BuildHelper.Instance.LoadPLCFromFile(file));
        }
    }
}
