// EtherCatSlave members written against another version's ESI model (TheDevices, TheMappings,
// DeviceType.Type[0].SmSyncManType/PdoExtendType, MailboxArray..SdoInfo, EsiTool) and its
// UI (Form1, MainTable, EtherCAT, NameDevDlg). None of those types exists in this program and
// nothing calls these members, so this file stays out of the build (EtherCatConfig.csproj);
// EtherCATSlave.cs holds the members the build needs, reading the ETG EtherCATInfo model.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace EtherCatConfig.Doc
{
    public partial class EtherCatSlave
    {
        /// <summary>
        /// Returns the m_nPDOIndexIncrement attribute of the first PDO extension entry of the
        /// slot's device, parsed in base 16, so "10" yields 16. With no description file, or no
        /// extension entries, the default step of 2 is used.
        /// </summary>
        public int getSlotPDOIncrement()
        {
            if (m_EsiFile != null)
            {
                if (m_EsiFile.TheDevices[m_SlotID].Type[0].PdoExtendType.Length > 0)
                {
                    return Convert.ToInt32(m_EsiFile.TheDevices[m_SlotID].Type[0].PdoExtendType[0].Attributes["m_nPDOIndexIncrement"], 16);
                }
            }
            return 2;
        }
        /// <summary>
        /// Walks the mappings in order. For each mapping with a group at this slot's position, it
        /// resolves that group's device by name and returns the StartAddress of the device's first
        /// sync manager named Outputs or Inputs. The first match over all mappings wins, and 0
        /// comes back when there is none or no description file is loaded.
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
                        tp=m_EsiFile.TheDeviceWithName(devName);
                        if (tp.Type[0].SmSyncManType.Length > 0)
                        {
                            foreach (SmSyncManType t in tp.Type[0].SmSyncManType)
                            {
                                // The names are compared exactly, case included. A StartAddress of
                                // "1100" is read as hexadecimal and returns 4352.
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
        /// Appends the number to the text only when it indexes an existing device: ("Slot", 2)
        /// gives "Slot2" with three devices and just "Slot" with two.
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
        /// Looks up an object entry in the CoE SDO information of the slot's device. Index and
        /// subindex strings are parsed as hexadecimal and compared with the arguments, and the
        /// match is copied into a new PDOObjItem. Null comes back when no description file is
        /// loaded, the slot has no device, any of the mailbox, CoE or SDO info levels is null, or
        /// nothing matches.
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
                                                    // BitSize is read in base 10, unlike the hexadecimal
                                                    // index fields, so Index "6000", SubIndex "01" and
                                                    // BitSize "16" give 24576, 1 and 16.
                                                    item.BitLen = Convert.ToInt32(subObj.BitSize);
                                                    return item;
                                                }

                                            }
                                            // Only the first object with the requested index in
                                            // each SDO info group is searched. If its subitems
                                            // lack the subindex, the search moves on to the next
                                            // group.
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
        /// When the slot has no device type in the description file, only a title is drawn, else
        /// the PDO labels of its sync managers. Throws if no description file is loaded.
        /// </summary>
        public override void Draw(Graphics gp)
        {
            // Text goes 5 pixels in from Left, at 12 + (Top - 15) / 2 in integer arithmetic, so
            // Top = 35 places it at y = 22.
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
                        // Each Outputs or Inputs sync manager adds one line: a ControlByte of 0x64
                        // adds the 1601h label and 0x20 adds the 1A01h label. Any other value, or
                        // a null ControlByte, adds nothing.
                        if (t.Attributes["m_strSMName"] == "Outputs"
                         || t.Attributes["m_strSMName"] == "Inputs" ) 
                        {
                            if (t.Attributes["ControlByte"] != null)
                            {
                                if (Convert.ToInt32(t.Attributes["ControlByte"], 16) == 0x64)
                                    str += "1601h : \r\n";
                                else if(Convert.ToInt32(t.Attributes["ControlByte"], 16)==0x20)
                                    str += "1A01h : \r\n";
                            }
                        }

                    }
                }
                // All collected labels are drawn as one string, one per line. With no matching
                // sync manager an empty string is drawn.
                gp.DrawString(str, EtherCatPara.font_slave_title, Brushes.Black, this.Left + left, 12 + (this.Top-5-10)/2 );
            }
        }

        /// <summary>
        /// Returns the first name of each device in description-file order, so position i in the
        /// array names the device used for slot i. It returns an empty array when the device list
        /// is null, and null when no description file is loaded.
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
        /// Offers the owner's node names in a dialog with the current name preselected. Cancel
        /// returns false with the slave unchanged, and an empty or null name list returns false
        /// without showing the dialog.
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
                    // The position of the chosen name also indexes the main form's device list, so
                    // the names must come in the same order as those devices. When no name
                    // matches, true is still returned with nothing changed.
                    for (int j = 0; j < nodeName.Length; ++j)
                    {
                        if (dlg.SelectedName == nodeName[j])
                        {
                            this.Name = dlg.SelectedName;
                            this.EsiFileName = mainFrom.m_EtherCATDevice.Devices[j].m_EsiFileName;
                            return true;
                        }
                    }
                }
                return true;
            }
            return false;
        }
    }
}
