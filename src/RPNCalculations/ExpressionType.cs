namespace RPNCalculations
{
	/// <summary>
	/// Represents all possible types of an expression.
	/// </summary>
	#region Description
	/// <summary>
	/// Empty - an expression was empty or wasn't recognized.
	/// Constant - an expression is constant.
	/// 3*5 - result is 15
	/// Function - an expression is functional, so it can be calculated at more time.
	/// sin(x^2) - result depends on X's value
	/// </summary>
	#endregion
	public enum ExpressionType
	{
		/// <summary>
		/// Empty Expression
		/// </summary>
		Empty = 0,
		/// <summary>
		/// Constant.
		/// </summary>
		Constant,
		/// <summary>
		/// Functional.
		/// </summary>
		Function
	}
}
