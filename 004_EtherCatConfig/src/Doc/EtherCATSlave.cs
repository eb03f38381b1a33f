using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;

using DotNet.Utilities;
using MotionController;

namespace EtherCatConfig.Doc
{
    /// <summary>
    /// A slave on the fieldbus, built from one device description file; SlotID picks which device
    /// type in that file this slave uses.
    /// </summary>
    public class EtherCatSlave : EtherCatDev
    {
        /// <summary>
        /// Bounds for NodeID; the shown constructor sets NodeID to devIndex + 1 and does not check
        /// it against them.
        /// </summary>
        public enum ID : int
        {
            ID_MIN = 1,
            ID_MAX = 127,
        }

        private int m_NodeID;
        private int m_SlotID;
        private int m_DevIndex;
        private string m_EsiFileName;
        private EtherCATInfo m_EsiFile;
        private int m_DCOpMode;
        private bool m_IsEnable;
        private int m_RPDOIndex;
        private List<PDOMaps> m_RPDOs;
        private int m_TPDOIndex;
        private List<PDOMaps> m_TPDOs;
        private List<SDOMapItem> m_Sdos;
        private int m_enableCoilAddress;
        private int m_controlAddress;

        public EtherCatSlave(string esiFileName, int devIndex)
        {
            // Node numbers start at 1 while device indexes start at 0, so device index 0 gets node
            // 1.
            m_NodeID = devIndex + 1;
            m_DevIndex = devIndex;
            this.EsiFileName = esiFileName;
            this.BrushStyle = (int)BrushStyleDef.LinearGradient2;
        }
        /// <summary>
        /// Parameterless constructor for XML deserialization; nothing is set, so the PDO and SDO
        /// lists stay null until assigned.
        /// </summary>
        public EtherCatSlave()
        {

        }

        #region Property
        public int DcOpMode
        {
            get { return m_DCOpMode; }
            set { m_DCOpMode = value; }
        }

        public int EnableCoilAddress
        {
            get { return m_enableCoilAddress; }
            set { m_enableCoilAddress = value; }
        }

        public int ControlAddress
        {
            get { return m_controlAddress; }
            set { m_controlAddress = value; }
        }
        
        public string EsiFileName
        {
            get { return m_EsiFileName; }
            set { m_EsiFileName = value; }
        }

        /// <summary>
        /// Skipped by XML serialization, and there is no setter, so this stays null unless set
        /// inside the class.
        /// </summary>
        [XmlIgnore]
        public EtherCATInfo EsiFile
        {
            get { return m_EsiFile; }
        }

        public int DeviceIndex
        {
            get { return m_DevIndex; }
            set { m_DevIndex = value; }
        }

        public bool IsEnable
        {
            get { return m_IsEnable; }
            set { m_IsEnable = value; }
        }

        public int RPDOIndex
        {
            get { return m_RPDOIndex; }
            set { m_RPDOIndex = value; }
        }
        /// <summary>
        /// Read-only: the list is never created here, so callers get null until the field is
        /// filled.
        /// </summary>
        public List<PDOMaps> RPDOs
        {
            get { return m_RPDOs; }
        }
        public int TPDOIndex
        {
            get { return m_TPDOIndex; }
            set { m_TPDOIndex = value; }
        }
        public List<PDOMaps> TPDOs
        {
            get { return m_TPDOs; }
            set { m_TPDOs = value; }
        }
        public List<SDOMapItem> Sdos
        {
            get { return m_Sdos; }
            set { m_Sdos = value; }
        }

        public override int NodeID
        {
            get { return m_NodeID; }
            set { m_NodeID = value; }
        }

        public int SlotID
        {
            get { return m_SlotID; }
            set { m_SlotID = value; }
        }
        #endregion

