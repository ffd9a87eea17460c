namespace RPNCalculations
{
	#region Description
	/// <summary>
	/// Represents an exception that occurs when the expression is empty or undefined.
	/// </summary>
	#endregion
	public class EmptyExpression : CalculatorException
	{
		#region Description
		/// <summary>
		/// Constructor / default
		/// </summary>
		#endregion
		public EmptyExpression() : this(0) {}

		#region Description
		/// <summary>
		/// Constructor / customized
		/// </summary>
		/// <param name="cp">A cursor position</param>
		#endregion
		public EmptyExpression(int cp) : base("Empty Expression", cp) {}
	}
}
