/*
 * Records single data changes so they can be reversed. Execute on an add deletes the row, on a
 * change restores the old column value, and on a remove re-adds the saved values. A failure shows
 * a status message instead of throwing. A group replays its members from last to first.
 */
using System.Collections;
using System.Data;

namespace EvtaTra
{
	public abstract class UndoOperation
	{
		public abstract void Execute();
		public virtual bool IsValid()
		{
			return true;
		}
	}

	public class UndoOperationGroup : UndoOperation
	{
		ArrayList undoGroup;
		public UndoOperationGroup(ArrayList undoGroup)
		{
			this.undoGroup = undoGroup;
		}

		public override void Execute()
		{
			int i = undoGroup.Count;
			// Members run from last to first, so later changes are undone before the earlier ones
			// they may depend on.
			while (i-- > 0)
			{
				((UndoOperation)undoGroup[i]).Execute();
			}
		}

		public override bool IsValid()
		{
			// An empty group is reported invalid, since it would undo nothing.
			return undoGroup.Count > 0;
		}
	}

	public class UndoOperationAdd : UndoOperation
	{
		DataRow r;
		public UndoOperationAdd(DataRow r)
		{
			this.r = r;
		}

		public override void Execute()
		{
			try
			{
				r.Delete();
			}
			catch
			{
				Util.ShowStatus(FormWorkspace.getString("OperationError"));
			}
		}
	}
	public class UndoOperationChange : UndoOperation
	{
		DataRow r;
		DataColumn c;
		object oldValue;
		public UndoOperationChange(DataRow r, DataColumn c, object oldValue)
		{
			this.r = r;
			this.c = c;
			this.oldValue = oldValue;
		}

		public override void Execute()
		{
			try
			{
				r[c] = oldValue;
			}
			catch
			{
				Util.ShowStatus(FormWorkspace.getString("OperationError"));
			}
		}
	}

	public class UndoOperationRemove : UndoOperation
	{
		DataTable t;
		object[] values;
		public UndoOperationRemove(DataTable t, object[] values)
		{
			this.t = t;
			this.values = values;
		}

		public override void Execute()
		{
			try
			{
				// Rows.Add creates a new row from the saved values, not the original DataRow
				// object.
				t.Rows.Add(values);
			}
			catch
			{
				Util.ShowStatus(FormWorkspace.getString("OperationError"));
			}
		}
	}
}
