/*
 * Evaluates infix arithmetic strings in two stages. Tokenize splits the text into chunks, turns
 * each into a Token, and reorders them with the shunting-yard method into a postfix list;
 * ProcessTokens then runs that list on a value stack. Both stages share rpnExpr and stack, so
 * ProcessTokens must follow a Tokenize call, and Solve does both in that order. X is read only
 * during ProcessTokens, so a tokenized expression can be evaluated again for new X values. Mode
 * sets whether trigonometric inputs and inverse trigonometric results are in degrees or radians.
 */
using System;
using System.Collections;
using System.Globalization;

namespace RPNCalculations
{
	#region Description
	/// <summary>
	/// Represents string calculator.
	/// </summary>
	#endregion
	public class RPNCalculator
	{
		/// <summary>
		/// Degrees per radian (about 57.2958), applied to ASIN, ACOS and ATAN results in Deg mode.
		/// </summary>
		private const double ToDegFactor = 180/Math.PI;
		/// <summary>
		/// Radians per degree (about 0.01745), applied to SIN, COS and TAN inputs in Deg mode; 30
		/// becomes 0.5236, and Math.Sin gives 0.5.
		/// </summary>
		private const double ToRadFactor = Math.PI/180;

		#region Description
		/// <summary>
		/// The way to calculate sin and cos: deg or rad.
		/// </summary>
		#endregion
		public CalcMode Mode = CalcMode.Rad;
		/// <summary>
		/// Only the first character of the current culture's separator is kept, read once at
		/// construction; it decides both where number chunks end and which chunks are parsed as
		/// numbers.
		/// </summary>
		private char decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

		/// <summary>
		/// Postfix output of Tokenize, rebuilt on each call and read in order by ProcessTokens.
		/// </summary>
		private ArrayList rpnExpr;
		/// <summary>
		/// Holds operators and brackets while tokenizing; ProcessTokens replaces it with a fresh
		/// stack of values.
		/// </summary>
		private Stack stack;
		private Token prevToken;

		#region Description
		/// <summary>
		/// Constructor / default.
		/// </summary>
		#endregion
		public RPNCalculator(){}

		#region Description
		/// <summary>
		/// The expression being calculated.
		/// </summary>
		#endregion
		public string Expression {get{return expression;}}

		#region Description
		/// <summary>
		/// The X variable value.
		/// </summary>
		#endregion
		public double X;

		#region Description
		/// <summary>
		/// The type of current expression. Always calculated when calls the Solve() method.
		/// </summary>
		#endregion
		public ExpressionType ExpressionType;

		#region Description
		/// <summary>
		/// The type of current expression. Never calculated! Always use ExpressionType.
		/// </summary>
		#endregion
		public ExpressionType Type {get { return ExpressionType.Constant; }}

		#region Description
		/// <summary>
		/// Tokenizes the expression.
		/// </summary>
		/// <param name="expr">The expression.</param>
		#endregion
		public void Tokenize(string expr)
		{
			this.expression = expr;
			// Check if expression is empty => error.
			this.ExpressionType = ExpressionType.Empty;
			// ExpressionType is already Empty here, so null or empty input leaves it Empty when
			// EmptyExpression is thrown.
			if(expr == null || expr  == "") throw new EmptyExpression();

			// Splits the expression.
			Operation lastop = Operation.None;
			// Starts as Constant; HandleToken switches it to Function once an X token appears.
			this.ExpressionType = ExpressionType.Constant;
			// An Unknown previous token makes a leading minus count as unary.
			this.prevToken = new Token(TokenType.Unknown, "");

			rpnExpr = new ArrayList();
			stack = new Stack();
			string s = "";
			Operation thisop = Operation.None;
			for(int i = 0; i < expr.Length; i++)
			{
				lastop = thisop;
				if(char.IsLetter(expr[i])) thisop = Operation.Literal;
				else if(char.IsDigit(expr[i]) || expr[i] == decimalSeparator) thisop = Operation.Number;
				else thisop = Operation.Operator;

				// A chunk is flushed when the character class changes or the current character is
				// an operator, so every operator and space stands alone: "12+sin(x)" yields "12",
				// "+", "sin", "(", "x", ")". Adjacent chunks such as "2x" get no implied
				// multiplication; they leave two values and end in SyntaxError.
				if((lastop != thisop && lastop != Operation.None) || thisop == Operation.Operator)
				{
					if(s.Length>0)
						HandleToken(s);
					s = "";
				}
				
				s += expr[i];
			}
			// The final chunk meets no class change inside the loop, so it is handled here before
			// the leftover operators are drained.
			if(s.Length > 0) 
				HandleToken(s);
			this.HandleRemainder();
		}
		
