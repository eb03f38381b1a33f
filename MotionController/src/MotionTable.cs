namespace MotionController
{
    /// <summary>
    /// 控制器表：当前选中的控制器（未选时为 null）。
    /// </summary>
    public class MotionTable
    {
        private static readonly MotionTable instance = new MotionTable();
        private MotionDevice selApp;

        public static MotionTable Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 选中的控制器
        /// </summary>
        public MotionDevice SelApp
        {
            get { return selApp; }
            set { selApp = value; }
        }
    }
}
