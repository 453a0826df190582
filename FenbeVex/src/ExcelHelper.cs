/*
 * Reads cell text and values from a running Excel instance and writes 2-D arrays back to
 * worksheets, all through the Office interop object model. Every method that takes an address
 * string goes through GetRange. GetRange resolves an optional workbook and sheet prefix and
 * returns null on any failure, so callers get null, empty or "Null" results instead of exceptions.
 * Writing places the array over the target cells with one Value2 assignment, then gives a date
 * number format to each column whose sampled cell holds a DateTime. The skip-anchor path splits
 * the array with GetTopMatrix and GetBottomMatrix so that the anchor cell is left untouched.
 */
using System;
using Excel=Microsoft.Office.Interop.Excel;
using System.Reflection;

namespace FenbeVex
{
	public static class ExcelHelper
	{
		public static bool IsExcel(object app)
		{
			bool rval = false;

			Excel.Application excelApp = app as Excel.Application;
			if (excelApp!=null)
			{
				rval = true;
			}

			return rval;
		}

		/// <summary>
		/// A bad address makes GetRange return null, the overload below then throws on it, and this
		/// catch turns that into a null result.
		/// </summary>
		public static string[] GetContents(string range, Excel.Application app)
		{
            try
            {
                Excel.Range rng = GetRange(range, app);
                return GetContents(rng);
            }
            catch { return null; }
		}

		public static string[] GetContents(Excel.Range range)
		{
			// The array is sized from Cells.Count, so if reading a cell fails partway through, the
			// remaining slots stay null.
			string[] resultArr = new string[range.Cells.Count];
			int idx = 0;

            try
            {
                foreach (Excel.Range rng in range)
                {
                    resultArr[idx] = rng.Text.ToString();
                    idx = idx + 1;
                }
            }
            catch { }

			return resultArr;
		}

		/// <summary>
		/// There is no catch here, but a null range from GetRange makes the foreach in the overload
		/// throw inside its own try, so an unresolvable address yields "".
		/// </summary>
		public static string GetContent(string range, string separator, Excel.Application app)
		{
			Excel.Range rng = GetRange(range, app);
			return GetContent(rng, separator);
		}

		public static string GetContent(Excel.Range range, string separator)
		{
			string rval = "";

            try
            {
                foreach (Excel.Range rng in range)
                {
                    rval = rval + rng.Text.ToString() + separator;
                }
                // Drops the final separator. An empty range makes Substring throw, and the result
                // stays empty.
                rval = rval.Substring(0, rval.Length - separator.Length);
            }
            catch { }

			return rval;
		}

		public static object[,] GetValues(string range, Excel.Application app)
		{
			Excel.Range rng = GetRange(range, app);
			return GetValues(rng);
		}
	
		/// <summary>
		/// Excel returns a 1-based array, or the value itself for a single cell; the copy is
		/// 0-based. Empty cells become the string "Null".
		/// </summary>
		public static object[,] GetValues(Excel.Range range)
		{
			try
			{
				object value = range.get_Value(System.Reflection.Missing.Value);
				object[,] arr = value as object[,];
				if (arr == null) { return new object[,] { { (value == null) ? "Null" : value } }; }
				// For a 1-based dimension the upper bound equals the length: a range of 3 rows by
				// 2 columns gives upper1 = 3 and upper2 = 2, so resultArr is 3x2 and source cell
				// (1,1) lands at [0,0].
				long upper1 = arr.GetUpperBound(0);
				long upper2 = arr.GetUpperBound(1);
				object[,] resultArr = new object[upper1,upper2];
				for (long i=1;i<=upper1;i++)
				{
					for (long j=1;j<=upper2;j++)
					{
						if (arr[i,j] == null)
						{
							resultArr[i-1,j-1] = "Null";
						}
						else
						{
							resultArr[i-1,j-1] = arr[i,j];
						}
					}
				}
				return resultArr;
			}
			catch
			{
				// Any failure, including a null range from an unresolvable address, gives a 1x1
				// array holding "Null", the same shape as a single empty cell.
				object[,] resultArr = new object[1,1];
				resultArr[0,0] = "Null";
				return resultArr;
			}
		}

