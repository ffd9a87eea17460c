using System;

namespace RPNCalculations
{
	#region Description
	/// <summary>
	/// Represents an exception which arised while calculting the expression.
	/// </summary>
	#endregion
	public abstract class CalculatorException : ApplicationException
	{
		/// <summary>
		/// This is the position in the expression where the error arose. It stays 0 whenever a
		/// subclass uses its parameterless constructor, as every shown subclass default does.
		/// </summary>
		int curpos = 0;
		#region Description
		/// <summary>
		/// Exception's constructor.
		/// </summary>
		/// <param name="msg">The exception message.</param>
		/// <param name="cp">The position where the exception occurred.</param>
		#endregion
		public CalculatorException(string msg, int cp) : base(msg)  => curpos = cp;

		#region Description
		/// <summary>
		/// Exception's constructor.
		/// </summary>
		#endregion
		public CalculatorException() : this("", 0) {}

		#region Description
		/// <summary>
		/// Gets cursor position where the exception occurred.
		/// </summary>
		#endregion
		public int CursorPosition{ get{ return curpos; } }
	}
}
