using System.Collections.Generic;

namespace PLCBuilder.Doc.Data
{
    /// <summary>
    /// The texts of a check result as the error pane shows them; properties only, so the struct
    /// keeps the layout the native GetLastErr fills.
    /// </summary>
    public partial struct ErrMsg
    {
        static readonly Dictionary<ErrCode, string> cnTexts = new Dictionary<ErrCode, string>
        {
            { ErrCode.Err_None, "无错误" },
            { ErrCode.Err_WithUnwantedUpLine, "有不应存在的上连线" },
            { ErrCode.Err_WithUnwantedDownLine, "有不应存在的下连线" },
            { ErrCode.Err_NotConnectWithLeftMasterLine, "不与左母线相连" },
            { ErrCode.Err_NotConnectWithRightMasterLine, "不与右母线相接" },
            { ErrCode.Err_NodeErr, "节点逻辑定义错误" },
            { ErrCode.Err_NotConnectWithPrevious, "节点与前未接通（建议插入横线）" },
            { ErrCode.Err_NotConnectWithNext, "节点与后未接通（建议插入横线）" },
            { ErrCode.Err_LackCondition, "超动作缺触发信号" },
            { ErrCode.Err_MC_Over, "节点中多针指令超过48条" },
            { ErrCode.Err_VerticalLineInCompareNode, "比较节点有垂直连线" },
            { ErrCode.Err_LeftNotConnect, "左母线未接通（建议插入横线）" },
            { ErrCode.Err_RightNotConnect, "右母线未接通（建议插入横线）" },
            { ErrCode.Err_LeftMidNotConnect, "左母线中部未接通（建议插入横线）" },
            { ErrCode.Err_LeftBottomNotConnect, "左母线底部【绘图在上方】未接通（建议插入横线）" },
            { ErrCode.Err_SelfConnect, "节点下方竖线连接自己（死循环）" },
            { ErrCode.Err_FlowPending, "多个节点相连线，根据节点相连判断出存在二义性流向、逻辑不清" },
            { ErrCode.Err_FlowCanNotSure, "多个节点相连线，根据节点相连判断出不能确定流向的错误" },
            { ErrCode.Err_Top2NodeNotComplete, "上面第2行的节点组合不完整（建议补齐上面所有连线）" },
            { ErrCode.Err_Top3NodeNotComplete, "上面第3行的节点组合不完整（建议补齐上面所有连线）" },
            { ErrCode.Err_MidShouldNotAppear, "中（竖）不应存在" },
            { ErrCode.Err_BottomShouldNotAppear, "下（条件）不应存在" },
            { ErrCode.Err_FrameShouldNotAppear, "上方框不应存在" },
            { ErrCode.Err_LeftIsML, "左侧为双母线" },
            { ErrCode.Err_LeftMidIsML, "左侧中部为母线" },
            { ErrCode.Err_LeftBottomIsML, "左侧底部为母线" },
            { ErrCode.Err_NodeAlone, "节点单独输出" },
            { ErrCode.Err_LinkLogicError, "连线逻辑不合法（建议自动调整连线）" },
        };

        /// <summary>
        /// English text: the error code's name.
        /// </summary>
        public string EngMsg
        {
            get { return err.ToString(); }
        }

        /// <summary>
        /// Chinese text of the error code; a code without one shows its name.
        /// </summary>
        public string CnMsg
        {
            get
            {
                string s;
                return cnTexts.TryGetValue(err, out s) ? s : err.ToString();
            }
        }
    }
}
