/*
 * Keeps undo and redo history for ladder functions as two lists used as stacks, with the newest
 * entry last. Backup pushes a clone onto the undo list and clears the redo list, so any new edit
 * drops pending redos. Undo and Redo only remove an entry. Moving the current state onto the
 * opposite list is done through UpdateRedo and UpdateUndo.
 */
using System;
using System.Collections.Generic;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
	[Serializable]
	public class LadRecord
	{
		private LadFunction mLad;

		private List<LadFunction> mRecords;

		public LadRecord(LadFunction lad)
		{
		}

		private List<LadFunction> mRedos;

		public LadRecord()
		{
			mRecords = new List<LadFunction>();
			mRedos = new List<LadFunction>();
		}

		/// <summary>
		/// 取出最近的备份，没有时返回null
		/// </summary>
		public LadFunction Undo()
		{
			return Pop(mRecords);
		}

		public LadFunction Redo()
		{
			return Pop(mRedos);
		}

		public void UpdateRedo(LadFunction lad)
		{
			mRedos.Add(lad);
		}

		public void UpdateUndo(LadFunction lad)
		{
			mRecords.Add(lad);
		}

		/// <summary>
		/// 备份一份副本，新的编辑使重做记录失效
		/// </summary>
		public bool Backup(LadFunction lad)
		{
			// Storing a clone keeps later edits to lad from changing the saved copy.
			mRecords.Add((LadFunction)BuildHelper.Instance.Clone(lad));
			mRedos.Clear();
			return true;
		}

		/// <summary>
		/// A null or empty list gives null. Otherwise the last entry is removed and returned, so
		/// [a, b, c] returns c and leaves [a, b].
		/// </summary>
		private static LadFunction Pop(List<LadFunction> list)
		{
			if (list == null || list.Count == 0)
				return null;
			LadFunction lad = list[list.Count - 1];
			list.RemoveAt(list.Count - 1);
			return lad;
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
