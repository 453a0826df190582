/*
 * Validation runs in two stages. The constructor takes the form's tooltip, hooks the form's Move
 * and Resize events, and notes whether the host object is Excel. ValidateForm then picks a check
 * routine by the form's exact runtime type. Each routine keeps checking after a failure so that
 * every passing field gets its colour reset. It remembers the first failing control, with its
 * message and tooltip point, and applies the highlight once at the end. In Excel mode, date and
 * anchor fields may hold cell references, which are resolved through ExcelHelper.IsValidRange and
 * ExcelHelper.GetContents; otherwise the text itself is parsed or only checked for emptiness.
 */
using System;
using Excel=Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Drawing;

namespace FenbeVex
{
	/// <summary>
	/// Checks the fields of a supported form, resets the colour of fields that pass, and highlights
	/// the first failing field with a tooltip.
	/// </summary>
	public class Validator
	{
		/// <summary>
		/// Kept as a plain object and cast to Excel.Application only on paths guarded by
		/// m_OwnerType being Excel.
		/// </summary>
		private object m_App;
		/// <summary>
		/// Selects which field checks run. Excel mode resolves cell references. Standalone mode
		/// only checks for emptiness. A value that is neither skips the anchor checks entirely, and
		/// date fields are then parsed as plain text.
		/// </summary>
		private FenvaRo.OwnerType m_OwnerType;
		private ToolTip m_Tooltip;
		/// <summary>
		/// Colour that passing fields are reset to. It is captured once in InitForm, from the
		/// advanced tickers box.
		/// </summary>
		private System.Drawing.Color m_DefaultColor;
		/// <summary>
		/// Applied only to the one control chosen as the first failure of a run.
		/// </summary>
		private System.Drawing.Color m_InvalidColor = System.Drawing.Color.Khaki;
		private System.Drawing.Color m_BubbleColor = System.Drawing.Color.Gray;

		/// <summary>
		/// Ownership stays at its default unless the host object is an Excel application.
		/// </summary>
		public Validator(object app, IValidate form)
		{
			// The tooltip is set before InitForm attaches handlers, so ResetToolTip finds it in
			// place when the form moves.
			InitTooltip(form);
			InitForm(form);

			m_App = app;
			// IsExcel uses an "as" cast, so a null or non-Excel host gives false and the owner
			// type keeps its default.
			if (ExcelHelper.IsExcel(app))
			{
				m_OwnerType = FenvaRo.OwnerType.Excel;
			}
		}

		/// <summary>
		/// Returns true when the form passes or its type has no checks. It returns false when a
		/// field fails or when anything throws. Types are compared for exact equality, so a
		/// subclass of one of these forms matches no branch and passes.
		/// </summary>
		public bool ValidateForm(IValidate form, object trigger)
		{
			try
			{
				bool rval = true;
				// Tooltips from earlier runs are cleared before the form is checked again.
				m_Tooltip.RemoveAll();

				if (form.GetType()==typeof(DataLoaderForm))
				{
					DataLoaderForm frm = (DataLoaderForm)form;
					if (!ValidateDataLoaderDataForm(frm)){rval = false;}
				}
				else if (form.GetType()==typeof(DataQueryForm))
				{
					DataQueryForm frm = (DataQueryForm)form;
					bool ignoreAnchor = false;
					// The preview button skips the anchor. A null trigger throws here, and the
					// catch then returns false.
					if (trigger.GetType() == typeof(Button))
					{
						// Only a button named cmdPreview sets the flag; any other control, or a
						// button with another name, leaves it false.
						if (((Button)trigger).Name == "cmdPreview")
						{
							ignoreAnchor = true;
						}
					}
					if (!ValidateDataQueryForm(frm, ignoreAnchor)){rval = false;}
				}
				else if (form.GetType()==typeof(DataSourceForm))
				{
					DataSourceForm frm = (DataSourceForm)form;
					if (!ValidateDataSourceForm(frm)){rval = false;}
				}
				else if (form.GetType()==typeof(PortfolioDrForm))
				{
				}
				return rval;
			}
			catch {return false;}
		}

