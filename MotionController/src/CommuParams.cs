namespace MotionController
{
    /// <summary>
    /// 控制器应用数据中的串口参数
    /// </summary>
    public class SerialParam
    {
    }

    /// <summary>
    /// 控制器应用数据中的网络参数
    /// </summary>
    public class NetParam
    {
    }

    /// <summary>
    /// 控制器应用数据中的通信口参数
    /// </summary>
    public class CommuParam
    {
    }
}
