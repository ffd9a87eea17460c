/*
 * Displays a label that also draws a small text, Info, in its top-left corner. The text is drawn
 * over whatever the base NLabel paints. Setting Info causes a repaint, and each paint draws Info
 * at half the label's font size, inside the space NControl.BorderSpace leaves for the border
 * style.
 */
namespace fCalc
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class CalcLCD : NLabel
	{
		private System.ComponentModel.IContainer components;
		private String mInfo = "";
 
		public CalcLCD()
		{
			InitializeComponent();
		}

		public String Info
		{
			set
			{
				mInfo = value;
				// Invalidating here makes a new Info value appear without the caller having to
				// force a repaint.
				this.Invalidate();
			}
			get
			{
				return mInfo;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);

			Rectangle r = ClientRectangle;
			int bw = NControl.BorderSpace(this.BorderStyle);
			// ClientRectangle starts at 0,0, so moving the origin by bw and shrinking both sizes
			// by 2*bw insets the rectangle evenly on all four sides.
			r.X =  bw;
			r.Y = bw;
			r.Height -= 2*bw;
			r.Width -= 2*bw;

			Font infoFont = new Font(this.Font.Name, this.Font.Size/2f, this.Font.Style);
			NControl.DrawString(pe.Graphics, r,
				this.Info, this.ForeColor,
				infoFont,
				HAlign.Left, VAlign.Top);
			// A font is created on every paint, so it is disposed here once drawing is done.
			infoFont.Dispose();
		}
	}
}
