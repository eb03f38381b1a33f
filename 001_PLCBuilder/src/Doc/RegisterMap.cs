using System;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 数据类型；其值是 ProjectDocument.DataTypeTexts 的下标
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// Values index ProjectDocument.DataTypeTexts, so the order must match that array: X is 0,
        /// NotUse is 14.
        /// </summary>
        X,      //输入
        Y,      //输出
        M,      //辅助继电器
        MP,     //M属性
        T,      //定时器
        C,      //计数器
        D,      //数据寄存器
        R,      //文件寄存器
        W,      //16位字
        DW,     //32位寄存器
        MW,     //32位位组
        RW,     //32位常数
        FW,     //浮点
        SW,     //字符串
        NotUse, //不使用
    }

    /// <summary>
    /// 寄存器映射的一项：名称及其数据类型
    /// </summary>
    [Serializable]
    public class RegisterMap
    {
        public RegisterMap()
        {
        }

        public RegisterMap(string name, DataType type)
        {
            this.Name = name;
            this.Type = type;
        }

        public string Name { get; set; }

        public DataType Type { get; set; }
    }
}
