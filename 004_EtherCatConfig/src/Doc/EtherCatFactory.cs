/*
 * A single shared factory that remembers which device was chosen for a pending drag-create.
 * PrepareCreateDev stores that device, and IsPrepareCreate reports whether one is stored.
 */
namespace EtherCatConfig.Doc
{
    /// <summary>
    /// 拖拽工厂
    /// </summary>
    public class EtherCatFactory
    {
        private static EtherCatFactory s_instance = null;
        public static EtherCatFactory Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new EtherCatFactory();
                }
                return s_instance;
            }
        }
        /// <summary>
        /// The private constructor leaves Instance as the only way to obtain the factory.
        /// </summary>
        private EtherCatFactory() { }
        EtherCatDev m_prepareCloneDev = null;
        public bool IsPrepareCreate
        {
            get { return m_prepareCloneDev != null; }
        }
        public void PrepareCreateDev(EtherCatDev dev)
        {
            // Stores the given reference itself; passing null clears it and makes IsPrepareCreate
            // false.
            m_prepareCloneDev = dev;
        }
        /// <summary>
        /// 获取拖拽工具
        /// </summary>
        /// <returns></returns>
        public MouseOpeTool.PelroLin.TrackerTool.TrackerRect GetTrackerTool()
        {
            return null;
        }
        /// <summary>
        /// 开始拖拽
        /// </summary>
        /// <returns></returns>
        public EtherCatDev CreateDevice()
        {
            return null;
        }
    }
}
