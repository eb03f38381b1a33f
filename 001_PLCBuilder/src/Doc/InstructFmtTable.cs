using System.Collections.Generic;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 指令格式表：指令名对应的指令格式
    /// </summary>
    public class InstructFmtTable : Dictionary<string, InstructFormat>
    {
    }

    /// <summary>
    /// 指令管理类
    /// </summary>
    public class InstructFactory
    {
    }
}
