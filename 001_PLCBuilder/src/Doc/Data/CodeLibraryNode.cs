/*
 * Holds a code library as a zipped archive in memory and moves it between that byte array, the
 * project directory and a compiled assembly. Load unpacks the archive into a directory, Save
 * rebuilds the archive from that directory's files, and ReadFuncHeader compiles the bytes and
 * reads the signature of a static main method by reflection. The library's name is its file name
 * without extension, and every reflection lookup expects a type named "Name.Name". HudModify is
 * the shared change flag: ReadFuncHeader clears it, Function sets it after a compile error, and
 * IsChanged and ClearRecord read and reset it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using WeifenLuo.WinFormsUI.Docking;

namespace PLCBuilder.Doc.Data
{
	[Serializable]
	public partial class CodeLibraryNode : BaseNode
	{
		/// <summary>
		/// The library archive as bytes: the raw file after InitFromFile, or the zip built by the
		/// last Save; null until one of them runs.
		/// </summary>
		private byte[] libDatas;

        public CodeLibraryNode()
        {
            this.HudModify = false;
        }

		/// <summary>
		/// Before returning the bytes, finds the first open library view whose Program is this node
		/// and calls Save on it, then returns the field.
		/// </summary>
		public byte[] LibDatas
		{
			get
			{
				foreach (object obj in IECEdit.Document.ActiveLibraryViewContents)
				{
					CommandMockViewContent commandMockViewContent = (CommandMockViewContent)obj;
                    CodeLibraryNode codeLibraryNode = (CodeLibraryNode)commandMockViewContent.Program;
					bool flag = codeLibraryNode == this;
					if (flag)
					{
						commandMockViewContent.Save();
						break;
					}
				}
				return this.libDatas;
			}
		}

		public override string FuncName
		{
			get
			{
				return Path.GetFileNameWithoutExtension(base.Location);
			}
		}

		/// <summary>
		/// Returns null while no bytes are loaded; otherwise returns a fresh DllFunction with an
		/// empty parameter list on each call.
		/// </summary>
		public override BaseFunction Function
		{
			get
			{
				bool flag = this.libDatas != null;
				BaseFunction result;
				if (flag)
				{
                    BaseFunction _codeFunc = new DllFunction(base.Location);
					_codeFunc.Name = this.FuncName;
					_codeFunc.Parameters = new ParameterList();
					// The header string is discarded; the call is made for its compile side
					// effect, and because it clears HudModify first, the check below decides the
					// flag's final value.
					this.ReadFuncHeader();
					bool eroorInfo = IECEdit.EroorInfo;
					if (eroorInfo)
					{
						this.HudModify = true;
					}
					result = _codeFunc;
				}
				else
				{
					result = null;
				}
				return result;
			}
		}

		public override NodeImageIndex ImageIndex
		{
			get
			{
				return NodeImageIndex.c_function;
			}
		}

		public override DockContent GetEditForm()
		{
			return null;
		}

		/// <summary>
		/// The build result is discarded, so this returns true whenever the file can be read.
		/// </summary>
		public bool InitFromFile(string filePath)
		{
			this.libDatas = File.ReadAllBytes(filePath);
            var results = Compiler.Build(this.libDatas, this.FuncName, false, true);
			return true;
		}

		public override bool Load(string dir)
		{
			string text = Path.Combine(dir, base.Location);
			bool result;
			if (!File.Exists(text))
			{
				return false;
			}
			ZipHelper zipHelper = new ZipHelper();
			// Returns false if the archive file is missing or extraction fails.
			bool flag = !zipHelper.Extract(text, dir, true);
			if (flag)
			{
				result = false;
			}
			else
			{
				string text2 = Path.Combine(Path.GetDirectoryName(text), "config.data");
				bool flag2 = File.Exists(text2);
				if (flag2)
				{
					// Unzip2Dir reads config.data itself, so the file is deleted only after it
					// returns.
					this.Unzip2Dir(dir);
					File.Delete(text2);
				}
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Returns null when there are no bytes, when the build leaves no result file, or when the
		/// type or its main method is missing.
		/// </summary>
		public string ReadFuncHeader()
		{
			string result;
			bool flag = this.libDatas == null;
			if (flag)
			{
				result = null;
			}
			else
			{
				this.HudModify = false;
                var compilerResults = Compiler.Build(this.libDatas, this.FuncName, false, true);

                string text = compilerResults.ResultFile;
				bool flag2 = !File.Exists(text);
				if (flag2)
				{
					result = null;
				}
				else
				{
					Assembly assembly = Assembly.LoadFile(text);
					Type type = assembly.GetType(this.FuncName + "." + this.FuncName);
					MethodInfo method = type?.GetMethod("main", BindingFlags.Static | BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic);
					bool flag3 = method == null;
					if (flag3)
					{
						result = null;
					}
					else
					{
						// For a public static main returning int, this gives "Int32(true, true)"
						// followed by FormatSignature of the method text with every "Name." prefix
						// removed.
						result = method.ReturnType.Name + "(" + ((!method.IsPublic) ? "false, " : "true, ") + (method.IsStatic ? "true" : "false") + ")" + this.FormatSignature(method.ToString().Replace(this.FuncName + ".", ""));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Rebuilds the archive from the files in dir, deletes source and settings files from dir
		/// along the way, stores the zip in libDatas and returns true.
		/// </summary>
		public override bool Save(string dir, bool encry)
		{
			string text = Path.Combine(dir, base.Location);
			bool flag = File.Exists(text);
			if (flag)
			{
				File.Delete(text);
			}
			ZipHelper zipHelper = new ZipHelper();
			zipHelper.AddFile(base.Location);
			zipHelper.AddFile("Lad2Cs.vssettings");
			// Every file whose name contains ".dll" is added to the archive.
			string[] files = Directory.GetFiles(dir, "*.dll*");
			foreach (string text2 in files)
			{
				string fileName = Path.GetFileName(text2);
				if (text2 != Path.Combine(dir, fileName))
				{
					File.Copy(text2, Path.Combine(dir, fileName), true);
				}
				zipHelper.AddFile(fileName);
			}
			// These names are never added or deleted.
			string[] value = new string[]
			{
				"vshost.exe",
				"vshost.exe.config",
				"PresentationFramework.Aero.xml",
				"Microsoft.VC80.CRT.manifest",
				"vcomp90.dll"
			};
			files = (from o in Directory.GetFiles(dir)
			where !value.Contains(Path.GetFileName(o))
			select o).ToArray<string>();
			foreach (string text3 in files)
			{
				// The extension is compared in lower case without the dot, so "Main.CS" gives "cs"
				// and is deleted.
				string value2 = Path.GetExtension(text3).ToLower().TrimStart('.');
				string[] value3 = new string[]
				{
					"cs",
					"config",
					"manifest",
					"settings",
					"xml",
					"resources"
				};
				bool flag2 = value3.Contains(value2);
				if (flag2)
				{
					File.Delete(text3);
				}
				else
				{
					// These three tool files are added without the assembly check.
					bool flag3 = text3.EndsWith("\\CoreCompilerComponent.dll") || text3.EndsWith("\\SetHelp.exe") || text3.EndsWith("\\Lad2Cs.exe");
					if (!flag3)
					{
						try
						{
                            Assembly assembly = Assembly.LoadFile(text3);
							Type type = assembly.GetType(this.FuncName + "." + this.FuncName);
							// A file that is not an assembly, or has no "Name.Name" type, throws
							// here, and the catch skips it, as does a missing main.
							MethodInfo method = type.GetMethod("main", BindingFlags.Static | BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic);
							bool flag4 = method == null;
							if (flag4)
							{
								continue;
							}
						}
						catch (Exception)
						{
							continue;
						}
					}
					zipHelper.AddFile(Path.GetFileName(text3));
				}
			}
			this.libDatas = zipHelper.ZipToBytes(dir);
			return true;
		}

		/// <summary>
		/// Returns false when config.data is absent next to the library; otherwise it rewrites the
		/// stored path list, copies project files into it and returns true.
		/// </summary>
		public bool Unzip2Dir(string dir)
		{
			string text = Path.Combine(Path.GetDirectoryName(Path.Combine(dir, base.Location)), "config.data");
			bool result;
			bool flag = !File.Exists(text);
			if (flag)
			{
				result = false;
			}
			else
			{
				string path = File.ReadAllText(text);
				string[] array = Path.Combine(dir, "config").Split(new char[]
				{
					'\\'
				});
				string[] array2 = path.Split(new char[]
				{
					'\\'
				});
				// Each folder segment of dir\config is replaced in the text by the root of
				// Location, and then each folder segment of the stored text by the root of dir.
				for (int i = 0; i < array.Length - 1; i++)
				{
					string text2 = array[i];
					path = path.Replace(text2, Path.GetPathRoot(base.Location));
				}
				for (int i = 0; i < array2.Length - 1; i++)
				{
					string text2 = array2[i];
					path = path.Replace(text2, Path.GetPathRoot(dir));
				}
				array = path.Split(new string[]
				{
					IECEdit.WorkLitem.FileSplitFlag
				}, StringSplitOptions.RemoveEmptyEntries);
				// Each entry takes its file name from the project folder under the work item's
				// location and overwrites the listed path, but only when that project file exists.
				for (int i = 0; i < array.Length; i++)
				{
					string path2 = array[i];
					string path3 = Path.GetFileName(path2);
					string sourceFileName = Path.Combine(IECEdit.WorkLitem.Location, "project\\" + path3);
					bool flag2 = File.Exists(sourceFileName);
					if (flag2)
					{
						File.Copy(sourceFileName, path2, true);
					}
				}
				string path4 = Path.Combine(dir, "config");
				bool flag3 = File.Exists(path4);
				if (flag3)
				{
					File.Delete(path4);
				}
				result = true;
			}
			return result;
		}

		public override bool IsChanged()
		{
			return this.HudModify;
		}

		public override bool ClearRecord()
		{
			this.HudModify = false;
			return true;
		}
	}
}
