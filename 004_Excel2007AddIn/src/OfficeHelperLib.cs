using Excel = Microsoft.Office.Interop.Excel;

namespace OfficeHelperLibrary
{
	/// <summary>
	/// Sheet helpers for the add-in's translation.
	/// </summary>
	public class OfficeHelperLib
	{
		/// <summary>
		/// Finds the part of the selection that lies inside the sheet's used range: s1/e1 are its
		/// first and last row, s2/e2 its first and last column, 1-based and relative to the
		/// selection. Returns 0 and sets errorId when nothing is selected (1), when no part of the
		/// selection is inside the used range (2) or when the selection has several areas (8).
		/// </summary>
		public long TargetRect(ref Excel.Application application, ref Excel.Range selection, ref Excel.Range usedRange,
			ref double s1, ref double s2, ref double e1, ref double e2, ref long errorId)
		{
			if (selection == null || selection.Count == 0)
			{
				errorId = 1;
				return 0;
			}
			if (selection.Areas.Count > 1)
			{
				errorId = 8;
				return 0;
			}

			int top = System.Math.Max(selection.Row, usedRange.Row);
			int left = System.Math.Max(selection.Column, usedRange.Column);
			int bottom = System.Math.Min(selection.Row + selection.Rows.Count, usedRange.Row + usedRange.Rows.Count) - 1;
			int right = System.Math.Min(selection.Column + selection.Columns.Count, usedRange.Column + usedRange.Columns.Count) - 1;
			if (top > bottom || left > right)
			{
				errorId = 2;
				return 0;
			}

			s1 = top - selection.Row + 1;
			e1 = bottom - selection.Row + 1;
			s2 = left - selection.Column + 1;
			e2 = right - selection.Column + 1;
			return 1;
		}
	}
}
