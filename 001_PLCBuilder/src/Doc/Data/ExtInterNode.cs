/*
 * Names an extended interrupt program from its interrupt source and extended type, and opens its
 * property dialog.
 */
using System;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class ExtInterNode : InterNode
    {
        /// <summary>
        /// A node created with the default constructor has type PLCopen03.
        /// </summary>
        public ExtInterNode()
        {
            ExtInterType = ExtInterType.PLCopen03;
        }
        public ExtInterNode(InterSource interSource,ExtInterType extType):base(interSource)
        {
            ExtInterType = extType;
        }

        //扩展中断类型
        public ExtInterType ExtInterType { get; set; }

        public override NodeImageIndex ImageIndex
        {
            get
            {
                return NodeImageIndex.Inter_ladder;
            }
        }

        /// <summary>
        /// With a source whose text is "S", BaseTimer gives "S[ExtInter]" and any other type T
        /// gives "T_S[ExtInter]".
        /// </summary>
        public static string GetExtInterName(InterSource interID, ExtInterType interType)
        {
            string name = interID.ToString();

            if(interType != ExtInterType.BaseTimer)
            {
                name = interType + "_" + name;
            }

            return name + "[ExtInter]";
        }
        

        public override string ShowName
        {
            get
            {
                return GetExtInterName(InterID,ExtInterType);
            }
        }

        /// <summary>
        /// Shares its text with ShowName, so the displayed name and the function name always match
        /// and change together with InterID or ExtInterType.
        /// </summary>
        public override string FuncName
        {
            get
            {
                return GetExtInterName(InterID, ExtInterType);
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK.
        /// </summary>
        public override bool OnProperty()
        {
            using (PLCBuilder.UI.ExtInterForm form = new PLCBuilder.UI.ExtInterForm(this))
            {
                return form.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            }
        }
    }
}
