namespace RPNCalculations
{
	#region Description
	/// <summary>
	/// Represents an exception that occurs when a function or variable is undefined.
	/// </summary>
	#endregion
	public class FunctionNotExists : CalculatorException
	{
		#region Description
		/// <summary>
		/// Constructor / default.
		/// </summary>
		#endregion
		public FunctionNotExists() {}
	}

	#region Description
	/// <summary>
	/// Represents an exception that occurs when a variable is undefined.
	/// </summary>
	#endregion
	public class VariableNotExists : CalculatorException
	{
		#region Description
		/// <summary>
		/// Constructor / default.
		/// </summary>
		#endregion
		public VariableNotExists() {}
	}
}
