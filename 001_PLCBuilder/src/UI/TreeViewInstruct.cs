/*
 * Tree nodes for instruction help. A group node builds its whole subtree when constructed: it
 * recurses into sub-groups and adds a leaf for each instruction. Every node keeps its InstructHelp
 * in Tag. Leaf captions are InsName and MenuText joined by a space.
 */
using System.Windows.Forms;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 指令帮助树的分组节点，子节点为分组下的指令（或子分组）
    /// </summary>
    public class TreeViewInstructGroup : TreeNode
    {
        public TreeViewInstructGroup(InstructHelp group)
            : base(group.MenuText)
        {
            this.Tag = group;
            // A group with a null list stays an empty node.
            if (group.InstructList == null)
                return;
            foreach (InstructHelp help in group.InstructList)
            {
                if (help.IsGroup)
                    this.Nodes.Add(new TreeViewInstructGroup(help));
                else
                    this.Nodes.Add(new TreeViewInstructFunc(help));
            }
        }
    }

    /// <summary>
    /// 指令帮助树的指令节点，Tag为其InstructHelp
    /// </summary>
    public class TreeViewInstructFunc : TreeNode
    {
        public TreeViewInstructFunc(InstructHelp help)
            : base(help.InsName + " " + help.MenuText)
        {
            this.Tag = help;
        }
    }

    /// <summary>
    /// 梯形图指令面板中的指令节点，Tag为其InstructHelp
    /// </summary>
    public class TreeViewLadderHelp : TreeNode
    {
        public TreeViewLadderHelp(InstructHelp help)
            : base(help.InsName + " " + help.MenuText)
        {
            this.Tag = help;
        }
    }
}
