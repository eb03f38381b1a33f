/*
 * Holds one oscilloscope capture setup: a trigger register with its comparison mode, value, data
 * type, capture mode and period, plus the list of graphs to sample. The static tables hold an
 * eight-colour palette, six data-type codes, eleven comparison texts and three mode texts from
 * resources. CollectUsedSoft reports the trigger and graph registers to a UsedRegister, and
 * GetDataByteSize totals the sample size of every graph. NewOscilloGraph builds a named default
 * graph that the caller must add to PickGraphs itself.
 */
using System;
using System.Collections.Generic;
using PLCBuilder.Doc.Data;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;

namespace PLCBuilder.Doc.Oscillo
{
    [Serializable]
    public class DataTracker : IEditNode
    {
        public static readonly Color[] DefaultColor =new Color[] { 
            Color.Red, 
            Color.Orange,
            Color.Yellow,
            Color.Green,
            Color.Cyan,
            Color.Blue,
            Color.Purple,
            Color.Black,
        };

        public static readonly string[] PickDataTypeString = new string[]{
          "B0","B1","B2" ,"C0","C1","C2"    
        };

        public static readonly string[] PickCompareString = new string[] 
        { 
            Properties.Resources.PCU07D,
            Properties.Resources
            .YbB218, 
            Properties.Resources.EEA1AW, 
            Properties.Resources.YK67JI, 
            Properties.Resources
            .QrD654, Properties.Resources.AF08IC, 
            Properties.Resources.C8D9NC,
            Properties.Resources.XBF88M, 
            Properties.Resources.NI5A79,
            Properties.Resources .V4797W,
            Properties.Resources.F09A4X
        };

        public static readonly string[] PickModeString = new string[] 
        { 
            Properties.Resources.EF07PK, 
            Properties.Resources.FD4633,
            Properties.Resources.FC7DYQ     
        };
        /// <summary>
        /// Backing fields for the properties below; the setters store any value without validation.
        /// </summary>
        private string mShowName;
        private RegAddress mTriggerAddress;
        private PickCmpMode mCmpMode;
        private string mCmpValue;
        private PickDataType mDataType;
        private PickMode mPickMode;
        private int mPickPeriod;
        private List<OscilloGraph> mPickGraphs;
        /// <summary>
        /// Starts with an empty graph list so GetDataByteSize, FindGraph and NewOscilloGraph can
        /// iterate without a null check; assigning null through PickGraphs would make them throw.
        /// </summary>
        public DataTracker()
        {
            this.PickGraphs = new List<OscilloGraph>();
        }


        #region IEditNode 成员
        public string ShowName
        {
            get
            {
                return this.mShowName;
            }
            set
            {
                this.mShowName = value;
            }
        }
        public NodeImageIndex ImageIndex
        {
            get { return default(NodeImageIndex); }
        }
        /// <summary>
        /// 登记触发地址与各曲线的寄存器
        /// </summary>
        public bool CollectUsedSoft(UsedRegister used)
        {
            // A null trigger address, graph list or graph register is skipped rather than
            // reported, and the method returns true in every case. Each graph is passed
            // separately, so a register used by several graphs reaches AddSoft several times.
            if (mTriggerAddress != null)
                used.AddSoft(mTriggerAddress.regType, mTriggerAddress.address);
            if (mPickGraphs != null)
            {
                foreach (OscilloGraph g in mPickGraphs)
                {
                    if (g.Reg != null)
                        used.AddSoft(g.Reg.regType, g.Reg.address);
                }
            }
            return true;
        }

        /// <summary>
        /// 触发地址
        /// </summary>
        public RegAddress TriggerAddress
        {
            get { return this.mTriggerAddress; }
            set { mTriggerAddress = value; }
        }
        /// <summary>
        /// 比较方式
        /// </summary>
        public PickCmpMode CmpMode
        {
            get { return this.mCmpMode; }
            set { mCmpMode = value; }
        }
        /// <summary>
        /// 比较值
        /// </summary>
        public string CmpValue
        {
            get { return this.mCmpValue; }
            set { mCmpValue = value; }
        }
        /// <summary>
        /// 数据类型
        /// </summary>
        public PickDataType DataType
        {
            get { return this.mDataType; }
            set { mDataType = value; }
        }
        /// <summary>
        /// 采集方式
        /// </summary>
        public PickMode PickMode
        {
            get { return this.mPickMode; }
            set { mPickMode = value; }
        }
        /// <summary>
        /// 采集周期
        /// </summary>
        public int PickPeriod
        {
            get { return this.mPickPeriod; }
            set { mPickPeriod = value; }
        }
        /// <summary>
        /// 各采集曲线配置信息
        /// </summary>
        public List<OscilloGraph> PickGraphs
        {
            get { return this.mPickGraphs; }
            set { mPickGraphs = value; }
        }
        public DockContent GetEditForm()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Sums each graph's GetDataByteSize, so an empty graph list gives 0 and two graphs of 2
        /// and 4 bytes give 6.
        /// </summary>
        public int GetDataByteSize()
        {
            int total = 0;
            foreach (var graph in this.PickGraphs)
            {
                total += graph.GetDataByteSize();
            }
            return total;
        }

        /// <summary>
        /// 查找名字相容的曲线
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public OscilloGraph FindGraph(string name)
        {
            // Matches by exact, case-sensitive string equality and returns the first hit; gives
            // null when no graph has that name.
            foreach (var graph in this.PickGraphs)
            {
                if (graph.Name == name)
                    return graph;
            }
            return null;
        }

        /// <summary>
        /// 新建一个采集曲线
        /// </summary>
        /// <returns></returns>
        public OscilloGraph NewOscilloGraph()
        {
            // Passes every current graph name, with the base text and the number 1, to
            // Utils.CreateDuplicateName, which produces the new name.
            var names = new List<String>();
            foreach (var graph in this.PickGraphs)
            {
                names.Add(graph.Name);
            }
            string name = Utils.CreateDuplicateName("参数", names, 1);
            // The graph is only returned, not added to PickGraphs; its defaults are a red, visible
            // curve on register M address 0, read as B0.
            return new OscilloGraph()
            {
                Name = name,
                CrCurve = Color.Red,
                IsShow = true,
                Reg =new RegAddress(){ regType = MotionController.RegType.M,address=0},
                DataType = PickDataType.B0
            };
        }
    }
}
