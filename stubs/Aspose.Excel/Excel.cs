// Replacement for the Aspose.Excel library written for this project: .xls (BIFF8) files are read and written by NPOI's HSSF.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Aspose.Excel
{
	// 4, 5 and 6, the numbers the import tries in turn, all stand for the .xls (BIFF8) format.
	public enum FileFormatType
	{
		Excel2000 = 5
	}

	public class Excel
	{
		internal HSSFWorkbook book = new HSSFWorkbook();

		public Excel()
		{
			book.CreateSheet("Sheet1");
		}

		public Worksheets Worksheets
		{
			get { return new Worksheets(this); }
		}

		public void Open(string fileName, FileFormatType type)
		{
			check(type);
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				book = new HSSFWorkbook(stream);
			}
		}

		public void Save(string fileName, FileFormatType type)
		{
			check(type);
			using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
			{
				book.Write(stream);
			}
		}

		static void check(FileFormatType type)
		{
			if ((int)type < 4 || (int)type > 6)
			{
				throw new NotSupportedException("Only the .xls format is supported: " + type);
			}
		}
	}

	public class Worksheets
	{
		readonly Excel excel;

		internal Worksheets(Excel excel)
		{
			this.excel = excel;
		}

		public Worksheet this[int index]
		{
			get { return new Worksheet(excel.book, index); }
		}
	}

	public class Worksheet
	{
		readonly HSSFWorkbook book;
		readonly int index;

		internal Worksheet(HSSFWorkbook book, int index)
		{
			this.book = book;
			this.index = index;
		}

		public Cells Cells
		{
			get { return new Cells(book, book.GetSheetAt(index)); }
		}

		public string Name
		{
			get { return book.GetSheetName(index); }
			set { book.SetSheetName(index, value); }
		}
	}

	public class Cells
	{
		readonly ISheet sheet;
		readonly DataFormatter formatter = new DataFormatter();
		readonly IFormulaEvaluator evaluator;

		internal Cells(HSSFWorkbook book, ISheet sheet)
		{
			this.sheet = sheet;
			evaluator = book.GetCreationHelper().CreateFormulaEvaluator();
		}

		// The text the cell shows (numbers and dates in their cell format, formulas evaluated); empty for a missing cell.
		public Cell this[int row, int column]
		{
			get
			{
				ICell cell = sheet.GetRow(row)?.GetCell(column);
				return new Cell(cell == null ? string.Empty : formatter.FormatCellValue(cell, evaluator));
			}
		}

		// Zero-based index of the last column holding a value in any row; -1 on an empty sheet.
		public int MaxColumn
		{
			get
			{
				int max = -1;
				foreach (IRow row in sheet)
				{
					foreach (ICell cell in row.Cells)
					{
						if (cell.CellType != CellType.Blank)
						{
							max = Math.Max(max, cell.ColumnIndex);
						}
					}
				}
				return max;
			}
		}

		public Rows Rows
		{
			get { return new Rows(sheet); }
		}

		public void ImportTwoDimensionArray(object[,] values, int firstRow, int firstColumn)
		{
			for (int r = 0; r < values.GetLength(0); r++)
			{
				IRow row = sheet.GetRow(firstRow + r) ?? sheet.CreateRow(firstRow + r);
				for (int c = 0; c < values.GetLength(1); c++)
				{
					if (values[r, c] != null)
					{
						row.CreateCell(firstColumn + c).SetCellValue(Convert.ToString(values[r, c]));
					}
				}
			}
		}
	}

	public class Rows
	{
		readonly ISheet sheet;

		internal Rows(ISheet sheet)
		{
			this.sheet = sheet;
		}

		// Rows 0 to the last one holding a value, blank rows between included.
		public int Count
		{
			get
			{
				int count = 0;
				foreach (IRow row in sheet)
				{
					foreach (ICell cell in row.Cells)
					{
						if (cell.CellType != CellType.Blank)
						{
							count = Math.Max(count, row.RowNum + 1);
						}
					}
				}
				return count;
			}
		}
	}

	public class Cell
	{
		internal Cell(string value)
		{
			StringValue = value;
		}

		public string StringValue { get; }
	}
}