		/// <summary>
		/// Loader forms are accepted without looking at any field.
		/// </summary>
		private bool ValidateDataLoaderDataForm(DataLoaderForm frm)
		{
			return true;
		}

		/// <summary>
		/// Field order sets the priority of the highlight. On the quick tab, a missing data source
		/// is reported before an empty tickers box even when both fail.
		/// </summary>
		private bool ValidateDataQueryForm(DataQueryForm frm, bool ignoreAnchor)
		{
			bool rval = true;
			bool hasError = false;
			Control c = null;
			Point p = new Point();
			string errMsg = string.Empty;
			// Receives each parsed date, but the value is never compared. A start date later than
			// the end date still passes.
			DateTime myDate = new DateTime();

			// Tab 0 is the quick query; any other tab is the advanced query.
			if (frm.tcDataQuery.SelectedIndex == 0)
			{
				// SelectedIndex is -1 when nothing is selected in the combo box.
				if (frm.cboDataSourceQuick.SelectedIndex < 0)
				{
					rval = false;
					// Checks go on after the first failure so every passing field is reset, but
					// only the first failure sets the control, message and tooltip spot.
					if (!hasError)
					{
						hasError = true;
						c = frm.cboDataSourceQuick;
						errMsg = "<- Select a data source";
						// Tooltip offsets are pixel positions relative to the control, tuned so
						// each arrow points at its field.
						p = new Point((c.Left+c.Width), (c.Top-35));
					}
				}
				else
				{
					frm.cboDataSourceQuick.BackColor = this.m_DefaultColor;
				}

				if (frm.lstColumnsQuick.SelectedItems.Count == 0)
				{
					rval = false;
					if (!hasError)
					{
						hasError = true;
						c = frm.lstColumnsQuick;
						errMsg = "<- Select one or more return columns";
						p = new Point((c.Left+50), (c.Top-90));
					}
				}
				else
				{
					frm.lstColumnsQuick.BackColor = this.m_DefaultColor;
				}

				// Only exact emptiness fails, so text made only of spaces passes.
				if (frm.txtTickersQuick.Text == string.Empty)
				{
					rval = false;
					if (!hasError)
					{
						hasError = true;
						c = frm.txtTickersQuick;
						errMsg = "Select a ticker ->";
						p = new Point((c.Left-100), (c.Top-20));
					}
				}
				else
				{
					frm.txtTickersQuick.BackColor = this.m_DefaultColor;
				}

				if (m_OwnerType == FenvaRo.OwnerType.Excel)
				{
					// In Excel a date field may hold a cell reference; only the first cell's text
					// is parsed. Otherwise the text is parsed as a date itself.
					if (ExcelHelper.IsValidRange(frm.txtStartDateQuick.Text, (Excel.Application)m_App))
					{
						// IsValidRange has just resolved the address, so GetContents should return
						// an array. The cell is read as displayed text, so a date shown in a
						// format the current culture cannot parse fails here.
						string[] startDates = ExcelHelper.GetContents(frm.txtStartDateQuick.Text, (Excel.Application)m_App);
						if (!DateTime.TryParse(startDates[0], out myDate))
						{
							rval = false;
							if (!hasError)
							{
								hasError = true;
								c = frm.txtStartDateQuick;
								errMsg = "Select a start date ->";
								p = new Point((c.Left-120), (c.Top-35));
							}
						}
						else
						{
							frm.txtStartDateQuick.BackColor = this.m_DefaultColor;
						}
					}
					else if (!DateTime.TryParse(frm.txtStartDateQuick.Text, out myDate))
					{
						rval = false;
						if (!hasError)
						{
							hasError = true;
							c = frm.txtStartDateQuick;
							errMsg = "Select a start date ->";
							p = new Point((c.Left-120), (c.Top-35));
						}
					}
					else
					{
						frm.txtStartDateQuick.BackColor = this.m_DefaultColor;
					}
				}
				else if (!DateTime.TryParse(frm.txtStartDateQuick.Text, out myDate))
				{
					rval = false;
					if (!hasError)
					{
						hasError = true;
						c = frm.txtStartDateQuick;
						errMsg = "Select a start date ->";
						p = new Point((c.Left-120), (c.Top-35));
					}
				}
				else
				{
					frm.txtStartDateQuick.BackColor = this.m_DefaultColor;
				}

				// End-date checks mirror the start-date checks, with a wider tooltip offset for
				// the longer arrow text.
				if (m_OwnerType == FenvaRo.OwnerType.Excel)
				{
					if (ExcelHelper.IsValidRange(frm.txtEndDateQuick.Text, (Excel.Application)m_App))
					{
						string[] endDates = ExcelHelper.GetContents(frm.txtEndDateQuick.Text, (Excel.Application)m_App);
						if (!DateTime.TryParse(endDates[0], out myDate))
						{
							rval = false;
							if (!hasError)
							{
								hasError = true;
								c = frm.txtEndDateQuick;
								errMsg = "Select an end date ->";
								p = new Point((c.Left-205), (c.Top-35));
							}
						}
						else
						{
							frm.txtEndDateQuick.BackColor = this.m_DefaultColor;
						}
					}
					else if (!DateTime.TryParse(frm.txtEndDateQuick.Text, out myDate))
					{
						rval = false;
						if (!hasError)
						{
							hasError = true;
							c = frm.txtEndDateQuick;
							errMsg = "Select an end date ->";
							p = new Point((c.Left-205), (c.Top-35));
						}
					}
					else
					{
						frm.txtEndDateQuick.BackColor = this.m_DefaultColor;
					}
				}
				else if (!DateTime.TryParse(frm.txtEndDateQuick.Text, out myDate))
				{
					rval = false;
					if (!hasError)
					{
						hasError = true;
						c = frm.txtEndDateQuick;
						errMsg = "Select an end date ->";
						p = new Point((c.Left-205), (c.Top-35));
					}
				}
				else
				{
					frm.txtEndDateQuick.BackColor = this.m_DefaultColor;
				}

				// Standalone mode can't check addresses, so it only requires a non-empty anchor
				// when writing to an existing sheet.
				if (m_OwnerType == FenvaRo.OwnerType.Standalone)
				{
					// The anchor matters only when writing to an existing sheet. With the
					// new-sheet option chosen, the field is reset whatever it holds.
					if (frm.rdoExistingSheetQuick.Checked && frm.txtAnchorCellQuick.Text == string.Empty)
					{
						rval = false;
						if (!hasError)
						{
							hasError = true;
							c = frm.txtAnchorCellQuick;
							errMsg = "Select an insertion point ->";
							p = new Point((c.Left-250), (c.Top-15));
						}
					}
					else
					{
						frm.txtAnchorCellQuick.BackColor = this.m_DefaultColor;
					}
				}
				else if (m_OwnerType == FenvaRo.OwnerType.Excel)
				{
					// Goes through GetRange, so an unknown workbook or sheet name, or a malformed
					// address, fails the field.
					if (frm.rdoExistingSheetQuick.Checked && (!ExcelHelper.IsValidRange(frm.txtAnchorCellQuick.Text, (Excel.Application)m_App)))
					{
						rval = false;
						if (!hasError)
						{
							hasError = true;
							c = frm.txtAnchorCellQuick;
							errMsg = "Select an insertion point ->";
							p = new Point((c.Left-250), (c.Top-15));
						}
					}
					else
					{
						frm.txtAnchorCellQuick.BackColor = this.m_DefaultColor;
					}
				}
			}
			else
			{
				// Counts every item in the list, not the selected ones as on the quick tab,
				// because this list holds the columns the user has added.
				if (frm.lstReturnColsAdvanced.Items.Count == 0)
				{
					rval = false;
					if (!hasError)
					{
						hasError = true;
						c = frm.lstReturnColsAdvanced;
						errMsg = "Select one or more columns to be retrieved\r\n(select at least one data source and at least\r\none available column and press +)";
						p = new Point((c.Left+25), (c.Top-150));
					}
				}
				else
				{
					frm.lstReturnColsAdvanced.BackColor = this.m_DefaultColor;
				}

				if (frm.txtTickersAdvanced.Text == string.Empty)
				{
					rval = false;
					if (!hasError)
					{
						hasError = true;
						c = frm.txtTickersAdvanced;
						errMsg = "Select at least one ticker ->";
						p = new Point((c.Left-155), (c.Top-20));
					}
				}
				else
				{
					frm.txtTickersAdvanced.BackColor = this.m_DefaultColor;
				}

				// The other branch at 813 handles the specific-dates option.
				if (frm.rdoDateRange.Checked)
				{
					// The specific-dates field is not used in range mode, so its highlight is
					// cleared.
					frm.txtSpecDates.BackColor = this.m_DefaultColor;

					if (m_OwnerType == FenvaRo.OwnerType.Excel)
					{
						if (ExcelHelper.IsValidRange(frm.txtStartDateAdvanced.Text, (Excel.Application)m_App))
						{
							string[] startDates = ExcelHelper.GetContents(frm.txtStartDateAdvanced.Text, (Excel.Application)m_App);
							// Static queries need no start date. Point-in-time queries also need
							// no end date, as the next block shows.
							if (!DateTime.TryParse(startDates[0], out myDate) && !frm.rdoStatic.Checked)
							{
								rval = false;
								if (!hasError)
								{
									hasError = true;
									c = frm.txtStartDateAdvanced;
									errMsg = "Select a start date ->";
									p = new Point((c.Left-120), (c.Top-35));
								}
							}
							else
							{
								frm.txtStartDateAdvanced.BackColor = this.m_DefaultColor;
							}
						}
						else if (!DateTime.TryParse(frm.txtStartDateAdvanced.Text, out myDate) && !frm.rdoStatic.Checked)
						{
							rval = false;
							if (!hasError)
							{
								hasError = true;
								c = frm.txtStartDateAdvanced;
								errMsg = "Select a start date ->";
								p = new Point((c.Left-120), (c.Top-35));
							}
						}
						else
						{
							frm.txtStartDateAdvanced.BackColor = this.m_DefaultColor;
						}
					}
					else if (!DateTime.TryParse(frm.txtStartDateAdvanced.Text, out myDate) && !frm.rdoStatic.Checked)
					{
						rval = false;
						if (!hasError)
						{
							hasError = true;
							c = frm.txtStartDateAdvanced;
							errMsg = "Select a start date ->";
							p = new Point((c.Left-120), (c.Top-35));
						}
					}
					else
					{
						frm.txtStartDateAdvanced.BackColor = this.m_DefaultColor;
					}

					if (m_OwnerType == FenvaRo.OwnerType.Excel)
					{
						if (ExcelHelper.IsValidRange(frm.txtEndDateAdvanced.Text, (Excel.Application)m_App))
						{
							string[] endDates = ExcelHelper.GetContents(frm.txtEndDateAdvanced.Text, (Excel.Application)m_App);
							// The end date is waived for both the point-in-time and the static
							// options, while the start date above is waived only for static.
							if (!DateTime.TryParse(endDates[0], out myDate) && !frm.rdoPIT.Checked && !frm.rdoStatic.Checked)
							{
								rval = false;
								if (!hasError)
								{
									hasError = true;
									c = frm.txtEndDateAdvanced;
									errMsg = "Select an end date ->";
									p = new Point((c.Left-205), (c.Top-35));
								}
							}
							else
							{
								frm.txtEndDateAdvanced.BackColor = this.m_DefaultColor;
							}
						}
						else if (!DateTime.TryParse(frm.txtEndDateAdvanced.Text, out myDate) && !frm.rdoPIT.Checked && !frm.rdoStatic.Checked)
						{
							rval = false;
							if (!hasError)
							{
								hasError = true;
								c = frm.txtEndDateAdvanced;
								errMsg = "Select an end date ->";
								p = new Point((c.Left-205), (c.Top-35));
							}
						}
						else
						{
							frm.txtEndDateAdvanced.BackColor = this.m_DefaultColor;
						}
					}
					else if (!DateTime.TryParse(frm.txtEndDateAdvanced.Text, out myDate) && !frm.rdoPIT.Checked && !frm.rdoStatic.Checked)
					{
						rval = false;
						if (!hasError)
						{
							hasError = true;
							c = frm.txtEndDateAdvanced;
							errMsg = "Select an end date ->";
							p = new Point((c.Left-205), (c.Top-35));
						}
					}
					else
					{
						frm.txtEndDateAdvanced.BackColor = this.m_DefaultColor;
					}
				}
				else
				{
					// Date-range fields are unused in specific-dates mode, so any earlier
					// highlight on them is cleared.
					frm.txtStartDateAdvanced.BackColor = this.m_DefaultColor;
					frm.txtEndDateAdvanced.BackColor = this.m_DefaultColor;

					bool hasValidEntries = true;
					string[] dtArr = null;

					if (m_OwnerType == FenvaRo.OwnerType.Excel)
					{
						if (ExcelHelper.IsValidRange(frm.txtSpecDates.Text, (Excel.Application)m_App))
						{
							// GetContents leaves null slots for cells it could not read, and
							// TryParse fails on null. If GetContents returns null outright, the
							// foreach below throws and ValidateForm's catch returns false without
							// highlighting anything.
							dtArr = ExcelHelper.GetContents(frm.txtSpecDates.Text,(Excel.Application)m_App);
						}
						else
						{
							// Text that is not a valid range is read as a comma-separated list. A
							// single bad entry fails the whole field.
							dtArr = frm.txtSpecDates.Text.Split(',');
						}
					}
					else
					{
						// Entries are split on commas, so empty text yields one empty entry and
						// fails. A trailing comma, as in "a,b,", yields an empty last entry that
						// fails as well.
						dtArr = frm.txtSpecDates.Text.Split(',');
					}

					// Every entry is tried, but one failure is enough to mark the field invalid.
					foreach (string s in dtArr)
					{
						if (!DateTime.TryParse(s, out myDate))
						{
							hasValidEntries = false;
						}
					}

					if (!hasValidEntries)
					{
						rval = false;
						if (!hasError)
						{
							hasError = true;
							c = frm.txtSpecDates;
							errMsg = "Enter one or more valid dates ->";
							p = new Point((c.Left-200), (c.Top-80));
						}
					}
					else
					{
						frm.txtSpecDates.BackColor = this.m_DefaultColor;
					}
				}

				// Same anchor rules as on the quick tab; only the tooltip offsets differ.
				if (m_OwnerType == FenvaRo.OwnerType.Standalone)
				{
					if (frm.rdoExistingSheetAdvanced.Checked && frm.txtAnchorCellAdvanced.Text == string.Empty)
					{
						rval = false;
						if (!hasError)
						{
							hasError = true;
							c = frm.txtAnchorCellAdvanced;
							errMsg = "Select an insertion point ->";
							p = new Point((c.Left-250), (c.Top-20));
						}
					}
					else
					{
						frm.txtAnchorCellAdvanced.BackColor = this.m_DefaultColor;
					}
				}
				else if (m_OwnerType == FenvaRo.OwnerType.Excel)
				{
					if (frm.rdoExistingSheetAdvanced.Checked && !ExcelHelper.IsValidRange(frm.txtAnchorCellAdvanced.Text, (Excel.Application)m_App))
					{
						rval = false;
						if (!hasError)
						{
							hasError = true;
							c = frm.txtAnchorCellAdvanced;
							errMsg = "Select an insertion point ->";
							p = new Point((c.Left-200), (c.Top-35));
						}
					}
					else
					{
						frm.txtAnchorCellAdvanced.BackColor = this.m_DefaultColor;
					}
				}
			}

			// Only the first failing field gets the highlight, focus and message.
			if (c != null)
			{
				// Runs after all the resets above. Otherwise a later reset of the same control
				// could clear the highlight.
				c.BackColor = m_InvalidColor;
				c.Focus();
				// The point is taken relative to control c, so the offsets computed above position
				// the bubble next to the field.
				this.m_Tooltip.Show(errMsg, c, p);
			}

			return rval;
		}

