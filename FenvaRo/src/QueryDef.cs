/*
 * Stores the settings for one request: a source, tickers, a date range or explicit dates, a read
 * type, output layout options such as anchor, headers, columns, order and new sheet, and flags for
 * an extra derived column. Each property only reads or writes its backing field with no checks, so
 * callers must keep the values consistent themselves.
 */
using System;

namespace FenvaRo
{
	public class QueryDef
	{
		private string m_Source = "";
		/// <summary>
		/// Tickers and Columns start as empty arrays rather than null, but Dates has no initializer
		/// and stays null until it is set.
		/// </summary>
		private string[] m_Tickers = new string[0];
		/// <summary>
		/// Start and End both default to DateTime.MinValue, so an unset range reads as two equal
		/// minimum dates.
		/// </summary>
		private DateTime  m_Start = DateTime.MinValue;
		private DateTime m_End = DateTime.MinValue;
		/// <summary>
		/// Holds the enum's default value until it is assigned.
		/// </summary>
		private ReadType m_ReadType;
		private DateTime[] m_Dates;
		private bool m_DateMatching = true;
		private int m_Periods = 0;
		private bool m_Recent = false;
		private bool m_Headers = false;
		private bool m_Descending = false;
		private int[] m_Columns = new int[0];
		private string m_Anchor = "";
		private bool m_NewSheet = false;
		private string m_AdditionalColumn = string.Empty;
		private bool m_AdditionalReturn = false;
		private bool m_AdditionalLogReturn = false;
		private bool m_AdditionalChange = false;

		public QueryDef()
		{}

		public string Source
		{
			get
			{
				return this.m_Source;
			}
			set
			{
				this.m_Source = value;
			}
		}

		public ReadType ReadType
		{
			get
			{
				return this.m_ReadType;
			}
			set
			{
				this.m_ReadType = value;
			}
		}

		/// <summary>
		/// The array is stored and returned by reference, so changes to its elements through either
		/// side show up in the other.
		/// </summary>
		public string[] Tickers
		{
			get
			{
				return this.m_Tickers;
			}
			set
			{
				this.m_Tickers = value;
			}
		}

		public DateTime Start
		{
			get
			{
				return this.m_Start;
			}
			set
			{
				this.m_Start = value;
			}
		}

		public DateTime End
		{
			get
			{
				return this.m_End;
			}
			set
			{
				this.m_End = value;
			}
		}

		public DateTime[] Dates
		{
			get
			{
				return this.m_Dates;
			}
			set
			{
				this.m_Dates = value;
			}
		}

		public bool UseDateMatching
		{
			get
			{
				return this.m_DateMatching;
			}
			set
			{
				this.m_DateMatching = value;
			}
		}

		public int Periods
		{
			get
			{
				return this.m_Periods;
			}
			set
			{
				this.m_Periods = value;
			}
		}

		public bool Recent
		{
			get
			{
				return this.m_Recent;
			}
			set
			{
				this.m_Recent = value;
			}
		}

		public bool Headers
		{
			get
			{
				return this.m_Headers;
			}
			set
			{
				this.m_Headers = value;
			}
		}

		public bool Descending
		{
			get
			{
				return this.m_Descending;
			}
			set
			{
				this.m_Descending = value;
			}
		}

		public int[] Columns
		{
			get
			{
				return this.m_Columns;
			}
			set
			{
				this.m_Columns = value;
			}
		}

		public string Anchor
		{
			get
			{
				return this.m_Anchor;
			}
			set
			{
				this.m_Anchor = value;
			}
		}

		public bool NewSheet
		{
			get
			{
				return this.m_NewSheet;
			}
			set
			{
				this.m_NewSheet = value;
			}
		}

		public string AdditionalColumn
		{
			get { return this.m_AdditionalColumn; }
			set { this.m_AdditionalColumn = value; }
		}

		public bool AdditionalReturn
		{
			get { return this.m_AdditionalReturn; }
			set { this.m_AdditionalReturn = value; }
		}

		public bool AdditionalLogReturn
		{
			get { return this.m_AdditionalLogReturn; }
			set { this.m_AdditionalLogReturn = value; }
		}

		public bool AdditionalChange
		{
			get { return this.m_AdditionalChange; }
			set { this.m_AdditionalChange = value; }
		}
	}
}