		private void HandleToken(string s)
		{
			// Upper-casing makes names case-insensitive, so "sin" and "x" match "SIN" and "X"; a
			// lowercase pi becomes the capital letter tested below.
			s = s.ToUpper();
			char c = s[0];
	
			Token t;
			// The first character picks the token kind, except for "E" and "X", which must be the
			// whole chunk; a chunk such as "1.2.3" still reaches double.Parse, which throws
			// FormatException.
			if(char.IsDigit(c) || c == decimalSeparator)
				t = new Token(TokenType.Number, double.Parse(s));
			else if(c == '(')
				t = new Token(TokenType.LBracket, "(");
			else if(c == ')')
				t = new Token(TokenType.RBracket, ")");
			else if(c == '+')
				t = new Token(TokenType.PlusOperator, "+");
			else if(c == '-')
				t = new Token(TokenType.MinusOperator, "-");
			else if(c == '*')
				t = new Token(TokenType.MultiplyOperator, "*");
			else if(c == '/')
				t = new Token(TokenType.DivideOperator, "/");
			else if(c == '^')
				t = new Token(TokenType.PowerOperator, "^");
			else if(c == '√')
				t = new Token(TokenType.RootOperator, ""+'√');
			else if(c == ' ')
				return;
			else if(s == "E") 
				t = new Token(TokenType.Number, Math.E);
			else if(c == 'Π')
				t = new Token(TokenType.Number, Math.PI);
			else if(s == "X")
			{
				// Marks the expression as depending on X.
				this.ExpressionType = ExpressionType.Function;
				t = new Token(TokenType.Variable, 'X');
			}
			else if(char.IsLetter(c))
				t = new Token(TokenType.Function, s);
			else
				throw new SyntaxError();

			// Shunting-Yard Algorithm:
			if(t.Type != TokenType.Number && t.Type != TokenType.Variable)
			{
				if(stack.Count == 0)
				{
					// A minus at the start, or after any operator or bracket other than ')', gets
					// a 0 written before it, so "-5" becomes 0 5 - and gives -5.
					if(t.Type == TokenType.MinusOperator && prevToken.Type != TokenType.Number && prevToken.Type != TokenType.Variable && prevToken.Type != TokenType.RBracket)
						rpnExpr.Add(new Token(TokenType.Number, 0.0));
					stack.Push(t);
				}
				else if(t.Type == TokenType.LBracket)
					stack.Push(t);
				else if(t.Type == TokenType.RBracket)
				{
					// Moves operators to the output until the matching '(' and discards that
					// bracket.
					while(stack.Count > 0)
					{
						Token tt = (Token)stack.Peek();
						if(tt.Type == TokenType.LBracket)
						{
							stack.Pop();
							break;
						}
						else
						{
							rpnExpr.Add(tt);
							stack.Pop();
						}
					}
				}
				else
				{
					// A minus right after '(' is made unary the same way, so "(-3)" becomes 0 3 -.
					if( prevToken.Type == TokenType.LBracket && t.Type == TokenType.MinusOperator)
						rpnExpr.Add(new Token(TokenType.Number, 0.0));
					// Operators of equal or higher priority leave first, so binary operators group
					// to the left: "8-3-2" is 3 and "2^3^2" is 64. A waiting function has priority
					// 5 and leaves before any operator, so "sin(x)^2" becomes x SIN 2 ^.
					while(stack.Count > 0)
					{
						Token tt = (Token)stack.Peek();
						if(tt.Priority < t.Priority)
						{
							break;
						}
						else
						{
							rpnExpr.Add(tt);
							stack.Pop();
						}
					}
					stack.Push(t);
				}
			}
			else
				rpnExpr.Add(t);
			// Kept for the unary-minus checks on the next token; spaces return early and leave it
			// unchanged.
			prevToken = t;
		}

		private void HandleRemainder()
		{
			// Drains the remaining operators to the output; unmatched brackets are dropped, not
			// reported.
			while(stack.Count > 0)
			{
				Token t = (Token)stack.Peek();
				if(t.Type != TokenType.LBracket && t.Type != TokenType.RBracket)
					rpnExpr.Add(t);
				stack.Pop();
			}
		}

