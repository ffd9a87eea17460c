namespace RPNCalculations
{
	#region Description
	/// <summary>
	/// Represents an exception thata occurs when the expression is incorrect.
	/// </summary>
	#endregion
	public class SyntaxError : CalculatorException
	{
		#region Description
		/// <summary>
		/// Constructor / default.
		/// </summary>
		#endregion
		public SyntaxError() : this(0) {}

		#region Description
		/// <summary>
		/// Constructor / customized.
		/// </summary>
		/// <param name="cp">A cursor position.</param>
		#endregion
		public SyntaxError(int cp) : base("Syntax Error", cp) {}
	}
}
