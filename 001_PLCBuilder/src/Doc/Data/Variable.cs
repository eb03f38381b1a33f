/*
 * Represents one project variable as a tree node. It holds its type text, an operand in ParamData,
 * and a VariableData record with the comment, format, default and range values and an optional CM
 * link name. Most properties read through to the record and create it on first write. Load fills
 * the record from a saved file or from the operand, and Save writes it when present. OnProperty
 * tidies the record after the edit dialog and switches the operand to a CM link when a link name
 * is set.
 */
using System;
using MotionController;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class Variable : BaseNode
    {
        private string srcVarText;
        private VariableData varDataSrc;
        public Variable()
            : base()
        {
            srcVarText = "BOOL";
            varDataSrc = null;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one registers the new variable in
        /// MyDomain.XGroup.variableset, so that group must exist.
        /// </summary>
        public Variable(string name)
        {
            this.ShowName = name;
            srcVarText = "BOOL";
            varDataSrc = null;
            MyDomain.XGroup.variableset.Add(this);
        }

        public string SrcVarText
        {
            get 
            { 
                return srcVarText; 
            }
            set { srcVarText = value; }
        }

        /// <summary>
        /// 变量的操作数
        /// </summary>
        public ParamData ParamData { get; set; }

        private void InitByVariableData(ParamData pm)
        {
            this.ParamData = pm;
            // Reuses an existing record and creates one only when there is none.
            if (this.varDataSrc == null)
                this.varDataSrc = new VariableData();
            this.varDataSrc.InitByParamData(pm);
        }

        /// <summary>
        /// 关联变量的操作数指向CM链接
        /// </summary>
        private void InitParamData()
        {
            // The previous operand is replaced, so its register and address are lost; only reg1 is
            // set, to CMLink.
            this.ParamData = new ParamData();
            this.ParamData.reg1 = RegType.CMLink;
        }

        /// <summary>
        /// 关联变量时，显示名与链接一致
        /// </summary>
        private void ForceUpdateLink()
        {
            if (this.varDataSrc != null && this.varDataSrc.CMVarName != null)
                this.setCMLink(this.getCMLink());
        }

        //轴内部参数变量
        public RegType RegisterType
        {
            // Without an operand these report RegType.None and 0.
            get { return ParamData == null ? RegType.None : ParamData.reg1; }
        }

        public int Addr0
        {
            get { return ParamData == null ? 0 : ParamData.add1; }
        }

        public int LenorOffset
        {
            get { return ParamData == null ? 0 : ParamData.k; }
        }

        public byte[] VarNote
        {
            // The comment as UTF-16 bytes, two per character; a missing comment gives an empty
            // array.
            get { return System.Text.Encoding.Unicode.GetBytes(Comment ?? ""); }
        }

        public int[] VarArray { get; set; }

        //变量文件中的一项
        public string OffsetAddress { get; set; }

        public string NameInCode
        {
            get { return Name; }
        }

        public string TypeName
        {
            get { return SrcVarText; }
        }

        public string InitialValue
        {
            get { return varDataSrc == null ? null : varDataSrc.DefaultValue; }
        }

        public string m_comment
        {
            get { return Comment; }
        }

        /// <summary>
        /// 初始化程序立即执行
        /// </summary>
        public bool ForceExecInit { get; set; }

        public VariableData VarData
        {
            get { return varDataSrc; }
            set { varDataSrc = value; }
        }

        
        public string Name
        {
            get { return ShowName; }
            set { ShowName = value; }
        }

        public VarFormat Format
        {
            // Reads fall back to Currency, or to null for Comment, while no record exists, and any
            // write creates the record first.
            get { if (this.varDataSrc == null) return VarFormat.Currency; return varDataSrc.Format; }
            set { if (this.varDataSrc == null) this.varDataSrc = new VariableData(); this.varDataSrc.Format = value; }
        }

        public string Comment
        {
            get { if (this.varDataSrc == null) return null; return varDataSrc.Comment; }
            set { if (this.varDataSrc == null) this.varDataSrc = new VariableData(); this.varDataSrc.Comment = value; }
        }

        public override bool IsChanged()
        {
            // The rules apply in order. No record means unchanged. No operand, or a CM link
            // operand, counts as changed. An operand that is itself VariableData is compared with
            // the record, and any other operand counts as changed.
            if (null == varDataSrc)
                return false;
            if (null == ParamData)
                return true;
            if (ParamData.reg1 == RegType.CMLink)
                return true;
            VariableData n = ParamData as VariableData;
            if (n != null)
            { return !n.Equals(varDataSrc); }
            return true;
        }

        public void InitByParamData(ParamData pm)
        {
            InitByVariableData(pm);        
        }

        private string getCMLink()
        {
            return "CM.FLINK" + (this.varDataSrc.CMVarName == null ? "" : "." + this.varDataSrc.CMVarName);
        }

        private void setCMLink(string v)
        {
            if (this.varDataSrc.CMVarName == v)
            {
                return;
            }
            // Link names are matched without regard to case. Null, the bare "CM.FLINK" or any text
            // not starting with "CM.FLINK." clears the link, while "cm.flink.speed" is stored as
            // given.
            if (v == null || v.ToUpper() == "CM.FLINK" || !v.ToUpper().StartsWith("CM.FLINK."))
            {
                this.varDataSrc.CMVarName = null;
                return;
            }
            this.varDataSrc.CMVarName = v;
        }

        //资源管理器图标列表
        public override NodeImageIndex ImageIndex
        {
            get
            {
                if(varDataSrc==null || varDataSrc.CMVarName==null)
                    return NodeImageIndex.variable;
                else
                    return NodeImageIndex.CMLink;

            }
        }

        public string GetRegisterString()
        {
            if (null == this.varDataSrc || this.varDataSrc.CMVarName == null)
            {
                // Without a link this reads ParamData, so a variable that has no operand must have
                // a link here.
                return CMConfig.GetValueString(ParamData.reg1, ParamData.add1);
            }
            else
            {
                return this.varDataSrc.CMVarName;
            }
        }

        public override bool OnProperty()
        {
            if (Program.ThisApp.ShowModal(this))
            {
                // Assumes the dialog left a record in place. A link name turns the operand into a
                // CM link; otherwise a changed record has its default, min and max rewritten
                // through GetRegXText.
                if (!string.IsNullOrEmpty(this.varDataSrc.CMVarName))
                {
                    this.InitParamData();
                }
                else if (this.IsChanged())
                {
                    this.varDataSrc.DefaultValue = this.varDataSrc.GetRegXText(this.varDataSrc.defaultValue);
                    this.varDataSrc.Min = this.varDataSrc.GetRegXText(this.varDataSrc.min);
                    this.varDataSrc.Max = this.varDataSrc.GetRegXText(this.varDataSrc.max);
                }

                ForceUpdateLink();

                Program.ThisApp.UpdateNode(this);
                return true;
            }
            return false;
        }

        public override string ShowName
        {
            get
            {
                return base.ShowName;
            }
        }

        public override string FuncName
        {
            get
            {
                return StrID;
            }
        }

        public override BaseFunction Function
        {
            get
            {
                return null;
            }
        }

        public override bool Load(string dir)
        {
            // A record already in memory is kept and the file is not read. ClearRecord makes the
            // next Load read the file.
            if (this.varDataSrc == null)
                this.varDataSrc = VariableData.Load(dir + VariableData.FileSuffix);

            // This only builds data from ParamData when no saved file loaded. Operand data that
            // already is VariableData is taken as it is.
            if (null == this.varDataSrc && null != this.ParamData)
            {
                this.varDataSrc = new VariableData();
                if (ParamData is VariableData)
                {
                    varDataSrc = (VariableData)this.ParamData;
                }
                else
                {
                    varDataSrc.InitByParamData(ParamData);
                }
            }
            return true;
        }

        public override bool Save(string dir, bool encry)
        {
            // With no record there is nothing to write, and that still counts as success.
            if (this.varDataSrc != null)
            {
                return this.varDataSrc.Save(dir + VariableData.FileSuffix, encry);
            }
            return true;
        }

        public override bool ClearRecord()
        {
            this.varDataSrc = null;
            return true;
        }

        public override WeifenLuo.WinFormsUI.Docking.DockContent GetEditForm()
        {
            return null;
        }

        public override bool CollectUsedSoft(UsedRegister used)
        {
            if (ParamData != null)
            {
                // CM link operands are not recorded as used registers, and every path returns
                // true.
                if (ParamData.reg1 == RegType.CMLink)
                {
                    return true;
                }
                used.AddSoft(ParamData.reg1, ParamData.add1);
            }
            return true;
        }



    }
}
