// Does Excel's part for the add-in: makes the Excel stand-in with a workbook, opens a CSV file
// into its sheet, creates GUIhandler and calls the command named on the command line.
//   ExcelHost.exe [file.csv] Command [arguments]
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Excel.Application app = new Excel.Application();
            // The new workbook becomes the active one, so OpenCsv fills its first sheet and the
            // dump at the end walks its sheets.
            app.Workbooks.Add(Missing.Value);
            // next is the index of the first argument not yet used; a leading argument ending in
            // .csv is the file, so for "data.csv Cmd 3" the command is args[1] and its arguments
            // start at args[2].
            int next = 0;
            if (args.Length > 0 && args[0].EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                OpenCsv(app, args[next++]);
            // Exit code 2 when no command name follows the optional file.
            if (args.Length <= next)
            {
                Console.Error.WriteLine("usage: ExcelHost.exe [file.csv] Command [arguments]");
                return 2;
            }

            FenbeVex.GUIhandler handler = new FenbeVex.GUIhandler(app, AppDomain.CurrentDomain.BaseDirectory);
            // The command is a public GUIhandler method found by its exact name.
            MethodInfo command = typeof(FenbeVex.GUIhandler).GetMethod(args[next]);
            ParameterInfo[] parameters = command.GetParameters();
            object[] values = new object[parameters.Length];
            // Arguments are matched to parameters by position and converted with the invariant
            // culture, so "1.5" becomes the double 1.5 whatever the machine's locale; arguments
            // beyond the parameter count are ignored.
            for (int i = 0; i < parameters.Length; i++)
                values[i] = Convert.ChangeType(args[next + 1 + i], parameters[i].ParameterType, CultureInfo.InvariantCulture);
            try
            {
                object result = command.Invoke(handler, values);
                // A two-dimensional result is read as 0-based, hence zero bases for Print.
                if (result is object[,])
                    Print((object[,])result, 0, 0);
            }
            catch (TargetInvocationException e)
            {
                // Excel reports a failed add-in call and goes on
                Console.Error.WriteLine(args[next] + " failed: " + e.InnerException.Message);
            }

            // run until the add-in's windows are closed
            Timer timer = new Timer();
            // Every 250 ms the tick checks the open forms; once none is visible, ExitThread ends
            // the loop started by Application.Run, so a window the command left open keeps the
            // host alive until the user closes it.
            timer.Interval = 250;
            timer.Tick += delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                    if (form.Visible)
                        return;
                System.Windows.Forms.Application.ExitThread();
            };
            timer.Start();
            System.Windows.Forms.Application.Run();

            // Afterwards each sheet's used range is printed under its name; get_Value returns a
            // 1-based array, hence bases of 1.
            foreach (Excel.Worksheet sheet in app.ActiveWorkbook.Sheets)
            {
                Console.WriteLine("== " + sheet.Name);
                Print((object[,])sheet.UsedRange.get_Value(Missing.Value), 1, 1);
            }
            return 0;
        }

        /// <summary>
        /// Puts the file's lines into the active sheet from A1, numbers and dates as values.
        /// </summary>
        static void OpenCsv(Excel.Application app, string file)
        {
            string[] lines = File.ReadAllLines(file);
            // cols is the widest line's field count, at least 1; shorter lines leave the rest of
            // their row null.
            int cols = 1;
            foreach (string line in lines)
                cols = Math.Max(cols, line.Split(',').Length);
            object[,] values = new object[lines.Length, cols];
            for (int r = 0; r < lines.Length; r++)
            {
                string[] fields = lines[r].Split(',');
                for (int c = 0; c < fields.Length; c++)
                {
                    double number;
                    DateTime date;
                    // A number is tried before a date, so "42" is stored as the double 42; fields
                    // are split on every comma, with no quoting.
                    if (double.TryParse(fields[c], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                        values[r, c] = number;
                    else if (DateTime.TryParse(fields[c], CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        values[r, c] = date;
                    else
                        values[r, c] = fields[c];
                }
            }
            Excel.Worksheet sheet = (Excel.Worksheet)app.ActiveSheet;
            // The whole grid is written in one assignment to A1 resized to lines by cols.
            sheet.get_Range("A1", Missing.Value).get_Resize(lines.Length, cols).Value2 = values;
        }

        static void Print(object[,] values, int rowBase, int colBase)
        {
            // rowBase and colBase shift the loop onto the array's lower bounds, so the same code
            // prints 0-based results and 1-based sheet values; dates print as yyyy-MM-dd and cells
            // are separated by tabs.
            for (int r = rowBase; r < values.GetLength(0) + rowBase; r++)
            {
                string[] cells = new string[values.GetLength(1)];
                for (int c = 0; c < cells.Length; c++)
                {
                    object value = values[r, c + colBase];
                    cells[c] = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                Console.WriteLine(string.Join("\t", cells));
            }
        }
    }
}
