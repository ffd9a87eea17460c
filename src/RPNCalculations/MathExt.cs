using System;

namespace RPNCalculations
{
	#region Description
	/// <summary>
	/// Provides some mathematical functions.
	/// </summary>
	#endregion
	public class MathExt
	{
		public MathExt() { }

		#region Description
		/// <summary>
		/// Returns the hyperbolic sine of the specified number.
		/// </summary>
		/// <param name="x">A number.</param>
		/// <returns>Returns the hyperbolic sine of the specified number.</returns>
		#endregion
		public static double Sinh(double x)
		{
			// This is the exponential definition. Math.Exp overflows for |x| above about 709, so
			// the result then becomes ±infinity.
			return (Math.Exp(x) - Math.Exp(-x))/2.0;
		}

		#region Description
		/// <summary>
		/// Returns the hyperbolic cosine of the specified number.
		/// </summary>
		/// <param name="x">A number.</param>
		/// <returns>Returns the hyperbolic cosine of the specified number.</returns>
		#endregion
		public static double Cosh(double x)
		{
			return (Math.Exp(x) + Math.Exp(-x))/2.0;
		}

		#region Description
		/// <summary>
		/// Returns the hyperbolic tangent of the specified number.
		/// </summary>
		/// <param name="x">A number.</param>
		/// <returns>Returns the hyperbolic tangent of the specified number.</returns>
		#endregion
		public static double Tanh(double x)
		{
			// For |x| above about 709, Math.Exp overflows to infinity on both sides, so the
			// quotient becomes NaN instead of ±1.
			return (Math.Exp(x) - Math.Exp(-x)) / (Math.Exp(x) + Math.Exp(-x));
		}

		#region Description
		/// <summary>
		/// Returns the angle whose Sinh is the specified number.
		/// </summary>
		/// <param name="x">A number.</param>
		/// <returns>Returns the angle whose Sinh is the specified number.</returns>
		#endregion
		public static double Asinh(double x)
		{
			// At x = 0 this gives Log(0 + 1) = 0.
			return Math.Log(x + Math.Sqrt(x * x + 1));
		}

		#region Description
		/// <summary>
		/// Returns the angle whose Cosh is the specified number.
		/// </summary>
		/// <param name="x">A number.</param>
		/// <returns>Returns the angle whose Cosh is the specified number.</returns>
		#endregion
		public static double Acosh(double x)
		{
			// Defined only for x >= 1. Below 1, Math.Sqrt gets a negative argument and the result
			// is NaN.
			return Math.Log(x + Math.Sqrt(x * x - 1));
		}

		#region Description
		/// <summary>
		/// Returns the angle whose Tanh is the specified number.
		/// </summary>
		/// <param name="x">A number.</param>
		/// <returns>Returns the angle whose Tanh is the specified number.</returns>
		#endregion
		public static double Atanh(double x)
		{
			// Defined for -1 < x < 1. At x = 1 the division gives infinity. For x = 0.5 the result
			// is Log(3)/2, about 0.549.
			return Math.Log((1 + x) / (1 - x))/2.0;
		}
	}
}
