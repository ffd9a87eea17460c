/*
 * Exercises the expression calculator directly: one-shot solving with precedence, brackets, signs,
 * roots and constants, angle modes, tokenizing once to re-evaluate for new x values, and the
 * exceptions thrown for bad input.
 */
using System;
using RPNCalculations;
using Xunit;

namespace fCalc.Tests
{
	public class CalculatorTests
	{
		private readonly RPNCalculator calc = new RPNCalculator();

		[Fact]
		public void SolvesPrecedenceBracketsAndSigns()
		{
			Assert.Equal(14, calc.Solve("2+3*4"));
			Assert.Equal(20, calc.Solve("(2+3)*4"));
			Assert.Equal(2, calc.Solve("-3+5"));
			Assert.Equal(-6, calc.Solve("2*(-3)"));
			// The root sign takes its left operand as the degree, so 3√8 is the cube root of 8,
			// which is 2, compared to 12 decimal places.
			Assert.Equal(2, calc.Solve("3\u221A8"), 12);
		}

		[Fact]
		public void KnowsConstantsAndTheAngleMode()
		{
			Assert.Equal(Math.E, calc.Solve("e"));
			Assert.Equal(Math.PI, calc.Solve("\u03C0"));
			calc.Mode = CalcMode.Deg;
			Assert.Equal(0.5, calc.Solve("sin(30)"), 12);
			// Deg mode is still set, yet sinh and asinh are expected to give plain hyperbolic
			// results, so the angle mode must not touch them.
			Assert.Equal(Math.Sinh(1), calc.Solve("sinh(1)"), 12);
			Assert.Equal(1, calc.Solve("asinh(" + Math.Sinh(1) + ")"), 12);
			calc.Mode = CalcMode.Rad;
			Assert.Equal(1, calc.Solve("sin(\u03A0/2)"), 12);
		}

		[Fact]
		public void TokenizesOnceAndEvaluatesForEachX()
		{
			calc.Tokenize("x^2");
			Assert.Equal(ExpressionType.Function, calc.ExpressionType);
			calc.X = 3;
			// The tokens are kept after Tokenize, so changing X and calling ProcessTokens again
			// gives 3² = 9, then 4² = 16.
			Assert.Equal(9, calc.ProcessTokens());
			calc.X = 4;
			Assert.Equal(16, calc.ProcessTokens());
			Assert.Equal(16, calc.LastResult);
			Assert.Equal("x^2", calc.Expression);
			calc.Tokenize("1+2");
			Assert.Equal(ExpressionType.Constant, calc.ExpressionType);
		}

		[Fact]
		public void ReportsErrors()
		{
			Assert.Throws<EmptyExpression>(() => calc.Solve(""));
			Assert.Equal(ExpressionType.Empty, calc.ExpressionType);
			Assert.Throws<SyntaxError>(() => calc.Solve("2 3"));
			Assert.Throws<FunctionNotExists>(() => calc.Solve("foo(2)"));
		}
	}
}
