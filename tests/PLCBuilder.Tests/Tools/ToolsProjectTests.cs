/*
 * Round-trips a project through disk. It creates a new PLC, adds one register-map entry and one
 * scan module, saves into a unique temp folder, reloads the saved file and checks that both come
 * back unchanged. BuildHelper and ProjectDocument are shared singletons, so the finally block
 * creates a new PLC again and deletes the folder. Later tests then start from a new project
 * whether or not an assert failed.
 */
using System;
using System.Drawing;
using System.IO;
using PLCBuilder;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using Xunit;

namespace PLCBuilder.Tests.Tools
{
    /// <summary>
    /// The register map and the scan modules the tool screens edit are kept in the project file.
    /// </summary>
    [Collection("WinForms")]
    public class ToolsProjectTests
    {
        [Fact]
        public void RegisterMapAndScanModules_AreKeptAfterSaveAndReopen()
        {
            // A GUID in the folder name keeps each run's files apart.
            string dir = Path.Combine(Path.GetTempPath(), "tools_prj_" + Guid.NewGuid().ToString("N"));
            try
            {
                // CreateNewPLC replaces the current PLC; the map and the module are added to that
                // new project.
                Assert.True(BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID));
                PLC plc = BuildHelper.Instance.PLC;
                plc.ProjectName = "tools";
                plc.RegMaps.AddMap(new RegisterMap("Speed", PLCBuilder.Doc.DataType.DW));
                ScanModule module = new ScanModule();
                module.Code = "RTU1";
                module.Type = ModuleType.ModbusRTU;
                module.StationNo = 3;
                module.ConfigValue = ";3,9600,8,N,1";
                module.Location = new Point(40, 20);
                // The scan module goes into ProjectDocument.Instance, not into the PLC object, yet
                // it is expected back from the saved file.
                ProjectDocument.Instance.ScanModules.Add(module);
                Assert.True(plc.Save(dir, false, false));

                // The file name is the project name plus PLC.Suffix. Reloading must yield a
                // different PLC instance, so the checks below read what came from disk.
                Assert.True(BuildHelper.Instance.LoadPLCFromFile(Path.Combine(dir, "tools." + PLC.Suffix)));
                Assert.NotSame(plc, BuildHelper.Instance.PLC);
                // Each entry is a pair of name and data type; the Single check below proves the
                // loop saw only one entry.
                foreach (var p in BuildHelper.Instance.PLC.RegMaps)
                {
                    Assert.Equal("Speed", p.Item1);
                    Assert.Equal(PLCBuilder.Doc.DataType.DW, p.Item2);
                }
                Assert.Single(BuildHelper.Instance.PLC.RegMaps.RegisterMaps);
                // Single also fails if loading added to the module list left over from before
                // saving.
                ScanModule back = Assert.Single(ProjectDocument.Instance.ScanModules);
                Assert.Equal("RTU1", back.Code);
                Assert.Equal(ModuleType.ModbusRTU, back.Type);
                Assert.Equal(3, back.StationNo);
                Assert.Equal(";3,9600,8,N,1", back.ConfigValue);
                Assert.Equal(new Point(40, 20), back.Location);
            }
            finally
            {
                // Resets the shared singletons even when an assert above has thrown.
                BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID);
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }
    }
}
