/*
 * Unit converter form: the user picks a category, a source unit and a target unit from three combo
 * boxes and types a value, and the converted value appears in the display. Choosing a category
 * rebinds both unit lists to that category's units. Changing either unit, pressing Enter or
 * choosing the Calculate menu item runs Calculate, which looks up a conversion function by the
 * source and target indexes and applies it to the value. Editing the value only clears the display
 * until the next calculation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace fCalc
{
	/// <summary>
	/// Summary description for frmUnitConverter.
	/// </summary>
	public class frmUnitConverter : fCalc.BaseForm
	{
		NumericTextBox txtFrom;
		System.Windows.Forms.Label lblCategory;
		System.Windows.Forms.Label lblFrom;
		System.Windows.Forms.ComboBox cbxCategory;
		System.Windows.Forms.ComboBox cbxFrom;
		private System.Windows.Forms.MenuItem mitCalculate;
		System.Windows.Forms.ComboBox cbxTo;
		System.Windows.Forms.Label lblTo;
		CalcLCD lblOutcome;
		private System.Windows.Forms.MenuItem mitExit;
		private System.Windows.Forms.MainMenu mainMenu1;

		public frmUnitConverter()
		{
			InitializeComponent();

			// The display's position, size, alignment, background and font are set again here,
			// overriding the designer values.
			lblOutcome.Left   = left;
			lblOutcome.Top    = top;
			lblOutcome.Width  = xsize;
			lblOutcome.Height = Convert.ToInt32(Math.Round(60*fy));
			lblOutcome.HAlign = HAlign.Right;
			lblOutcome.VAlign = VAlign.Bottom;
			lblOutcome.BackColor = Color.FromArgb(219, 222, 202);
			lblOutcome.Font = new Font("Nina", 16, FontStyle.Regular); 

			System.Drawing.Color ControlColor  = Color.White;

			txtFrom.Left	  = left;
			txtFrom.Top		  = Convert.ToInt32(Math.Round(72*fy));
			txtFrom.Width	  = xsize;
			txtFrom.Font	  = new Font("Nina", 12, FontStyle.Regular); 
			txtFrom.Height	  = Convert.ToInt32(Math.Round(38*fy));

			txtFrom.BackColor = ControlColor;

			System.Drawing.Font LabelBold    = new Font("Nina", 10, FontStyle.Bold);
			System.Drawing.Font LabelRegular = new Font("Nina", 10, FontStyle.Regular);

			int LabelWidth   = Convert.ToInt32(Math.Round(84 * fx));
			int BoxWidth      = Convert.ToInt32(Math.Round(144 * fx));
			int LabelHeight  = Convert.ToInt32(Math.Round(28 * fy));
			int Space       = Convert.ToInt32(Math.Round(3 * fy));
			int LabelLeft    = left;
			int BoxLeft      = Convert.ToInt32(Math.Round(92 * fx));

			// The category row starts at 120*fy. From sits one label height plus a double gap
			// below it, and To sits one label height plus a single gap below From, so at fy = 1
			// the rows start at 120, 154 and 185.
			int CategoryTop       = Convert.ToInt32(Math.Round(120*fy));
			int FromTop          = CategoryTop + LabelHeight + Space*2;
			int ToTop			= FromTop + LabelHeight + Space;

			lblCategory.ForeColor	 = LabelColor;
			lblCategory.Top			 = CategoryTop;
			lblCategory.Left			 = LabelLeft;
			lblCategory.Width         = LabelWidth;
			lblCategory.Height        = LabelHeight;
			lblCategory.Font          = LabelBold;

			cbxCategory.Top			 = CategoryTop;
			cbxCategory.Left			 = BoxLeft;
			cbxCategory.Width         = BoxWidth;
			cbxCategory.Height        = LabelHeight;
			cbxCategory.Font          = LabelRegular;

			cbxCategory.BackColor     = this.BackColor;	
			cbxCategory.ForeColor     = LabelColor;	

			lblFrom.ForeColor	 = LabelColor;
			lblFrom.Top        = FromTop;
			lblFrom.Left		 = LabelLeft;
			lblFrom.Width      = LabelWidth;
			lblFrom.Height     = LabelHeight;
			lblFrom.Font       = LabelBold;

			cbxFrom.Top		 = FromTop;
			cbxFrom.Left		 = BoxLeft;
			cbxFrom.Width      = BoxWidth;
			cbxFrom.Height     = LabelHeight;
			cbxFrom.Font       = LabelRegular;
        
			cbxFrom.BackColor   = this.BackColor;	
			cbxFrom.ForeColor   = LabelColor;	

			lblTo.ForeColor	 = LabelColor;
			lblTo.Top        = ToTop;
			lblTo.Left		 = LabelLeft;
			lblTo.Width      = LabelWidth;
			lblTo.Height     = LabelHeight;
			lblTo.Font       = LabelBold;

			cbxTo.Top		 = ToTop;
			cbxTo.Left		 = BoxLeft;
			cbxTo.Width      = BoxWidth;
			cbxTo.Height     = LabelHeight;
			cbxTo.Font       = LabelRegular;
        
			cbxTo.BackColor   = this.BackColor;	
			cbxTo.ForeColor   = LabelColor;	

            // The category list is bound after the layout is done. The category selected by
            // binding fills the unit boxes through cbxCategory_SelectedIndexChanged.
            cbxCategory.DataSource = Categories.Items;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mitCalculate = new System.Windows.Forms.MenuItem();
            this.txtFrom = new fCalc.NumericTextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.cbxCategory = new System.Windows.Forms.ComboBox();
            this.cbxFrom = new System.Windows.Forms.ComboBox();
            this.cbxTo = new System.Windows.Forms.ComboBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblOutcome = new fCalc.CalcLCD();
            this.mitExit = new System.Windows.Forms.MenuItem();
            this.mainMenu1.MenuItems.Add(this.mitCalculate);
            this.mainMenu1.MenuItems.Add(this.mitExit);
            // 
            // mitCalculate
            // 
            this.mitCalculate.Text = "Calculate";
            this.mitCalculate.Click += new System.EventHandler(this.mitCalculate_Click);
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(17, 53);
            this.txtFrom.Size = new System.Drawing.Size(152, 29);
            this.txtFrom.TextChanged += new System.EventHandler(this.txtFrom_TextChanged);
            this.txtFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFrom_KeyPress);
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(3, 88);
            this.lblCategory.Size = new System.Drawing.Size(89, 22);
            this.lblCategory.Text = "Category:";
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(3, 113);
            this.lblFrom.Size = new System.Drawing.Size(89, 22);
            this.lblFrom.Text = "From:";
            // 
            // cbxCategory
            // 
            this.cbxCategory.Location = new System.Drawing.Point(86, 88);
            this.cbxCategory.Size = new System.Drawing.Size(71, 29);
            this.cbxCategory.SelectedIndexChanged += new System.EventHandler(this.cbxCategory_SelectedIndexChanged);
            // 
            // cbxFrom
            // 
            this.cbxFrom.Location = new System.Drawing.Point(86, 113);
            this.cbxFrom.Size = new System.Drawing.Size(71, 29);
            this.cbxFrom.SelectedIndexChanged += new System.EventHandler(this.cbxFrom_SelectedIndexChanged);
            // 
            // cbxTo
            // 
            this.cbxTo.Location = new System.Drawing.Point(86, 145);
            this.cbxTo.Size = new System.Drawing.Size(71, 29);
            this.cbxTo.SelectedIndexChanged += new System.EventHandler(this.cbxTo_SelectedIndexChanged);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(3, 145);
            this.lblTo.Size = new System.Drawing.Size(89, 22);
            this.lblTo.Text = "To:";
            // 
            // lblOutcome
            // 
            this.lblOutcome.Enabled = false;
            this.lblOutcome.Location = new System.Drawing.Point(44, 21);
            this.lblOutcome.Size = new System.Drawing.Size(89, 22);
            // 
            // mitExit
            // 
            this.mitExit.Text = "Exit";
            this.mitExit.Click += new System.EventHandler(this.mitExit_Click);
            // 
            // frmUnitConverter
            // 
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.cbxCategory);
            this.Controls.Add(this.cbxFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.cbxTo);
            this.Controls.Add(this.lblOutcome);
            this.Menu = this.mainMenu1;
            this.Text = "Unit Converter";

        }
		#endregion
        
        private void mitExit_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes the form if it was opened with ShowDialog and returns OK
            // to the caller.
            DialogResult = DialogResult.OK;
        }

		private void cbxCategory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each box gets its own copy of the units, so the two lists don't share one binding
			// position and can hold different selections.
			cbxFrom.DataSource = ((Category)Categories.Items[cbxCategory.SelectedIndex]).Units.Clone();
			cbxTo.DataSource   = ((Category)Categories.Items[cbxCategory.SelectedIndex]).Units.Clone();
			// The target defaults to the second unit so that source and target differ. A category
			// needs at least two units, or this assignment throws.
			cbxTo.SelectedIndex   = 1;
			lblOutcome.Text = String.Empty;
			// Clearing the value also raises txtFrom_TextChanged, and focus then returns to the
			// category box.
			txtFrom.Text    = String.Empty;
			cbxCategory.Focus();
		}

		private void txtFrom_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
				Calculate();
		}

		private void Calculate()
		{
			try
			{
				// Empty text converts 0 instead of failing, and any other text must parse as a
				// double.
				double x=0;
				if(txtFrom.Text!=String.Empty)
					x = Convert.ToDouble(txtFrom.Text);
				// Conversions is indexed by source unit and target unit, and each entry is a
				// function applied to x; source index 0 with target index 1 calls Conversions[0,
				// 1](x). The result is formatted with the inherited OutcomeFormat.
				lblOutcome.Text = ((Category)Categories.Items[cbxCategory.SelectedIndex]).Conversions[cbxFrom.SelectedIndex, cbxTo.SelectedIndex](x).ToString(this.OutcomeFormat);
			}
			catch(FormatException)
			{
				// Unparseable input shows an error message, while any other exception only blanks
				// the display.
				lblOutcome.Text = "Conversion Error";
			}
			catch(Exception)
			{
				lblOutcome.Text = String.Empty;
			}
		}

		private void cbxFrom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Calculate();
		}

		private void cbxTo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The display's Info gets the name of the target unit, taken from the same index in
			// the category's Units list.
			lblOutcome.Info = ((Category)Categories.Items[cbxCategory.SelectedIndex]).Units[cbxTo.SelectedIndex].ToString();
			Calculate();
		}

		private void txtFrom_TextChanged(object sender, System.EventArgs e)
		{
			lblOutcome.Text = String.Empty;
		}

		private void mitCalculate_Click(object sender, System.EventArgs e)
		{
			Calculate();
		}
	}
}
