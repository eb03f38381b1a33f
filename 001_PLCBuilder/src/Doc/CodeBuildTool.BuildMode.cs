namespace PLCBuilder.Doc
{
    /// <summary>
    /// 编译工具：the build modes, which the download screen names while the rest of the tool
    /// (CodeBuildTool.cs) stays out of the build.
    /// </summary>
    public partial class CodeBuildTool
    {
        /// <summary>
        /// 编译模式
        /// </summary>
        public enum BuildMode
        {
            /// <summary>
            /// 在线方式,可调试
            /// </summary>
            Online,

            /// <summary>
            /// 离线方式,不可调试
            /// </summary>
            Offline,

            /// <summary>
            /// 库方式,用于离线方式的PLC程序转库.直接返回过程库名,由工具负责命名处理
            /// </summary>
            Library,
        }
    }
}