		#region Description
		/// <summary>
		/// Process all the tokens in the expression, and return the result.
		/// </summary>
		/// <returns>The result after evaluating the expression.</returns>
		#endregion
		public double ProcessTokens()
		{
			stack = new Stack();
			if(rpnExpr.Count > 0)
			{
				for(int i = 0; i < rpnExpr.Count; i++)
				{
					Token t = (Token)rpnExpr[i];
					if(t.Type == TokenType.Number)
						stack.Push(t);
					// Variable
					else if(t.Type == TokenType.Variable)
					{
						// X is read here rather than when tokenizing, so its current value is
						// used.
						char varName = (char)t.Value;
						if(varName == 'X')
							stack.Push(new Token(TokenType.Number, X));
						else throw new VariableNotExists();
					}
					// Function
					else if(t.Type == TokenType.Function)
					{
						string fname = (string)t.Value;
						// Every function takes exactly one argument, from the top of the stack.
						double parameter = (double)((Token)stack.Pop()).Value;
						
                        switch (fname)
                        {
                            case "SIN":
                                t = new Token(TokenType.Number,
                                  Math.Sin(Mode == CalcMode.Deg ? parameter * ToRadFactor : parameter));
                                break;
                            case "COS":
                                t = new Token(TokenType.Number, 
								  Math.Cos(Mode == CalcMode.Deg ? parameter*ToRadFactor : parameter));
                                break;
                            case "TAN":
                                t = new Token(TokenType.Number, 
								  Math.Tan(Mode == CalcMode.Deg ? parameter*ToRadFactor : parameter));
                                break;
                            // The inverse functions return radians, which Deg mode converts: ASIN
                            // of 0.5 gives about 0.5236, or 30 in Deg mode.
                            case "ASIN":
                                parameter = Math.Asin(parameter);
                                t = new Token(TokenType.Number, (Mode == CalcMode.Deg) ? parameter * ToDegFactor : parameter);
                                break;
                            case "ACOS":
                                parameter = Math.Acos(parameter);
                                t = new Token(TokenType.Number, (Mode == CalcMode.Deg) ? parameter * ToDegFactor : parameter);
                                break;
                            case "ATAN":
                                parameter = Math.Atan(parameter);
                                t = new Token(TokenType.Number, (Mode == CalcMode.Deg) ? parameter * ToDegFactor : parameter);
                                break;
                            // The hyperbolic functions take no angle, so the mode does not scale them.
                            case "SINH":
                                t = new Token(TokenType.Number, 
								  MathExt.Sinh(parameter));
                                break;
                            case "COSH":
                                t = new Token(TokenType.Number, 
								  MathExt.Cosh(parameter));
                                break;
                            case "TANH":
                                t = new Token(TokenType.Number, 
								  MathExt.Tanh(parameter));
                                break;
                            case "ASINH":
                                parameter = MathExt.Asinh(parameter);
                                t = new Token(TokenType.Number, parameter);
                                break;
                            case "ACOSH":
                                parameter = MathExt.Acosh(parameter);
                                t = new Token(TokenType.Number, parameter);
                                break;
                            case "ATANH":
                                parameter = MathExt.Atanh(parameter);
                                t = new Token(TokenType.Number, parameter);
                                break;
                            case "EXP":
                                t = new Token(TokenType.Number, Math.Exp(parameter));
                                break;
                            case "LN":
                                t = new Token(TokenType.Number, Math.Log(parameter));
                                break;
                            case "LOG":
                                t = new Token(TokenType.Number, Math.Log10(parameter));
                                break;
                            case "ABS":
                                t = new Token(TokenType.Number, Math.Abs(parameter));
                                break;
                            case "SIGN":
                                t = new Token(TokenType.Number, (double)Math.Sign(parameter));
                                break;
                            default:
								throw new FunctionNotExists();
						}

						stack.Push(t);
					}
						// Some operation
					else if(t.Type == TokenType.PlusOperator ||
						t.Type == TokenType.MinusOperator ||
						t.Type == TokenType.MultiplyOperator ||
						t.Type == TokenType.DivideOperator ||
						t.Type == TokenType.PowerOperator ||
						t.Type == TokenType.RootOperator)
					{
						// The right operand is on top, so it is popped first; for "10-4" rval is 4
						// and lval is 10.
						double rval = (double)((Token)stack.Pop()).Value;
						double lval = (double)((Token)stack.Pop()).Value;

						// For RootOperator the left operand is the degree and the right the
						// radicand: "3√8" computes 8^(1/3), which is 2.
						double result = 0;
						if(t.Type == TokenType.PlusOperator)
							result = lval + rval;
						else if(t.Type == TokenType.MinusOperator)
							result = lval - rval;
						else if(t.Type == TokenType.MultiplyOperator)
							result = lval * rval;
						else if(t.Type == TokenType.DivideOperator)
							result = lval / rval;
						else if(t.Type == TokenType.PowerOperator)
							result = Math.Pow(lval, rval);
						else if(t.Type == TokenType.RootOperator)
							result = Math.Pow(rval, 1/lval);
						
						stack.Push(new Token(TokenType.Number, result));
					}
				}
			}

			// Leftover values, as in "2 3", or an empty postfix list, as from "()" or only spaces,
			// end here with SyntaxError.
			if(stack.Count != 1) throw new SyntaxError();

			// LastResult changes only when evaluation gets this far.
			LastResult = (double)((Token)stack.Pop()).Value;
			return LastResult;
		}

		#region Description
		/// <summary>
		/// Calculates an tokenized expression.
		/// </summary>
		/// <param name="expr">The string expression.</param>
		/// <returns>Value of an expression.</returns>
		#endregion
		public double Solve(string expr)
		{
			Tokenize(expr);
			return ProcessTokens();
		}

		#region Description
		/// <summary>
		/// Gets last successfully evaluated expression.
		/// </summary>
		#endregion
		public double LastResult;
		string expression;

		/// <summary>
		/// Scales a radian value to degrees in Deg mode and returns it unchanged in Rad mode; π/2
		/// becomes 90.
		/// </summary>
		private double ConvertArgument(double arg)
		{
			return Mode == CalcMode.Deg ? (arg * ToDegFactor) : arg;
		}
	}

}
