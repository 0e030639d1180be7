// Replacement for DevExpress XtraPrinting written for this project.
namespace DevExpress.XtraPrinting
{
	// What printing and export read from a grid or a tree list.
	public interface IPrintable
	{
		// captions of the visible columns, in display order
		string[] GetPrintCaptions();
		// widths in pixels of the same columns
		int[] GetPrintWidths();
		// one entry per shown row (tree: nodes in display order), display texts in the order of the captions
		string[][] GetPrintRows();
	}
}
