using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CanopenConfig.Doc
{
    #region 映射对象
    /// <summary>
    /// Marked Serializable, so binary serialization stores every instance field by name, including
    /// the compiler-generated backing fields of the auto-properties; renaming or removing a field
    /// changes the stored form.
    /// </summary>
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
        public List<PDOMapItem> Items { get; set; }


        #endregion
        public PDOItem()
        { }
        public PDOItem(int id)
        { }

        private PDOMapItem AddPDOMapItem(CanopenSlave c, int o, int s, MotionController.RegType r, int l)
        {
            // The slave c must not be null, since its SdoParent is dereferenced; the lookup uses
            // the object index o and subindex s.
            SDOItem sdo = c.SdoParent.FindItem(o, s);
            return null;
        }

        //添加默认映射
        public bool AddDefaultPDOMaping(CanopenSlave slave, ref int add)
        {
            
            return true;
        }

        public bool Copy(PDOItem src)
        {
            return true;
        }

        public PDOMapItem AddPDOMapItem(CanopenSlave slave, int cobID, int subID, ref bool added)
        {
            return null;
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
            // Any Index below 4, including negative values, yields an empty description before any
            // type text is built.
            if (this.Index < 4)
                return "";
            
            string stype = "";
 
            return stype;
        }
    }

    #endregion
    #region 映射对象
    /// <summary>
    /// Serializable like PDOItem, so field names here are part of the stored form too.
    /// </summary>
    [Serializable]
    public class SDOConfigItem
    {
        int cobID = 0;
        int subID = 0;
        string cfgValue = "";
        /// <summary>
        /// CobID, SubID and CfgValue are auto-properties with their own storage, separate from the
        /// private fields above.
        /// </summary>
        public int CobID { get; set; }
        public int SubID { get; set; }
        public string CfgValue { get; set; }
        public SDOConfigItem()
        { }
        public SDOConfigItem(int cob, int sub, int len, String val)
        {
            this.cobID = cob;
            this.subID = sub;
            this.cfgValue = val;
        }
    }
    #endregion

}