        /// <summary>
        /// Returns the device entry whose identification name matches Name. This relies on Names
        /// and descriptions.devices sharing the same order. It returns null when there is no
        /// description file or no name matches.
        /// </summary>
        public EtherCATInfoDescriptionsDevice CurEtherCATDevice()
        {
            if (m_EsiFile != null)
            {
                if (m_EsiFile.TheDeviceIdentification != null)
                {
                    for (int i = 0; i < m_EsiFile.TheDeviceIdentification.Names.Length; i++)
                    {
                        if (m_EsiFile.TheDeviceIdentification.Names[i] == this.Name)
                        {
                            return m_EsiFile.descriptions.devices[i];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Step between PDO indexes for the current slot, read as hex from the description file.
        /// For example, "10" gives 16. It falls back to 2 when there is no description file or no
        /// extended PDO type.
        /// </summary>
        public int getSlotPDOIncrement()
        {
            if (m_EsiFile != null)
            {
                // Throws if SlotID is outside TheDevices or the device has no Type entries.
                if (m_EsiFile.TheDevices[m_SlotID].Type[0].PdoExtendType.Length > 0)
                {
                    return Convert.ToInt32(m_EsiFile.TheDevices[m_SlotID].Type[0].PdoExtendType[0].Attributes["m_nPDOIndexIncrement"], 16);
                }
            }
            return 2;
        }
        /// <summary>
        /// Start address, read as hex, of the first Outputs or Inputs sync manager of the device
        /// that the first covering mapping assigns to this slot. It returns 0 when none is found.
        /// </summary>
        public int getSlotIndexIncrement() //主要用于双通道模块的SLOT 的按钮添加时的index设置上
        {
            if (m_EsiFile != null)
            {
                DeviceType tp;
                foreach (Mapping m in m_EsiFile.TheMappings)
                {
                    if (this.SlotID < m.Groups.Length)
                    {
                        string devName = m.Groups[this.SlotID].Device;
                        // A null result here throws on the next line.
                        tp=m_EsiFile.TheDeviceWithName(devName);
                        if (tp.Type[0].SmSyncManType.Length > 0)
                        {
                            foreach (SmSyncManType t in tp.Type[0].SmSyncManType)
                            {
                                if (t.Attributes["m_strSMName"] == "Outputs" || t.Attributes["m_strSMName"] == "Inputs")
                                    return Convert.ToInt32(t.Attributes["StartAddress"], 16);
                            }
                        }
                    }
                }              
            }
            return 0;
        }

        /// <summary>
        /// Appends the id to str only when the description file has a device at that slot. For
        /// example, ("Slot", 2) gives "Slot2" when there are three devices, and "Slot" when there
        /// is one. Throws if no description file is loaded.
        /// </summary>
        public string StringBySlotID(int id, string str)
        {
            DeviceType tp;
            if (id < m_EsiFile.TheDevices.Length)
            {
                tp = m_EsiFile.TheDevices[id];
            }
            else
            {
                tp = null;
            }
            return tp == null ? str : (str + id.ToString());
        }

        /// <summary>
        /// Looks up the object dictionary entry index:subIndex in the CoE SDO info of the current
        /// slot's device. Indexes are parsed as hex and BitSize as decimal. It returns null when
        /// anything on the path is missing or there is no match.
        /// </summary>
        public PDOObjItem FindPDOObjItem(int index, int subIndex)
        {
            if (m_EsiFile != null)
            {
                DeviceType tp;
                if (m_SlotID < m_EsiFile.TheDevices.Length)
                {
                    tp = m_EsiFile.TheDevices[m_SlotID];
                }
                else
                {
                    tp = null;
                }
                if (tp != null)
                {
                    if (tp.MailboxArray != null)
                    {
                        if (tp.MailboxArray[0].CoE != null)
                        {
                            if (tp.MailboxArray[0].CoE.SdoInfo != null)
                            {
                                foreach (SdoInfoValue value in tp.MailboxArray[0].CoE.SdoInfo.Items)
                                {
                                    foreach (SdoInfoObject obj in value.Objs)
                                    {
                                        if (Convert.ToInt32(obj.Index.Data, 16) == index)
                                        {
                                            foreach (SdoSubObject subObj in obj.SubItems)
                                            {
                                                if (Convert.ToInt32(subObj.SubIndex, 16) == subIndex)
                                                {
                                                    PDOObjItem item = new PDOObjItem();
                                                    item.Index = Convert.ToInt32(obj.Index.Data, 16);
                                                    item.SubIndex = Convert.ToInt32(subObj.SubIndex, 16);
                                                    item.Name = subObj.Name;
                                                    item.BitLen = Convert.ToInt32(subObj.BitSize);
                                                    return item;
                                                }

                                            }
                                            // Only the first object with a matching index is
                                            // searched. A later duplicate index is never reached.
                                            break;
                                        }
                                    }                                   
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The copy keeps the file name and device index but takes a fresh NodeID of index + 1.
        /// Slot, PDOs and SDOs are not copied.
        /// </summary>
        public override EtherCatDev CreateInstance()
        {
            EtherCatSlave slave = new EtherCatSlave(m_EsiFileName, m_DevIndex);
            return slave;
        }

        /// <summary>
        /// When the slot has no device type in the description file, only a title is drawn. Throws
        /// if no description file is loaded.
        /// </summary>
        public override void Draw(Graphics gp)
        {
            int left = 5;
            DeviceType den;
            if (m_SlotID < m_EsiFile.TheDevices.Length)
            {
                den = m_EsiFile.TheDevices[m_SlotID];
            }
            else
            {
                den = null;
            }
            if (den == null)
            {
                // Text is placed vertically from Top: 12 + (Top - 15) / 2.
                gp.DrawString("辅助电源模块", EtherCatPara.font_slave_title, Brushes.Black, this.Left + left, 12 + (this.Top-5-10)/2 );
            }
            else
            {
                left = 5;
                string str;
                str = "";
                if (den.Type[0].SmSyncManType != null)///SmSyncManType类取代了SmType类
                {
                    foreach (SmSyncManType t in den.Type[0].SmSyncManType)
                    {
                        if (t.Attributes["m_strSMName"] == "Outputs"
                         || t.Attributes["m_strSMName"] == "Inputs" ) 
                        {
                            if (t.Attributes["ControlByte"] != null)
                            {
                                // The ControlByte is parsed as hex; 0x64 and 0x20 are the only
                                // values that add a label.
                                if (Convert.ToInt32(t.Attributes["ControlByte"], 16) == 0x64)
                                    str += "1601h : \r\n";
                                else if(Convert.ToInt32(t.Attributes["ControlByte"], 16)==0x20)
                                    str += "1A01h : \r\n";
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// One name per device type, in file order, so an array position equals a SlotID. Returns
        /// null when no description file is loaded.
        /// </summary>
        public String[] ParseSlotNames()
        {
            if (m_EsiFile != null)
            {
                List<String> slotNames = new List<String>();
                for (int i = 0; m_EsiFile.TheDevices != null && i < m_EsiFile.TheDevices.Length; i++)
                {
                    DeviceType t = m_EsiFile.TheDevices[i];
                    slotNames.Add(t.Name[EsiTool.FirstItem].Data);
                }
                return slotNames.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Lets the user pick a device name from the owner's node list. Returns false on cancel or
        /// when the list is empty. Throws if Owner is not an EtherCAT.
        /// </summary>
        public override bool OnProperty()
        {
            Form1 mainFrom = MainTable.MainForm;
            EtherCAT cat = this.Owner as EtherCAT;
            String[] nodeName = cat.ParseNodeNames();
            if (nodeName != null && nodeName.Length > 0)
            {

                NameDevDlg dlg = new NameDevDlg();
                dlg.NameList = nodeName;
                dlg.SelectedName = Name;
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                if (nodeName != null)
                {
                    for (int j = 0; j < nodeName.Length; ++j)
                    {
                        if (dlg.SelectedName == nodeName[j])
                        {
                            this.Name = dlg.SelectedName;
                            // This assumes that node names and the main form's Devices share the
                            // same order, so position j in one matches position j in the other.
                            this.EsiFileName = mainFrom.m_EtherCATDevice.Devices[j].m_EsiFileName;
                            return true;
                        }
                    }
                }
                // A name that is not in the list is still reported as accepted, but Name is left
                // unchanged.
                return true;
            }
            return false;
        }
    }
}