		public static string GetCurrentSelection(Excel.Application app)
		{
			try
			{
				// The cast fails when the selection is not cells, such as a chart or a shape, and
				// the catch returns "".
				Excel.Range rng = (Excel.Range)app.Selection;
                // Leaving the absolute flags as Missing gives an address like "$A$1:$B$3" with no
                // sheet or workbook, so passing it back to GetRange resolves it against the active
                // sheet.
                return rng.get_Address(Missing.Value, Missing.Value, Excel.XlReferenceStyle.xlA1, Missing.Value, Missing.Value);
			}
			catch { return "";}
		}

		public static string GetActiveWorksheet(Excel.Application app)
		{
			try
			{
				// If the active sheet is a chart sheet the cast throws, giving "".
				Excel.Worksheet ws = (Excel.Worksheet)app.ActiveSheet;
				return ws.Name;
			}
			catch {return "";}
		}

		public static void DisplayValues(string range, Excel.Application app, object[,] values, bool skipAnchor)
		{
            try
            {
                // With skipAnchor the cell at the address keeps its content, because values[0,0]
                // is never written. For a 3x4 array at A1, row 0 columns 1..3 go to B1:D1 and rows
                // 1..2 go to A2:D3.
                if (skipAnchor)
                {
                    object[] topMatrix = GetTopMatrix(values);
                    object[,] bottomMatrix = GetBottomMatrix(values);
                    Excel.Range rng = GetRange(range, app);
                    Excel.Range top = GetRange(range, app);

                    // A single column has nothing right of the anchor, and Excel refuses a
                    // zero-column resize.
                    if (topMatrix.Length > 0)
                    {
                        rng = rng.get_Offset(0, 1);
                        rng = rng.get_Resize(1, topMatrix.Length);
                        rng.Value2 = topMatrix;
                    }

                    top = top.get_Offset(1, 0);
                    top = top.get_Resize(bottomMatrix.GetLength(0), bottomMatrix.GetLength(1));
                    top.Value2 = bottomMatrix;

                    // In this path the date test looks at row 0, and each DateTime column is
                    // formatted from the anchor row down through all rows of values.
                    if (values.GetLength(0) > 0)
                    {
                        for (int i = 0, upper = values.GetLength(1); i < upper; i++)
                        {
                            if (values[0, i] != null && values[0, i].GetType() == typeof(System.DateTime))
                            {
                                Excel.Range col = GetRange(range, app).get_Offset(0, i);
                                col = col.get_Resize(values.GetLength(0), 1);
                                col.NumberFormat = "m/d/yyyy";
                            }
                        }
                    }
                }
                else
                {
                    Excel.Range rng = GetRange(range, app);
                    rng = rng.get_Resize(values.GetLength(0), values.GetLength(1));
                    rng.Value2 = values;

                    // With two or more rows the date test reads row 1, so a column whose row 0
                    // holds text but whose row 1 holds a date still gets the date format. A
                    // one-row array tests row 0.
                    int offset = (values.GetLength(0) > 1) ? 1 : 0;

                    for (int i = 0, upper = values.GetLength(1); i < upper; i++)
                    {
                        if (values[offset, i] != null && values[offset, i].GetType() == typeof(System.DateTime))
                        {
                            Excel.Range col = GetRange(range, app).get_Offset(0, i);
                            col = col.get_Resize(values.GetLength(0), 1);
                            col.NumberFormat = "m/d/yyyy";
                        }
                    }
                }
            }
            catch { }
		}

		public static void DisplayValues(Excel.Application app, object[,] values)
		{
            try
            {
                // Passing Missing for every argument adds one sheet to the active workbook. The
                // date-format step below reaches it through GetRange("$A$1", app), which reads the
                // active sheet, so it depends on the new sheet having become active.
                Excel.Worksheet wksht =
                    (Excel.Worksheet)app.ActiveWorkbook.Sheets.Add(
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value);

                Excel.Range rng = wksht.get_Range("$A$1", System.Reflection.Missing.Value);
                rng = rng.get_Resize(values.GetLength(0), values.GetLength(1));
                rng.Value2 = values;

                int offset = (values.GetLength(0) > 1) ? 1 : 0;

                for (int i = 0, upper = values.GetLength(1); i < upper; i++)
                {
                    if (values[offset, i] != null && values[offset, i].GetType() == typeof(System.DateTime))
                    {
                        Excel.Range col = GetRange("$A$1", app).get_Offset(0, i);
                        col = col.get_Resize(values.GetLength(0), 1);
                        col.NumberFormat = "m/d/yyyy";
                    }
                }
            }
            catch { }
		}

