/*
 * Describes one I/O channel: its type and number, its register address, and its element type. The
 * comment is not held on the object but read from and written to the PLC's soft-element comments
 * by register.
 */
using MotionController;

namespace PLCBuilder.Doc.Data
{
	public class IO
	{
		public IO()
		{
            Reg = new RegAddress();
		}

		public IO(RegType reg, int add)
		{
            Reg = new RegAddress(reg, add);
		}

		/// <summary>
		/// Type Y maps to register Y and every other type to X, so Y with number 5 gives Y5.
		/// </summary>
		public IO(IOType idxType, uint num)
		{
            _idxType = idxType;
            _num = num;
            Reg = new RegAddress(idxType == IOType.Y ? RegType.Y : RegType.X, (int)num);
		}

		/// <summary>
		/// 通道类型与编号
		/// </summary>
		public IOType _idxType;
		public uint _num;
		public ParamType _dataType;
		/// <summary>
		/// 高速计数选择
		/// </summary>
		public bool _hspSelect;
		/// <summary>
		/// 扫描模式下的IO
		/// </summary>
		public bool _scanModeIO;
		/// <summary>
		/// 所属扫描模块序号
		/// </summary>
		public int ScanModuleIndex { get; set; }
		public string ArrayIndex { get; set; }
		/// <summary>
		/// Both read through Reg, so they need a non-null Reg.
		/// </summary>
		public RegType RegType { get { return Reg.regType; } }
		public int RegAddr { get { return Reg.address; } }

		public RegAddress Reg { get; set; }

		/// <summary>
		/// Not serialized; two IO objects on the same register share one comment.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string Comment
		{
			get
			{
                return this.GetComment();
			}
			set
			{
                this.SetComment(value);
			}
		}

        private string GetComment()
		{
			return BuildHelper.Instance.PLC.SoftComments.GetSoftElemComment(this.Reg.regType, this.Reg.address);
		}

        private void SetComment(string comment)
		{
			BuildHelper.Instance.PLC.SoftComments.SetSoftElemComment(this.Reg.regType, this.Reg.address, comment);
		}

		public string ElementType
		{
			get
			{
                return this.Reg.ElementType;
			}
			set
			{
                this.Reg.ElementType = value;
			}
		}

		public int TermPos { get; set; }
	}
}
