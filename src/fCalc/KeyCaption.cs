/*
 * Pairs a key's displayed caption with the text it stands for and a cursor position. When no text
 * or position is given, the text equals the caption and the position is the text's length.
 */
using System.Drawing;

namespace fCalc {
	/// <summary>
	/// Summary description for KeyCaption.
	/// </summary>
	internal class KeyCaption {
		private string _caption;
		private string _text;
		private int _curpos;
		public Bitmap bmpKey;
		public Bitmap bmpKeyPressed;

		public KeyCaption(string cap) {
			_caption = cap;	_text = cap; _curpos = cap.Length;
		}

		public KeyCaption(string cap, Bitmap b1, Bitmap b2) {
			_caption = cap;	_text = cap; _curpos = cap.Length;
			bmpKey = b1; bmpKeyPressed = b2;
		}

		public KeyCaption(string cap, string txt) {
			_caption = cap; _text = txt; _curpos = txt.Length;
		}

		public KeyCaption(string cap, string txt, Bitmap b1, Bitmap b2) {
			_caption = cap; _text = txt; _curpos = txt.Length;
			bmpKey = b1; bmpKeyPressed = b2;
		}

		/// <summary>
		/// pos is stored as given, so KeyCaption("sin", "sin()", 4) reports 4 rather than 5.
		/// </summary>
		public KeyCaption(string cap, string txt, int pos) {
			_caption = cap; _text = txt; _curpos = pos;
		}

		public KeyCaption(string cap, string txt, int pos, Bitmap b1, Bitmap b2) {
			_caption = cap; _text = txt; _curpos = pos;
			bmpKey = b1; bmpKeyPressed = b2;
		}

		public string Caption { get { return _caption; }}

		public string Text { get { return _text; }}

		public int CursorPosition { get { return _curpos; }}
	}
}
