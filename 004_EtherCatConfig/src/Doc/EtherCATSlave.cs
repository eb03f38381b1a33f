using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EtherCatConfig.Doc
{
    /// <summary>
    /// A slave on the fieldbus, built from one device description file; SlotID picks which device
    /// type in that file this slave uses.
    /// </summary>
    public partial class EtherCatSlave : EtherCatDev
    {
        /// <summary>
        /// Bounds for NodeID; the constructor sets NodeID to devIndex + 1 and does not check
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
            set { m_EsiFileName = value; m_EsiFile = EsiUtilities.LoadEsiByName(value); }
        }

        /// <summary>
        /// Skipped by XML serialization; loaded from the local ESI folder when EsiFileName is set.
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
        public List<PDOMaps> RPDOs
        {
            get { return m_RPDOs; }
            set { m_RPDOs = value; }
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
        /// Returns the device entry whose type name matches Name. It returns null when there is no
        /// description file or no name matches.
        /// </summary>
        public EtherCATInfoDescriptionsDevice CurEtherCATDevice()
        {
            if (m_EsiFile != null)
            {
                if (m_EsiFile.Descriptions != null && m_EsiFile.Descriptions.Devices != null)
                {
                    for (int i = 0; i < m_EsiFile.Descriptions.Devices.Length; i++)
                    {
                        if (m_EsiFile.Descriptions.Devices[i].Type.Value == this.Name)
                        {
                            return m_EsiFile.Descriptions.Devices[i];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up the PDO entry index:subIndex among the RxPdo/TxPdo entries of the current
        /// device (EtherCatHelper.InfoPDOItems). It returns null when there is no device or no
        /// match. (The version reading the other ESI model is in EtherCATSlave.TheDevices.cs.)
        /// </summary>
        public PDOObjItem FindPDOObjItem(int index, int subIndex)
        {
            EtherCATInfoDescriptionsDevice device = CurEtherCATDevice();
            if (device != null)
            {
                foreach (PDOObjItem item in EtherCatHelper.Instance.InfoPDOItems(device))
                {
                    if (item.Index == index && item.SubIndex == subIndex)
                        return item;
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
            return new EtherCatSlave(m_EsiFileName, m_DevIndex);
        }

        /// <summary>
        /// The drawing and the property dialog of the other ESI model are in
        /// EtherCATSlave.TheDevices.cs (out of the build).
        /// </summary>
        public override void Draw(Graphics gp)
        {
        }

        public override bool OnProperty()
        {
            return false;
        }

    }
}
