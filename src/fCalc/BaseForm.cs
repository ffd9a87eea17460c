/*
 * Serves as the base for the calculator's forms. It shares layout scale factors, margins and key
 * and background bitmaps through static fields. A static constructor loads the bitmaps once from
 * embedded resources. Each instance constructor recomputes the scale factors from its client size
 * against a 240 by 266 reference layout, so derived constructors must read them only after the
 * base constructor has run. Painting stretches the background bitmap over the client area.
 * PaintGradient draws shaded rectangles, and closing a form shows the form stored in Owner again.
 */
namespace fCalc
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Reflection;

	public class BaseForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// These are shared by all forms, and each new BaseForm overwrites them with values from
        /// its own client size.
        /// </summary>
        protected static float fx; 
		protected static float fy;
		protected static int top;
		protected static int left;
		protected static int xsize;

		/// <summary>
		/// Derived forms use this as the foreground colour of their labels and text boxes.
		/// </summary>
		protected Color LabelColor;
	
		public  Form Owner;

		protected static Bitmap bmpBackground = null;
		protected static Bitmap bmpNumberKey = null;
		protected static Bitmap bmpNumberKeyPressed = null;
		protected static Bitmap bmpOperatorKey = null;
		protected static Bitmap bmpOperatorKeyPressed = null;
		protected static Bitmap bmpFunctionKey = null;
		protected static Bitmap bmpFunctionKeyPressed = null;
		protected static Bitmap bmpClearKey = null;
		protected static Bitmap bmpClearKeyPressed = null;
		
		protected Image BackgroundImage = null;
		
		static BaseForm()
		{
			LoadResources();
		}
		/// <summary>
		/// "G10" formats results in general notation with at most 10 significant digits.
		/// </summary>
		protected string OutcomeFormat = "G10";
		
		public BaseForm()
		{
			InitializeComponent();
			// If the client is still 176 by 200, fx is about 0.733 and fy about 0.752. That gives
			// left = round(2.93) = 3, top = round(7.52) = 8 and xsize = 176 - 6 = 170.
			fx = ClientSize.Width / 240f;
			fy = ClientSize.Height / 266f;
			left = Convert.ToInt32( Math.Round( 4 * fx) );
			top = Convert.ToInt32( Math.Round( 10 * fy) );
			xsize = ClientSize.Width - 2*left;

			LabelColor = Color.Black;
			BackgroundImage = bmpBackground;
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.ClientSize = new Size(176, 200);
			this.WindowState = FormWindowState.Maximized;
			this.Closed += new EventHandler(BaseForm_Closed);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// The bitmap is stretched from its full pixel size to the whole client rectangle. A
			// null image draws nothing.
			if( BackgroundImage != null )		
				g.DrawImage(BackgroundImage, ClientRectangle, 0, 0, BackgroundImage.Width, BackgroundImage.Height, GraphicsUnit.Pixel, new System.Drawing.Imaging.ImageAttributes());
		}

		protected void PaintGradient(Graphics g, Rectangle r, Color StartColor, Color EndColor)
		{
			int ra = StartColor.R;
			int ga = StartColor.G;
			int ba = StartColor.B;
			int rl = EndColor.R - ra;
			int gl = EndColor.G - ga;
			int bl = EndColor.B - ba;

			// Lines are drawn in pairs from the top and bottom edges towards the middle. The
			// colour moves from StartColor at the edges to EndColor at the centre along a sine
			// curve. With a height of 40, l is 20, and at i = 10 the colour is sin(π/4), or about
			// 70.7%, of the way. A height below 2 makes l zero, so the fraction is 0/0, which
			// Convert.ToInt32 rejects.
			int h = r.Height;
			int l = h / 2;
			for(int i = 0; i <= l; i++)
			{
				int ri = ra + Convert.ToInt32(rl*Math.Sin(Math.PI/2 * i / l));
				int gi = ga + Convert.ToInt32(gl*Math.Sin(Math.PI/2 * i / l));
				int bi = ba + Convert.ToInt32(bl*Math.Sin(Math.PI/2 * i / l));
				Pen p = new Pen(Color.FromArgb(ri,gi,bi));
				
				g.DrawLine(p, r.Left, r.Top + i, r.Right, r.Top + i ); 
				g.DrawLine(p, r.Left, r.Bottom - i, r.Right, r.Bottom - i ); 
				p.Dispose();
			}

			// A dark grey outer border and a light grey inner border one pixel inside frame the
			// gradient.
			g.DrawRectangle(Pens.DarkGray, r.Left, r.Top, r.Width-1, r.Height-1);
			g.DrawRectangle(Pens.LightGray, r.Left + 1, r.Top + 1, r.Width-3, r.Height-3);

		}

		private void BaseForm_Closed(object sender, EventArgs e)
		{
			if( Owner != null )
				Owner.Show();
		} 

		/// <summary>
		/// Only resources ending in .gif, .jpg or .png are decoded, and each is matched to a bitmap
		/// slot by its name suffix. A later resource with the same suffix replaces an earlier one,
		/// and a slot with no match stays null.
		/// </summary>
		protected static void LoadResources()
		{
			Assembly thisExe;
			thisExe = Assembly.GetExecutingAssembly();
			string[] names= thisExe.GetManifestResourceNames();
			foreach (string sname in names)
			    if( sname.EndsWith(".gif") || sname.EndsWith(".jpg") || sname.EndsWith(".png") )
				{
					System.IO.Stream file = thisExe.GetManifestResourceStream(sname);
					if( file != null )
					{ 
						Bitmap ti = new Bitmap( file );
						if( ti != null )
						{
							if( sname.EndsWith(".mybm1.gif") )
								bmpBackground = ti;
							else 
							if( sname.EndsWith("blue.png") )
								bmpNumberKey = ti;
							else 
							if( sname.EndsWith("bluepushed.png") )
								bmpNumberKeyPressed = ti;
							else 
							if( sname.EndsWith("green.png") )
								bmpOperatorKey = ti;
							else 
							if( sname.EndsWith("greenpushed.png") )
								bmpOperatorKeyPressed = ti;
							else 
							if( sname.EndsWith("yellow.png") )
								bmpFunctionKey = ti;
							else 
							if( sname.EndsWith("yellowpushed.png") )
								bmpFunctionKeyPressed = ti;
							else
							if( sname.EndsWith("red2.png") )
								bmpClearKey = ti;
							else
							if( sname.EndsWith("red2pushed.png") )
								bmpClearKeyPressed = ti;
						}
						file.Close();
					}
				}
		}
	}
}
