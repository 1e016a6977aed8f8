namespace BrameLinViewer.Core
{
	/// <summary>
	/// Describes all possible comparison operators.
	/// </summary>
	public enum EComparisonOperator
	{
		/// <summary>
		/// The members after Equal number on from zero, so inserting one shifts every later value.
		/// </summary>
		Equal = 0,
		Less,
		Higher,
		LessOrEqual,
		HigherOrEqual
	}
}