		/// <summary>
		/// Same first-failure scheme as the data query routine. The colour reset target is the
		/// value left in m_DefaultColor, since InitForm does not read one from this form.
		/// </summary>
		private bool ValidateDataSourceForm(DataSourceForm frm)
		{
			bool rval = true;
			bool hasError = false;
			Control c = null;
			Point p = new Point();
			string errMsg = string.Empty;
			// Holds the parsed number only to satisfy TryParse; the value itself is discarded.
			double myInt;
			// Characters other than ASCII letters, digits and underscore are illegal. An empty
			// name passes this loop, but the check above already catches it.
			bool hasIllegalChar = false;

			if (frm.txtName.Text.Length <= 0)
			{
				rval = false;
				if (!hasError)
				{
					hasError = true;
					c = frm.txtName;
					errMsg = "The source must have a name";
					p = new Point((c.Left+30), c.Top);
				}
			}
			else
			{
				// For an empty name this reset is skipped, but the character check below still
				// runs and resets the colour at 967. The final highlight then restores it, because
				// c is already set.
				frm.txtName.BackColor = this.m_DefaultColor;
			}

			// Stops at the first illegal character. For "my source", the space is below '/' and
			// fails the first test, so the name is rejected.
			foreach (char C in frm.txtName.Text)
			{
				// The ranges excluded are '0'-'9', 'A'-'Z' and 'a'-'z'.
				if ((C <= '/' || C >= ':') &&
					(C <= '@' || C >= '[') &&
					(C <= '`' || C >= '{') &&
					C != '_')
				{
					hasIllegalChar = true;
					break;
				}
			}

			if (hasIllegalChar)
			{
				rval = false;
				if (!hasError)
				{
					hasError = true;
					c = frm.txtName;
					errMsg = "Illegal characters in name (spaces, punctuation, etc.)";
					p = new Point((c.Left+30), c.Top);
				}
			}
			else
			{
				frm.txtName.BackColor = this.m_DefaultColor;
			}


			// The list must simply hold at least one entry; the files in it are not checked here.
			if (frm.lstFiles.Items.Count <= 0)
			{
				rval = false;
				if (!hasError)
				{
					hasError = true;
					c = frm.lstFiles;
					errMsg = "Select at least one source file";
					p = new Point((c.Left+30), (c.Top+30));
				}
			}
			else
			{
				frm.lstFiles.BackColor = this.m_DefaultColor;
			}

			if (frm.txtColNames.Text.Length <= 0)
			{
				rval = false;
				if (!hasError)
				{
					hasError = true;
					c = frm.txtColNames;
					errMsg = "The source must have at least one column";
					p = new Point((c.Left+30), c.Top);
				}
			}
			else
			{
				frm.txtColNames.BackColor = this.m_DefaultColor;
			}

			// The ticker column is required, and an empty box fails.
			if (frm.txtTickerCol.Text.Length > 0)
			{
				// Any number passes, fractional or negative included, since parsing uses double.
				if (!double.TryParse(frm.txtTickerCol.Text, out myInt))
				{
					rval = false;
					if (!hasError)
					{
						hasError = true;
						c = frm.txtTickerCol;
						errMsg = "Invalid date column";
						p = new Point((c.Left+30), c.Top);
					}
				}
				else
				{
					frm.txtTickerCol.BackColor = this.m_DefaultColor;
				}
			}
			else
			{
				rval = false;
				if (!hasError)
				{
					hasError = true;
					c = frm.txtTickerCol;
					errMsg = "Invalid date column";
					p = new Point((c.Left+30), c.Top);
				}
			}

			// The date column is optional: an empty box is reset rather than flagged.
			if (frm.txtDateCol.Text.Length > 0)
			{
				if (!double.TryParse(frm.txtDateCol.Text, out myInt))
				{
					rval = false;
					if (!hasError)
					{
						hasError = true;
						c = frm.txtDateCol;
						errMsg = "Invalid date column";
						p = new Point((c.Left+30), c.Top);
					}
				}
				else
				{
					frm.txtDateCol.BackColor = this.m_DefaultColor;
				}
			}
			else
			{
				frm.txtDateCol.BackColor = this.m_DefaultColor;
			}

			// Required like the ticker column, and checked only as a number.
			if (frm.txtDataRow.Text.Length > 0)
			{
				if (!double.TryParse(frm.txtDataRow.Text, out myInt))
				{
					rval = false;
					if (!hasError)
					{
						hasError = true;
						c = frm.txtDataRow;
						errMsg = "Invalid data row";
						p = new Point((c.Left-30), c.Top);
					}
				}
				else
				{
					frm.txtDataRow.BackColor = this.m_DefaultColor;
				}
			}
			else
			{
				rval = false;
				if (!hasError)
				{
					hasError = true;
					c = frm.txtDataRow;
					errMsg = "Invalid data row";
					p = new Point((c.Left-30), c.Top);
				}
			}

			// A custom separator is required only when the "other" option is chosen.
			if (frm.rdoOther.Checked)
			{
				// Any single character, including a space, is accepted as the separator.
				if (frm.txtOther.Text.Length < 1)
				{
					rval = false;
					if (!hasError)
					{
						hasError = true;
						c = frm.txtOther;
						errMsg = "Enter a separator";
						p = new Point((c.Left-130), (c.Top-10));
					}
				}
				else
				{
					frm.txtOther.BackColor = this.m_DefaultColor;
				}
			}
			else
			{
				frm.txtOther.BackColor = this.m_DefaultColor;
			}

			// Only the first failure recorded above is shown, even when several fields fail.
			if (c != null)
			{
				c.BackColor = this.m_InvalidColor;
				c.Focus();
				this.m_Tooltip.Show(errMsg, c, p);
			}

			return rval;
		}

