/*
 * Keeps an ordered list of Term objects that callers add, remove by reference or by position, and
 * read back as an array, while a static helper returns the names AVERAGE, STDEV and SUM as a fresh
 * array.
 */
using System;

using System.Diagnostics;

namespace FenvaRo
{
	public class Metric
	{
		#region Private Members
		private string m_Name = string.Empty;
		private System.Collections.ArrayList m_Terms = new System.Collections.ArrayList();
		#endregion

		public void Calculate()
		{
            Debug.WriteLine("Metric: Calculate");
		}

		public void AddTerm(Term term)
		{
            Debug.WriteLine("Metric: AddTerm");
			this.m_Terms.Add(term);
		}

		public void DeleteTerm(Term term)
		{
            Debug.WriteLine("Metric: DeleteTerm");
			if(this.m_Terms.Contains(term))
			{
				m_Terms.Remove(term);
			}
		}

		public void DeleteTerm(int index)
		{
            Debug.WriteLine("Metric: DeleteTerm");
			// An index at or past the count is ignored, while a negative one passes this check and
			// makes RemoveAt throw.
			if(m_Terms.Count > index)
			{
				m_Terms.RemoveAt(index);
			}
		}

		public Term[] GetTerms()
		{
			return (Term[])m_Terms.ToArray(typeof(Term));
		}

		public static string[] GetMetricFunctions()
		{
			System.Collections.ArrayList m_Functions = new System.Collections.ArrayList();
			m_Functions.Add("AVERAGE");
			m_Functions.Add("STDEV");
			m_Functions.Add("SUM");

			return (string[])m_Functions.ToArray(typeof(string));
		}
	}
}
