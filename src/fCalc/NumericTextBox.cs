/*
 * A Windows CE text box that filters keystrokes to numeric input for the current culture and
 * recolours its text by whether it parses as a double. OnKeyPress suppresses unwanted characters,
 * OnTextChanged runs Validate after every change, and gaining focus sends a select-all message to
 * the focused window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;


namespace fCalc
{
	public class NumericTextBox : TextBox
	{
		[DllImport("coredll.dll")]
		static extern IntPtr GetFocus();
		[DllImport("coredll.dll")]
		static extern int SendMessage(IntPtr hwnd, uint Message, uint wParam, uint lParam);

		private bool allowSpace = false;

		public NumericTextBox()
		{ }

		private Color _validColor = Color.Black; 

		public Color ValidColor 
		{ 
			get 
			{ 
				return _validColor; 
			} 
			set 
			{ 
				_validColor = value; 
			} 
		}

		private Color _invalidColor = Color.Red; 

		public Color InvalidColor 
		{ 
			get 
			{ 
				return _invalidColor; 
			} 
			set 
			{ 
				_invalidColor = value; 
			} 
		}


		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress (e);
			System.Globalization.NumberFormatInfo f = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
			string sep = f.NumberDecimalSeparator;
			string gsep = f.NumberGroupSeparator;
			string sign = f.NegativeSign;
			string key = e.KeyChar.ToString();

			// Accepted input is digits, the culture's negative sign and decimal separator,
			// backspace (8), and a space only when allowSpace is set. Anything else is marked
			// handled and never reaches the text.
			if( Char.IsDigit(e.KeyChar))           
				return; 

			if ( key.Equals(sign) )  
				return; 

			if ( key.Equals(sep) )  
				return;

			if(e.KeyChar == 8)
				return;

			if (allowSpace && e.KeyChar == (char)32)
				return;

			e.Handled = true;

		}

		protected override void OnGotFocus(EventArgs e) 
		{
			base.OnGotFocus (e);
			IntPtr focus = GetFocus();
			// Sends SELECT_MESSAGE with EM_SELECTALL as lParam to the focused window on every
			// focus gain.
			SendMessage(focus, DigitTextBox.SELECT_MESSAGE, 0, DigitTextBox.EM_SELECTALL); 
		}	

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
			Validate();
		}

		/// <summary>
		/// Parses Text with the current culture. On failure, which includes empty text or a lone
		/// "-", the text turns InvalidColor and the box takes focus; ValidColor returns only once
		/// parsing succeeds.
		/// </summary>
		public bool Validate()
		{
			bool ok = false;
			try
			{
				 double.Parse ( Text );
				if ( this.ForeColor == InvalidColor )  
					this.ForeColor = ValidColor; 
				ok =  true; 
			} 
			catch
			{
				this.ForeColor = InvalidColor; 
				this.Focus();
			}
			return ok; 
		}
	}
}
