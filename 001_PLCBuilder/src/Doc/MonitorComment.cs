/*
 * Pairs a monitor register type and a display format with a user comment and formats them as one
 * label.
 */
namespace PLCBuilder.Doc
{
    /// <summary>
    /// 监控类型
    /// </summary>
    public class MonitorComment
    {
        /// <summary>
        /// 监控寄存器类型
        /// </summary>
        public MonitorType Type;

        /// <summary>
        /// 显示格式
        /// </summary>
        public MonitorFormat Format;

        /// <summary>
        /// 用户注视
        /// </summary>
        public string Comments;

        public MonitorComment(MonitorType type,
            MonitorFormat format,
            string comment)
        {
            Type = type;
            Format = format;
            Comments = comment;
        }
        public override string ToString()
        {

            // Bit gives "<Type>.Bit <comment>" and Value gives "<Type>.Value <comment>", with the
            // type written by its enum name. Any other format returns an empty string.
            switch (Format)
            {
                case MonitorFormat.Bit:
                    return Type.ToString() + "." + (Format == MonitorFormat.Bit ? "Bit" : "Value") + " " + this.Comments;


                case MonitorFormat.Value:
                    return Type.ToString()+ "." + (Format == MonitorFormat.Bit ? "Bit" : "Value") + " "  + Comments;

                default:
                    return "";
            }
        }
    }
}
