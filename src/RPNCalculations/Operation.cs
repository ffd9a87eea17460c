namespace RPNCalculations
{
	#region Description
	/// <summary>
	/// Represents a type of an instruction parameter.
	/// </summary>
	#endregion
	public enum Operation
	{
		#region Description
		/// <summary>
		/// None
		/// </summary>
		#endregion
		None = -1,

		#region Description
		/// <summary>
		/// Number
		/// </summary>
		#endregion
		Number,

		#region Description
		/// <summary>
		/// Literal
		/// </summary>
		#endregion
		Literal,

		#region Description
		/// <summary>
		/// #Operator
		/// </summary>
		#endregion
		Operator
	}
}
