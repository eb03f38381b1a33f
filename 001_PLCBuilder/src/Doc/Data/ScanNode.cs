/*
 * Models ladder scan programs. Each ScanNode is either the main program or an extra scan program.
 * ScanNodeSet keeps them in a list whose first entry is the main program its constructor creates.
 * The main flag decides the function name, the file name prefix and the default priority, and the
 * set refuses to remove a node flagged as main.
 */
using System;
using System.Collections.Generic;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class ScanNode : LadNode
    {
        private bool isMain;
        private ScanPriority pockPriority;

        public ScanNode()
            : base()
        {
            isMain = false;
            pockPriority = ScanPriority.Low;
        }

        /// <summary>
        /// The main program defaults to Low priority and any other named program to High. The
        /// parameterless constructor gives Low and not main.
        /// </summary>
        public ScanNode(string name, bool isMain)
            : base(name)
        {
            this.isMain = isMain;
            if (isMain)
                pockPriority = ScanPriority.Low;
            else
                pockPriority = ScanPriority.High;
        }

        public string LadName
        {
            get { return this.ShowName; }
            set { this.ShowName = value; if (Value != null) Value.OwnerNode = null; }
        }

        public bool IsMain
        {
            get { return isMain; }
            set { isMain = value; }
        }

        public bool PrepareDownParam()
        {
            // Returns true only when Value exists and has parameter setting enabled.
            if (this.Value != null && this.Value.ParamSetEnable)
            {
                this.Value.ParamSetEnable = this.Value.ParamSetEnable;
                return true;
            }
            return false;
        }

        public override NodeImageIndex ImageIndex
        {
            get
            {
                return NodeImageIndex.Program;
            }
        }

        public ScanPriority Priority
        {
            get { return pockPriority; }
            set { pockPriority = value; }
        }

        public override bool OnProperty()
        {
            if (Program.ThisApp.ShowModal(this))
            {
                Program.ThisApp.UpdateNode(this);
                return true;
            }
            return false;
        }

        public override string GetFileName()
        {
            // The file name is a prefix plus FuncName plus ".lad". The main program gives
            // MainFuncName followed by "MAIN.lad", and a scan program with StrID 4 gives
            // ScanFuncName followed by "S4.lad".
            if (IsMain)
                return StringHelper.MainFuncName + FuncName + ".lad";
            else
                return StringHelper.ScanFuncName + FuncName + ".lad";
        }

        public override string FuncName
        {
            get
            {
                if (isMain)
                {
                    return "MAIN";
                }
                return "S" + this.StrID;
            }
        }
    }

    [Serializable]
    public class ScanNodeSet : NodeSet
    {
        private List<ScanNode> scanFuncs;
        public ScanNodeSet()
            : base()
        {
            scanFuncs = new List<ScanNode>();
            // The main program is inserted first, so a newly built set is never empty.
            this.AddAt(0, new ScanNode(StringHelper.MainFuncName, true));
        }

        /// <summary>
        /// XML ignores this list; ScanFuncArray below carries it under the ScanFuncs element name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<ScanNode> ScanFuncs
        {
            get { return scanFuncs; }
            set { scanFuncs = value; }
        }

        /// <summary>
        /// 项目文件中的程序表：读入时整体替换构造时加入的主程序
        /// </summary>
        [System.Xml.Serialization.XmlArray("ScanFuncs")]
        public ScanNode[] ScanFuncArray
        {
            get { return scanFuncs.ToArray(); }
            set { scanFuncs = new List<ScanNode>(value); }
        }

        /// <summary>
        /// 在index处插入程序
        /// </summary>
        public void AddAt(int index, ScanNode program)
        {
            scanFuncs.Insert(index, program);
        }

        public ScanNode FindProgram(string name)
        {
            int i = 0;
            while (i < scanFuncs.Count)
            {
                // Names compare exactly and case-sensitively, and the first match wins.
                if (scanFuncs[i].ShowName == name)
                    return scanFuncs[i];
                i++;
            }
            return null;
        }

        public override BaseNode CreateChildProgram()
        {
            return new ScanNode();
        }

        public override int Add(BaseNode program)
        {
            if (this.scanFuncs == null)
                this.scanFuncs = new List<ScanNode>();
            // The cast throws InvalidCastException for any node that is not a ScanNode. The return
            // value is the new last index.
            scanFuncs.Add((ScanNode)program);

            return (scanFuncs.Count - 1);
        }

        public override bool Remove(BaseNode program)
        {
            if (program is ScanNode)
            {
                ScanNode n = (ScanNode)program;
                // A main program cannot be removed. For other nodes the result says whether they
                // were in the list.
                if (n.IsMain)
                    return false;
                return scanFuncs.Remove(n);
            }
            return false;
        }

        protected override BaseNode[] GetSubNodes()
        {
            return scanFuncs.ToArray();
        }
    }
}
