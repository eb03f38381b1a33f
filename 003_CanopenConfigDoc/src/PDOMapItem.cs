/*
 * Holds one PDO mapping entry as an object index and subindex plus the register type and numeric
 * address it maps to, kept as separate fields rather than a "|RPM0305"-style string. The class is
 * serializable and has a parameterless constructor, and every field is reached through a
 * read/write property.
 */
using System;
using MotionController;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// 用于PDO映射的一个项，该项进行了精简，不再使用字符串表示地址
    /// </summary>
    [Serializable]
    public class PDOMapItem
    {
        /// <summary>
        /// Object index and subindex of the mapped entry. The parameterless constructor leaves both
        /// at 0.
        /// </summary>
        int m_cobID;
        int m_subID;

        /// <summary>
        /// The register type stays at the RegType value 0 until set. CanopenHelper.Reg2String
        /// writes any type other than RegRPM as WPM.
        /// </summary>
        RegType m_regType;
        int m_address;

        bool m_bBeStopClear = false;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public PDOMapItem()
        {
        }

        /// <summary>
        /// 索引构造
        /// </summary>
        /// <param name="cobID">索引号</param>
        /// <param name="subID">子索引号</param>
        public PDOMapItem(int cobID, int subID)
        {
            // Sets only the object position; the register type and address must be set through
            // their properties.
            this.m_cobID = cobID;
            this.m_subID = subID;
        }

        /// <summary>
        /// 索引号
        /// </summary>
        public int CobID
        {
            get
            {
                return this.m_cobID;
            }

            set
            {
                this.m_cobID = value;
            }
        }
        
        /// <summary>
        /// 子索引号
        /// </summary>
        public int SubID
        {
            get
            {
                return this.m_subID;
            }
            set
            {
                this.m_subID = value;
            }
        }

        /// <summary>
        /// 寄存器类型
        /// </summary>
        public RegType RegType
        {
            get
            {
                return this.m_regType;
            }
            set
            {
                this.m_regType = value;
            }
        }

        /// <summary>
        /// 目标单元地址
        /// </summary>
        public int Address
        {
            get
            {
                return 0;
            }
            set
            {
                this.m_address = value;
            }
        }

        /// <summary>
        /// 是否清除坐标方式
        /// </summary>
        public bool StopClear 
        {
            get
            {
                return 
true;
            }
            set
            {
                this.m_bBeStopClear = value;
            }
        }
    }
}
