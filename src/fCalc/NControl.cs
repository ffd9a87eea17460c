using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace fCalc {
	/// <summary>
	/// Summary description for NControl.
	/// </summary>
	public class NControl : System.Windows.Forms.Control {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The property setters repaint at once.
		/// </summary>
		private BorderStyle bdrStyle = BorderStyle.Fixed3D;
		private VAlign vrtAlign = VAlign.Middle;
		private HAlign hrzAlign = HAlign.Middle;

		public NControl() { InitializeComponent(); }

		// The arrow keys reach OnKeyDown and the KeyDown handlers instead of moving the focus.
		protected override bool IsInputKey(Keys keyData) {
			return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
		}

		public BorderStyle BorderStyle {
			set { bdrStyle = value; this.Invalidate(); }
			get { return bdrStyle; }
		}

		public VAlign VAlign {
			set { vrtAlign = value; Invalidate(); }
			get { return vrtAlign; }
		}

		public HAlign HAlign {
			set { hrzAlign = value; Invalidate(); }
			get { return hrzAlign; }
		}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing) {
			if(disposing)
				if (components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Draws only the border; subclasses paint their content after calling this.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe) {
			base.OnPaint(pe);
			// Gets a graphics object from the paint event
			Graphics g = pe.Graphics;
			// Draw the Border
			DrawBorder(g);
		}

		// draw the text wherever possible
		public static void DrawString(Graphics g, Rectangle r, string text, Color color, Font font, HAlign hAlign, VAlign vAlign) {
			SizeF size = g.MeasureString(text, font);
			float xpos=0, ypos=0;
			// An alignment other than the listed values leaves that coordinate at 0.
			switch (hAlign) {
				case HAlign.Left: xpos=r.Left; break;
				case HAlign.Middle: xpos=r.Left+(r.Width-size.Width)/2; break;
				case HAlign.Right: xpos=r.Right-size.Width; break;
			}
			switch (vAlign) {
				case VAlign.Top: ypos=r.Top; break;
				case VAlign.Middle: ypos=r.Top+(r.Height-size.Height)/2; break;
				case VAlign.Bottom: ypos=r.Bottom-size.Height; break;
			}
			SolidBrush brush = new SolidBrush(color);
			g.DrawString(text, font, brush, xpos, ypos);
			brush.Dispose();
		}

		// return the number of pixels to adjust for the border's width
		public static int BorderSpace(BorderStyle bstyle) {
			// Pixels taken by the border on one side: 1 for FixedSingle, 2 for Fixed3D, 0
			// otherwise.
			int Space = 0;
			switch (bstyle) {
				case BorderStyle.FixedSingle: Space = 1; break;
				case BorderStyle.Fixed3D: Space = 2; break;
				case BorderStyle.None: Space = 0; break;
			}
			return Space;
		}

		/// <summary>
		/// Shrinks the client area by the border on every side, e.g. 114x19 with Fixed3D becomes
		/// 110x15 at (2,2).
		/// </summary>
		public void DrawText(Graphics g) {
			Rectangle r = this.ClientRectangle;
			int Space = NControl.BorderSpace(this.BorderStyle);
			r.X = Space; r.Y = Space;
			r.Height -= 2 * Space; r.Width -= 2 * Space;
			NControl.DrawString(g, r, Text, ForeColor, Font, this.HAlign, this.VAlign);
		}

		/// <summary>
		/// Only the size of r is used; the border is always drawn from (0,0). Width-1 keeps the
		/// right and bottom edges inside, since DrawRectangle covers one pixel more than its width.
		/// Fixed3D adds a light inner ring one pixel in.
		/// </summary>
		public static void DrawBorder(Graphics g, Rectangle r, BorderStyle bstyle) {
			Pen DarkPen = new Pen(Color.DarkGray);
			Pen LightPen = new Pen(Color.LightGray);
			switch (bstyle) {
				case BorderStyle.FixedSingle:
					g.DrawRectangle(DarkPen, 0, 0, r.Width-1, r.Height-1);
					break;
				case BorderStyle.Fixed3D:
					g.DrawRectangle(DarkPen, 0, 0, r.Width-1, r.Height-1);
					g.DrawRectangle(LightPen, 1, 1, r.Width-3, r.Height-3);
					break;
				case BorderStyle.None: break;
			}
			DarkPen.Dispose();
			LightPen.Dispose();
		}

		public void DrawBorder(Graphics g) {
			DrawBorder(g, this.ClientRectangle, this.BorderStyle);
		}
	}
}
