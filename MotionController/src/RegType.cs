namespace MotionController
{
    /// <summary>
    /// 寄存器（软元件）类型。
    /// The value is written into one byte by the callers (ParamData.RegAdd puts it in the top 8
    /// bits, ReportAlarmData.WriteReg sets bit 7 on it), so every member stays below 128.
    /// RegMapping reads the families Word0..Word3999, DWord0..DWord1999, VariableW..VariableW511
    /// and VariableD..VariableD255 as ranges, so each family's members stand together.
    /// </summary>
    public enum RegType
    {
        None = 0,

        // 软元件
        X,      //输入继电器
        Y,      //输出继电器
        M,      //辅助继电器
        SM,     //特殊辅助继电器
        T,      //定时器
        C,      //计数器
        D,      //数据寄存器
        SD,     //特殊数据寄存器
        R,      //文件寄存器
        U,      //模块寄存器
        B,      //位
        Flag,   //标志

        // 引脚及逻辑位
        InputPin,
        OutputPin,
        DIPin,
        DOPin,
        LogicIn,
        LogicOut,
        OutputIO,

        // 轴映射区
        InputStart,
        OutputStart,
        InputAxis,
        OutputAxis,
        InputIntervalPos,
        OutputIntervalPos,
        InputAxisStatus,
        OutputAxisStatus,
        InputAct,
        OutputAct,
        InputHighReg,
        OutputHighReg,
        InputExtraReg,
        OutputExtraReg,

        // 运动控制参数
        AxisState,
        EncPos,
        Compensation,
        Param,
        TableParam,
        CMLink,

        // 数据类型
        Float,
        Long,
        Short,
        String,
        StationNo,
        Variable,

        // 字寄存器区
        Word0,
        Word3999,
        // 双字寄存器区
        DWord0,
        DWord1999,
        // 字变量区
        VariableW,
        VariableW511,
        // 双字变量区
        VariableD,
        VariableD255,

        // 参数读写寄存器（CANopen PDO映射 "|RPM"/"|WPM"）
        RegRPM,
        RegWPM,
    }
}
