namespace RPNCalculations
{
	#region Description
	/// <summary>
	/// Represents a token's type.
	/// </summary>
	#endregion
	public enum TokenType
	{
		#region Description
		/// <summary>
		/// Unknown.
		/// </summary>
		#endregion
		Unknown = -1,
		#region Description
		/// <summary>
		/// Number.
		/// </summary>
		#endregion
		Number,
		#region Description
		/// <summary>
		/// Variable.
		/// </summary>
		#endregion
		Variable,
		#region Description
		/// <summary>
		/// Function.
		/// </summary>
		#endregion
		Function,
		#region Description
		/// <summary>
		/// Left bracket.
		/// </summary>
		#endregion
		LBracket,
		#region Description
		/// <summary>
		/// Right bracket.
		/// </summary>
		#endregion
		RBracket,
		#region Description
		/// <summary>
		/// Operator plus.
		/// </summary>
		#endregion
		PlusOperator,
		#region Description
		/// <summary>
		/// Operator minus.
		/// </summary>
		#endregion
		MinusOperator,
		#region Description
		/// <summary>
		/// Operator multiply.
		/// </summary>
		#endregion
		MultiplyOperator,
		#region Description
		/// <summary>
		/// Operator division.
		/// </summary>
		#endregion
		DivideOperator,
		#region Description
		/// <summary>
		/// Operator power.
		/// </summary>
		#endregion
		PowerOperator,
		#region Description
		/// <summary>
		/// Operator root.
		/// </summary>
		#endregion
		RootOperator
	}
}