		/// <summary>
		/// Accepts "[Workbook]Sheet!A1:B2", where the bracketed workbook, the sheet and the second
		/// corner are each optional. Tracing "[Book1.xlsx]Data!B2:C5": the split leaves trailer
		/// "C5" and range "[Book1.xlsx]Data!B2". Then '[' is at 0, ']' at 11 and '!' at 16, giving
		/// workbook "Book1.xlsx", sheet "Data" and address "B2".
		/// </summary>
		public static Excel.Range GetRange(string range, Excel.Application app)
		{
			try
			{
				string addressTrailer="";
				if (range.Contains(":"))
				{
					// Only the text before the first colon and the text between the first and
					// second colons are kept; any further colon-separated parts are dropped.
					string[] rangePair = range.Split(':');
					addressTrailer = rangePair[1];
					range = rangePair[0];
				}

				int openBraceIdx = range.IndexOf('[');
				int closeBraceIdx = range.IndexOf(']');
				int exclaimIdx = range.IndexOf('!');

				// With '!' the address is the text after it. With neither ']' nor '!' it is the
				// whole string. With ']' but no '!' it is empty.
				string rangeAddress = (exclaimIdx>-1 || (closeBraceIdx==-1 && exclaimIdx==-1))?range.Substring((exclaimIdx+1)):"";
				string wkbkName = (closeBraceIdx>-1)?range.Substring((openBraceIdx+1),(closeBraceIdx-openBraceIdx-1)):"";
				// Without brackets closeBraceIdx is -1, so the sheet name starts at index 0:
				// "Data!B2" gives "Data".
				string wkshtName = (exclaimIdx>-1)?range.Substring((closeBraceIdx+1),(exclaimIdx-closeBraceIdx-1)):"";

				Excel.Workbook wkbk;

				if (wkbkName != "")
				{
					wkbk = app.Workbooks[wkbkName];
				}
				else
				{
					wkbk = app.ActiveWorkbook;
				}
				Excel.Worksheet wksht;

				if (wkshtName != "")
				{
					wksht = (Excel.Worksheet)wkbk.Sheets[wkshtName];
				}
				else
				{
					wksht = (Excel.Worksheet)wkbk.ActiveSheet;
				}

				Excel.Range rng;

				if (addressTrailer == "")
				{
					rng = wksht.get_Range(rangeAddress, Missing.Value);
				}
				else
				{
					// The trailer is passed as the second corner, so get_Range spans the rectangle
					// from rangeAddress to it.
					rng = wksht.get_Range(rangeAddress, addressTrailer);
				}


				return rng;
			}
			catch
			{
				// Any lookup failure, such as an unknown workbook or sheet name, ends here, and
				// IsValidRange depends on this null.
				return null;
			}
		}

		public static bool IsValidRange(string range, Excel.Application app)
		{
			bool rval = false;
			
			try
			{
				if (GetRange(range, app) != null)
				{
					rval = true;
				}
			}
			catch {}
			
			return rval;
		}

		private static object[] GetTopMatrix(object[,] values)
		{
			try
			{
				// A one-column array gives an empty array here, and the caller's Length check then
				// skips the top-row write.
				object[] topRow = new object[values.GetLength(1)-1];

				for (int i = 0; i < topRow.Length; i++)
				{
					topRow[i] = values[0, (i+1)];
				}

				return topRow;
			}
			catch{return null;}
		}

		private static object[,] GetBottomMatrix(object[,] values)
		{
			try
			{
				// A one-row array gives zero rows here.
				object[,] rval = new object[(values.GetLength(0) - 1), values.GetLength(1)];

				for (int i = 0; i < rval.GetLength(0); i++)
				{
					for (int j = 0; j < rval.GetLength(1); j++)
					{
						rval[i, j] = values[(i+1), j];
					}
				}

				return rval;
			}
			catch{return null;}
		}
	}
}
