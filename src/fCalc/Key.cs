/*
 * Holds one on-screen key's bounds, caption, font and its normal and pressed bitmaps, and paints
 * the key. It draws the bitmap for the current Pressed state with white pixels made transparent,
 * then the caption centred in black, or in white when pressed.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace fCalc {
	/// <summary>
	/// Summary description for Key.
	/// </summary>
	internal class Key {
		public Point Location;
		public Size Size;
		public bool Pressed;
		public string Text;
		public Font Font;
		public Bitmap KeyImage;
		public Bitmap KeyPressedImage;

		public Key(Rectangle r) { Location = r.Location; Size = r.Size; }

		public void PaintKey(Graphics g) {
			PaintKey(g, new Rectangle(Location.X, Location.Y, Size.Width, Size.Height), Text, Pressed);
		}

		private void PaintKey(Graphics g, Rectangle r, string text, bool pressed) {
			// The key is drawn only inside its own rectangle; the caller's clip is restored at the
			// end.
			Region tempRgn = g.Clip;
			g.SetClip(r);
			Color textColor = Color.Black;
			// paint the bitmap first
			Bitmap bmp = KeyImage;
			if(pressed) {
				textColor = Color.White;
				bmp = KeyPressedImage;
			}
			if(bmp!=null) {
				ImageAttributes imgAttr = new ImageAttributes();
				imgAttr.SetColorKey(Color.White, Color.White);
				g.DrawImage(bmp, r, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, imgAttr);
				imgAttr.Dispose();
			}
			// paint the text
			SizeF size = g.MeasureString(text, this.Font);
			// Centres the text: a 40-pixel key with 10-pixel text starts 15 pixels in.
			float xpos = r.X + (r.Width  - size.Width)/2;
			float ypos = r.Y + (r.Height - size.Height)/2;
			SolidBrush brush = new SolidBrush(textColor);
			g.DrawString(text, this.Font, brush, xpos, ypos);
			brush.Dispose();
			g.Clip = tempRgn;
			tempRgn.Dispose();
		}
	}
}
