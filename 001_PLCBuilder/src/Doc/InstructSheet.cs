/*
 * Keeps function-instruction text by key in a Hashtable and appears in the project tree as an
 * instruction-sheet node.
 */
using System.Collections;
using PLCBuilder.Doc.Data;
using WeifenLuo.WinFormsUI.Docking;
namespace PLCBuilder.Doc
{
    public class InstructSheet : IEditNode
    {

        /// <summary>
        /// 指令串集合
        /// </summary>
        Hashtable instructs;

        public InstructSheet()
        {
            instructs = new Hashtable();
        }

        /// <summary>
        /// 添加功能指令
        /// </summary>
        /// <param name="key"></param>
        /// <param name="ins"></param>
        /// <returns></returns>
        public bool Add(string key, string ins)
        {
            // The first text added under a key wins, and a repeat returns false and leaves it
            // unchanged. A null key makes the Hashtable throw ArgumentNullException.
            if (instructs.Contains(key))
                return false;

            instructs.Add(key, ins);

            return true;
        }

        public DockContent GetEditForm()
        {
            return null;
        }

        public string ShowName
        {
            get;
            set;
        }

        public NodeImageIndex ImageIndex
        {
            get
            {
                return NodeImageIndex.Instruct_Sheet;
            }
        }
    }
}
