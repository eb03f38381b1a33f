/*
 * Holds the I/O channel table and adds channels from modules and CANopen slaves, shifting their
 * numbers by the unit's start word. It also finds a channel by register.
 */
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;
using MotionController;

namespace PLCBuilder.Doc.Data
{
    public class IOMaps : IEditNode
    {
        public IOMaps()
        {
            IODef = new List<IO>();
        }

        public List<IO> IODef { get; set; }

        /// <summary>
        /// The same list as IODef, kept out of XML so it is not written twice.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<IO> _ios { get { return IODef; } }

        /// <summary>
        /// 同类型同编号的IO是否已在表中
        /// </summary>
        public bool ExistIO(IO io)
        {
            // Matches on channel type and number, not on Reg.
            return IODef.Exists(i => i._idxType == io._idxType && i._num == io._num);
        }

        /// <summary>
        /// 扩展模块的IO：编号从模块的起始字开始
        /// </summary>
        public void AddModuleIO(IO io, int startWord)
        {
            // Each start word spans 16 channels: number 3 with start word 2 gives 3 + 32 = 35, so
            // a Y channel lands on Y35. Only the data type and scan module index are copied over.
            IO n = new IO(io._idxType, io._num + (uint)startWord * 16);
            n._dataType = io._dataType;
            n.ScanModuleIndex = io.ScanModuleIndex;
            IODef.Add(n);
        }

        /// <summary>
        /// CANopen从站的IO：编号从从站的起始字开始
        /// </summary>
        public void AddCANIO(IO io, int startWord)
        {
            AddModuleIO(io, startWord);
        }

        #region IEditNode 成员

        /// <summary>
        /// The setter ignores its value; the name always comes from the language table.
        /// </summary>
        public string ShowName
        {
            get
            {
                return LanguageHelper.ML("IO通道");
            }
            set
            {
                
            }
        }

        public NodeImageIndex ImageIndex
        {
            get { return NodeImageIndex.OtherEdit; }
        }

        public DockContent GetEditForm()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Returns the first channel on this register type and address, or null.
        /// </summary>
        public IO Find(RegType reg, int add)
        {
            foreach (IO i in IODef)
            {
                if (i.Reg.regType == reg && i.Reg.address == add)
                {
                    return i;
                }
            }

            return null;
        }      

    }
}
