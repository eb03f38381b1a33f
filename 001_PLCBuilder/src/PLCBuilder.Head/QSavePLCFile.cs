/*
 * Stores a project as a folder. The PLC object is XML-serialized to the project file, and each
 * function node, each variable of the main and extra variable sets, and the optional report,
 * CANopen and EtherCAT parts are written beside it. Save returns false at the first part that
 * fails, leaving earlier files written and the modified flag still set. LoadFromFile reads the
 * project file, then lets the PLC and each variable read their parts from the same folder, and
 * reads optional files only when they exist. AllVariableSets and the shared file name constants
 * keep both directions on the same sets and names.
 */
using System.IO;
using Newtonsoft.Json;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Head
{
    /// <summary>
    /// 保存项目：项目文件(工程名.mx)存PLC本体，各节点把自己的内容存在同一目录下
    /// </summary>
    public class QSavePLCFile
    {
        private readonly string dir;
        private readonly PLC plc;
        private readonly bool isTemp;
        private readonly bool clearRecord;
        private readonly bool encry;

        public QSavePLCFile(string dir, PLC plc, bool isTemp, bool clearRecord, bool encry)
        {
            this.dir = dir;
            this.plc = plc;
            this.isTemp = isTemp;
            this.clearRecord = clearRecord;
            this.encry = encry;
        }

        /// <summary>
        /// 项目文件的路径
        /// </summary>
        public static string GetProjectFile(string dir, PLC plc)
        {
            // Without a project name, the folder's name is used. For example, folder Pump with an
            // empty name gives Pump/Pump.<Suffix>.
            string name = string.IsNullOrEmpty(plc.ProjectName) ? new DirectoryInfo(dir).Name : plc.ProjectName;
            return Path.Combine(dir, name + "." + PLC.Suffix);
        }

        public bool Save()
        {
            Directory.CreateDirectory(dir);
            // Part files are named by appending to this prefix, so every part lands inside dir.
            string nodeDir = dir + Path.DirectorySeparatorChar;

            BuildHelper.XmlSerialize(plc, GetProjectFile(dir, plc));

            foreach (BaseNode node in plc.GetAllFuncNodes())
            {
                if (!node.Save(nodeDir, encry))
                    return false;
            }
            foreach (VariableSet set in AllVariableSets(plc))
            {
                foreach (Variable v in set.Variables)
                {
                    // Each variable's file is named by its StrID.
                    if (!v.Save(nodeDir + v.StrID, encry))
                        return false;
                }
            }
            if (plc.ReportModify != null)
            {
                File.WriteAllText(nodeDir + QLoadProject.ReportModifyFile, JsonConvert.SerializeObject(plc.ReportModify));
            }
            if (plc.Canopen != null && plc.Canopen.Canopen != null)
            {
                BuildHelper.XmlSerialize(plc.Canopen.Canopen, nodeDir + QLoadProject.CanopenFile);
            }
            if (plc.EtherCat != null && plc.EtherCat.EtherCatInstance != null)
            {
                if (!plc.EtherCat.EtherCatInstance.Save(nodeDir + QLoadProject.EtherCatFile))
                    return false;
            }

            // Records are cleared only after every part has saved, so a failed save keeps them.
            if (clearRecord)
            {
                foreach (BaseNode node in plc.GetAllFuncNodes())
                    node.ClearRecord();
            }
            plc.IsModifiedFlag = false;
            return true;
        }

        /// <summary>
        /// Puts the main set first, then the extra sets. Null collections are skipped, so the list
        /// can be empty.
        /// </summary>
        internal static System.Collections.Generic.List<VariableSet> AllVariableSets(PLC plc)
        {
            var sets = new System.Collections.Generic.List<VariableSet>();
            if (plc.Variables != null)
                sets.Add(plc.Variables);
            if (plc.VarSets != null)
                sets.AddRange(plc.VarSets);
            return sets;
        }
    }

    /// <summary>
    /// 读取项目：项目文件中的PLC本体，再由各节点从同一目录读入自己的内容
    /// </summary>
    public class QLoadProject
    {
        /// <summary>
        /// File names shared with QSavePLCFile so that saving and loading agree.
        /// </summary>
        internal const string CanopenFile = "Canopen.xml";
        internal const string EtherCatFile = "EtherCat.xml";
        internal const string ReportModifyFile = "ReportModify.json";

        private readonly string fileName;

        public QLoadProject(string fileName)
        {
            this.fileName = fileName;
        }

        public PLC Plc { get; private set; }

        public CanopenConfig.Doc.Canopen Canopen { get; private set; }

        public EtherCatConfig.Doc.EtherCat EtherCat { get; private set; }

        /// <summary>
        /// 文件不存在或不是项目文件时返回false
        /// </summary>
        public bool LoadFromFile()
        {
            PLC plc = BuildHelper.XmlDeserialize<PLC>(fileName);
            // A null result means the file could not be read as a PLC. Nothing is assigned in that
            // case.
            if (plc == null)
                return false;

            // Parts are read from the project file's folder, resolved to a full path so a relative
            // file name also works.
            string nodeDir = Path.GetDirectoryName(Path.GetFullPath(fileName)) + Path.DirectorySeparatorChar;
            if (!plc.Load(nodeDir))
                return false;
            foreach (VariableSet set in QSavePLCFile.AllVariableSets(plc))
            {
                foreach (Variable v in set.Variables)
                    v.Load(nodeDir + v.StrID);
            }
            if (File.Exists(nodeDir + ReportModifyFile))
            {
                plc.ReportModify = JsonConvert.DeserializeObject<ReportModifyNode>(File.ReadAllText(nodeDir + ReportModifyFile));
            }
            if (File.Exists(nodeDir + CanopenFile))
            {
                Canopen = BuildHelper.XmlDeserialize<CanopenConfig.Doc.Canopen>(nodeDir + CanopenFile);
            }
            if (File.Exists(nodeDir + EtherCatFile))
            {
                EtherCat = EtherCatConfig.Doc.EtherCat.Load(nodeDir + EtherCatFile);
            }
            // Plc is assigned last. Both early false returns leave every property as it was.
            Plc = plc;
            return true;
        }

        public void Clear()
        {
            Plc = null;
            Canopen = null;
            EtherCat = null;
        }
    }
}
