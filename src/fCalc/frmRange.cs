/*
 * Edits an x range and a step in a three-row dialog built on the shared settings form. That form's
 * OK menu item calls the overridden Validate and sets DialogResult to OK only when it passes. The
 * base constructor runs first, so the row and column positions it computes are ready when the
 * controls are laid out here. The Xmin, Xmax and Step properties convert between the text boxes
 * and doubles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace fCalc
{
	/// <summary>
	/// Summary description for frmRange.
	/// </summary>
	public class frmRange:frmSettingsBase
	{
		private System.Windows.Forms.Label lblXmin;
		private System.Windows.Forms.Label lblXmax;
		private System.Windows.Forms.Label lblStep;
		private NumericTextBox txtXmax;
		private NumericTextBox txtStep;
		private NumericTextBox txtXmin;

		private static double _xmax;

		public frmRange()
		{
			// The positions and sizes set in here are overwritten below by the base form's row and
			// column grid.
			InitializeComponent();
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
			txtXmin.ForeColor = LabelColor;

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
			txtXmax.ForeColor = LabelColor;

			lblStep.Top = row3;
			lblStep.Left = col1;
			lblStep.Width = labelWidth;
			lblStep.Height = textHeight;
			lblStep.Font = lFont;
			lblStep.ForeColor = LabelColor;
			txtStep.Top = row3;
			txtStep.Left = col2;
			txtStep.Width = textWidth;
			txtStep.Height = textHeight;
			txtStep.Font = tFont;
			txtStep.BackColor = BackColor;
			txtStep.ForeColor = LabelColor;
		}

		public double Xmin
		{
			get
			{
				return Convert.ToDouble(txtXmin.Text);
			}
			set
			{
				txtXmin.Text = value.ToString();
			}
		}
		public double Xmax
		{
			get
			{
				return Convert.ToDouble(txtXmax.Text);
			}
			set
			{
				txtXmax.Text = value.ToString();
			}
		}
		public double Step
		{
			get
			{
				return Convert.ToDouble(txtStep.Text);
			}
			set
			{
				txtStep.Text = value.ToString();
			}
		}

		protected override void Dispose( bool disposing )
		{			base.Dispose( disposing );		}

		private void InitializeComponent()
		{		
			this.lblXmin = new System.Windows.Forms.Label();
			this.lblXmax = new System.Windows.Forms.Label();
			this.txtXmax = new NumericTextBox();
			this.lblStep = new System.Windows.Forms.Label();
			this.txtStep = new NumericTextBox();
			this.txtXmin = new NumericTextBox();
			// 
			// lblXmin
			// 
			this.lblXmin.Location = new System.Drawing.Point(10, 30);
			this.lblXmin.Size = new System.Drawing.Size(79, 29);
			this.lblXmin.Text = "Xmin:";
			this.lblXmin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblXmax
			// 
			this.lblXmax.Location = new System.Drawing.Point(12, 72);
			this.lblXmax.Size = new System.Drawing.Size(65, 24);
			this.lblXmax.Text = "Xmax:";
			this.lblXmax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtXmax
			// 
			this.txtXmax.Location = new System.Drawing.Point(98, 70);
			this.txtXmax.Size = new System.Drawing.Size(76, 29);
			// 
			// lblStep
			// 
			this.lblStep.Location = new System.Drawing.Point(10, 110);
			this.lblStep.Size = new System.Drawing.Size(66, 33);
			this.lblStep.Text = "Step:";
			this.lblStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtStep
			// 
			this.txtStep.Location = new System.Drawing.Point(98, 113);
			this.txtStep.Size = new System.Drawing.Size(75, 29);
			// 
			// txtXmin
			// 
			this.txtXmin.Location = new System.Drawing.Point(100, 26);
			this.txtXmin.Size = new System.Drawing.Size(75, 29);

			// 
			// frmRange
			// 
			this.ClientSize = new System.Drawing.Size(176, 200);
			this.Controls.Add(this.txtXmin);
			this.Controls.Add(this.lblXmin);
			this.Controls.Add(this.txtXmax);
			this.Controls.Add(this.lblXmax);
			this.Controls.Add(this.txtStep);
			this.Controls.Add(this.lblStep);
			this.Text = "Range";

		}

		protected override bool Validate()
		{
			// Check if valid input. If valid return true
			bool invalid = false;

			if(!txtXmin.Validate())
				invalid = true;
			if(!txtXmax.Validate())
				invalid = true;
			// Ordering is tested only when both bounds passed their own checks; for example Xmin 5
			// and Xmax 5 fails here because equal bounds are rejected, so both boxes are colored
			// and focus goes to Xmin.
			if(!invalid)
			{
				double xmin = Convert.ToDouble(txtXmin.Text);
				double xmax = Convert.ToDouble(txtXmax.Text);
				if(xmin >= xmax)
				{
					txtXmin.ForeColor = txtXmin.InvalidColor;
					txtXmax.ForeColor = txtXmax.InvalidColor;
					txtXmin.Focus();
					invalid = true;
				}
			}
			
			if(!txtStep.Validate())
				invalid = true;
			else
			{
				double step = Convert.ToDouble(txtStep.Text);
				// Zero and negative steps are rejected, but focus moves here only when no earlier
				// check has failed.
				if(step <= 0)
				{
					txtStep.ForeColor = txtStep.InvalidColor;
					if(!invalid)
					{
						txtStep.Focus();
						invalid = true;
					}
				}
			}

			return !invalid;
		}
		protected override void mitOK_Click(object sender, EventArgs e)
		{
			base.mitOK_Click(sender,e);
			// The base handler sets OK only after Validate succeeds, so values are copied back
			// only for an accepted dialog.
			if(DialogResult == DialogResult.OK)
			{
				Xmin = Convert.ToDouble(txtXmin.Text);
				Xmax = Convert.ToDouble(txtXmax.Text);
				Step = Convert.ToDouble(txtStep.Text);
			}
		}
		}
		}
