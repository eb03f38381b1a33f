/*
 * Names a high-speed count interrupt program from its interrupt source, and opens its property
 * dialog.
 */
using System;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class HighCountInterNode : InterNode
    {
        public HighCountInterNode()
        {
            
        }

        public HighCountInterNode(InterSource interSource):base(interSource)
        {
            
        }

        /// <summary>
        /// A source whose text is "S" gives "S[HighCountInter]".
        /// </summary>
        public static string GetInterShowName(InterSource interID)
        {
            return interID.ToString()+"[HighCountInter]";
        }

        public override string ShowName
        {
            get
            {
                return GetInterShowName(InterID);
            }
        }

        public override NodeImageIndex ImageIndex
        {
            get
            {
                return NodeImageIndex.high_ladder;
            }
        }

        /// <summary>
        /// Uses the same name as ShowName, so both follow InterID.
        /// </summary>
        public override string FuncName
        {
            get
            {
                return GetInterShowName(InterID);
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK.
        /// </summary>
        public override bool OnProperty()
        {
            using (PLCBuilder.UI.HighCountInterForm form = new PLCBuilder.UI.HighCountInterForm(this))
            {
                return form.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            }
        }
    }
}