		/// <summary>
		/// Uses the form's tooltip and asks the form to create one first if it has none.
		/// </summary>
		private void InitTooltip(IValidate form)
		{
			this.m_Tooltip = form.GetToolTip();
			if(this.m_Tooltip==null)
			{
				form.InitToolTip();
				this.m_Tooltip = form.GetToolTip();
			}
			this.m_Tooltip.OwnerDraw = false;
			this.m_Tooltip.UseAnimation = true;
			this.m_Tooltip.UseFading = true;
		}

		/// <summary>
		/// Only the loader and data query forms get the event hooks. A DataSourceForm gets neither
		/// the hooks nor a captured default colour.
		/// </summary>
		private void InitForm(IValidate form)
		{
			if (form.GetType()==typeof(DataLoaderForm))
			{
				DataLoaderForm myForm = (DataLoaderForm)form;
				// These subscriptions keep this Validator reachable from the form's events for as
				// long as the form lives.
				myForm.Move += new EventHandler(ResetToolTip);
				myForm.Resize += new EventHandler(ResetToolTip);
			}
			else if (form.GetType()==typeof(DataQueryForm))
			{
				DataQueryForm myForm = (DataQueryForm)form;
				// The default colour is read only from a DataQueryForm; for other forms it stays
				// the empty Color.
				this.m_DefaultColor = myForm.txtTickersAdvanced.BackColor;
				myForm.Move += new EventHandler(ResetToolTip);
				myForm.Resize += new EventHandler(ResetToolTip);
			}
		}

		/// <summary>
		/// Moving or resizing the form hides tooltips that would otherwise stay at a stale
		/// position.
		/// </summary>
		private void ResetToolTip(object sender, EventArgs e)
		{
			// The guard covers a handler that fires while no tooltip is set; RemoveAll hides every
			// tip shown through this tooltip.
			if (this.m_Tooltip != null)
			{
				this.m_Tooltip.RemoveAll();
			}
		}
	}
}
