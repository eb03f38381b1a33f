/*
 * Represents a user-written C function as a project node. Its body lives in a CodeFunction object
 * that also serves as the node's Function. The body text is stored in a separate .c file for each
 * node, named by its Uid and encoded in code page 936. Change tracking reads and clears the body's
 * IsModified flag, and the edit form is a code editor bound to this node. The list of calling
 * instructions is kept out of XML.
 */
namespace PLCBuilder.Doc.Data
{
	[System.Serializable]
	public class CodeFuncNode : PLCBuilder.Doc.Data.BaseNode, PLCBuilder.Doc.Data.IPassword
	{
		private string name;
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		/// <summary>
		/// 调用本函数的指令
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.Generic.List<PLCBuilder.Doc.Data.Instruct> Instructs
		{
			get;
		} = new System.Collections.Generic.List<PLCBuilder.Doc.Data.Instruct>();
		public override string FuncName
		{
			// FuncName mirrors Name, so GetFileName and CodeFuncNodeSet.GetNode both key on the
			// function name.
			get { return Name; }
		}
		public string Author
		{
			get
			{
				return default(string);
			}
			set
			{
			}
		}
		public System.DateTime DateTime
		{
			get
			{
				return default(System.DateTime);
			}
			set
			{
			}
		}
		public System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeFuncParam> FuncParams
		{
			get
			{
				return default(System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeFuncParam>);
			}
			set
			{
			}
		}
		public string Comment
		{
			get
			{
				return default(string);
			}
			set
			{
			}
		}
		public override PLCBuilder.Doc.Data.BaseFunction Function
		{
			// Function and CfuncBody return the same object, so edits through either one are seen
			// by Save, FindContent and IsChanged.
			get { return cfuncBody; }
		}
		/// <summary>
		/// Created with the node and never reassigned, so a held reference stays valid after Load,
		/// which only replaces its text.
		/// </summary>
		private PLCBuilder.Doc.Data.CodeFunction cfuncBody = new PLCBuilder.Doc.Data.CodeFunction();
		/// <summary>
		/// 函数体：编辑器中的C代码，存在节点自己的文件中
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public PLCBuilder.Doc.Data.CodeFunction CfuncBody
		{
			get { return cfuncBody; }
		}
		public override PLCBuilder.Doc.NodeImageIndex ImageIndex
		{
			get { return PLCBuilder.Doc.NodeImageIndex.c_function; }
		}
		public byte[] Password
		{
			get
			{
				return default(byte[]);
			}
			set
			{
				;
				;
			}
		}
		public bool IsPassword
		{
			get { return default(bool); }
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetIsModified(bool isChanged)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPasswordString(string password)
		{
			;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool PasswordIsOK(string password)
		{
			return default(bool);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsMatch(PLCBuilder.Doc.Data.Instruct ins)
		{
			return default(bool);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsChanged(string newName, System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeFuncParam> newPms)
		{
			return default(bool);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string FuncProtoType()
		{
			return default(string);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Replace(string funcName, System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeFuncParam> pms)
		{
			return default(bool);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PLCBuilder.Doc.Data.CodeFuncParam GetFuncParam(string pmName)
		{
			return default(PLCBuilder.Doc.Data.CodeFuncParam);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool IsChanged()
		{
			// Only the body's IsModified flag counts here; a change to the name or parameters
			// alone does not make this return true.
			return cfuncBody.IsModified;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool ClearRecord()
		{
			// Clearing the flag makes IsChanged return false until the body is edited again.
			cfuncBody.IsModified = false;
			return true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override WeifenLuo.WinFormsUI.Docking.DockContent GetEditForm()
		{
			// Each call creates a new editor window bound to this node.
			return new PLCBuilder.UI.TextEditor.CodeEditorForm(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool OnProperty()
		{
			return default(bool);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Save(string dir, bool encry)
		{
			// The path is dir + StrID + ".c" joined directly, so dir must end with a separator:
			// Uid 12 with dir "proj\" writes "proj\12.c". A null body is written as an empty file.
			// Code page 936 (GBK) is the same encoding Load reads with, so Chinese text survives a
			// round trip.
			System.IO.File.WriteAllText(dir + StrID + CFileSuffix, cfuncBody.CfuncContent ?? "", System.Text.Encoding.GetEncoding(936));
			return true;
		}
		/// <summary>
		/// 读入节点文件中的C代码；没有文件时保留原有内容
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Load(string dir)
		{
			// The path must match what Save wrote, so Uid has to be restored before Load runs; the
			// method returns true whether or not a file was found.
			if (System.IO.File.Exists(dir + StrID + CFileSuffix))
				cfuncBody.CfuncContent = System.IO.File.ReadAllText(dir + StrID + CFileSuffix, System.Text.Encoding.GetEncoding(936));
			return true;
		}
		/// <summary>
		/// Shared by Save and Load to build the file name for each node.
		/// </summary>
		private const string CFileSuffix = ".c";
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool GenerateHeader(string headerPath)
		{
			return default(bool);
		}
		public CodeFuncNode() : base()
		{
		}
	}
}
