namespace PLCBuilder
{
    /// <summary>
    /// 项目的公共常量与操作
    /// </summary>
    public class ProjectCorePackage
    {
        /// <summary>
        /// Modbus RTU配置串的分隔符：在模块配置中键入时填入整个格式模板
        /// </summary>
        public const char MODBUSRTU_SEPARATOR = ';';
    }
}
