/*
 * Drives the shared MainForm singleton the way a user would: through its menu, its project tree
 * and its save and open methods. Each test reads the result back from the tree node texts and the
 * window title. All tests share MainForm.Instance and whatever project BuildHelper.Instance holds
 * at that moment, so the WinForms collection keeps them from running at the same time as the other
 * tests in that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PLCBuilder.Doc;
using PLCBuilder.UI;
using Xunit;

namespace PLCBuilder.Tests.Doc
{
    /// <summary>
    /// The main window's project tree as the user sees it: a new project at start, saving and
    /// opening through the window.
    /// </summary>
    [Collection("WinForms")]
    public class MainWindowTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "plcmain_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Nothing creates the folder up front, so it exists only if a save made it;
            // Directory.Delete would throw on a missing folder.
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        private static TreeView ProjectTree(MainForm main)
        {
            // Only the form's direct controls are searched, and the first TreeView among them is
            // taken as the project tree.
            return main.Controls.OfType<TreeView>().First();
        }

        private static string[] Groups(TreeView tree)
        {
            return tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private static string[] Programs(TreeView tree, string group)
        {
            // Top-level node texts are the group names; First throws when the group is absent,
            // which fails the calling test.
            return tree.Nodes.Cast<TreeNode>().First(n => n.Text == group).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void StartShowsTheNewProjectsProgramGroups()
        {
            MainForm main = MainForm.Instance;
            // Menus are found by their shown captions, so a changed caption breaks this lookup.
            // PerformClick runs the same handler as a user click.
            ToolStripMenuItem file = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == "文件");
            file.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == "新建").PerformClick();
            TreeView tree = ProjectTree(main);

            // Only the first five groups are pinned; more may follow them.
            Assert.Equal(new[] { "共享扫描", "X通道中断", "定时中断", "高速计数中断", "C函数" }, Groups(tree).Take(5));
            Assert.Equal(new[] { StringHelper.MainFuncName }, Programs(tree, "共享扫描"));
            Assert.False(main.IsDocumentModified);
        }

        [Fact]
        public void SavedProjectReopensInTheTreeAndClearsTheModifiedMark()
        {
            MainForm main = MainForm.Instance;
            PLC plc = BuildHelper.Instance.PLC;
            var node = plc.SubScanFunc.CreateChildProgram();
            node.ShowName = "Feed";
            plc.SubScanFunc.Add(node);
            // Setting the flag is expected to add a trailing * to the title, and a successful save
            // is expected to clear it.
            main.IsDocumentModified = true;
            Assert.EndsWith("*", main.Text);
            string file = Path.Combine(dir, "ProjA." + PLC.Suffix);

            Assert.True(main.SaveProject(file));
            Assert.False(main.IsDocumentModified);
            Assert.True(main.OpenProject(file));

            Assert.Contains("Feed", Programs(ProjectTree(main), "共享扫描"));
            // After opening, the title is expected to show PLCBuilder and the file name without
            // its extension.
            Assert.Equal("PLCBuilder - ProjA", main.Text);
        }

        [Fact]
        public void ProjectOpenedAndSavedAgain_WritesTheSameFile_WithItsReportRowsAndMemoryBlocks()
        {
            MainForm main = MainForm.Instance;
            PLC plc = BuildHelper.Instance.PLC;
            plc.ReportModify.Coils.Add(new PLCBuilder.Doc.Data.ReportModifyData { Descript = "Temp", Address = RegAddress.Parse("D100") });
            PLCBuilder.Doc.Data.PLCMemory mem = plc.PlcMemorys.CreateNew();
            mem.ShowName = "Mem1";
            plc.PlcMemorys.PlcMemorys.Add(mem);
            string file = Path.Combine(dir, "ProjB." + PLC.Suffix);
            // The first save, open and save cycle settles the file. Its text then serves as the
            // reference that a further open and save must reproduce exactly, so nothing may drift
            // or be doubled on each round.
            Assert.True(main.SaveProject(file));
            Assert.True(main.OpenProject(file));
            Assert.True(main.SaveProject(file));
            string saved = File.ReadAllText(file);

            Assert.True(main.OpenProject(file));
            Assert.True(main.SaveProject(file));
            Assert.Equal(saved, File.ReadAllText(file));
            Assert.True(main.OpenProject(file));
            PLCBuilder.Doc.Data.ReportModifyData row = BuildHelper.Instance.PLC.ReportModify.Coils.Single();
            Assert.Equal("Temp", row.Descript);
            Assert.Equal("D100", row.Address.ToString());
            // The memory block is expected as a top-level tree node named Mem1 whose Tag opens a
            // PLCMemoryForm. The form is closed at once so it does not stay open on the shared
            // window for later tests.
            TreeNode memNode = ProjectTree(main).Nodes.Cast<TreeNode>().Single(n => n.Text == "Mem1");
            Form memForm = main.ShowEditForm(memNode.Tag);
            Assert.IsType<PLCMemoryForm>(memForm);
            memForm.Close();
        }
    }
}
