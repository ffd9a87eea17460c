/*
 * Supplies the shared layout and the OK/Cancel menu for the settings dialogs. The constructor
 * derives label and text widths, a row height and eight row positions from ClientSize, left, top,
 * fx and fy, and subclasses place their controls on that grid. OK sets DialogResult only when the
 * overridable Validate returns true.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace fCalc
{
	/// <summary>
	/// Summary description for frmSettingsBase.
	/// </summary>
	public class frmSettingsBase:BaseForm
	{
		public MainMenu mainMenu;
		protected int labelWidth;
		protected int textWidth;
		protected int textHeight;
		protected Font lFont, tFont;
		protected int col1, col2;
		protected int row1, row2, row3, row4, 
			row5, row6, row7, row8;
		
		protected MenuItem mitOK;
		protected MenuItem mitCancel;
		
		public frmSettingsBase()
		{
			InitializeComponent();
			//
			// Settings for controls
			//
			//	Scaled distances
			int scaledTextSpace = Convert.ToInt32(Math.Round(4f*fx));
			labelWidth = Convert.ToInt32(Math.Round(118f*fx));
			// ClientSize is read after InitializeComponent set it to 176 by 180; with fx of 1,
			// labelWidth is 118 and the text column gets 176 - 2*left - 122.
			textWidth = ClientSize.Width - 2*left - labelWidth - scaledTextSpace;
			textHeight = Convert.ToInt32(Math.Round(28f*fy));
			int scaledRowSpace = Convert.ToInt32(Math.Round(3f*fy));
			//	Fonts
			lFont = new Font("Nina",10F, FontStyle.Bold);
			tFont = new Font("Nina",10F, FontStyle.Regular);
			//	Labels and text column starts
			col1 = left;
			col2 = left + labelWidth + scaledTextSpace;
			//	Rows
			row1 = top;
			// Each row sits one text height plus one row gap below the previous; with fy of 1 that
			// is 28 + 3 = 31, giving row8 = top + 217.
			row2 = row1 + textHeight + scaledRowSpace;
			row3 = row2 + textHeight + scaledRowSpace;
			row4 = row3 + textHeight + scaledRowSpace;
			row5 = row4 + textHeight + scaledRowSpace;
			row6 = row5 + textHeight + scaledRowSpace;
			row7 = row6 + textHeight + scaledRowSpace;
			row8 = row7 + textHeight + scaledRowSpace;

			BackgroundImage = null;
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
			if( disposing )
			{
				lFont.Dispose();
				tFont.Dispose();
			}
		}

		private void InitializeComponent()
		{
			mainMenu = new MainMenu();
			mitOK = new MenuItem();
			mitCancel = new MenuItem();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(mitOK);
			this.mainMenu.MenuItems.Add(mitCancel);
			// 
			// mitOK
			// 
			mitOK.Text = "OK";
			mitOK.Click += new EventHandler(mitOK_Click);
			// 
			// mitCancel
			// 
			mitCancel.Text = "Cancel";
			mitCancel.Click += new EventHandler(mitCancel_Click);

			ClientSize = new System.Drawing.Size(176, 180);
			this.Menu = this.mainMenu;
			this.Text = "frmSettingsBase";
		}

		protected virtual void mitOK_Click(object sender, EventArgs e)
		{
			// The dialog stays open with no result set when Validate fails, so the user can
			// correct the marked fields.
			if(Validate())
				this.DialogResult = DialogResult.OK;
		}
		protected virtual void mitCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		protected virtual bool Validate()
		{
			return true;
		}
	}
}
