/*
 * Models CANopen PDO entries and single SDO configuration values. A PDOItem's Index is used as the
 * object index of its mapping parameter in the slave's EDS. AddDefaultPDOMapping reads that
 * parameter's default values and passes each nonzero entry to the public AddPDOMapItem.
 * AddPDOMapItem appends to Items only the objects that the EDS marks as PDO-mappable.
 * SDOConfigItem pairs an object index and subindex with a value kept as text.
 */
using System;
using System.Collections.Generic;

namespace CanopenConfig.Doc
{
    #region 映射对象
    [Serializable]
    public class PDOItem
    {
        #region 变量定义
        bool bIsEnable = false;

        int nIndex = 0;
        uint uEventTimer = 0;
        uint uHibitTimer = 0;

        uint nTransType = 0;

        string sDescript = "";


        public bool IsEnable { get; set; }
        public int Index { get; set; }
        /// <summary>
        /// 事件定时器
        /// </summary>
        public uint EventTimer { set; get; }
        /// <summary>
        /// 禁止定时器
        /// </summary>
        public uint HibitTimer { set; get; }
        /// <summary>
        /// 传输类型
        /// </summary>
        public uint TransType { set; get; }

        List<PDOMapItem> lstItem = new List<PDOMapItem>();
        /// <summary>
        /// Both constructors point Items at lstItem, so it starts empty but not null and
        /// AddPDOMapItem can append to it directly. Assigning the setter replaces that list.
        /// </summary>
        public List<PDOMapItem> Items { get; set; }


        #endregion
        public PDOItem()
        { Items = lstItem; }
        public PDOItem(int id)
        { Index = id; Items = lstItem; }

        private PDOMapItem AddPDOMapItem(CanopenSlave slave, int cobID, int subID, MotionController.RegType regType, int l)
        {
            // The slave must not be null, since its SdoParent is dereferenced; the lookup uses
            // the object index cobID and subindex subID.
            slave.SdoParent.FindItem(cobID, subID);
            return null;
        }

        //添加默认映射
        public bool AddDefaultPDOMapping(CanopenSlave slave, ref int add)
        {
            //映射参数:子索引0为映射数量,子索引1..n为0xIIIISSLL(索引,子索引,位长度)
            uint count = slave.ReadEdsDefValue(this.Index, 0);
            // Subindex 0 gives the count, so entries 1 through count are read. A count of 0 skips
            // the loop.
            for (int s = 1; s <= count; s++)
            {
                uint map = slave.ReadEdsDefValue(this.Index, s);
                // A zero entry is an unused mapping slot.
                if (map == 0) continue;
                bool added = false;
                // For example, 0x60400010 yields index 0x6040 and subindex 0x00. The low byte, a
                // length of 16 bits, is not passed on. Because added is reset on each pass, add
                // grows only by the entries actually appended.
                AddPDOMapItem(slave, (int)(map >> 16), (int)((map >> 8) & 0xFF), ref added);
                if (added) add++;
            }
            // The result is true even when nothing was appended. The count comes back through add,
            // which is incremented rather than reset, so the caller's running total carries on.
            return true;
        }

        public bool Copy(PDOItem src)
        {
            return true;
        }

        /// <summary>
        /// Returns null and leaves added untouched when the slave has no EDS, the entry is missing,
        /// or it is not mappable. An entry that is already in Items is appended again.
        /// </summary>
        public PDOMapItem AddPDOMapItem(CanopenSlave slave, int cobID, int subID, ref bool added)
        {
            //只有EDS中可映射的对象才能加入
            CanopenObjItem item = slave.EdsFile == null ? null : slave.EdsFile.GetItem(cobID, subID);
            if (item == null || !item.PDOMapping)
                return null;

            PDOMapItem map = new PDOMapItem(cobID, subID);
            Items.Add(map);
            added = true;
            return map;
        }

        public int GetCobID(CanopenSlave slave)
        {
            return 0;
        }
        public MapRT GetRT(CanopenSlave slave)
        {

            return MapRT.rtUnknown;
        }
        public int GetDataLen(CanopenSlave slave)
        {
            return 0;        
        }
        public string GetPDOTransType(CanopenSlave slave)
        {

            return "";

        }
        public string GetPDODescript(CanopenSlave slave)
        {
            if (this.Index < 4)
                return "";
            
            return "";
        }
    }

    #endregion
    #region 映射对象
    /// <summary>
    /// The value is held as a string, so a caller must convert it.
    /// </summary>
    [Serializable]
    public class SDOConfigItem
    {
        int cobID = 0;
        int subID = 0;
        string cfgValue = "";
        public int CobID { get; set; }
        public int SubID { get; set; }
        public string CfgValue { get; set; }
        public SDOConfigItem()
        { }
        public SDOConfigItem(int cob, int sub, int len, String val)
        {
            this.CobID = cob;
            this.SubID = sub;
            this.CfgValue = val;
        }
    }
    #endregion

}
