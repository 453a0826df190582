/*
 * Windows Forms dialog that builds one or more data queries from user input, runs them through the
 * data manager and writes the result grid into Excel. The Quick tab always yields a single query;
 * the Advanced tab yields one query per entry in the return-columns list. That list is backed by
 * three ArrayLists that must stay index-aligned with its items. Text boxes can take either literal
 * values or an Excel range reference, which is resolved when the query is built. A successful Run
 * saves every control to application settings; Init restores them each time the form is shown.
 * Closing only hides the form, so the same instance is reused.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace FenbeVex
{
	public partial class DataQueryForm : Form, IValidate
	{
		#region Member Variables

		/// <summary>
		/// Host application object. It is cast to the Excel Application type only where m_OwnerType
		/// is Excel.
		/// </summary>
		private object m_App;

		private FenvaRo.DataManager m_DataManager;
		/// <summary>
		/// Set to Excel in the constructor only when the host is Excel. Otherwise it keeps the
		/// enum's default value, and every Excel-specific branch is skipped.
		/// </summary>
		private FenvaRo.OwnerType m_OwnerType;

		private Validator m_Validator;
		private ToolTip m_ToolTip;

		/// <summary>
		/// Re-entrancy guard for PopulateColumns. Setting SelectedIndex or selections inside it
		/// raises SelectedIndexChanged handlers that call back into PopulateColumns and
		/// ModifyColumns; the flag makes those nested calls do nothing.
		/// </summary>
		private bool m_Populating;

		/// <summary>
		/// m_Sources, m_SelectedColumns and m_Recent are parallel lists. Index i in each describes
		/// the i-th item of lstReturnColsAdvanced (source definition, selected column indices as
		/// int[], recent flag), so every add, remove or move must touch all of them together.
		/// </summary>
		private System.Collections.ArrayList m_Sources = new System.Collections.ArrayList();
		private System.Collections.ArrayList m_SelectedColumns = new System.Collections.ArrayList();
		private System.Collections.ArrayList m_Recent = new System.Collections.ArrayList();

		/// <summary>
		/// Text box that currently has focus, set by the Enter handlers and cleared by the Leave
		/// handlers. Only this box receives range text pushed from Excel selection events.
		/// </summary>
		private TextBox m_ActiveTextBox = null;

		/// <summary>
		/// Parts of the Excel reference last reported by the host. PopulateTextBoxWithRange joins
		/// them into one string.
		/// </summary>
		private string m_RangeName = "";
		private string m_WorkbookName = "";
		private string m_WorksheetName = "";

		#endregion

		#region Constructor

		/// <summary>
		/// Controls are created first so the Validator and later setup can reach them. The owner
		/// type is fixed here from the host object and is never re-evaluated, even if SetExcelApp
		/// later swaps the app.
		/// </summary>
		public DataQueryForm(object app, FenvaRo.DataManager dataManager)
		{
			InitializeComponent();

			this.m_App = app;
			this.m_DataManager = dataManager;
			if (ExcelHelper.IsExcel(app))
			{
				this.m_OwnerType = FenvaRo.OwnerType.Excel;
			}

			this.m_Validator = new Validator(app, this);
		}

		#endregion

		/// <summary>
		/// Builds the query for the active tab, runs it and places the result grid. It returns
		/// false only when no query could be built.
		/// </summary>
		private bool ExecuteQuery()
		{
			FenvaRo.QueryDef[] query = this.GetQuery();

			if (query != null)
			{
				object[,] results = this.m_DataManager.ExecuteQuery(query);

				// Placement happens only for an Excel host. Only the first query's NewSheet and
				// Anchor decide where the grid goes, which is why the Advanced tab writes the same
				// insertion settings into every query.
				if (this.m_App != null && this.m_OwnerType == FenvaRo.OwnerType.Excel)
				{
					if (query[0].NewSheet)
					{
						ExcelHelper.DisplayValues((Microsoft.Office.Interop.Excel.Application)(this.m_App), results);
					}
					else
					{
						ExcelHelper.DisplayValues(query[0].Anchor, (Microsoft.Office.Interop.Excel.Application)(this.m_App), results, false);
					}
				}
				
				return true;
			}
			else
			{
				MessageBox.Show("Some of the inputs are invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		/// <summary>
		/// Builds one header name per selected column across all advanced sources, in list order.
		/// For example, source A with columns [0,2] named Open and Close, followed by source B with
		/// column [1] named Vol, gives "Open,Close,Vol", which is split into three entries. The
		/// comma is appended unless this is the last column of the last source.
		/// </summary>
		private string[] GetHeaders()
		{
			string headerString = "";
			for (int sourceIdx = 0; sourceIdx < m_Sources.Count; sourceIdx++)
			{
				FenvaRo.DataSourceDef source = (FenvaRo.DataSourceDef)m_Sources[sourceIdx];
				int[] dataSelectedCols = (int[])m_SelectedColumns[sourceIdx];
				for (int colIdx = 0; colIdx < dataSelectedCols.Length; colIdx++)
				{
					headerString += source.Columns[dataSelectedCols[colIdx]];
					if (colIdx < dataSelectedCols.Length - 1 || sourceIdx < m_Sources.Count - 1)
					{
						headerString += ",";
					}
				}
			}

			string[] headers = headerString.Split(',');

			return headers;
		}

		/// <summary>
		/// Tab index 0 is the Quick tab; any other index uses the Advanced tab.
		/// </summary>
		private FenvaRo.QueryDef[] GetQuery()
		{
			FenvaRo.QueryDef[] query = null;

			if (this.tcDataQuery.SelectedIndex == 0)
			{
				query = this.GetQuickQuery();
			}
			else
			{
				query = this.GetAdvancedQuery();
			}

			return query;
		}

		/// <summary>
		/// Builds exactly one QueryDef from the Quick tab. In Excel, each text field is first
		/// tested as a range reference. For dates and max rows only the first cell's value is used,
		/// while tickers take every cell. Outside Excel, the text is parsed directly.
		/// DateTime.Parse throws on text that is not a date, so this relies on the Validator having
		/// accepted the inputs in cmdRun_Click.
		/// </summary>
		private FenvaRo.QueryDef[] GetQuickQuery()
		{
			FenvaRo.QueryDef[] query;

			query = new FenvaRo.QueryDef[1];

			query[0] = new FenvaRo.QueryDef();

			query[0].Source = this.cboDataSourceQuick.Text;

			query[0].Columns = new int[this.lstColumnsQuick.SelectedIndices.Count];
			// SelectedIndices are positions in lstColumnsQuick, which PopulateColumns fills in the
			// source's column order. The indices are therefore column indices of the chosen
			// source.
			this.lstColumnsQuick.SelectedIndices.CopyTo(query[0].Columns, 0);

			query[0].Headers = this.chkHeadersQuick.Checked;

			// A disabled box counts as off even when it shows a check. EnableDisableDateMatching
			// enables it only for a comma-separated ticker list.
			query[0].UseDateMatching = this.chkMatchDatesQuick.Enabled && this.chkMatchDatesQuick.Checked;

			if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
			{
				if (ExcelHelper.IsValidRange(this.txtStartDateQuick.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App)))
				{
					string[] values = ExcelHelper.GetContents(this.txtStartDateQuick.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App));
					query[0].Start = DateTime.Parse(values[0]);
				}
				else
				{
					query[0].Start = DateTime.Parse(this.txtStartDateQuick.Text);
				}
			}
			else
			{
				query[0].Start = DateTime.Parse(this.txtStartDateQuick.Text);
			}

			if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
			{
				if (ExcelHelper.IsValidRange(this.txtEndDateQuick.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App)))
				{
					string[] values = ExcelHelper.GetContents(this.txtEndDateQuick.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App));
					query[0].End = DateTime.Parse(values[0]);
				}
				else
				{
					query[0].End = DateTime.Parse(this.txtEndDateQuick.Text);
				}
			}
			else
			{
				query[0].End = DateTime.Parse(this.txtEndDateQuick.Text);
			}

			if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
			{
				if (ExcelHelper.IsValidRange(this.txtTickersQuick.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App)))
				{
					query[0].Tickers = ExcelHelper.GetContents(this.txtTickersQuick.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App));
				}
				else
				{
					query[0].Tickers = this.txtTickersQuick.Text.Split(',');
				}
			}
			else
			{
				query[0].Tickers = this.txtTickersQuick.Text.Split(',');
			}

			// trim the spaces in case the user used a comma delimitted list
			for (int i = 0; i < query[0].Tickers.Length; i++)
			{
				query[0].Tickers[i] = query[0].Tickers[i].Trim();
			}

			// TryParse leaves periods at 0 for empty or non-numeric text, so a blank Max Rows
			// field yields Periods = 0 instead of an error.
			int periods = 0;
			if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
			{
				if (ExcelHelper.IsValidRange(this.txtMaxRowsQuick.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App)))
				{
					string[] values = ExcelHelper.GetContents(this.txtMaxRowsQuick.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App));
					int.TryParse(values[0], out periods);
				}
				else
				{
					int.TryParse(this.txtMaxRowsQuick.Text, out periods);
				}
			}
			else
			{
				int.TryParse(this.txtMaxRowsQuick.Text, out periods);
			}

			query[0].Periods = periods;
			query[0].Descending = this.chkDescendingQuick.Checked;

			// Anchor is set only for the existing-sheet option. Otherwise NewSheet is set and
			// Anchor keeps its default.
			if (this.rdoExistingSheetQuick.Checked)
			{
				query[0].Anchor = this.txtAnchorCellQuick.Text;
			}
			else
			{
				query[0].NewSheet = true;
			}

			// The combo's first entry is "(none)". Choosing it, or leaving the combo empty, skips
			// all four additional-column settings.
			if (this.cboReturnsColumn.Text != String.Empty && this.cboReturnsColumn.Text != "(none)")
			{
				query[0].AdditionalColumn = this.cboReturnsColumn.Text;
				query[0].AdditionalReturn = this.chkSimple.Checked;
				query[0].AdditionalLogReturn = this.chkLog.Checked;
				query[0].AdditionalChange = this.chkChange.Checked;
			}

			return query;
		}

		/// <summary>
		/// Produces one QueryDef per advanced entry, in list order, taking source and columns from
		/// the parallel lists. Tickers, start, end, max rows and specific dates are read from the
		/// controls only for i == 0. Later queries copy those values from query[0], so every query
		/// shares the same tickers and date settings. The type, headers and insertion settings are
		/// applied the same way to each query.
		/// </summary>
		private FenvaRo.QueryDef[] GetAdvancedQuery()
		{
			FenvaRo.QueryDef[] query = new FenvaRo.QueryDef[this.m_Sources.Count];

			for (int i = 0; i < query.Length; i++)
			{
				FenvaRo.DataSourceDef source = (FenvaRo.DataSourceDef)this.m_Sources[i];
				
				query[i] = new FenvaRo.QueryDef();

				query[i].UseDateMatching = this.chkMatchDatesAdvanced.Enabled && this.chkMatchDatesAdvanced.Checked;

				query[i].Source = source.Name;
				query[i].Columns = (int[])this.m_SelectedColumns[i];

				if (i == 0)
				{
					if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
					{
						if (ExcelHelper.IsValidRange(this.txtTickersAdvanced.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App)))
						{
							string[] values = ExcelHelper.GetContents(this.txtTickersAdvanced.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App));
							for (int j = 0; j < values.Length; j++)
							{
								values[j] = values[j].Trim();
							}
							
							query[i].Tickers = values;
						}
						else
						{
							string[] values = this.txtTickersAdvanced.Text.Split(',');
							for (int j = 0; j < values.Length; j++)
							{
								values[j] = values[j].Trim();
							}
							
							query[i].Tickers = values;
						}
					}
					else
					{
						string[] tickers = this.txtTickersAdvanced.Text.Split(',');

						// trim the spaces in case the user used a comma delimitted list
						for (int j = 0; j < tickers.Length; j++)
						{
							tickers[j] = tickers[j].Trim();
						}

						query[i].Tickers = tickers;
					}
				}
				else
					query[i].Tickers = query[0].Tickers;

				query[i].Recent = (bool)this.m_Recent[i];
				
				query[i].Headers = this.chkHeadersAdvanced.Checked;

				query[i].Anchor = this.txtAnchorCellAdvanced.Text;
				query[i].NewSheet = this.rdoNewSheetAdvanced.Checked;

				if (this.rdoTimeSeries.Checked)
				{
					query[i].ReadType = FenvaRo.ReadType.TimeSeries;

					query[i].Descending = this.chkDescendingAdvanced.Checked;

					if (this.rdoDateRange.Checked)
					{
						if (i == 0)
						{
							if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
							{
								if (ExcelHelper.IsValidRange(this.txtStartDateAdvanced.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App)))
								{
									string[] values = ExcelHelper.GetContents(this.txtStartDateAdvanced.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App));
									query[i].Start = DateTime.Parse(values[0]);
								}
								else
								{
									query[i].Start = DateTime.Parse(this.txtStartDateAdvanced.Text);
								}
							}
							else
							{
								query[i].Start = DateTime.Parse(this.txtStartDateAdvanced.Text);
							}
						}
						else
							query[i].Start = query[0].Start;

						if (i == 0)
						{
							if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
							{
								if (ExcelHelper.IsValidRange(this.txtEndDateAdvanced.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App)))
								{
									string[] values = ExcelHelper.GetContents(this.txtEndDateAdvanced.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App));
									query[i].End = DateTime.Parse(values[0]);
								}
								else
								{
									query[i].End = DateTime.Parse(this.txtEndDateAdvanced.Text);
								}
							}
							else
							{
								query[i].End = DateTime.Parse(this.txtEndDateAdvanced.Text);
							}
						}
						else
							query[i].End = query[0].End;

						// Max rows is resolved in two steps for the first query. If the text is an
						// Excel range, maxRows is replaced by the first cell's text and parsed
						// with int.Parse, which throws on non-integer text. Then TryParse runs on
						// maxRows, literal or cell text, and sets Periods only if the result is
						// positive. For example, "250" skips the range step and gives 250, while
						// an empty box leaves Periods at its default.
						int periods = 0;
						string maxRows = this.txtMaxRowsAdvanced.Text;
						if (i == 0)
						{
							if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
							{
								if (ExcelHelper.IsValidRange(maxRows, (Microsoft.Office.Interop.Excel.Application)(this.m_App)))
								{
									string[] values = ExcelHelper.GetContents(maxRows, (Microsoft.Office.Interop.Excel.Application)(this.m_App));
									maxRows = values[0];
									query[i].Periods = int.Parse(maxRows);
								}
							}
						}
						else
							query[i].Periods = query[0].Periods;
						if (i == 0)
						{
							int.TryParse(maxRows, out periods);
							if (periods > 0)
								query[i].Periods = periods;
						}
						else
							query[i].Periods = query[0].Periods;
					}
					else
					{
						// Specific-dates mode: each comma-separated value, or each cell of a
						// range, is parsed into a DateTime in order. A single bad entry makes
						// DateTime.Parse throw.
						string[] dateStrings = new string[0];
						if (i == 0)
						{
							if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
							{
								if (ExcelHelper.IsValidRange(this.txtSpecDates.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App)))
								{
									dateStrings = ExcelHelper.GetContents(this.txtSpecDates.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App));
								}
								else
								{
									dateStrings = this.txtSpecDates.Text.Split(',');
								}
							}
							else
							{
								dateStrings = this.txtSpecDates.Text.Split(',');
							}

							DateTime[] dates = new DateTime[dateStrings.Length];

							for (int j = 0; j < dateStrings.Length; j++)
							{
								dates[j] = DateTime.Parse(dateStrings[j]);
							}

							query[i].Dates = dates;
						}
						else
							query[i].Dates = query[0].Dates;
					}
				}
				else if (this.rdoPIT.Checked)
				{
					query[i].ReadType = FenvaRo.ReadType.PointInTime;

					if (i == 0)
					{
						if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
						{
							if (ExcelHelper.IsValidRange(this.txtStartDateAdvanced.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App)))
							{
								string[] values = ExcelHelper.GetContents(this.txtStartDateAdvanced.Text, (Microsoft.Office.Interop.Excel.Application)(this.m_App));
								query[i].Start = DateTime.Parse(values[0]);
							}
							else
							{
								query[i].Start = DateTime.Parse(this.txtStartDateAdvanced.Text);
							}
						}
						else
						{
							query[i].Start = DateTime.Parse(this.txtStartDateAdvanced.Text);
						}
					}
					else
						query[i].Start = query[0].Start;
					
					// Point-in-time queries use one date: End is set to the first query's Start.
					// When i == 0, query[0] is the query just filled in.
					query[i].End = query[0].Start;
				}
				else
				{
					query[i].ReadType = FenvaRo.ReadType.Static;
				}
			}

			return query;
		}

		/// <summary>
		/// Both combos get the same names in the same order. AddColumns depends on that order,
		/// because it uses the advanced combo's SelectedIndex to index the array returned by
		/// GetDataSources.
		/// </summary>
		private void PopulateSources()
		{
			this.cboDataSourceQuick.Items.Clear();
			this.cboDataSourcesAdvanced.Items.Clear();

			if (this.m_DataManager != null)
			{			
			string[] names = m_DataManager.GetDataSourceNames();

			if (names != null)
			{
				for (int i = 0; i < names.Length; i++)
				{
							this.cboDataSourceQuick.Items.Add(names[i]);
							this.cboDataSourcesAdvanced.Items.Add(names[i]);
					}
				}
			}
		}

		/// <summary>
		/// Refills column lists, depending on which control triggered the call. The advanced combo
		/// loads that source's columns into the available list. The quick combo loads the quick
		/// list and the additional-column combo. The return-columns list shows the selected entry's
		/// source columns and re-selects its stored indices. Setting SelectedIndex and SetSelected
		/// here raises handlers that would re-enter this method or ModifyColumns, and m_Populating
		/// blocks both.
		/// </summary>
		private void PopulateColumns(object sender)
		{
			if (!this.m_Populating)
			{
				this.m_Populating = true;

				FenvaRo.DataSourceDef source = null;

				if (sender.GetType() == typeof(ComboBox))
				{
					ComboBox ctlr = (ComboBox)(sender);

					if (ctlr.Name == "cboDataSourcesAdvanced")
					{
						this.lstAvailableColsAdvanced.Items.Clear();
						this.lstReturnColsAdvanced.SelectedIndex = -1;

						source = this.m_DataManager.GetDataSource(this.cboDataSourcesAdvanced.Text);

						if (source != null)
						{
							for (int i = 0; i < source.Columns.Length; i++)
							{
								this.lstAvailableColsAdvanced.Items.Add(source.Columns[i]);
							}
						}
					}
					else
					{
						this.lstColumnsQuick.Items.Clear();
						this.cboReturnsColumn.Items.Clear();
						this.lstColumnsQuick.SelectedIndex = -1;
						this.cboReturnsColumn.SelectedIndex = -1;

						source = this.m_DataManager.GetDataSource(this.cboDataSourceQuick.Text);

						if (source != null)
						{
							// "(none)" is added first, so an index in cboReturnsColumn is one more
							// than the matching index in lstColumnsQuick.
							this.cboReturnsColumn.Items.Add("(none)");
							for (int i = 0; i < source.Columns.Length; i++)
							{
								this.lstColumnsQuick.Items.Add(source.Columns[i]);
								this.cboReturnsColumn.Items.Add(source.Columns[i]);
							}
						}
					}
				}
				else
				{
					this.lstAvailableColsAdvanced.Items.Clear();
					// Clearing the combo selection raises its SelectedIndexChanged handler.
					// Because m_Populating is already true, that nested call does nothing, and the
					// available list keeps the columns loaded below.
					this.cboDataSourcesAdvanced.SelectedIndex = -1;

					if (this.lstReturnColsAdvanced.SelectedIndex != -1)
					{
						source = (FenvaRo.DataSourceDef)this.m_Sources[this.lstReturnColsAdvanced.SelectedIndex];

						this.chkRecent.Checked = (bool)this.m_Recent[this.lstReturnColsAdvanced.SelectedIndex];
					}

					if (source != null)
					{
						for (int i = 0; i < source.Columns.Length; i++)
						{
							this.lstAvailableColsAdvanced.Items.Add(source.Columns[i]);
						}
					}
					
					if (this.lstReturnColsAdvanced.SelectedIndex != -1)
					{
						// Restores the entry's stored column selection. Indices beyond the current
						// column count are skipped, so a stored selection that no longer fits the
						// source does not throw.
						foreach (int selectedIdx in (int[])this.m_SelectedColumns[this.lstReturnColsAdvanced.SelectedIndex])
						{
							if (selectedIdx < this.lstAvailableColsAdvanced.Items.Count)
								this.lstAvailableColsAdvanced.SetSelected(selectedIdx, true);
						}
					}
				}

				this.m_Populating = false;
			}
		}

		/// <summary>
		/// Adds a new return entry from the current source and selected columns. It requires at
		/// least one selected column and a chosen source. The label reads like "Prices (3 columns,
		/// recent)" or "Prices (1 column)", and the three parallel lists and the display list each
		/// grow by one item.
		/// </summary>
		private void AddColumns()
		{
			if (this.lstAvailableColsAdvanced.SelectedIndices.Count > 0 && this.cboDataSourcesAdvanced.SelectedIndex >= 0)
			{
				int cols = this.lstAvailableColsAdvanced.SelectedIndices.Count;

				string item = this.cboDataSourcesAdvanced.Text + " (" + cols.ToString() + " column";
				if (cols != 1)
				{
					item = item + "s";
				}
				if (this.chkRecent.Checked)
				{
					item = item + ", recent";
				}
				
				item = item + ")";

				FenvaRo.DataSourceDef[] dataSources = this.m_DataManager.GetDataSources();
				
				this.m_Sources.Add(dataSources[this.cboDataSourcesAdvanced.SelectedIndex]);

				int[] selCols = new int[this.lstAvailableColsAdvanced.SelectedIndices.Count];
				this.lstAvailableColsAdvanced.SelectedIndices.CopyTo(selCols, 0);
				this.m_SelectedColumns.Add(selCols);

				this.m_Recent.Add(this.chkRecent.Checked);

				this.lstReturnColsAdvanced.Items.Add(item);
			}
		}

		/// <summary>
		/// Runs on every selection change in the available-columns list. It rewrites the column
		/// selection, recent flag and label of the highlighted return entry, keeping its source. It
		/// is skipped while PopulateColumns is restoring a selection, so restoring does not write
		/// back partial selections.
		/// </summary>
		private void ModifyColumns()
		{
			if (!this.m_Populating && this.lstAvailableColsAdvanced.SelectedIndices.Count > 0 && this.lstReturnColsAdvanced.SelectedIndex > -1)
			{
				int cols = this.lstAvailableColsAdvanced.SelectedIndices.Count;

				string item = ((FenvaRo.DataSourceDef)this.m_Sources[this.lstReturnColsAdvanced.SelectedIndex]).Name + " (" + cols.ToString() + " column";
				if (cols != 1)
				{
					item = item + "s";
				}
				if (this.chkRecent.Checked)
				{
					item = item + ", recent";
				}

				item = item + ")";

				int[] selCols = new int[this.lstAvailableColsAdvanced.SelectedIndices.Count];

				this.lstAvailableColsAdvanced.SelectedIndices.CopyTo(selCols, 0);

				this.m_SelectedColumns[this.lstReturnColsAdvanced.SelectedIndex] = selCols;

				this.m_Recent[this.lstReturnColsAdvanced.SelectedIndex] = this.chkRecent.Checked;
				
				this.lstReturnColsAdvanced.Items[this.lstReturnColsAdvanced.SelectedIndex] = item;
			}
		}

		/// <summary>
		/// Removes the same index from all four lists. The display item is removed last because
		/// removing it changes SelectedIndex, which the earlier calls still read.
		/// </summary>
		private void RemoveColumns()
		{
			if (this.lstReturnColsAdvanced.SelectedIndex != -1)
			{
				this.m_Sources.RemoveAt(this.lstReturnColsAdvanced.SelectedIndex);
				this.m_SelectedColumns.RemoveAt(this.lstReturnColsAdvanced.SelectedIndex);
				this.m_Recent.RemoveAt(this.lstReturnColsAdvanced.SelectedIndex);
				this.lstReturnColsAdvanced.Items.RemoveAt(this.lstReturnColsAdvanced.SelectedIndex);
			}
		}

		public void SetDataManager(FenvaRo.DataManager dataManager)
		{
			this.m_DataManager = dataManager;
		}

		public void SetExcelApp(object app)
		{
			this.m_App = app;
		}

		/// <summary>
		/// Close raises FormClosing, which cancels the close and hides the form. The range parts
		/// are then cleared again here.
		/// </summary>
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();

			this.m_WorkbookName = "";
			this.m_WorksheetName = "";
			this.m_RangeName = "";
		}

		#region Controller Event Handlers

		private void rdoTimeSeries_CheckedChanged(object sender, EventArgs e)
		{
			this.TypeChange();
			this.EnableDisableDateMatching();
		}

		private void rdoPIT_CheckedChanged(object sender, EventArgs e)
		{
			this.TypeChange();
		}

		private void rdoDateRange_CheckedChanged(object sender, EventArgs e)
		{
			this.TypeChange();
			this.EnableDisableDateMatching();
		}

		private void rdoExisting_CheckedChanged(object sender, EventArgs e)
		{
			this.InsertionChange();
		}

		/// <summary>
		/// Enables only the date controls that the chosen query type uses. For point-in-time and
		/// static, rdoDateRange is forced on. That raises rdoDateRange_CheckedChanged, which calls
		/// back into this method with the same outcome.
		/// </summary>
		private void TypeChange()
		{
			if (this.rdoTimeSeries.Checked)
			{
				this.rdoSpecDates.Enabled = true;
				this.rdoDateRange.Enabled = true;
				this.chkDescendingAdvanced.Enabled = true;
				if (this.rdoDateRange.Checked)
				{
					this.txtStartDateAdvanced.Enabled = true;
					this.txtEndDateAdvanced.Enabled = true;
					this.txtMaxRowsAdvanced.Enabled = true;
					this.txtSpecDates.Enabled = false;
				}
				else
				{
					this.txtStartDateAdvanced.Enabled = false;
					this.txtEndDateAdvanced.Enabled = false;
					this.txtMaxRowsAdvanced.Enabled = false;
					this.txtSpecDates.Enabled = true;
				}
			}
			else if (this.rdoPIT.Checked)
			{
				this.txtStartDateAdvanced.Enabled = true;
				this.txtEndDateAdvanced.Enabled = false;
				this.txtMaxRowsAdvanced.Enabled = false;
				this.chkDescendingAdvanced.Enabled = false;
				this.rdoDateRange.Enabled = false;
				this.rdoDateRange.Checked = true;
				this.rdoSpecDates.Enabled = false;
				this.txtSpecDates.Enabled = false;
			}
			else
			{
				// static
				this.rdoDateRange.Checked = true;
				this.rdoSpecDates.Enabled = false;
				this.rdoDateRange.Enabled = false;
				this.txtStartDateAdvanced.Enabled = false;
				this.txtEndDateAdvanced.Enabled = false;
				this.txtMaxRowsAdvanced.Enabled = false;
				this.chkDescendingAdvanced.Enabled = false;
				this.txtSpecDates.Enabled = false;
			}
		}

		/// <summary>
		/// Date matching is offered only for a comma-separated ticker list with the comma after the
		/// first character. "AAA,BBB" has a comma at index 3 and enables it; ",AAA" (index 0) or a
		/// range like "A1:A5" (no comma) disables it. On the Advanced tab it also requires a
		/// time-series query over a date range.
		/// </summary>
		private void EnableDisableDateMatching()
		{
			int commaIdx;

			if (this.tcDataQuery.SelectedIndex == 0)
			{
				commaIdx = this.txtTickersQuick.Text.IndexOf(",");
				this.chkMatchDatesQuick.Enabled = commaIdx > 0;
			}
			else
			{
				commaIdx = this.txtTickersAdvanced.Text.IndexOf(",");
				if (commaIdx > 0 && this.rdoTimeSeries.Checked && this.rdoDateRange.Checked)
				{
					this.chkMatchDatesAdvanced.Enabled = true;
				}
				else
				{
					this.chkMatchDatesAdvanced.Enabled = false;
				}
			}
		}

		/// <summary>
		/// The anchor cell box is editable only when results go to an existing sheet.
		/// </summary>
		private void InsertionChange()
		{
			if (this.rdoExistingSheetAdvanced.Checked)
			{
				this.txtAnchorCellAdvanced.Enabled = true;
			}
			else
			{
				this.txtAnchorCellAdvanced.Enabled = false;
			}
		}

		private void cboDataSourcesAdvanced_SelectedIndexChanged(object sender, EventArgs e)
		{
			PopulateColumns(this.cboDataSourcesAdvanced);
		}

		private void cmdAdd_Click(object sender, EventArgs e)
		{
			this.AddColumns();
		}

		private void cmdRemove_Click(object sender, EventArgs e)
		{
			this.RemoveColumns();
		}

		/// <summary>
		/// Loads the entry's columns first, then sets the move buttons. Up needs an index above 0.
		/// Down needs at least two items and an index below the last; for example, with 3 items,
		/// index 2 disables Down.
		/// </summary>
		private void lstReturnColsAdvanced_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.PopulateColumns(this.lstReturnColsAdvanced);

			if (this.lstReturnColsAdvanced.SelectedIndex > 0)
			{
				this.cmdUp.Enabled = true;
			}
			else
			{
				this.cmdUp.Enabled = false;
			}

			if (this.lstReturnColsAdvanced.SelectedIndex < this.lstReturnColsAdvanced.Items.Count - 1 && this.lstReturnColsAdvanced.Items.Count > 1)
			{
				this.cmdDown.Enabled = true;
			}
			else
			{
				this.cmdDown.Enabled = false;
			}
		}

		/// <summary>
		/// Runs only after the Validator accepts the form. When the query succeeds, every control
		/// is saved to settings and the form hides; on failure the form stays open and nothing is
		/// saved.
		/// </summary>
		private void cmdRun_Click(object sender, EventArgs e)
		{
			if (this.m_Validator.ValidateForm(this, this.cmdRun))
			{
				this.Cursor = Cursors.WaitCursor;
				
				if (this.ExecuteQuery())
				{
					// save this configuration
					Properties.Settings.Default.DataQueryFormDataSourceQuick = this.cboDataSourceQuick.Text;
				
					// Quick columns are saved by name, each followed by '|', for example
					// "Open|Close|". Init restores them by matching names, not positions.
					string columns = string.Empty;
					foreach (object column in this.lstColumnsQuick.SelectedItems)
					{
						columns += column.ToString() + "|";
					}
					Properties.Settings.Default.DataQueryFormSelectedColumnsQuick = columns;

					Properties.Settings.Default.DataQueryFormHeadersQuick = this.chkHeadersQuick.Checked;
					Properties.Settings.Default.DataQueryFormTickersQuick = this.txtTickersQuick.Text;
					Properties.Settings.Default.DataQueryFormStartDateQuick = this.txtStartDateQuick.Text;
					Properties.Settings.Default.DataQueryFormEndDateQuick = this.txtEndDateQuick.Text;
					Properties.Settings.Default.DataQueryFormMaxRowsQuick = this.txtMaxRowsQuick.Text;
					Properties.Settings.Default.DataQueryFormDescendingQuick = this.chkDescendingQuick.Checked;
					Properties.Settings.Default.DataQueryFormExistingSheetQuick = this.rdoExistingSheetQuick.Checked;
					Properties.Settings.Default.DataQueryFormAnchorCellQuick = this.txtAnchorCellQuick.Text;

					Properties.Settings.Default.DataQueryFormDataSourceAdvanced = this.cboDataSourcesAdvanced.Text;

					Properties.Settings.Default.DataQueryFormAdditionalColumn = this.cboReturnsColumn.Text;
					Properties.Settings.Default.DataQueryFormAdditionalReturn = this.chkSimple.Checked;
					Properties.Settings.Default.DataQueryFormAdditionalLogReturn = this.chkLog.Checked;
					Properties.Settings.Default.DataQueryFormAdditionalChange = this.chkChange.Checked;

					if (this.m_Sources != null)
					{
						// Source names are saved as "A|B|". The trailing '|' produces an empty
						// name, which Init skips.
						string sources = string.Empty;
						foreach (FenvaRo.DataSourceDef source in this.m_Sources)
						{
							sources += source.Name + "|";
						}

						Properties.Settings.Default.DataQueryFormSelectedSources = sources;
					}
					else
					{
						Properties.Settings.Default.DataQueryFormSelectedSources = string.Empty;
					}

					if (this.m_SelectedColumns != null)
					{
						// Advanced columns are saved as one '|'-terminated index group per source,
						// each group followed by ';'. For example, [0,2] and [1] give "0|2|;1|;",
						// which Init splits back into int arrays.
						columns = string.Empty;
						foreach (int[] cols in this.m_SelectedColumns)
						{
							foreach (int col in cols)
							{
								columns += col.ToString() + "|";
							}
							columns = columns + ";";
						}

						Properties.Settings.Default.DataQueryFormSelectedColumnsAdvanced = columns;
					}
					else
					{
						Properties.Settings.Default.DataQueryFormSelectedColumnsAdvanced = string.Empty;
					}

					if (this.m_Recent != null)
					{
						string recent = string.Empty;
						foreach (bool r in this.m_Recent)
						{
							// bool.ToString gives "True" or "False", for example "True|False|",
							// which bool.TryParse in Init reads back.
							recent = recent + r.ToString() + "|";
						}

						Properties.Settings.Default.DataQueryFormRecentAdvanced = recent;
					}
					else
					{
						Properties.Settings.Default.DataQueryFormRecentAdvanced = string.Empty;
					}

					if (this.rdoTimeSeries.Checked)
					{
						Properties.Settings.Default.DataQueryFormQueryType = "TimeSeries";
					}
					else if (this.rdoPIT.Checked)
					{
						Properties.Settings.Default.DataQueryFormQueryType = "PointInTime";
					}
					else
					{
						Properties.Settings.Default.DataQueryFormQueryType = "Static";
					}

					Properties.Settings.Default.DataQueryFormTickersAdvanced = this.txtTickersAdvanced.Text;
					Properties.Settings.Default.DataQueryFormStartDateAdvanced = this.txtStartDateAdvanced.Text;
					Properties.Settings.Default.DataQueryFormEndDateAdvanced = this.txtEndDateAdvanced.Text;
					Properties.Settings.Default.DataQueryFormMaxRowsAdvanced = this.txtMaxRowsAdvanced.Text;
					Properties.Settings.Default.DataQueryFormUseSpecificDates = this.rdoSpecDates.Checked;
					Properties.Settings.Default.DataQueryFormSpecificDates = this.txtSpecDates.Text;
					Properties.Settings.Default.DataQueryFormDescendingAdvanced = this.chkDescendingAdvanced.Checked;
					Properties.Settings.Default.DataQueryFormExistingSheetAdvanced = this.rdoExistingSheetAdvanced.Checked;

					Properties.Settings.Default.DataQueryFormSelectedIndex = this.tcDataQuery.SelectedIndex;

					Properties.Settings.Default.DataQueryFormAnchorCellAdvanced = this.txtAnchorCellAdvanced.Text;
					Properties.Settings.Default.DataQueryFormHeadersAdvanced = this.chkHeadersAdvanced.Checked;

					Properties.Settings.Default.Save();

					this.Hide();
				}

				this.Cursor = Cursors.Default;
			}
		}

		#endregion

		/// <summary>
		/// Rebuilds the advanced lists and return-entry labels from a query array, replacing
		/// everything in them. Only the first query sets the shared controls (type, tickers, dates,
		/// order, insertion, max rows), mirroring how GetAdvancedQuery copies those values from
		/// query[0].
		/// </summary>
		private void DisplayQuery(FenvaRo.QueryDef[] query)
		{
			bool firstQuery = true;

			this.lstReturnColsAdvanced.Items.Clear();
			this.m_Sources.Clear();
			this.m_SelectedColumns.Clear();
			this.m_Recent.Clear();

			foreach (FenvaRo.QueryDef q in query)
			{
				int cols = q.Columns.Length;
				string item = q.Source + " (" + cols + " column";
				if (cols != 1)
				{
					item = item + "s";
				}
				if (q.Recent)
				{
					item = item + ", recent";
				}

				item = item + ")";

				this.m_Sources.Add(this.m_DataManager.GetDataSource(q.Source));

				this.m_SelectedColumns.Add(q.Columns);

				this.m_Recent.Add(q.Recent);

				this.lstReturnColsAdvanced.Items.Add(item);

				if (firstQuery)
				{
					this.chkRecent.Checked = q.Recent;
					this.chkHeadersAdvanced.Checked = q.Headers;

                        if (q.ReadType == FenvaRo.ReadType.TimeSeries)
                        {
                            this.rdoTimeSeries.Checked = true;
                        }
                        else if (q.ReadType == FenvaRo.ReadType.PointInTime)
                        {
                            this.rdoPIT.Checked = true;
                        }
                        else
                        {
                            this.rdoStatic.Checked = true;
                        }

					string tickers = "";

					for (int i = 0; i < q.Tickers.Length; i++)
					{
						tickers = tickers + q.Tickers[i];
						if (i < q.Tickers.Length - 1)
						{
							tickers += ",";
						}
					}

					this.txtTickersAdvanced.Text = tickers;

					// Any specific dates mean specific-date mode. Otherwise Start and End are
					// shown, with the time only when it is not midnight; for example, 14:30 is
					// written with "02:30 PM".
					if (q.Dates.Length > 0)
					{
						this.rdoSpecDates.Checked = true;

						string dates = "";
						for (int i = 0; i < q.Dates.Length; i++)
						{
							dates += q.Dates[i].ToString();

							if (i < q.Dates.Length - 1)
							{
								dates += ",";
							}
						}
						this.txtSpecDates.Text = dates;
					}
					else
					{
						this.rdoDateRange.Checked = true;

						DateTime time = q.Start;

						if (time.TimeOfDay == new DateTime(1,1,1,0,0,0).TimeOfDay)
							this.txtStartDateAdvanced.Text = q.Start.ToString("MM/dd/yyyy");
						else
							this.txtStartDateAdvanced.Text = q.Start.ToString("MM/dd/yyyy hh:mm tt");

						time = q.End;

						if (time.TimeOfDay == new DateTime(1,1,1,0,0,0).TimeOfDay)
							this.txtEndDateAdvanced.Text = q.End.ToString("MM/dd/yyyy");
						else
							this.txtEndDateAdvanced.Text = q.End.ToString("MM/dd/yyyy hh:mm tt");
					}

					this.chkDescendingAdvanced.Checked = q.Descending;

					if (q.NewSheet)
					{
						this.rdoNewSheetAdvanced.Checked = true;
					}
					else
					{
						this.rdoExistingSheetAdvanced.Checked = true;
						this.txtAnchorCellAdvanced.Text = q.Anchor;
					}

					// Periods of zero or less are shown as an empty box, matching how
					// GetAdvancedQuery treats blank Max Rows.
					if (q.Periods > 0)
					{
						this.txtMaxRowsAdvanced.Text = q.Periods.ToString();
					}
					else
					{
						this.txtMaxRowsAdvanced.Text = "";
					}

					firstQuery = false;
				}
			}
		}

		/// <summary>
		/// Moves the selected entry up one place in all four lists by inserting a copy at i - 1 and
		/// removing the original, now at i + 1. For i = 2, [a,b,c] becomes [a,c,b,c] and then
		/// [a,c,b]. Setting SelectedIndex afterwards raises the selection handler, which reloads
		/// columns and button states.
		/// </summary>
		private void cmdUp_Click(object sender, EventArgs e)
		{
			if (this.lstReturnColsAdvanced.SelectedIndex > -1)
			{
				int i = this.lstReturnColsAdvanced.SelectedIndex;

				FenvaRo.DataSourceDef source = (FenvaRo.DataSourceDef)this.m_Sources[i];
				this.m_Sources.Insert(i - 1, source);
				this.m_Sources.RemoveAt(i + 1);

				int[] cols = (int[])this.m_SelectedColumns[i];
				m_SelectedColumns.Insert(i - 1, cols);
				m_SelectedColumns.RemoveAt(i + 1);

				bool recent = (bool)this.m_Recent[i];
				this.m_Recent.Insert(i - 1, recent);
				this.m_Recent.RemoveAt(i + 1);

				object item = this.lstReturnColsAdvanced.Text;
				this.lstReturnColsAdvanced.Items.Insert(i - 1, item);
				this.lstReturnColsAdvanced.Items.RemoveAt(i + 1);

				this.lstReturnColsAdvanced.SelectedIndex = i - 1;
			}
		}

		/// <summary>
		/// Moves the selected entry down by inserting a copy at i + 2 and removing the original at
		/// i. For i = 0, [a,b,c] becomes [a,b,a,c] and then [b,a,c], so the entry ends at i + 1.
		/// </summary>
		private void cmdDown_Click(object sender, EventArgs e)
		{
			if (this.lstReturnColsAdvanced.SelectedIndex > -1)
			{
				int i = this.lstReturnColsAdvanced.SelectedIndex;

				FenvaRo.DataSourceDef source = (FenvaRo.DataSourceDef)this.m_Sources[i];
				this.m_Sources.Insert(i + 2, source);
				this.m_Sources.RemoveAt(i);

				int[] cols = (int[])this.m_SelectedColumns[i];
				m_SelectedColumns.Insert(i + 2, cols);
				m_SelectedColumns.RemoveAt(i);

				bool recent = (bool)this.m_Recent[i];
				this.m_Recent.Insert(i + 2, recent);
				this.m_Recent.RemoveAt(i);

				object item = this.lstReturnColsAdvanced.Text;
				this.lstReturnColsAdvanced.Items.Insert(i + 2, item);
				this.lstReturnColsAdvanced.Items.RemoveAt(i);

				this.lstReturnColsAdvanced.SelectedIndex = i + 1;
			}
		}

		/// <summary>
		/// Joins the stored parts into an Excel-style reference and writes it into the focused text
		/// box. For example, workbook Book1, sheet Sheet1 and range A1:A5 give
		/// "[Book1]Sheet1!A1:A5"; empty parts are left out. Any exception here is swallowed.
		/// </summary>
		private void PopulateTextBoxWithRange()
		{
			try
			{
				if (this.m_ActiveTextBox != null)
				{
					string rangeText = this.m_RangeName;
					
					if (this.m_WorksheetName != String.Empty)
						rangeText = this.m_WorksheetName + "!" + rangeText;
					if (this.m_WorkbookName != String.Empty)
						rangeText = "[" + this.m_WorkbookName + "]" + rangeText;
					
					this.m_ActiveTextBox.Text = rangeText;

					this.Focus();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Called with the new selection address. Only the range part changes before the focused
		/// box is updated.
		/// </summary>
		public void SelectionChange(string range)
		{
			this.m_RangeName = range;
			
			PopulateTextBoxWithRange();
		}

		/// <summary>
		/// A sheet switch also re-reads the current selection, so the range part matches the new
		/// sheet.
		/// </summary>
		public void SheetChange(string sheet)
		{
			if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
			{
				this.m_RangeName = ExcelHelper.GetCurrentSelection((Microsoft.Office.Interop.Excel.Application)(this.m_App));
			}
			this.m_WorksheetName = sheet;

			PopulateTextBoxWithRange();
		}

		/// <summary>
		/// A workbook switch re-reads both the selection and the active sheet before the workbook
		/// name is stored.
		/// </summary>
		public void WorkbookChange(string workbook)
		{
			if (this.m_OwnerType == FenvaRo.OwnerType.Excel)
			{
				this.m_RangeName = ExcelHelper.GetCurrentSelection((Microsoft.Office.Interop.Excel.Application)(this.m_App));
				this.m_WorksheetName = ExcelHelper.GetActiveWorksheet((Microsoft.Office.Interop.Excel.Application)(this.m_App));
			}
			this.m_WorkbookName = workbook;

			PopulateTextBoxWithRange();
		}
		
		#region GotFocus and LostFocus

		/// <summary>
		/// Each Enter/Leave pair below marks which box may receive Excel references. Leaving any
		/// box clears the target, so selection events arriving while no such box has focus change
		/// nothing.
		/// </summary>
		private void txtTickersQuick_Enter(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = this.txtTickersQuick;
		}

		private void txtTickersQuick_Leave(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = null;
		}

		private void txtTickersAdvanced_Enter(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = this.txtTickersAdvanced;
		}

		private void txtTickersAdvanced_Leave(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = null;
		}

		private void txtStartDateQuick_Enter(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = this.txtStartDateQuick;
		}

		private void txtStartDateQuick_Leave(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = null;
		}

		private void txtStartDateAdvanced_Enter(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = this.txtStartDateAdvanced;
		}

		private void txtStartDateAdvanced_Leave(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = null;
		}

		private void txtEndDateQuick_Enter(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = this.txtEndDateQuick;
		}

		private void txtEndDateQuick_Leave(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = null;
		}

		private void txtEndDateAdvanced_Enter(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = this.txtEndDateAdvanced;
		}

		private void txtEndDateAdvanced_Leave(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = null;
		}

		private void txtMaxRowsQuick_Enter(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = this.txtMaxRowsQuick;
		}

		private void txtMaxRowsQuick_Leave(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = null;
		}

		private void txtMaxRowsAdvanced_Enter(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = this.txtMaxRowsAdvanced;
		}

		private void txtMaxRowsAdvanced_Leave(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = null;
		}

		private void txtAnchorCellQuick_Enter(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = this.txtAnchorCellQuick;
		}

		private void txtAnchorCellQuick_Leave(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = null;
		}

		private void txtAnchorCellAdvanced_Enter(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = this.txtAnchorCellAdvanced;
		}

		private void txtAnchorCellAdvanced_Leave(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = null;
		}

		private void txtSpecDates_Enter(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = this.txtSpecDates;
		}

		private void txtSpecDates_Leave(object sender, EventArgs e)
		{
			this.m_ActiveTextBox = null;
		}

		#endregion

		/// <summary>
		/// Saves the window position, then cancels the close and hides the form so the same
		/// instance can be shown again. VisibleChanged then runs Init to reload the controls.
		/// </summary>
		private void DataQueryForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Properties.Settings.Default.DataQueryFormTop = this.Top;
			Properties.Settings.Default.DataQueryFormLeft = this.Left;
			Properties.Settings.Default.Save();

			// cancel the close and hide instead
			e.Cancel = true;
			this.Hide();

			this.m_WorkbookName = "";
			this.m_WorksheetName = "";
			this.m_RangeName = "";
		}

		/// <summary>
		/// Updates only the stored flag of the highlighted entry; its label text is not rebuilt
		/// here.
		/// </summary>
		private void chkRecent_CheckedChanged(object sender, EventArgs e)
		{
			if (this.lstReturnColsAdvanced.SelectedIndex > -1)
			{
				this.m_Recent[this.lstReturnColsAdvanced.SelectedIndex] = this.chkRecent.Checked;
			}
		}

		private void lstAvailableColsAdvanced_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ModifyColumns();
		}

		/// <summary>
		/// Returns null until InitToolTip has been called.
		/// </summary>
		public ToolTip GetToolTip()
		{
			return this.m_ToolTip;
		}

		public void InitToolTip()
		{
			this.m_ToolTip = new ToolTip();
		}

		/// <summary>
		/// Restores the saved position before Init fills the controls.
		/// </summary>
		private void DataQueryForm_Load(object sender, EventArgs e)
		{
			this.Top = Properties.Settings.Default.DataQueryFormTop;
			this.Left = Properties.Settings.Default.DataQueryFormLeft;

			this.Init();
		}

		/// <summary>
		/// Resets the advanced lists and reloads every control from settings. Order matters:
		/// sources must be listed before a saved source name can be selected. Selecting a quick
		/// source raises PopulateColumns, which must fill the column lists before saved column
		/// names and the additional column can be matched.
		/// </summary>
		private void Init()
		{
			this.m_Sources.Clear();
			this.m_SelectedColumns.Clear();
			this.m_Recent.Clear();

			this.PopulateSources();

			// need to do this by hand since it's an ArrayList
			string sourceString = Properties.Settings.Default.DataQueryFormSelectedSources;
			string[] sources = sourceString.Split('|');

			if (sources != null)
			{
				// The trailing '|' also produces an empty name here, which is skipped. A name
				// that no longer resolves keeps its place until its columns and flag are read.
				foreach (string s in sources)
				{
					FenvaRo.DataSourceDef source = this.m_DataManager.GetDataSource(s);
					if (s != String.Empty)
					{
						this.m_Sources.Add(source);
					}
				}
			}

			// Parses the ';' and '|' format written by cmdRun_Click. "0|2|" splits into
			// ["0","2",""], so Length - 1 drops the trailing empty part and gives [0,2]. A part
			// that fails to parse becomes 0, because TryParse resets its out value on failure.
			string colString = Properties.Settings.Default.DataQueryFormSelectedColumnsAdvanced;
			if (colString != String.Empty)
			{
				string[] cols = colString.Split(';');
				if (cols != null)
				{
					foreach (string c in cols)
					{
						if (c != String.Empty)
						{
							string[] cs = c.Split('|');
							int[] ints = new int[cs.Length - 1];
							for (int i = 0; i < cs.Length - 1; i++)
							{
								int value = -1;
								int.TryParse(cs[i], out value);
								ints[i] = value;
							}
							this.m_SelectedColumns.Add(ints);
						}
					}
				}
			}

			string recentString = Properties.Settings.Default.DataQueryFormRecentAdvanced;
			if (recentString != String.Empty)
			{
				string[] recents = recentString.Split('|');
				if (recents != null)
				{
					// The trailing empty part after the last '|' fails TryParse and is skipped, so
					// only real flags are added.
					foreach (string r in recents)
					{
						bool recent;
						if (bool.TryParse(r, out recent))
						{
							this.m_Recent.Add(recent);
						}
					}
				}
			}

			// Removes entries whose source name no longer resolves, at the same index in all three
			// lists. The loop runs backwards so later indices stay valid while items are removed.
			for (int i = this.m_Sources.Count - 1; i >= 0; i--)
			{
				if (this.m_Sources[i] == null)
				{
					this.m_Sources.RemoveAt(i);
					this.m_SelectedColumns.RemoveAt(i);
					this.m_Recent.RemoveAt(i);
				}
			}

			// Assigning Text on a drop-down-list combo selects the matching item. That raises
			// SelectedIndexChanged, which fills lstColumnsQuick and cboReturnsColumn for the next
			// steps.
			this.cboDataSourceQuick.Text = Properties.Settings.Default.DataQueryFormDataSourceQuick;

			colString = Properties.Settings.Default.DataQueryFormSelectedColumnsQuick;
			if (colString != String.Empty)
			{
				string[] cols = colString.Split('|');
				if (cols != null)
				{
					foreach (string c in cols)
					{
						for (int i = 0; i < this.lstColumnsQuick.Items.Count; i++)
						{
							if (this.lstColumnsQuick.Items[i].ToString() == c)
							{
								this.lstColumnsQuick.SetSelected(i, true);
							}
						}
					}
				}
			}

			this.chkHeadersQuick.Checked = Properties.Settings.Default.DataQueryFormHeadersQuick;
			this.txtTickersQuick.Text = Properties.Settings.Default.DataQueryFormTickersQuick;
			this.txtStartDateQuick.Text = Properties.Settings.Default.DataQueryFormStartDateQuick;
			this.txtEndDateQuick.Text = Properties.Settings.Default.DataQueryFormEndDateQuick;
			this.txtMaxRowsQuick.Text = Properties.Settings.Default.DataQueryFormMaxRowsQuick;
			this.chkDescendingQuick.Checked = Properties.Settings.Default.DataQueryFormDescendingQuick;
			// Setting a radio button to false does not check its partner. The checks further down
			// re-select Existing Sheet when neither option ends up checked.
			this.rdoExistingSheetQuick.Checked = Properties.Settings.Default.DataQueryFormExistingSheetQuick;

			this.cboDataSourcesAdvanced.Text = Properties.Settings.Default.DataQueryFormDataSourceAdvanced;
            this.chkHeadersAdvanced.Checked = Properties.Settings.Default.DataQueryFormHeadersAdvanced;

			string type = Properties.Settings.Default.DataQueryFormQueryType;
			if (type == "TimeSeries")
			{
				this.rdoTimeSeries.Checked = true;
			}
			else if (type == "PointInTime")
			{
				this.rdoPIT.Checked = true;
			}
			else if (type == "Static")
			{
				this.rdoStatic.Checked = true;
			}

			this.txtTickersAdvanced.Text = Properties.Settings.Default.DataQueryFormTickersAdvanced;
			this.rdoSpecDates.Checked = Properties.Settings.Default.DataQueryFormUseSpecificDates;
			this.txtSpecDates.Text = Properties.Settings.Default.DataQueryFormSpecificDates;
			this.txtStartDateAdvanced.Text = Properties.Settings.Default.DataQueryFormStartDateAdvanced;
			this.txtEndDateAdvanced.Text = Properties.Settings.Default.DataQueryFormEndDateAdvanced;
			this.chkDescendingAdvanced.Checked = Properties.Settings.Default.DataQueryFormDescendingAdvanced;
			this.rdoExistingSheetAdvanced.Checked = Properties.Settings.Default.DataQueryFormExistingSheetAdvanced;
			this.chkHeadersAdvanced.Checked = Properties.Settings.Default.DataQueryFormHeadersAdvanced;

			// Rebuilds the display labels in the same format AddColumns uses, so list items line
			// up with the restored parallel lists.
			this.lstReturnColsAdvanced.Items.Clear();
			if (this.m_Sources != null)
			{
				for (int i = 0; i < this.m_Sources.Count; i++)
				{
					FenvaRo.DataSourceDef source = (FenvaRo.DataSourceDef)m_Sources[i];

					if (source != null)
					{
						int[] selectedCols = (int[])this.m_SelectedColumns[i];
						int cols = selectedCols.Length;
						string item = source.Name + " (" + cols + " column";
						if (cols != 1)
						{
							item = item + "s";
						}
						if ((bool)this.m_Recent[i])
						{
							item = item + ", recent";
						}

						item = item + ")";

						this.lstReturnColsAdvanced.Items.Add(item);
					}
				}
			}

			this.tcDataQuery.SelectedIndex = Properties.Settings.Default.DataQueryFormSelectedIndex;

			if (!this.rdoExistingSheetQuick.Checked && !this.rdoNewWorksheetQuick.Checked)
			{
				this.rdoExistingSheetQuick.Checked = true;
			}

			if (!this.rdoExistingSheetAdvanced.Checked && !this.rdoNewSheetAdvanced.Checked)
			{
				this.rdoExistingSheetAdvanced.Checked = true;
			}

			// The saved additional column is applied only if it is an item of the combo, which was
			// just filled from the restored quick source.
			string column = Properties.Settings.Default.DataQueryFormAdditionalColumn;

			foreach (object item in this.cboReturnsColumn.Items)
			{
				if (item.ToString() == column)
				{
					this.cboReturnsColumn.Text = column;
					break;
				}
			}
			this.chkSimple.Checked = Properties.Settings.Default.DataQueryFormAdditionalReturn;
			this.chkLog.Checked = Properties.Settings.Default.DataQueryFormAdditionalLogReturn;
			this.chkChange.Checked = Properties.Settings.Default.DataQueryFormAdditionalChange;

			// Run last, because the tickers text and selected tab it reads have just been
			// restored.
			this.EnableDisableDateMatching();
		}

		/// <summary>
		/// Writes the same reference into the anchor boxes of both tabs.
		/// </summary>
		public void SetAnchor(string selection)
		{
			this.txtAnchorCellQuick.Text = selection;
			this.txtAnchorCellAdvanced.Text = selection;
		}

		private void cboDataSourceQuick_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.PopulateColumns(this.cboDataSourceQuick);
		}

		/// <summary>
		/// Runs on every show, so edits not saved by a successful Run are replaced by the saved
		/// settings.
		/// </summary>
		private void DataQueryForm_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				this.Init();
			}
		}

		private void txtTickersQuick_TextChanged(object sender, EventArgs e)
		{
			this.EnableDisableDateMatching();
		}

		private void txtTickersAdvanced_TextChanged(object sender, EventArgs e)
		{
			this.EnableDisableDateMatching();
		}

		/// <summary>
		/// Date matching is computed per tab, so the check is repeated when the tab changes.
		/// </summary>
		private void tcDataQuery_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.EnableDisableDateMatching();
		}
	}
}
