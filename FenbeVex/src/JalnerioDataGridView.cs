/*
 * Extends the grid so it can be filled from a two-dimensional object array, label columns like a
 * spreadsheet, and draw zero-padded row numbers in the row headers. AddData unbinds and clears the
 * grid, sets the column count from the array's second dimension, adds each row as strings, then
 * names the headers; any exception is shown in a message box instead of being thrown.
 * OnRowPostPaint runs each time a row repaints, draws its number and widens the row header when
 * needed.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace FenbeVex
{
    public class JalnerioDataGridView : DataGridView
    {
        public JalnerioDataGridView() : base()
        {
            
        }

        /// <summary>
        /// Add outside collection of rows
        /// </summary>
        /// <param name="data">[rowpos, colpos]</param>
        public void AddData(System.Object[,] data)
        {
            try
            {
                // Setting DataSource to null lets the rows be cleared and the column count be set
                // by hand.
                this.DataSource = null; //Remove od db connection
                this.Rows.Clear();

                this.ColumnCount = data.GetLength(1);

                this.AllowUserToAddRows = false;
                this.AllowUserToDeleteRows = false;
                this.AllowUserToOrderColumns = false;

                for (int i = 0; i < data.GetLength(0); i++)
                {
                    String[] cells = new String[data.GetLength(1)];

                    for (int k = 0; k < cells.Length; k++)
                    {
                        // A null cell throws here; the catch reports it, and rows already added
                        // stay in the grid.
                        cells[k] = data[i, k].ToString();
                    }

                    this.Rows.Add(cells);
                }

                for (int j = 0; j < data.GetLength(1); j++)
                {
                    String name_el = "";
                    // The quotient picks a leading letter and the remainder the last one: j=27
                    // gives quotient 1 and remainder 1, so the header is "AB"; j=25 gives "Z".
                    byte first = (byte)(0x41 + j / 26);
                    byte second = (byte)(0x41 + j % 26);

                    // A quotient above 26 means j is 702 or more, past "ZZ" (j=701).
                    if ((first - 0x41) > 26)
                    {
                        this.Columns[j].HeaderText = "??";
                        continue;
                    }

                    if ((first - 0x41) > 0)
                    {
                        System.Text.Encoding enc = System.Text.Encoding.ASCII;
                        Char[] ch1 = enc.GetChars(new Byte[] { (byte)(first - 1) });
                        Char[] ch2 = enc.GetChars(new Byte[] { second });
                        name_el = ch1[0].ToString() + ch2[0].ToString();
                    }
                    else
                    {
                        System.Text.Encoding enc = System.Text.Encoding.ASCII;
                        Char[] ch1 = enc.GetChars(new Byte[] { second });
                        name_el = ch1[0].ToString();
                    }
                    this.Columns[j].HeaderText = name_el;

                }                    
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            String rowIdx = (e.RowIndex + 1).ToString();

            //Arrangement 001, 002 etc.
            while (rowIdx.Length < this.RowCount.ToString().Length)
                rowIdx = "0" + rowIdx;

            SizeF s = e.Graphics.MeasureString(rowIdx, this.Font);
            // The header width only grows, to the text width plus 20, and never shrinks back.
            if (this.RowHeadersWidth < (int)(s.Width + 20))
                this.RowHeadersWidth = (int)(s.Width + 20);

            Brush b = SystemBrushes.ControlText;

            e.Graphics.DrawString(rowIdx, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - s.Height) / 2));
            base.OnRowPostPaint(e);
        }
    }
}
