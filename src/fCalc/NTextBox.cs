/*
 * Draws a single-line text box that scrolls sideways. startPos and endPos mark the slice of Text
 * that fits the client width, and a two-pixel red caret is painted at CursorPosition. Text edits
 * reshape that slice in OnTextChanged, caret moves reshape it in OnCursorPositionChanged, and
 * OnPaint only draws it. Left and Right move the caret, and the Escape character deletes the
 * character before the caret.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace fCalc
{
	public class NTextBox : NControl {
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the value of Text just before the last assignment. Undo sets it back through the
		/// same setter, so two Undo calls in a row swap between the two values.
		/// </summary>
		private string prevText;
		private int cursorPosition = 0;
		/// <summary>
		/// startPos and endPos bound the visible slice [startPos, endPos) of Text. Painting needs
		/// startPos &lt;= CursorPosition &lt;= endPos &lt;= Text.Length, or Substring throws.
		/// </summary>
		private int startPos = 0;
		private int endPos = 0;

		public NTextBox() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null )
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}

		protected override void OnPaint( PaintEventArgs pe ) {
			base.OnPaint(pe);
			int border = NControl.BorderSpace(BorderStyle) + 1;
			int h = Math.Min(Convert.ToInt32(pe.Graphics.MeasureString("Ag",Font).Height),Height-6);
			string sText = Text.Substring(startPos,CursorPosition-startPos);
			SizeF sSize = pe.Graphics.MeasureString(sText,Font);
			string eText = Text.Substring(CursorPosition,endPos-CursorPosition);
			SizeF eSize = pe.Graphics.MeasureString(eText,Font);

			int posX = NControl.BorderSpace(BorderStyle) + 2;
			SolidBrush brush = new SolidBrush(ForeColor);
			pe.Graphics.DrawString(sText,Font,brush,new RectangleF(posX,border,sSize.Width,h));
			// The caret is two one-pixel red lines placed one pixel after the left text, and the
			// right text starts two pixels past them.
			posX += Convert.ToInt32(sSize.Width) + 1;
			pe.Graphics.DrawLine(Pens.Red,posX,border,posX,border+h);
			pe.Graphics.DrawLine(Pens.Red,posX+1,border,posX+1,border+h);
			posX += 2;
			pe.Graphics.DrawString(eText,Font,brush,new RectangleF(posX,border,eSize.Width,h));
			brush.Dispose();
		}

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged (e);
			// Text grew past the slice, so endPos advances one character at a time while the slice
			// plus a 12-pixel margin is narrower than the client area. It then steps back once if
			// the last measure overshot.
			if(Text.Length > endPos) {  // User Added Character
				using(Graphics g = CreateGraphics()) {
					string text = Text.Substring(startPos,endPos-startPos);
					SizeF size = g.MeasureString(text,Font);
					while(size.Width+4+4+4 < ClientSize.Width && endPos < Text.Length) {
						text = Text.Substring(startPos,++endPos-startPos);
						size = g.MeasureString(text,Font);
					}
					if(size.Width+4+4+4 > ClientSize.Width)
						--endPos;
				}
			} else {  // User Deleted
				// Text shrank, so the slice is pinned to the new end and startPos walks left to
				// refill the freed width.
				endPos = Text.Length;
				if(startPos > endPos)
					startPos = endPos;
				using(Graphics g = CreateGraphics()) {
					string text = Text.Substring(startPos,endPos-startPos);
					SizeF size = g.MeasureString(text,Font);
					while(size.Width+4+4+4 < ClientSize.Width && startPos > 0) {
						text = Text.Substring(--startPos,endPos-startPos);
						size = g.MeasureString(text,Font);
					}
					// The give-back stops at the cursor, so startPos never passes it.
					if(size.Width+4+4+4 > ClientSize.Width && startPos < CursorPosition)
						++startPos;
				}
			}
			if(CursorPosition > endPos) CursorPosition = endPos;
			Invalidate();
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown (e);
			if(e.KeyCode == Keys.Right) {
				if(CursorPosition < Text.Length) {
					++CursorPosition;
					Invalidate();
				}
				e.Handled = true;
			}
			if(e.KeyCode == Keys.Left) {
				if(CursorPosition > 0) {
					--CursorPosition;
					Invalidate();
				}
				e.Handled = true;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e) {
			base.OnKeyPress (e);
			// The Escape character acts as backspace. The caret moves left first, which runs
			// OnCursorPositionChanged on the old text, and then that character is removed; for
			// example "123" with the caret at 2 becomes "13" with the caret at 1.
			if(e.KeyChar == (int)Keys.Escape) {
				if(Text.Length > 0 && CursorPosition > 0)
					Text = Text.Remove(CursorPosition = CursorPosition-1,1);
				e.Handled = true;
			}
		}
		protected override void OnKeyUp(KeyEventArgs e) {
			base.OnKeyUp (e);

		}
		public override string Text {
			get { return base.Text; }
			set {
				prevText = Text;
				base.Text=value;
			}
		}

		/// <summary>
		/// The setter has no range check and re-scrolls the slice on every assignment, so callers
		/// must keep the value within 0..Text.Length.
		/// </summary>
		public virtual int CursorPosition {
			get { return cursorPosition; }
			set {
				cursorPosition = value;
				OnCursorPositionChanged(new EventArgs());
			}
		}
		/// <summary>
		/// Scrolls the slice to hold the caret. A caret left of the slice becomes its start, and
		/// endPos is trimmed until the width plus the 12-pixel margin fits. A caret right of the
		/// slice becomes its end, and startPos advances instead.
		/// </summary>
		protected virtual void OnCursorPositionChanged(EventArgs e) {
			if(CursorPosition < startPos) {
				startPos = CursorPosition;
				using(Graphics g = CreateGraphics()) {
					string text = Text.Substring(startPos,endPos-startPos);
					SizeF size = g.MeasureString(text,Font);
					while(size.Width+4+4+4 > ClientSize.Width) {
						text = Text.Substring(startPos,--endPos-startPos);
						size = g.MeasureString(text,Font);
					}
				}
			} else if(CursorPosition > endPos) {
				endPos = CursorPosition;
				using(Graphics g = CreateGraphics()) {
					string text = Text.Substring(startPos,endPos-startPos);
					SizeF size = g.MeasureString(text,Font);
					while(size.Width+4+4+4 > ClientSize.Width) {
						text = Text.Substring(++startPos,endPos-startPos);
						size = g.MeasureString(text,Font);
					}
				}
			}
        }
		public void Undo() {
			Text = prevText;
		}
	}
}
