/*
 * Shows an About dialog. InitializeComponent first builds its controls at fixed positions, and the
 * constructor then moves and resizes them using the scale factors the BaseForm constructor has
 * already computed. The title comes from the running assembly's name and its major.minor version.
 * The OK menu item ends the dialog with DialogResult.OK.
 */
namespace fCalc
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Reflection;
 
	public class AboutForm : BaseForm
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblAuthor;
		private System.Windows.Forms.Label lblCopyrights;
		private System.Windows.Forms.MenuItem mitOK;
		private System.Windows.Forms.PictureBox pbxIcon;
		private System.Windows.Forms.TextBox txtLicence;
		private System.Windows.Forms.MainMenu mainMenu1;

		public AboutForm()
		{
			InitializeComponent();
			// Clearing the inherited image makes the BaseForm paint handler skip the background
			// bitmap for this form.
			BackgroundImage = null;

			String name = Assembly.GetExecutingAssembly().GetName().Name;
			Version ver = Assembly.GetExecutingAssembly().GetName().Version;
			String title = name + "\nver. " + ver.Major + "." + ver.Minor;

			// Positions come from a 240 by 266 reference layout scaled by fx and fy. With a
			// 176-pixel-wide client, 100*fx is about 73.3, so the title starts at 75.
			this.lblTitle.Left = Convert.ToInt16( Math.Round( 100*fx) )+2;
			this.lblTitle.Top = Convert.ToInt16( Math.Round( 40 * fy ) );
			this.lblTitle.Width = Convert.ToInt16( Math.Round( 120 * fx ) );
			this.lblTitle.Height = Convert.ToInt16( Math.Round( 80 * fy ) );
			this.lblTitle.BackColor = this.BackColor;
			this.lblTitle.ForeColor = LabelColor;
			this.lblTitle.Text = title; 

			this.lblAuthor.Left = left;
			this.lblAuthor.Top = Convert.ToInt16( Math.Round( 140 * fy ) );
			this.lblAuthor.Width = xsize;
			this.lblAuthor.Height = Convert.ToInt16( Math.Round( 30 * fy ) );
			this.lblAuthor.BackColor = this.BackColor;
			this.lblAuthor.ForeColor = LabelColor;
			this.lblAuthor.Text = "© 2006-07 Jan Kowalczyk";

		    this.lblCopyrights.Left = left;
			this.lblCopyrights.Top = Convert.ToInt16( Math.Round( 170 * fy ) );
			this.lblCopyrights.Width = xsize;
			this.lblCopyrights.Height = Convert.ToInt16( Math.Round( 30 * fy ) );
			this.lblCopyrights.BackColor = this.BackColor;
			this.lblCopyrights.ForeColor = LabelColor;

			this.txtLicence.Left = left;
			this.txtLicence.Top = Convert.ToInt16( Math.Round( 220 * fy ) );
			this.txtLicence.Width = xsize;
			this.txtLicence.Height = Convert.ToInt16( Math.Round( 30 * fy ) );
			this.txtLicence.BackColor = this.BackColor;
			this.txtLicence.ForeColor = LabelColor;
			this.txtLicence.Text = "Warning: This computer program is protected by copyright law"+
								   " and international treaties.\r\nUnauthorized reproduction or"+
								   " distribution of this program, or any portion of it, result"+
								   " in severe civil and criminal penalties, and will be prosecuted"+ 
								   " to the maximum extent possible under the law.";
			
			// The icon shares the title's top and ends four pixels before the title's left edge.
			// With a 48-pixel icon its left is 73 - 48 - 2 = 23.
			this.pbxIcon.Top = this.lblTitle.Top;
			this.pbxIcon.Left = Convert.ToInt16( Math.Round( 100 * fx ) )-this.pbxIcon.Size.Width-2;
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mitOK = new System.Windows.Forms.MenuItem();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblAuthor = new System.Windows.Forms.Label();
			this.lblCopyrights = new System.Windows.Forms.Label();
			this.pbxIcon = new System.Windows.Forms.PictureBox();
			this.txtLicence = new System.Windows.Forms.TextBox();
			
			this.mainMenu1.MenuItems.Add(this.mitOK);
			this.mitOK.Text = "OK";
			this.mitOK.Click += new System.EventHandler(this.mitOK_Click);
			
			this.lblTitle.Font = new System.Drawing.Font("Nina", 14F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(85, 19);
			this.lblTitle.Size = new System.Drawing.Size(64, 64);
			this.lblTitle.Text = "fCalc v.1.0";
			
			this.lblAuthor.Font = new System.Drawing.Font("Nina", 11F, System.Drawing.FontStyle.Regular);
			this.lblAuthor.Location = new System.Drawing.Point(21, 93);
			this.lblAuthor.Size = new System.Drawing.Size(141, 23);
			this.lblAuthor.Text = "Copyright 2006";
			this.lblAuthor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.lblCopyrights.Font = new System.Drawing.Font("Nina", 11F, System.Drawing.FontStyle.Regular);
			this.lblCopyrights.Location = new System.Drawing.Point(21, 127);
			this.lblCopyrights.Size = new System.Drawing.Size(151, 23);
			this.lblCopyrights.Text = "All rights reserved";
			this.lblCopyrights.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.pbxIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbxIcon.Image")));
			this.pbxIcon.Location = new System.Drawing.Point(21, 19);
			this.pbxIcon.Size = new System.Drawing.Size(48, 48);
			
			this.txtLicence.Location = new System.Drawing.Point(8, 152);
			this.txtLicence.Multiline = true;
			this.txtLicence.Size = new System.Drawing.Size(167, 29);
			this.txtLicence.Text = "textBox1";

			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblAuthor);
			this.Controls.Add(this.lblCopyrights);
			this.Controls.Add(this.pbxIcon);
			this.Controls.Add(this.txtLicence);
			this.Menu = this.mainMenu1;
			this.Text = "About";
		}

		private void mitOK_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown modally.
			DialogResult = DialogResult.OK;
		}
	}
}
