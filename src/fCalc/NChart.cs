using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace fCalc {
	/// <summary>
	/// Summary description for nChart.
	/// </summary>
	public class NChart : NControl {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The plotting area is inset 10 pixels on every side. XSmin..XSmax and YSmin..YSmax follow
		/// the current size, so resizing changes the mapping.
		/// </summary>
		private int LeftMargin = 10;
		private int RightMargin = 10;
		private int TopMargin = 10;
		private int BottomMargin = 10;
		public int XGrids = 4;
		public int YGrids = 4;
		public bool ShowGridsX = true, ShowGridsY = true;
		public Serie Serie;
		/// <summary>
		/// Axis labels keep up to four significant digits, e.g. 0.333333 prints as 0.3333.
		/// </summary>
		private string NFormat = "G4";
		/// <summary>
		/// Each max must differ from its min, because the mappings divide by the range.
		/// </summary>
		public double XCmin=-3, XCmax=3, YCmin=-3, YCmax=3;
		private Pen pen = new Pen(Color.Black);
		private Pen FunctionPen = new Pen(Color.Red);
		private Pen GridPen = new Pen(Color.FromArgb(180, 180, 180));

		public NChart() { InitializeComponent(); }
		private int XSmin { get { return LeftMargin; }}
		private int XSmax { get { return Size.Width - RightMargin; }}
		private int YSmin { get { return TopMargin; }}
		private int YSmax { get { return Size.Height - BottomMargin; }}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing) {
			if(disposing)
				if (components != null) components.Dispose();
			base.Dispose( disposing );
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
		/// Axes and grid are drawn first so the curve lands over them. No curve is drawn until
		/// CreateNewSerie has run.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe){
			base.OnPaint(pe);
			Graphics g = pe.Graphics;
			DrawAxis(g);
			// Function can only be drawn when an argument of type x is contained in the function
			if(Serie != null) DrawSerie(g);
		}

		/// <summary>
		/// Maps a screen column to real x. With a width of 142 the area runs 10..132, so column 71
		/// maps to 0 for -3..3.
		/// </summary>
		private double XToReal(int x) {
			return XCmin + (x-XSmin)*(XCmax-XCmin)/(XSmax-XSmin);
		}

		private int XToScreen(double x) {
			return Convert.ToInt32(Math.Round(XSmin + (x-XCmin)*(XSmax-XSmin)/(XCmax-XCmin)));
		}

		/// <summary>
		/// Screen y grows downward, so YCmax maps to YSmin and YCmin maps to YSmax.
		/// </summary>
		private int YToScreen(double y) {
			return Convert.ToInt32(Math.Round(YSmax - (y-YCmin)*(YSmax-YSmin)/(YCmax-YCmin)));
		}

		private void DrawAxis(Graphics g) {
			// An axis sits at zero when zero is in range, otherwise at the nearer edge. Labels go
			// on the side with more room. Y labels sit right of the vertical axis unless it is at
			// XCmax or the negative side is wider. X labels sit below unless the horizontal axis
			// is at YCmin or the positive side is taller.
			double Xpos=0, Ypos=0;
			bool VerDirRight = true;
			bool HorDirDown = true;
			//calculate X position of VerAxis
			if(XCmin>0) Xpos = XCmin;
			else if(XCmax<0) {
				Xpos = XCmax; VerDirRight = false;
			} else if( Math.Abs(XCmin)>XCmax ) VerDirRight = false;
			//calculate Y position of HorAxis
			if(YCmin>0) {
				Ypos = YCmin; HorDirDown = false;
			} else if(YCmax<0) Ypos = YCmax;
			else if(YCmax > Math.Abs(YCmin)) HorDirDown = false;
			//translate x and y coordinates to screen coordinates
			int ScrXpos = XToScreen(Xpos);
			int ScrYpos = YToScreen(Ypos);
			//draw Grids on X-Axis
			if(XGrids-1 > 0) {
				// An XGrids of 1 or less draws no marks. The default -3..3 with 4 gives a step of
				// 2, starting at XCmin.
				double xcoord = XCmin;
				double step = (XCmax-XCmin)/(XGrids-1);
				for(int i=0; i<XGrids; i++) {
					int ScrX = XToScreen(xcoord);
					//show grids on X-axis or not
					if(ShowGridsX) g.DrawLine(GridPen, ScrX, YSmin, ScrX, YSmax);
					//draw mark on X-axis
					g.DrawLine(pen, ScrX, ScrYpos-4, ScrX, ScrYpos+4);
					//draw the Xcoordinate
					string sXcoord = xcoord.ToString(NFormat);
					SizeF len = g.MeasureString(sXcoord, Font);
					float lenX = ScrX - len.Width/2;
					float lenY = 0;
					if(HorDirDown) lenY = ScrYpos+6;
					else lenY = ScrYpos-6-len.Height;
					g.DrawString(sXcoord, Font, Brushes.Black, lenX, lenY);
					//move to next position in X-Axis
					xcoord = xcoord + step;
				}//for
			}
			//draw Grids on Y-Axis
			if(YGrids-1 > 0) {
				double ycoord = YCmin;
				double step = (YCmax-YCmin)/(YGrids-1);
				//draw grids on Y-axis
				for(int i=0; i<YGrids; i++) {
					int ScrY = YToScreen(ycoord);
					//check if to draw grids on Y-axis or not
					if(ShowGridsY) g.DrawLine(GridPen, XSmin, ScrY, XSmax, ScrY);
					//draw marks on Y-axis
					g.DrawLine(pen, ScrXpos-4, ScrY, ScrXpos+4, ScrY);
					//draw Y-axis coordinate
					string sYcoord = ycoord.ToString(NFormat);
					SizeF len = g.MeasureString(sYcoord, Font);
					float lenX=0;
					float lenY = ScrY - len.Height/2;
					if(VerDirRight) lenX = ScrXpos+6;
					else lenX = ScrXpos-6-len.Width;
					g.DrawString(sYcoord,Font,Brushes.Black, lenX, lenY);
					//move to next position on Y-axis
					ycoord = ycoord + step;
				}//for
			}//Y-axis grids
			//draw axis on screen
			g.DrawLine(pen, ScrXpos, YSmin, ScrXpos, YSmax);
			g.DrawLine(pen, XSmin, ScrYpos, XSmax, ScrYpos);
		}

		public void DrawFunction() {
			Invalidate();
		}

		/// <summary>
		/// One point per screen column, both ends included, so a width of 142 gives 123 points.
		/// </summary>
		public void CreateNewSerie() {
			int p = XSmax-XSmin+1;
			Serie = new Serie(XCmin, XCmax, p);
		}

		private void DrawFunction(Graphics g) {
			// clip the function to the plotting area
			Region tempRgn = g.Clip;
			g.Clip = new Region(new Rectangle(XSmin, YSmin, XSmax-XSmin, YSmax-YSmin));
			// graph the function
			int ScrX0=0, ScrY0=0;
			bool first=true;
			for(int x=XSmin; x<=XSmax; x++) {
				// Calculate y
				double real_x = XToReal(x);
				double real_y = 2.5*Math.Sin(real_x);
				int ScrY = YToScreen(real_y);
				// Draw
				if(first) first=false;
				else g.DrawLine(FunctionPen, ScrX0, ScrY0, x, ScrY);
				ScrX0 = x; ScrY0 = ScrY;
			}
			g.Clip = tempRgn;
		}

		private void DrawSerie(Graphics g){
			// clip the function to the plotting area
			Region tempRgn = g.Clip;
			g.Clip = new Region(new Rectangle(XSmin, YSmin, XSmax-XSmin, YSmax-YSmin));
			// graph the function
			ChartPoint firstPoint = Serie.Points[0];
			for(int i=1; i<Serie.Count; i++) {
				ChartPoint cp2 = Serie.Points[i];
				// A segment is skipped in four cases: either end is infinite or NaN; both ends lie
				// beyond the same Y limit; it falls between two rising steps; or it rises between
				// two falling ones. The last two cases treat such a step as a jump and do not join
				// it.
				bool draw = true;
				//cannot draw line if one of the points y coordinate is infinity ...
				if( Double.IsInfinity(cp2.Y) || Double.IsNaN(cp2.Y) || Double.IsInfinity(firstPoint.Y) || Double.IsNaN(firstPoint.Y) ) draw = false;
				//both firstPoint and cp2 y coordinates are outside plotting area
				else if(firstPoint.Y > YCmax && cp2.Y > YCmax || firstPoint.Y < YCmin && cp2.Y < YCmin) draw = false;
				//we are nearing boundaries ...
				else if(firstPoint.Y > cp2.Y && i>1 && i<Serie.Count-1 && firstPoint.Y-Serie.Points[i-2].Y >= 0 && Serie.Points[i+1].Y-cp2.Y >= 0) draw = false;
				else if(firstPoint.Y < cp2.Y && i>1 && i<Serie.Count-1 && firstPoint.Y-Serie.Points[i-2].Y <= 0 && Serie.Points[i+1].Y-cp2.Y <= 0) draw = false;
				if(draw) {
					int ScrX1 = XToScreen(firstPoint.X);
					int ScrY1 = YToScreen(firstPoint.Y);
					int ScrX2 = XToScreen(cp2.X);
					int ScrY2 = YToScreen(cp2.Y);
					g.DrawLine(FunctionPen, ScrX1, ScrY1, ScrX2, ScrY2);
				}
				// The next segment starts from this point even when this one was skipped.
				firstPoint = cp2;
			}//for
			// Restores the clip so later painting is not limited to the plot area.
			g.Clip = tempRgn;
		}//DrawSerie
	}
}
