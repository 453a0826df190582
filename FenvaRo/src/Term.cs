/*
 * Holds private fields for a term's type, parentheses, operator and value, and no member exposes
 * them.
 */
namespace FenvaRo
{
	public class Term
	{
		#region Private Members
		private TermType m_TermType;
		private string m_LeadingParens = string.Empty;
		private string m_TrailingParens = string.Empty;
		private string m_Operator = string.Empty;
		private string m_Value = string.Empty;
		#endregion
	}
}
