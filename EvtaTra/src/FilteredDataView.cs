/*
 * Combines two filter strings into the single row filter that the underlying DataView applies.
 * Setting RowFilter or AdditionalRowFilter stores the text, turning null into empty, and then
 * rebuilds the base filter, so either part can be changed alone.
 */
using System.Data;

namespace EvtaTra
{
	/// <summary>
	/// A DataView whose effective filter is its RowFilter and its AdditionalRowFilter together.
	/// </summary>
	public class FilteredDataView : DataView
	{
		private string rowFilter = string.Empty;
		private string additionalRowFilter = string.Empty;

		/// <summary>
		/// Hides DataView.RowFilter, so code that holds this object as a plain DataView sets
		/// base.RowFilter directly and skips the combination.
		/// </summary>
		public new string RowFilter
		{
			get
			{
				return rowFilter;
			}
			set
			{
				rowFilter = value ?? string.Empty;
				applyFilter();
			}
		}

		public string AdditionalRowFilter
		{
			set
			{
				additionalRowFilter = value ?? string.Empty;
				applyFilter();
			}
		}

		private void applyFilter()
		{
			// When either part is empty, concatenation yields just the other part: "Done = 1" and
			// "" give "Done = 1". Two empty parts clear the filter.
			if (rowFilter.Length == 0 || additionalRowFilter.Length == 0)
			{
				base.RowFilter = rowFilter + additionalRowFilter;
			}
			else
			{
				// With both set, "A = 1 or B = 2" and "C = 3" become "(A = 1 or B = 2) and (C =
				// 3)". The parentheses stop an or inside one part from binding to the other.
				base.RowFilter = "(" + rowFilter + ") and (" + additionalRowFilter + ")";
			}
		}
	}
}
