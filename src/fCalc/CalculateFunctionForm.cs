/*
 * Evaluates a function of X that the caller supplies through the public Calculator field. The
 * function's text is shown in lblFunction. The user types X and then picks Calculate or presses
 * Enter. The value is parsed into Calculator.X, the tokens are processed, and the result appears
 * formatted with OutcomeFormat. If parsing or evaluation fails, the X text turns red. Any edit
 * turns it back to normal and clears the old result.
 */
namespace fCalc
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using RPNCalculations;

	public class CalculateFunctionForm : BaseForm
	{
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.Label lblY;
		private System.Windows.Forms.Label lblF;
		public  System.Windows.Forms.Label lblFunction;
		public  NumericTextBox txtX;
		private System.Windows.Forms.Label lblResult;
		private MainMenu mainMenu1;
		private MenuItem mitCalculate;
		private MenuItem mitExit;
		public  RPNCalculator Calculator;

		public CalculateFunctionForm()
		{
			InitializeComponent();
			Font f = new Font( "Nina", 10, FontStyle.Bold);
			Font s = new Font( "Nina", 10, FontStyle.Regular);

			// Sizes are scaled from the reference layout: if fx ≈ 0.733 and fy ≈ 0.752, then w =
			// 26, h = 21, ws = 141 and ls = 32.
			int w = Convert.ToInt32( Math.Round( 36 * fx) );
			int l = left;
			int h =  Convert.ToInt32( Math.Round( 28 * fy) );
			int ws = Convert.ToInt32( Math.Round( 192 * fx) );
			int ls = Convert.ToInt32( Math.Round( 44 * fx) );

			this.lblF.ForeColor = LabelColor;
			this.lblF.Top = top;
			this.lblF.Left = l;
			this.lblF.Width = w;
			this.lblF.Height = h;
			this.lblF.Font = f;

			// The X row sits at th (150 in the same example), and the Y row follows at t1 = th + h
			// + h1 = 173. The function label above them is six rows of h + h1 tall.
			int th = Convert.ToInt32( Math.Round( 200 * fy) );
			int h1 = Convert.ToInt32( Math.Round( 3 * fy) );
			int t1 = th + h + h1;
			
			this.lblFunction.Top = top;
			this.lblFunction.Left = ls;
			this.lblFunction.Width = ws;
			this.lblFunction.Height = (h + h1)*6;
			this.lblFunction.Font = f;
			this.lblFunction.ForeColor = LabelColor;

			this.lblX.ForeColor = LabelColor;
			this.lblX.Top = th;
			this.lblX.Left = l;
			this.lblX.Width = w;
			this.lblX.Height = h;
			this.lblX.Font = f;

			this.txtX.Top = th;
			this.txtX.Left = ls;
			this.txtX.Width = ws;
			this.txtX.Height = h;
			this.txtX.Font = s;
			this.txtX.BackColor = this.BackColor;
			this.txtX.ForeColor = LabelColor;

			this.lblY.ForeColor = LabelColor;
			this.lblY.Top = t1;
			this.lblY.Left = l;
			this.lblY.Width = w;
			this.lblY.Height = h;
			this.lblY.Font = f;

			this.lblResult.Top = t1;
			this.lblResult.Left = ls;
			this.lblResult.Width = ws;
			this.lblResult.Height = h;
			this.lblResult.Font = f;
			this.lblResult.ForeColor = LabelColor;

		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new MainMenu();
			this.mitCalculate = new MenuItem();
			this.mitExit = new MenuItem();
			this.lblX = new Label();
			this.lblY = new Label();
			this.txtX = new NumericTextBox();
			this.lblResult = new Label();
			this.lblFunction = new Label();
			this.lblF = new Label();

			
			this.mainMenu1.MenuItems.Add(this.mitCalculate);
			this.mainMenu1.MenuItems.Add(this.mitExit);
			
			this.mitCalculate.Text = "Calculate";
			this.mitCalculate.Click += new EventHandler(this.mitCalculate_Click);

			this.mitExit.Text = "Exit";
			this.mitExit.Click += new EventHandler(this.mitExit_Click);
			
			this.lblX.Location = new Point(13, 21);
			this.lblX.Size = new Size(46, 26);
			this.lblX.Text = "X:";
			
			this.lblY.Location = new Point(11, 71);
			this.lblY.Size = new Size(47, 21);
			this.lblY.Text = "Y:";
			
			this.txtX.Location = new Point(75, 25);
			this.txtX.Size = new Size(79, 21);
			this.txtX.TextChanged += new EventHandler(this.backToBlack);
			this.txtX.KeyPress+=new KeyPressEventHandler(txtX_KeyPress);
	
			this.lblResult.Location = new Point(81, 73);
			this.lblResult.Size = new Size(72, 18);
			
			this.lblFunction.Location = new Point(65, 1);
			this.lblFunction.Size = new Size(83, 21);
			
			this.lblF.Location = new Point(6, 3);
			this.lblF.Size = new Size(40, 18);
			this.lblF.Text = "F:";
			
			this.ClientSize = new Size(176, 200);
			this.Controls.Add(this.lblX);
			this.Controls.Add(this.lblY);
			this.Controls.Add(this.txtX);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.lblFunction);
			this.Controls.Add(this.lblF);
			this.Menu = this.mainMenu1;
			this.Text = "Calculate Function";
		}
		#endregion

		private void mitExit_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown modally.
			DialogResult = DialogResult.OK;
		}

		private void mitCalculate_Click(object sender, EventArgs e)
		{			
			Calculate();
		}

		private void backToBlack(object sender, EventArgs e)
		{
			TextBox t = (TextBox)sender;
			// Resets the red error colour and clears the result so a stale answer is never shown
			// beside changed input.
			if(t.ForeColor != LabelColor)
				t.ForeColor = LabelColor;
			this.lblResult.Text = string.Empty;
		}

		private void txtX_KeyPress(object sender, KeyPressEventArgs e)
		{
			if( e.KeyChar == '\r' )
			{
				// Enter is marked handled so the key press goes no further than triggering the
				// calculation.
				e.Handled = true;
				Calculate();	
			}
		}

		public void Calculate()
		{
			// With no calculator, or an empty expression, nothing happens and the result label
			// keeps its text.
			if( Calculator != null && Calculator.ExpressionType != ExpressionType.Empty ) 
			{
				try 
				{
					// Double.Parse uses the current culture. Empty or non-numeric text, like any
					// failure in ProcessTokens, lands in the catch block.
					Calculator.X = Double.Parse( this.txtX.Text );
					this.lblResult.Text = Calculator.ProcessTokens().ToString(OutcomeFormat);
				}
				catch
				{
					// Changing the colour does not raise TextChanged, so the text stays red until
					// the next edit.
					this.txtX.ForeColor = Color.Red;
				}
			}
		}
	}
}
