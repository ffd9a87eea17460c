using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace fCalc {
	public class DigitTextBox : TextBox {

		[DllImport("coredll.dll", EntryPoint="GetFocus")]
		static extern IntPtr GetFocus();

		//send or post a message to a specific window
		[DllImport("coredll.dll", EntryPoint="SendMessage")]
		static extern int SendMessage(
			IntPtr hwnd,             //window handle that is going to recieve this message
			uint Message,            //Message being sent
			uint wParam, 
			uint lParam
			);

		/// <summary>
		/// Entry is refused once the text reaches this many characters. The default of 1 allows
		/// only a single digit.
		/// </summary>
		public int MaxDigits = 1;
		public DigitTextBox() {}

		/// <summary>
		/// Digits are accepted only while the text is shorter than MaxDigits. Backspace (character
		/// 8) always passes through. Every other key is marked Handled and dropped.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e) {
			base.OnKeyPress(e);
			if (Char.IsDigit(e.KeyChar)){
				// The check uses the current length before the key is inserted. With MaxDigits set
				// to 3, a fourth digit is rejected.
				if (this.Text.Length < MaxDigits) return;
			} else if (e.KeyChar == 8) return; // BackSpace

			e.Handled = true;
		}

		internal const UInt32 SELECT_MESSAGE = 0x00DE;
		internal const int EM_SELECTALL = 2;
		/// <summary>
		/// The handle of whichever window has focus is sent SELECT_MESSAGE with EM_SELECTALL as
		/// lParam. This runs after base.OnGotFocus, so the focused window is already this box.
		/// </summary>
		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			IntPtr hEdit = GetFocus();
			SendMessage(hEdit, SELECT_MESSAGE, 0, EM_SELECTALL);
		}
	}
}
