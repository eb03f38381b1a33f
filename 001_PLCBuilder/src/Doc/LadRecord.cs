using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using MotionController.Coder;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
	/// <summary>
	/// Undo and redo history for one ladder function, holding copies of it in mRecords.
	/// </summary>
	[Serializable]
	public class LadRecord
	{
		private LadFunction mLad;

		private List<LadFunction> mRecords;

		public LadRecord(LadFunction lad)
		{
		}

		public bool ClearRecord()
		{
			return true;
		}

		public bool CanUndo()
		{
			return true;
		}

		public bool CanRedo()
		{
			return true;
		}

		public bool Undo(ref LadFunction lad)
		{
			return true;
		}

		public bool Redo(ref LadFunction lad)
		{
			return true;
		}

		public bool Backup()
		{
			return true;
		}
	}
}
