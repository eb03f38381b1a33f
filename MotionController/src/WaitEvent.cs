namespace MotionController
{
    /// <summary>
    /// 等待控制器应答的事件（读PLC属性时传入）
    /// </summary>
    public class WaitEvent
    {
    }
}
