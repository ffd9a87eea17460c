/*
 * Collects the plotting bounds for both axes, whether each grid is shown and how many grid lines
 * to draw. The controls are public fields, so the caller reads and writes them directly. The
 * constructor places every label and input on the eight rows and two columns computed by the base
 * form, replacing the designer positions. Validate is called by the base OK handler. It parses
 * every numeric field, colors each bad one and returns false so the dialog stays open. The grid
 * check boxes are not validated.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace fCalc
{
	/// <summary>
	/// Summary description for frmSettings.
	/// </summary>
	public class frmSettings:frmSettingsBase
	{
		private System.Windows.Forms.Label lblXmin;
		public NumericTextBox txtXmin;
		private System.Windows.Forms.Label lblXmax;
		public NumericTextBox txtXmax;
		private System.Windows.Forms.Label lblYmin;
		private System.Windows.Forms.Label lblYmax;
		public NumericTextBox txtYmin;
		public NumericTextBox txtYmax;
		private System.Windows.Forms.Label lblXGrid;
		public CheckBox chkXGrid;
		private System.Windows.Forms.Label lblYGrid;
		public CheckBox chkYGrid;
		private System.Windows.Forms.Label lblNoXGrids;
		private System.Windows.Forms.Label lblNoYGrids;
		public DigitTextBox txtNoXGrids;
		public DigitTextBox txtNoYGrids;

		public frmSettings()
		{
			// InitializeComponent must run first because the layout below sets properties on the
			// controls it creates.
			InitializeComponent();
			//
			// Initialize Controls
			//
			// X Min
			lblXmin.Top = row1;
			lblXmin.Left = col1;
			lblXmin.Width = labelWidth;
			lblXmin.Height = textHeight;
			lblXmin.Font = lFont;
			lblXmin.ForeColor = LabelColor;
			txtXmin.Top = row1;
			txtXmin.Left = col2;
			txtXmin.Width = textWidth;
			txtXmin.Height = textHeight;
			txtXmin.Font = tFont;
			txtXmin.BackColor = BackColor;
			txtXmin.ValidColor = LabelColor;
			// X Max
			lblXmax.Top = row2;
			lblXmax.Left = col1;
			lblXmax.Width = labelWidth;
			lblXmax.Height = textHeight;
			lblXmax.Font = lFont;
			lblXmax.ForeColor = LabelColor;
			txtXmax.Top = row2;
			txtXmax.Left = col2;
			txtXmax.Width = textWidth;
			txtXmax.Height = textHeight;
			txtXmax.Font = tFont;
			txtXmax.BackColor = BackColor;
			txtXmax.ValidColor = LabelColor;
			// Y Min
			lblYmin.Top = row3;
			lblYmin.Left = col1;
			lblYmin.Width = labelWidth;
			lblYmin.Height = textHeight;
			lblYmin.Font = lFont;
			lblYmin.ForeColor = LabelColor;
			txtYmin.Top = row3;
			txtYmin.Left = col2;
			txtYmin.Width = textWidth;
			txtYmin.Height = textHeight;
			txtYmin.Font = tFont;
			txtYmin.BackColor = BackColor;
			txtYmin.ValidColor = LabelColor;
			// Y Max
			lblYmax.Top = row4;
			lblYmax.Left = col1;
			lblYmax.Width = labelWidth;
			lblYmax.Height = textHeight;
			lblYmax.Font = lFont;
			lblYmax.ForeColor = LabelColor;
			txtYmax.Top = row4;
			txtYmax.Left = col2;
			txtYmax.Width = textWidth;
			txtYmax.Height = textHeight;
			txtYmax.Font = tFont;
			txtYmax.BackColor = BackColor;
			txtYmax.ValidColor = LabelColor;
			// X Grids
			lblXGrid.Top = row5;
			lblXGrid.Left = col1;
			lblXGrid.Width = labelWidth;
			lblXGrid.Height = textHeight;
			lblXGrid.Font = lFont;
			lblXGrid.ForeColor = LabelColor;
			chkXGrid.Top = row5;
			chkXGrid.Left = col2;
			chkXGrid.Width = textWidth;
			chkXGrid.Height = textHeight;
			chkXGrid.BackColor = BackColor;
			// Y Grids
			lblYGrid.Top = row6;
			lblYGrid.Left = col1;
			lblYGrid.Width = labelWidth;
			lblYGrid.Height = textHeight;
			lblYGrid.Font = lFont;
			lblYGrid.ForeColor = LabelColor;
			chkYGrid.Top = row6;
			chkYGrid.Left = col2;
			chkYGrid.Width = textWidth;
			chkYGrid.Height = textHeight;
			// No X Grids
			lblNoXGrids.Top = row7;
			lblNoXGrids.Left = col1;
			lblNoXGrids.Width = labelWidth;
			lblNoXGrids.Height = textHeight;
			lblNoXGrids.Font = lFont;
			lblNoXGrids.ForeColor = LabelColor;
			txtNoXGrids.Top = row7;
			txtNoXGrids.Left = col2;
			txtNoXGrids.Width = textWidth;
			txtNoXGrids.Height = textHeight;
			txtNoXGrids.Font = tFont;
			// The grid count gets a MaxDigits of 1 here, and Validate separately rejects values
			// above 6.
			txtNoXGrids.MaxDigits = 1;
			txtNoXGrids.BackColor = BackColor;
			txtNoXGrids.ForeColor = LabelColor;
			// No Y Grids
			lblNoYGrids.Top = row8;
			lblNoYGrids.Left = col1;
			lblNoYGrids.Width = labelWidth;
			lblNoYGrids.Height = textHeight;
			lblNoYGrids.Font = lFont;
			lblNoYGrids.ForeColor = LabelColor;
			txtNoYGrids.Top = row8;
			txtNoYGrids.Left = col2;
			txtNoYGrids.Width = textWidth;
			txtNoYGrids.Height = textHeight;
			txtNoYGrids.Font = tFont;
			txtNoYGrids.MaxDigits = 1;
			txtNoYGrids.BackColor = BackColor;
			txtNoYGrids.ForeColor = LabelColor;
		}

		protected override void Dispose( bool disposing )
		{			base.Dispose( disposing );		}

		private void InitializeComponent()
		{		
			this.lblXmin = new System.Windows.Forms.Label();
			this.txtXmin = new NumericTextBox();
			this.lblXmax = new System.Windows.Forms.Label();
			this.txtXmax = new NumericTextBox();
			this.lblYmin = new System.Windows.Forms.Label();
			this.lblYmax = new System.Windows.Forms.Label();
			this.txtYmin = new NumericTextBox();
			this.txtYmax = new NumericTextBox();
			this.lblXGrid = new System.Windows.Forms.Label();
			this.chkXGrid = new System.Windows.Forms.CheckBox();
			this.lblYGrid = new System.Windows.Forms.Label();
			this.chkYGrid = new System.Windows.Forms.CheckBox();
			this.lblNoXGrids = new System.Windows.Forms.Label();
			this.lblNoYGrids = new System.Windows.Forms.Label();
			this.txtNoXGrids = new DigitTextBox();
			this.txtNoYGrids = new DigitTextBox();
			// 
			// lblXmin
			// 
			this.lblXmin.Font = new System.Drawing.Font("Nina", 10F, System.Drawing.FontStyle.Bold);
			this.lblXmin.Location = new System.Drawing.Point(18, 17);
			this.lblXmin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblXmin.Text = "Xmin:";
			this.lblXmin.Size = new System.Drawing.Size(64, 20);
			// 
			// txtXmin
			//
			this.txtXmin.Font = new System.Drawing.Font("Nina",10F, System.Drawing.FontStyle.Regular);
			this.txtXmin.Location = new System.Drawing.Point(98, 17);
			this.txtXmin.Text = "txtXmin";
			this.txtXmin.Size = new System.Drawing.Size(49, 27);
			// 
			// lblXmax
			// 
			this.lblXmax.Location = new System.Drawing.Point(17, 37);
			this.lblXmax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblXmax.Text = "Xmax:";
			this.lblXmax.Size = new System.Drawing.Size(65, 22);
			// 
			// txtXmax
			//
			this.txtXmax.Font = new System.Drawing.Font("Nina",10F, System.Drawing.FontStyle.Regular);
			this.txtXmax.Location = new System.Drawing.Point(98, 37);
			this.txtXmax.Text = "txtXmax";
			this.txtXmax.Size = new System.Drawing.Size(49, 27);
			// 
			// lblYmin
			// 
			this.lblYmin.Location = new System.Drawing.Point(18, 59);
			this.lblYmin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblYmin.Text = "Ymin:";
			this.lblYmin.Size = new System.Drawing.Size(64, 22);
			// 
			// lblYmax
			// 
			this.lblYmax.Location = new System.Drawing.Point(17, 81);
			this.lblYmax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblYmax.Text = "Ymax:";
			this.lblYmax.Size = new System.Drawing.Size(64, 18);
			// 
			// txtYmin
			//
			this.txtYmin.Location = new System.Drawing.Point(98, 59);
			this.txtYmin.Text = "txtYmin";
			this.txtYmin.Size = new System.Drawing.Size(48, 29);
			// 
			// txtYmax
			//
			this.txtYmax.Location = new System.Drawing.Point(98, 81);
			this.txtYmax.Text = "txtYmax";
			this.txtYmax.Size = new System.Drawing.Size(49, 29);

			// 
			// lblXGrid
			// 
			this.lblXGrid.Location = new System.Drawing.Point(18, 99);
			this.lblXGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblXGrid.Text = "X Grids:";
			this.lblXGrid.Size = new System.Drawing.Size(64, 23);
			// 
			// chkXGrid
			// 
			this.chkXGrid.Location = new System.Drawing.Point(98, 99);
			this.chkXGrid.Size = new System.Drawing.Size(23, 30);
			// 
			// lblYGrid
			// 
			this.lblYGrid.Location = new System.Drawing.Point(18, 122);
			this.lblYGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblYGrid.Text = "Y Grids:";
			this.lblYGrid.Size = new System.Drawing.Size(64, 22);
			// 
			// chkYGrid
			// 
			this.chkYGrid.Location = new System.Drawing.Point(98, 123);
			this.chkYGrid.Size = new System.Drawing.Size(18, 21);
			// 
			// lblNoXGrids
			// 
			this.lblNoXGrids.Location = new System.Drawing.Point(17, 144);
			this.lblNoXGrids.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblNoXGrids.Text = "No X Grids:";
			this.lblNoXGrids.Size = new System.Drawing.Size(64, 18);
			// 
			// lblNoYGrids
			// 
			this.lblNoYGrids.Location = new System.Drawing.Point(17, 162);
			this.lblNoYGrids.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblNoYGrids.Text = "No Y Grids:";
			this.lblNoYGrids.Size = new System.Drawing.Size(65, 18);
			// 
			// txtNoXGrids
			//
			this.txtNoXGrids.Location = new System.Drawing.Point(98, 144);
			this.txtNoXGrids.Size = new System.Drawing.Size(49, 29);
			// 
			// txtNoYGrids
			//
			this.txtNoYGrids.Location = new System.Drawing.Point(94, 162);
			this.txtNoYGrids.Size = new System.Drawing.Size(53, 29);
			// 
			// frmSettings
			//
			this.ClientSize = new System.Drawing.Size(176, 200);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.lblXmin,
						this.txtXmin,
						this.lblXmax,
						this.txtXmax,
						this.lblYmin,
						this.lblYmax,
						this.txtYmin,
						this.txtYmax,
						this.lblXGrid,
						this.chkXGrid,
						this.lblYGrid,
						this.chkYGrid,
						this.lblNoXGrids,
						this.lblNoYGrids,
						this.txtNoXGrids,
						this.txtNoYGrids});
			this.Text = "Settings";

		}

		protected override bool Validate()
		{
			// All six inputs are reset to the label color first, so a field marked red on an
			// earlier OK press loses its mark once corrected.
			txtXmin.ForeColor = LabelColor;
			txtXmax.ForeColor = LabelColor;
			txtYmin.ForeColor = LabelColor;
			txtYmax.ForeColor = LabelColor;
			txtNoXGrids.ForeColor = LabelColor;
			txtNoYGrids.ForeColor = LabelColor;
			
			// No field receives focus here, so the cursor stays where the user left it.
			bool invalid = false;
			
			// These zeros give the locals a definite value; they are compared only when all four
			// parses succeeded, so a default never takes part in the range check.
			double xmin = 0;
			double xmax = 0;
			double ymin = 0;
			double ymax = 0;
			int xg = 0;
			int yg = 0;
			//
			// check X axis parameters
			//
			try
			{
				// double.Parse throws on empty or non-numeric text, and the bare catch turns that
				// into a red field instead of an exception.
				xmin = double.Parse(txtXmin.Text);
			}
			catch
			{
				txtXmin.ForeColor = Color.Red;
				invalid = true;
			}
			try
			{
				xmax = double.Parse(txtXmax.Text);
			}
			catch
			{
				txtXmax.ForeColor = Color.Red;
				invalid = true;
			}
			//
			// check Y axis parameters
			//
			try
			{
				ymin = double.Parse(txtYmin.Text);
			}
			catch
			{
				txtYmin.ForeColor = Color.Red;
				invalid = true;
			}
			try
			{
				ymax = double.Parse(txtYmax.Text);
			}
			catch
			{
				txtYmax.ForeColor = Color.Red;
				invalid = true;
			}
			//
			// check XY - range
			// 
			if(!invalid)
			{
				// X and Y are tested independently, so Xmin 0, Xmax 10, Ymin 3, Ymax -3 marks only
				// the Y pair.
				if(xmin >= xmax)
				{
					txtXmin.ForeColor = txtXmin.InvalidColor;
					txtXmax.ForeColor = txtXmax.InvalidColor;
					invalid = true;
				}
				if(ymin >= ymax)
				{
					txtYmin.ForeColor = txtXmin.InvalidColor;
					txtYmax.ForeColor = txtXmax.InvalidColor;
					invalid = true;
				}
			}
			//
			// check # of grids
			// 
			try
			{
				// A count above 6 is turned into an exception so the same catch marks it; for
				// example "7" parses, fails the limit and turns red, while "6" passes. Grid counts
				// are checked even when the bounds failed, so every bad field is colored in one
				// pass.
				xg = int.Parse(txtNoXGrids.Text);
				if(xg > 6)
					throw new Exception();
			}
			catch
			{
				txtNoXGrids.ForeColor = Color.Red;
				invalid = true;
			}
			try
			{
				yg = int.Parse(txtNoYGrids.Text);
				if(yg > 6)
					throw new Exception();
			}
			catch
			{
				txtNoYGrids.ForeColor = Color.Red;
				invalid = true;
			}
			
			return !invalid;
		}
	}
}
