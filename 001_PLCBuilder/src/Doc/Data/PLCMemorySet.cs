/*
 * Keeps the project's list of named memory blocks together with system-wide controller settings.
 * These are port polarity bytes, analog input arrays, output, EtherCAT and register-type choices,
 * and bit selections. Find, CreateNew and Remove work on the block list, which stays null until
 * CreateNew or the property setter supplies one. The settings arrays have fixed lengths and are
 * reached through accessors that return references. GetOverallDownMemorys gathers a plc's
 * variables into DVars, which XML serialization skips.
 */
using System;
using System.Collections.Generic;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class PLCMemorySet
    {
        /// <summary>
        /// Null after construction; Find and Remove treat a null list as empty.
        /// </summary>
        private List<PLCMemory> plcMemorys;
        public PLCMemorySet()
        {
        }

        public List<PLCMemory> PlcMemorys
        {
            get { return plcMemorys; }
            set 
            {
                plcMemorys = value;
            }
        }

        #region 系统PLC存储设置

        //SPMC输出的控制方式
        public const int OUTPUT_NONE = 0;
        public const int OUTPUT_PLC = 1;
        public const int OUTPUT_COM = 2;
        public const int OUTPUT_OPER = 3;

        /// <summary>
        /// 模拟量输入通道数
        /// </summary>
        public const int AIN_COUNT = MotionController.SoftElems.AIN_COUNT;

        //modbus极性
        public byte Port1Mtype { get; set; }
        public byte Port1Stype { get; set; }
        public byte Port2Mtype { get; set; }
        public byte Port2Stype { get; set; }

        //模拟量输入
        public byte ADScale { get; set; }
        /// <summary>
        /// Each analog input array is allocated with AIN_COUNT elements, so valid indexes run from
        /// 0 to AIN_COUNT - 1.
        /// </summary>
        public int[] AD_Revise { get; set; } = new int[AIN_COUNT];
        public int[] AD_RunStatus { get; set; } = new int[AIN_COUNT];
        public MotionController.SoftElems.UsageVar[] AD_Multiplier { get; set; } = new MotionController.SoftElems.UsageVar[AIN_COUNT];
        public int[] AD_Divisor { get; set; } = new int[AIN_COUNT];
        public MotionController.SoftElems.UsageVar[] AD_Offset { get; set; } = new MotionController.SoftElems.UsageVar[AIN_COUNT];
        public byte[] AD_InsertType { get; set; } = new byte[AIN_COUNT];

        //模拟量输出、脉冲当量
        public int DAC_RunStatus { get; set; }
        public int PulseEvery { get; set; }

        //EtherCAT模式
        public int ECAT_Mode { get; set; }
        public int ECAT_Index { get; set; }

        //SPMC的16个输出配置
        private int[] outputControl = new int[16];
        private int[] outputAddress = new int[16];
        private int[] outputSenseN = new int[16];
        public int[] OutBitN { get; set; } = new int[16];
        /// <summary>
        /// These accessors return a reference into the private array, so a caller can assign
        /// through them. For example, set.OutputControl(3) = OUTPUT_PLC writes element 3. An index
        /// outside 0 to 15 throws IndexOutOfRangeException.
        /// </summary>
        public ref int OutputControl(int i) { return ref outputControl[i]; }
        public ref int OutputAddress(int i) { return ref outputAddress[i]; }
        public ref int OutputSenseN(int i) { return ref outputSenseN[i]; }

        //SPMC映射的寄存器类型
        public int W_RegType { get; set; }
        public int R_RegType { get; set; }
        public int SCAN_W_RegType { get; set; }
        public int SCAN_R_RegType { get; set; }
        public int MU_RegType { get; set; }
        public int G_RegType { get; set; }
        public int SCAN_G_RegType { get; set; }
        public int A_RegType { get; set; }
        public int STOP_CUT_RegType { get; set; }
        public int SCAN_ERR_POS { get; set; }
        public int SMG_RegType { get; set; }

        //各映射的位选择
        private bool[] a_x = new bool[16], a_y = new bool[16], g_x = new bool[16], g_y = new bool[16];
        private bool[] scan_g_x = new bool[8], scan_g_y = new bool[8], mu_x = new bool[16], mu_y = new bool[16];
        private bool[] stopCutInput = new bool[8], stopCutOutput = new bool[8], stopCutStopOut = new bool[8], stopCutDir = new bool[8], stopCutSpeed = new bool[8];
        private bool[] useAxisErrPos = new bool[32], useAxisWaitPos = new bool[32], smgAddr = new bool[32];
        /// <summary>
        /// The bit selections use the same reference pattern. Valid indexes are 0 to 15 for the A,
        /// G and MU arrays, 0 to 7 for the SCAN_G and STOP_CUT arrays, and 0 to 31 for the last
        /// three.
        /// </summary>
        public ref bool A_X(int i) { return ref a_x[i]; }
        public ref bool A_Y(int i) { return ref a_y[i]; }
        public ref bool G_X(int i) { return ref g_x[i]; }
        public ref bool G_Y(int i) { return ref g_y[i]; }
        public ref bool SCAN_G_X(int i) { return ref scan_g_x[i]; }
        public ref bool SCAN_G_Y(int i) { return ref scan_g_y[i]; }
        public ref bool MU_X(int i) { return ref mu_x[i]; }
        public ref bool MU_Y(int i) { return ref mu_y[i]; }
        public ref bool STOP_CUT_Input(int i) { return ref stopCutInput[i]; }
        public ref bool STOP_CUT_Output(int i) { return ref stopCutOutput[i]; }
        public ref bool STOP_CUT_StopOut(int i) { return ref stopCutStopOut[i]; }
        public ref bool STOP_CUT_Dir(int i) { return ref stopCutDir[i]; }
        public ref bool STOP_CUT_Speed(int i) { return ref stopCutSpeed[i]; }
        public ref bool USE_AXIS_ERR_POS(int i) { return ref useAxisErrPos[i]; }
        public ref bool USE_AXIS_WAIT_POS(int i) { return ref useAxisWaitPos[i]; }
        public ref bool SMG_Addr(int i) { return ref smgAddr[i]; }

        /// <summary>
        /// 下载的D变量
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<Variable> DVars { get; set; } = new List<Variable>();

        /// <summary>
        /// 收集要下载的全部变量
        /// </summary>
        public void GetOverallDownMemorys(PLC plc)
        {
            // Starts a new list on each call, so earlier results are dropped. The plc's own
            // variables come first, then each variable set in order, with no duplicate check; a
            // null Variables or VarSets is skipped.
            DVars = new List<Variable>();
            if (plc.Variables != null)
                DVars.AddRange(plc.Variables.Variables);
            if (plc.VarSets != null)
            {
                foreach (VariableSet set in plc.VarSets)
                    DVars.AddRange(set.Variables);
            }
        }

        #endregion

        public PLCMemory Find(string name)
        {
            // Matching ignores case and the first match in list order wins, so of two blocks whose
            // names differ only in case, the earlier one is found.
            if (plcMemorys == null)
                return null;
            foreach (PLCMemory mem in plcMemorys)
            {
                if (string.Compare(name, mem.ShowName, true) != 0)
                    continue;

                return mem;
            }
            return null;
        }

        public PLCMemory CreateNew()
        {
            // Creates the list if needed but does not add the new block; the caller must add it to
            // PlcMemorys before Find and Remove can see it.
            if (plcMemorys == null)
                plcMemorys = new List<PLCMemory>();

            return new PLCMemory();
        }

        public bool Remove(PLCMemory m)
        {
            // Fails when there is no list or the block is not in it, and in that case nothing is
            // saved.
            if (null == plcMemorys)
                return false;
            if (!plcMemorys.Remove(m))
                return false;

            // The removed memory's data is saved to the data directory after removal.
            m.Save(MyDomain.PLCDataDir + m.ShowName, false);

            return true;
        }
    }
}
