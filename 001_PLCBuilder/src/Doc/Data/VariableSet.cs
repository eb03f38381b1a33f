/*
 * Keeps the variables of one variable area as an ordered list, setting the set as each variable's
 * owner when it is added and clearing the owner and the variable's record when it is removed.
 * GenerateCode walks that list in order and uses each variable's position as its memory offset.
 * For each variable it writes one entry to the variable file, and for variables flagged
 * ForceExecInit it also writes to PLC memory at that offset. CollectRegister passes one shared
 * UsedRegister through every variable so each can record the soft components it uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;


namespace PLCBuilder.Doc.Data
{
    /// <summary>
    /// 交量区
    /// </summary>
    [Serializable]
    public class VariableSet : NodeSet, IEditNode
    {
        public VariableSet()
        {
        }

        public VariableSet(string name)
        {
            // Going through ShowName makes Name and NameInCode start out equal to the given name.
            ShowName = name;
        }

        /// <summary>
        /// 代码中的名字
        /// </summary>
        public string NameInCode { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 变量加入本集合
        /// </summary>
        private void SetNode(BaseNode node)
        {
            node.OwnerNode = this;
        }

        /// <summary>
        /// 变量离开本集合，清除其记录
        /// </summary>
        private void ClearNode(BaseNode node)
        {
            node.ClearRecord();
        }

        /// <summary>
        /// 登记各变量使用的软元件
        /// </summary>
        public void CollectRegister(UsedRegister used)
        {
            // Every variable adds its entries to the same collector, so the caller gets the
            // combined usage of the whole set.
            foreach (Variable v in m_variables)
                v.CollectUsedSoft(used);
        }

        string m_name;
        /// <summary>
        /// 内存中完整名字，读程序时使用
        /// </summary>
        public string ShowName
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
                // Setting ShowName overwrites NameInCode and Name, so any different value for
                // those must be assigned after ShowName.
                NameInCode = value;
                Name = value;
            }
        }
        /// <summary>
        /// 交量
        /// </summary>
        List<Variable> m_variables = new List<Variable>();
        /// <summary>
        /// 交量
        /// </summary>
        public List<Variable> Variables
        {
            get
            {
                return m_variables;
            }
            set
            {
                // Replacing the list does not call SetNode, so variables in the new list keep
                // whatever OwnerNode they already had.
                m_variables = value;
            }
        }
        /// <summary>
        /// 获取索引为 <paramref name="index"/> 的交量
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns></returns>
        public Variable GetVariable(int index)
        {
            // The explicit bounds check makes callers get IndexOutOfRangeException with this
            // message instead of the list's own ArgumentOutOfRangeException.
            if (index < 0 || index >= m_variables.Count)
                throw new IndexOutOfRangeException("交量的索引无效。");
            return m_variables[index];
        }
        /// <summary>
        /// 按名字列出交量
        /// </summary>
        /// <param name="name">交量名</param>
        /// <param name="vars">交量</param>
        /// <returns>是否属于自动名字列表</returns>
        public bool GetVariableByName(string name, ref List<Variable> vars)
        {
            // Matching uses exact, case-sensitive string equality on Name, and gives an empty list
            // when no variable matches.
            vars = m_variables.Where(a => a.Name == name).ToList();
            return true;
        }

        /// <summary>
        /// 显示图标
        /// </summary>
        public virtual NodeImageIndex ImageIndex
        {
            get
            {
                return NodeImageIndex.variable;
            }
        }

        #region 便利函数
        /// <summary>
        /// 是否已存在变量
        /// </summary>
        /// <param name="varName">要检查的变量名</param>
        /// <returns>存在为 <c>true</c> 否则为 <c>false</c></returns>
        public bool ExistVariable(string varName)
        {
            // Only Name is compared; ShowName and NameInCode play no part here.
            return m_variables.Any(v => v.Name == varName);
        }
        /// <summary>
        /// 因为是变量列表，所以不支持命名
        /// </summary>
        /// <returns>空串</returns>
        public string GetDefaultVariableName()
        {
            return "";
        }
        #endregion
        #region 节点操作
        /// <summary>
        /// 增加一个变量
        /// </summary>
        /// <returns>一个新的交量程序，返回 <c>null</c> 表示出错</returns>
        public override BaseNode CreateChildProgram()
        {
            string name = this.GetDefaultVariableName();
            // 检查名字是否合法，创建程序
            if (this.ExistVariable(name))
            {
                // The default name is a constant, so once a variable with that name exists, every
                // later call returns null.
                return null;
            }

            BaseNode node = new Variable(name);
            Add(node);
            return node;
        }
        /// <summary>
        /// 在末尾添加结点
        /// </summary>
        /// <param name="node">结点</param>
        /// <returns>新结点的索引</returns>
        public override int Add(BaseNode node)
        {
            if (node == null)
                return -1;
            SetNode(node);
            // The cast throws InvalidCastException for a node that is not a Variable.
            m_variables.Add((Variable)node);
            node.OwnerNode = this;
            return m_variables.Count;
        }
        /// <summary>
        /// 删除变量
        /// </summary>
        /// <param name="node">一个变量</param>
        override public bool Remove(BaseNode node)
        {
            if (node == null)
                return false;
            // Only the first matching entry is found and removed; false means the node was not in
            // this set.
            int index = m_variables.IndexOf((Variable)node);
            if (index != -1)
            {
                m_variables.RemoveAt(index);
                // The owner link is cut first, and then the variable's record is cleared.
                node.OwnerNode = null;
                ClearNode(node);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 生成变量数据
        /// </summary>
        /// <param name="varStream">变量文件流</param>
        /// <returns>是否成功</returns>
        public bool GenerateCode( StreamWriter varStream )
        {
            // The offset is the list position. For example, the third variable gets OffsetAddress
            // "2" and the type text "TypeName : %M2". Removing an earlier variable shifts every
            // later address on the next generation.
            for( int offset = 0; offset < Variables.Count; offset++ )
            {
                // 存储变量信息
                Variables[offset].OffsetAddress = offset.ToString();

                DocHelper.WriteVarFile( varStream,
                    Variables[offset].NameInCode,
                    Variables[offset].TypeName + " : %M" + offset.ToString(),
                    Variables[offset].InitialValue,
                    Variables[offset].m_comment );

                // 初始化程序立即执行标志
                if( Variables[offset].ForceExecInit )
                {
                    // The offset is the same one used for this variable's %M address, and the
                    // arguments 1 and 3 are passed as they stand.
                    PCASM.M0st.Instance.PLC.WriteMem( offset, 1, 3 );
                }
            }
            // The method always returns true here, and any exception from the writer or the memory
            // write propagates to the caller.
            return true;
        }
        /// <summary>
        /// 取子节点
        /// </summary>
        /// <returns>子节点数组</returns>
        protected override BaseNode[] GetSubNodes()
        {
            // The method returns a copy, so changes made to the array do not affect the set.
            return m_variables.ToArray();
        }
        #endregion
        #region 编辑项目
        /// <summary>
        /// 为节点建一个编辑窗体
        /// </summary>
        /// <returns>编辑窗体</returns>
        public DockContent GetEditForm()
        {
            // This node type has no edit form, so callers receive null.
            return null;
        }
        #endregion
    }
}
