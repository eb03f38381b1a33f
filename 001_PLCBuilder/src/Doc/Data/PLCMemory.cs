/*
 * Holds one named block of PLC registers: a register type, an inclusive address range, and a data
 * buffer for the values in that range that is built only when first needed. Set fixes the type and
 * range and drops the buffer. The Datas property then builds a buffer sized as the address count
 * times a per-type unit, and the value accessors and Save all go through it. DataCount, and
 * through it Export2Csv, as well as WriteToPLC and ReadFromPLC, look at the field directly, so
 * they see an empty block until something has read Datas or Load has filled the buffer.
 * GetRegister maps the type to a device of the application's creator, and the CSV export uses it
 * for register names.
 */
using System;
using System.Text;
using MotionController;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class PLCMemory : IEditNode
    {
        private string name;
        private string comment;
        /// <summary>
        /// reg, start and end are replaced together by Set; start and end are both inclusive, so a
        /// block from 4 to 4 covers one address.
        /// </summary>
        private MotionController.RegType reg;
        private int start;
        private int end;

        /// <summary>
        /// Null until first read through Datas or filled by Load. Set clears it, so the next read
        /// rebuilds it for the new range and the old values are gone.
        /// </summary>
        private MotionController.DataBuffer datas;
        public PLCMemory()
        {
            name = "";
            comment = "";
            start = 0;
            end = 0;
            // A new block is a one-address Variable block, 0 to 0, with no buffer yet.
            reg = RegType.Variable;
        }

        public string ShowName
        {
            get { return name; }
            set { name = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public MotionController.RegType Reg
        {
            get { return reg; }
            set { reg = value; }
        }

        public int Start
        {
            get { return start; }
            set { start = value; }
        }

        public int End
        {
            get { return end; }
            set { end = value; }
        }

        public virtual NodeImageIndex ImageIndex
        {
            get { return NodeImageIndex.Memory; }
        }

        /// <summary>
        /// unit is the buffer size per address for each register type, and a type not listed keeps
        /// 1. The size passed to DataBuffer is the address count times unit. For example, Variable
        /// from 10 to 13 gives (13 - 10 + 1) * 8 = 32, and DOPin from 0 to 1 gives 2 * 64 = 128.
        /// Export2Csv repeats the same table, so both must change together.
        /// </summary>
        private DataBuffer CreateData()
        {
            int unit = 1;
            switch (reg)
            {
                case RegType.Variable:
                    unit = 8;
                    break;
                case RegType.Flag:
                    unit = 2;
                    break;
                case RegType.Compensation:
                    unit = 8;
                    break;
                case RegType.Param:
                    unit = 8;
                    break;
                case RegType.InputPin:
                    unit = 16;
                    break;
                case RegType.OutputPin:
                    unit = 16;
                    break;
                case RegType.DIPin:
                    unit = 64;
                    break;
                case RegType.DOPin:
                    unit = 64;
                    break;
                case RegType.LogicIn:
                    unit = 16;
                    break;
                case RegType.LogicOut:
                    unit = 16;
                    break;
                case RegType.AxisState:
                    unit = 32;
                    break;
                case RegType.TableParam:
                    unit = 1;
                    break;
                case RegType.EncPos:
                    unit = 2;
                    break;
            }
            return new DataBuffer((end - start + 1) * unit);
        }

        /// <summary>
        /// A range whose end is below its start is rejected and the block stays as it was; start
        /// equal to end is one address. Otherwise the buffer is dropped, so existing values are
        /// discarded and the next Datas read allocates a fresh buffer of the new size.
        /// </summary>
        public bool Set(MotionController.RegType reg, int start, int end)
        {
            if (end < start)
                return false;
            this.reg = reg;
            this.start = start;
            this.end = end;
            datas = null;
            return true;
        }

        /// <summary>
        /// Copies the stored range into the caller's variables and always returns true.
        /// </summary>
        public bool Get(ref int start, ref int end)
        {
            start = this.start;
            end = this.end;
            return true;
        }

        /// <summary>
        /// Builds the buffer on first access. Any read of Datas, including Save and the four value
        /// accessors, therefore allocates it if it is missing.
        /// </summary>
        public MotionController.DataBuffer Datas
        {
            get
            {
                if (null == datas)
                    datas = CreateData();
                return datas;
            }
        }

        public int DataCount
        {
            get
            {
                // Reads the field rather than Datas, so a block whose buffer was never built
                // reports 0 instead of allocating one.
                if (null != datas)
                    return datas.IntSize;
                return 0;
            }
        }

        /// <summary>
        /// Goes through the Datas property, so a block whose buffer was never used saves an empty
        /// buffer of its size.
        /// </summary>
        public bool Save(string dir, bool encry)
        {
            // The buffer's runtime type is handed to XMLHelper as the extra type, and the file
            // name is dir with ".xml" appended.
            Type[] types = new Type[] { Datas.GetType() };
            return XMLHelper.XmlSerializeToFile(Datas, dir + ".xml", types);
        }

        public bool Load(string dir)
        {
            // A null result returns false and keeps the current buffer. On success the loaded
            // buffer replaces the current one without being checked against reg, start or end, so
            // its size follows the file rather than the range.
            Type[] types = new Type[] { typeof(DataBitPack) };
            DataBuffer tmp = XMLHelper.XmlDeserializeFromFile<DataBitPack>(dir + ".xml", types);
            if (null == tmp)
                return false;

            datas = tmp;
            return true;
        }

        public DockContent GetEditForm()
        {
            // The form receives the block both in its constructor and through Init.
            PLCBuilder.UI.PLCMemoryForm frm = new PLCBuilder.UI.PLCMemoryForm(this);
            frm.Init(this);

            return frm;
        }

        public Register GetRegister()
        {
            // Each register type maps to the creator's device under a fixed key, and the types
            // listed are the same as in the unit table of CreateData.
            switch (reg)
            {
                case RegType.Variable:
                    return Program.ThisApp.Creator.GetDevice<Variables>("VAR");
                case RegType.Flag:
                    return Program.ThisApp.Creator.GetDevice<Flags>("FLAG");
                case RegType.Compensation:
                    return Program.ThisApp.Creator.GetDevice<Compens>("COMP");
                case RegType.Param:
                    return Program.ThisApp.Creator.GetDevice<Parameters>("PARAM");
                case RegType.InputPin:
                    return Program.ThisApp.Creator.GetDevice<Inputs>("INPUT");
                case RegType.OutputPin:
                    return Program.ThisApp.Creator.GetDevice<Outputs>("OUTPUT");
                case RegType.DIPin:
                    return Program.ThisApp.Creator.GetDevice<DI>("DI");
                case RegType.DOPin:
                    return Program.ThisApp.Creator.GetDevice<DO>("DO");
                case RegType.LogicIn:
                    return Program.ThisApp.Creator.GetDevice<LogicInput>("LI");
                case RegType.LogicOut:
                    return Program.ThisApp.Creator.GetDevice<LogicOutput>("LO");
                case RegType.AxisState:
                    return Program.ThisApp.Creator.GetDevice<AxisState>("AXIS");
                case RegType.TableParam:
                    return Program.ThisApp.Creator.GetDevice<MTables>("TABLE");
                case RegType.EncPos:
                    return Program.ThisApp.Creator.GetDevice<EncPos>("ENCPOS");
            }

            // A type with no case shows a translated message and returns null, so the caller gets
            // no register.
            MessageBox.Show(LanguageSupport.Instance.GetTran("t91", "存储区映射到过未知的寄存器"));
            return null;
        }

        /// <summary>
        /// The four value accessors forward to Datas, so each of them builds the buffer first when
        /// none exists.
        /// </summary>
        public bool GetValues(int offset, int count, ref System.Collections.BitArray datas)
        {
            return this.Datas.GetValues(offset, count, ref datas);
        }

        public bool SetValues(int offset, System.Collections.BitArray buffers)
        {
            return this.Datas.SetValues(offset, buffers);
        }

        public bool GetValues(int offset, int count, ref ushort[] data)
        {
            return this.Datas.GetValues(offset, count, ref data);
        }

        public bool SetValues(int offset, int count, ushort[] buffers)
        {
            return this.Datas.SetValues(offset, count, buffers);
        }

        public bool Export2Csv(string csvFile)
        {
            // Export needs a buffer that already exists. With none, DataCount is 0 and nothing is
            // written.
            int count = DataCount;
            if (0 == count)
            {
                return false;
            }
            // There is one title slot per buffer element. Addresses without a soft name are
            // skipped, and since idx only advances on a name, the unused slots stay null at the
            // end of the array.
            string[] titles = new string[count];
            int unit = 1;
            switch (reg)
            {
                case RegType.Variable:
                    unit = 8;
                    break;
                case RegType.Flag:
                    unit = 2;
                    break;
                case RegType.Compensation:
                    unit = 8;
                    break;
                case RegType.Param:
                    unit = 8;
                    break;
                case RegType.InputPin:
                    unit = 16;
                    break;
                case RegType.OutputPin:
                    unit = 16;
                    break;
                case RegType.DIPin:
                    unit = 64;
                    break;
                case RegType.DOPin:
                    unit = 64;
                    break;
                case RegType.LogicIn:
                    unit = 16;
                    break;
                case RegType.LogicOut:
                    unit = 16;
                    break;
                case RegType.AxisState:
                    unit = 32;
                    break;
                case RegType.TableParam:
                    unit = 1;
                    break;
                case RegType.EncPos:
                    unit = 2;
                    break;
            }

            // Relies on GetRegister finding a device for reg. The loop asks it for each address's
            // name, using the same unit the buffer was sized with.
            Register register = GetRegister();
            int idx = 0;
            for (int i = start; i <= end; i++)
            {
                string name = register.GetSoftRegName(i, unit);
                if (string.IsNullOrEmpty(name))
                    continue;

                // Each title is the register name, a comma and 1; a name X5 gives "X5,1".
                StringBuilder sb = new StringBuilder();
                sb.Append(name);
                sb.Append(',');
                sb.Append('1');

                titles[idx] = sb.ToString();
                idx++;
            }

            return Datas.Export2Csv(csvFile, titles);
        }

        /// <summary>
        /// Sends each named address and its value to the controller. The "123" string gets the
        /// name and its value, and the "120" string the value. If the buffer was never created,
        /// nothing is sent and true is returned. Any exception is swallowed and reported only as
        /// false.
        /// </summary>
        public bool WriteToPLC()
        {
            try
            {
                if (this.datas != null)
                {
                    // The command key is always taken from the Flag register type, whatever reg
                    // is. Both strings start from that key and are rebuilt from it after each
                    // send.
                    string key = MotionController.CMConfig.Key(RegType.Flag);
                    string nameCmd = key + ",123,1,";
                    string valueCmd = key + ",120,1,";
                    switch (reg)
                    {
                        case RegType.Flag:
                            for (int i = this.start; i <= this.end; i++)
                            {
                                // Names come from CMConfig by register type and address. An
                                // address without a name is skipped and sends nothing.
                                string name = CMConfig.GetSoftRegName(this.reg, i);
                                if (string.IsNullOrEmpty(name))
                                    continue;
                                nameCmd += name;
                                // nameCmd ends with "," only once the value follows the name, so the
                                // strings are sent and reset below, once for every address. The
                                // Flag case and the default case do the same thing.
                                if (nameCmd.EndsWith(","))
                                {
                                    MotionController.CMConfig.WriteToPLC(nameCmd);
                                    nameCmd = key + ",123,1,";
                                    MotionController.CMConfig.WriteToPLC(valueCmd);
                                    valueCmd = key + ",120,1,";
                                }

                                // The value for address i sits at index i - start in the buffer;
                                // start 5 and i 7 read element 2. After this append nameCmd ends
                                // with a comma, so the block below sends the name command and then
                                // the value command for this address.
                                nameCmd += "," + this.datas[i - this.start] + ",";
                                valueCmd += this.datas[i - this.start] + ",";
                                if (nameCmd.EndsWith(","))
                                {
                                    MotionController.CMConfig.WriteToPLC(nameCmd);
                                    nameCmd = key + ",123,1,";
                                    MotionController.CMConfig.WriteToPLC(valueCmd);
                                    valueCmd = key + ",120,1,";
                                }
                            }
                            break;
                        default:
                            for (int i = this.start; i <= this.end; i++)
                            {
                                string name = CMConfig.GetSoftRegName(this.reg, i);
                                if (string.IsNullOrEmpty(name))
                                    continue;
                                nameCmd += name;
                                if (nameCmd.EndsWith(","))
                                {
                                    MotionController.CMConfig.WriteToPLC(nameCmd);
                                    nameCmd = key + ",123,1,";
                                    MotionController.CMConfig.WriteToPLC(valueCmd);
                                    valueCmd = key + ",120,1,";
                                }

                                // Same indexing as the Flag case: element i - start holds address
                                // i.
                                nameCmd += "," + this.datas[i - this.start] + ",";
                                valueCmd += this.datas[i - this.start] + ",";
                                if (nameCmd.EndsWith(","))
                                {
                                    MotionController.CMConfig.WriteToPLC(nameCmd);
                                    nameCmd = key + ",123,1,";
                                    MotionController.CMConfig.WriteToPLC(valueCmd);
                                    valueCmd = key + ",120,1,";
                                }
                            }
                            break;
                    }

                }
                // Reached both when every named address was sent and when there was no buffer.
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Each address gets its own "123" command. The Flag case also flushes a VIEW request when
        /// viewCmd ends with a comma. The default case collects all the names and sends one VIEW request
        /// at the end.
        /// </summary>
        public bool ReadFromPLC()
        {
            try
            {
                if (this.datas != null)
                {
                    // Uses the Flag key for every register type, as WriteToPLC does.
                    string key = MotionController.CMConfig.Key(RegType.Flag);
                    string viewCmd = key + ",VIEW,15";
                    string nameCmd = "";

                    switch (reg)
                    {
                        case RegType.Flag:
                            for (int i = this.start; i <= this.end; i++)
                            {
                                string name = CMConfig.GetSoftRegName(this.reg, i);
                                if (string.IsNullOrEmpty(name))
                                    continue;
                                nameCmd = key + ",123,1," + name;
                                MotionController.CMConfig.Write2CM(nameCmd);
                                // viewCmd gains a comma and the name for each address; names A and
                                // B give key followed by ",VIEW,15,A,B".
                                viewCmd += ',';
                                viewCmd +=  name;
                                if (viewCmd.EndsWith(","))
                                {
                                    MotionController.CMConfig.WriteToPLCFULL(viewCmd);
                                    viewCmd = key + ",VIEW,15";
                                }
                            }
                            break;
                        default:
                            for (int i = this.start; i <= this.end; i++)
                            {
                                string name = CMConfig.GetSoftRegName(this.reg, i);
                                if (string.IsNullOrEmpty(name))
                                    continue;
                                nameCmd = key + ",123,1," + name;
                                MotionController.CMConfig.Write2CM(nameCmd);
                                
                                viewCmd += ',';
                                viewCmd += name;
                            }
                            break;
                    }
                    // Whatever viewCmd holds after the loop is sent once, even when no address had
                    // a name and it is only the base request.
                    MotionController.CMConfig.WriteToPLCFULL(viewCmd);
                    return true;
                }
                // With no buffer nothing is requested, and true is returned as in WriteToPLC.
                return true;
            }
            catch
            {
            }
            return false;
        }
    }
}
