using System;

namespace RPNCalculations
{
	#region Description
	/// <summary>
	/// Represents a token. It may be a number, a function, a bracket or an operator.
	/// </summary>
	#endregion
	class Token
	{
		private TokenType _type;
		/// <summary>
		/// This holds a double for numbers, the char 'X' for the variable, and a string for every
		/// other token.
		/// </summary>
		private object _value;

		#region Description
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="type">Type of the token.</param>
		/// <param name="val">Value of the token.</param>
		#endregion
		public Token(TokenType type, object val)
		{
			_type = type;
			_value = val;
		}

		#region Description
		/// <summary>
		/// Priviliges the value of the to- ken. 
		/// </summary>
		/// <remarks>
		/// Bigger priority number; lower performing in tokenizing expressions.
		/// </remarks>
		#endregion
		public int Priority
		{
			// '(' is lowest, so operator popping stops at it. Functions are highest, so a pending
			// function is applied before any following operator. Tokens that are not operators get
			// -1.
			get
			{
				if(Type == TokenType.LBracket) return 0;										// ( -- level 0
				if(Type == TokenType.RBracket) return 1;										// ) -- level 1
				if(Type == TokenType.PlusOperator || Type == TokenType.MinusOperator) return 2;	// +-  - level 2
				if(Type == TokenType.MultiplyOperator || Type == TokenType.DivideOperator) return 3;// *// - evel 3
				if(Type == TokenType.PowerOperator || Type == TokenType.RootOperator) return 4;	// ^√ - level 4  
				if(Type == TokenType.Function) return 5;										// functions - level 5
				return -1;
			}
		}

		#region Description
		/// <summary>
		/// Type of a token.
		/// </summary>
		#endregion
		public TokenType Type{get{return _type;}}

		#region Description
		/// <summary>
		/// Value of a token.
		/// </summary>
		#endregion
		public object Value{get{return _value;}}

		#region Description
		/// <summary>
		/// Returns a string representation of a token.
		/// </summary>
		/// <returns>String representation of a token.</returns>
		#endregion
		public override string ToString()
		{
			return Value.ToString();
		}
	}
}
