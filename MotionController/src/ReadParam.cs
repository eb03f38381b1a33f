namespace MotionController
{
    /// <summary>
    /// 一次静态监控读取
    /// </summary>
    public class ReadParam
    {
    }

    /// <summary>
    /// 一次动态（偏移）监控读取
    /// </summary>
    public class ShiftReadParam
    {
    }
}
