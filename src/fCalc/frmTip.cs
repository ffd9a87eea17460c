/*
 * Tip calculator form: it reads a bill, a tip percentage and a number of people from three numeric
 * boxes and shows the total, the tip and each person's share as currency. The constructor lays out
 * the controls again, scaling the designer sizes by the inherited factors fx and fy. Calculate
 * runs from the Calculate menu item or when Enter is pressed in any box. Editing any box clears
 * all three results through ClearFields, so no result stays on screen after an input changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace fCalc
{
	/// <summary>
	/// Summary description for frmTip.
	/// </summary>
	public class frmTip : fCalc.BaseForm
	{
		CalcLCD lblOutcome;
		NumericTextBox txtBill;
		System.Windows.Forms.Label lblTip;
		System.Windows.Forms.Label lblPeople;
		NumericTextBox txtTip;
		NumericTextBox txtPeople;
		private System.Windows.Forms.MenuItem mitCalculate;
		private System.Windows.Forms.Label lblTipResult;
		private System.Windows.Forms.Label lblPeopleResult;
		private System.Windows.Forms.MenuItem mitExit;
		private System.Windows.Forms.MainMenu mainMenu1;

		public frmTip()
		{
			InitializeComponent();

			// The display spans the inherited width at the top, and its height is 60 scaled by fy:
			// 60 at fy = 1, or 90 at fy = 1.5.
			lblOutcome.Left     = left;
			lblOutcome.Top      = top;
			lblOutcome.Width    = xsize;
			lblOutcome.Height   = Convert.ToInt32(Math.Round(60*fy));
			lblOutcome.HAlign   = HAlign.Right;
			lblOutcome.VAlign   = VAlign.Bottom;
			lblOutcome.Info		= "TOTAL";

			System.Drawing.Color ControlColor  = Color.White;

			txtBill.Left	  = left;
			txtBill.Top		  = Convert.ToInt32(Math.Round(72*fy));
			txtBill.Width	  = xsize;
			txtBill.Font	  = new Font("Nina", 12, FontStyle.Regular); 
			txtBill.Height	  = Convert.ToInt32(Math.Round(38*fy));
			txtBill.BackColor = ControlColor;

			System.Drawing.Font LabelBold    = new Font("Nina", 10, FontStyle.Bold);
			System.Drawing.Font LabelRegular = new Font("Nina", 10, FontStyle.Regular);

			int LabelWidth   = Convert.ToInt32(Math.Round(84 * fx));
			int TextBoxWidth = Convert.ToInt32(Math.Round(48 * fx));
			int ResultWidth  = Convert.ToInt32(Math.Round(92 * fx));
			int LabelHeight  = Convert.ToInt32(Math.Round(28 * fy));
			int Space        = Convert.ToInt32(Math.Round(3 * fy));
			int LabelLeft    = left;
			// There are three columns: labels at the inherited left edge, input boxes at 92*fx and
			// result labels at 144*fx.
			int BoxLeft      = Convert.ToInt32(Math.Round(92 * fx));
			int ResultLeft   = Convert.ToInt32(Math.Round(144 * fx));

			// There are two rows of label, box and result. The tip row starts at 120*fy and the
			// people row sits one label height plus a gap below it, so at fy = 1 the rows start at
			// 120 and 151.
			int TipTop       = Convert.ToInt32(Math.Round(120*fy));
			int PeopleTop    = TipTop + LabelHeight + Space;

			lblTip.ForeColor	 = LabelColor;
			lblTip.Top			 = TipTop;
			lblTip.Left			 = LabelLeft;
			lblTip.Width         = LabelWidth;
			lblTip.Height        = LabelHeight;
			lblTip.Font          = LabelBold;

			txtTip.Top			 = TipTop;
			txtTip.Left			 = BoxLeft;
			txtTip.Width         = TextBoxWidth;
			txtTip.Height        = LabelHeight;
			txtTip.Font          = LabelRegular;
        
			// The tip and people boxes take the form background, while the bill box above is
			// white.
			txtTip.BackColor     = this.BackColor;	
			txtTip.ForeColor     = LabelColor;	
			txtTip.TextAlign     = HorizontalAlignment.Right;

			lblTipResult.ForeColor	= LabelColor;
			lblTipResult.Top		= TipTop;
			lblTipResult.Left		= ResultLeft;
			lblTipResult.Width      = ResultWidth;
			lblTipResult.Height     = LabelHeight;
			lblTipResult.Font       = LabelBold;
			lblTipResult.BackColor  = lblOutcome.BackColor;	
			lblTipResult.TextAlign	= ContentAlignment.TopRight;

			lblPeople.ForeColor	 = LabelColor;
			lblPeople.Top        = PeopleTop;
			lblPeople.Left		 = LabelLeft;
			lblPeople.Width      = LabelWidth;
			lblPeople.Height     = LabelHeight;
			lblPeople.Font       = LabelBold;

			txtPeople.Top		 = PeopleTop;
			txtPeople.Left		 = BoxLeft;
			txtPeople.Width      = TextBoxWidth;
			txtPeople.Height     = LabelHeight;
			txtPeople.Font       = LabelRegular;
        
			txtPeople.BackColor   = this.BackColor;	
			txtPeople.ForeColor   = LabelColor;	
			txtPeople.TextAlign   = HorizontalAlignment.Right;

			lblPeopleResult.ForeColor	= LabelColor;
			lblPeopleResult.Top			= PeopleTop;
			lblPeopleResult.Left		= ResultLeft;
			lblPeopleResult.Width       = ResultWidth;
			lblPeopleResult.Height      = LabelHeight;
			lblPeopleResult.Font        = LabelBold;
			lblPeopleResult.BackColor   = lblOutcome.BackColor;	
			lblPeopleResult.TextAlign	= ContentAlignment.TopRight;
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
            this.lblOutcome = new fCalc.CalcLCD();
            this.txtBill = new fCalc.NumericTextBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblPeople = new System.Windows.Forms.Label();
            this.txtTip = new fCalc.NumericTextBox();
            this.txtPeople = new fCalc.NumericTextBox();
            this.lblTipResult = new System.Windows.Forms.Label();
            this.lblPeopleResult = new System.Windows.Forms.Label();
            this.mitExit = new System.Windows.Forms.MenuItem();
            this.mainMenu1.MenuItems.Add(this.mitCalculate);
            this.mainMenu1.MenuItems.Add(this.mitExit);
            // 
            // mitCalculate
            // 
            this.mitCalculate.Text = "Calculate";
            this.mitCalculate.Click += new System.EventHandler(this.mitCalculate_Click);
            // 
            // lblOutcome
            // 
            this.lblOutcome.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(219)), ((System.Byte)(222)), ((System.Byte)(202)));
            this.lblOutcome.Enabled = false;
            this.lblOutcome.Font = new System.Drawing.Font("Nina", 16F);
            this.lblOutcome.Location = new System.Drawing.Point(39, 29);
            this.lblOutcome.Size = new System.Drawing.Size(84, 30);
            // 
            // txtBill
            // 
            this.txtBill.Location = new System.Drawing.Point(25, 77);
            this.txtBill.Size = new System.Drawing.Size(131, 29);
            this.txtBill.TextChanged += new System.EventHandler(this.txtBill_TextChanged);
            this.txtBill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lblTip
            // 
            this.lblTip.Location = new System.Drawing.Point(3, 109);
            this.lblTip.Size = new System.Drawing.Size(58, 24);
            this.lblTip.Text = "Tip %";
            // 
            // lblPeople
            // 
            this.lblPeople.Location = new System.Drawing.Point(3, 143);
            this.lblPeople.Size = new System.Drawing.Size(58, 28);
            this.lblPeople.Text = "People #";
            // 
            // txtTip
            // 
            this.txtTip.Location = new System.Drawing.Point(67, 112);
            this.txtTip.Size = new System.Drawing.Size(60, 29);
            this.txtTip.Text = "15";
            this.txtTip.TextChanged += new System.EventHandler(this.txtTip_TextChanged);
            this.txtTip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // txtPeople
            // 
            this.txtPeople.Location = new System.Drawing.Point(61, 143);
            this.txtPeople.Size = new System.Drawing.Size(66, 29);
            this.txtPeople.Text = "1";
            this.txtPeople.TextChanged += new System.EventHandler(this.txtPeople_TextChanged);
            this.txtPeople.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lblTipResult
            // 
            this.lblTipResult.Location = new System.Drawing.Point(143, 109);
            this.lblTipResult.Size = new System.Drawing.Size(32, 32);
            // 
            // lblPeopleResult
            // 
            this.lblPeopleResult.Location = new System.Drawing.Point(143, 143);
            this.lblPeopleResult.Size = new System.Drawing.Size(32, 22);
            // 
            // mitExit
            // 
            this.mitExit.Text = "Exit";
            this.mitExit.Click += new System.EventHandler(this.mitExit_Click);
            // 
            // frmTip
            // 
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.lblOutcome);
            this.Controls.Add(this.txtBill);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lblPeople);
            this.Controls.Add(this.txtTip);
            this.Controls.Add(this.txtPeople);
            this.Controls.Add(this.lblTipResult);
            this.Controls.Add(this.lblPeopleResult);
            this.Menu = this.mainMenu1;
            this.Text = "Tip";

        }
		#endregion
        private void mitExit_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes the form if it was opened with ShowDialog and returns OK
            // to the caller.
            DialogResult = DialogResult.OK;
        }

		private void textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter in any of the three boxes runs the same calculation as the menu item.
			if(e.KeyChar=='\r')
				Calculate();
		}

		private void txtBill_TextChanged(object sender, System.EventArgs e)
		{
			// Any edit makes the shown results stale, so they are cleared until the next
			// calculation.
			ClearFields();
		}

		private void ClearFields()
		{
			lblOutcome.Text   = String.Empty;
			lblTipResult.Text = String.Empty;
			lblPeopleResult.Text = String.Empty;
		}

		private void Calculate()
		{
			try
			{
				double bill   = Convert.ToDouble(txtBill.Text);
				double tip    = Convert.ToDouble(txtTip.Text)/100*bill;
				double people = Convert.ToDouble(txtPeople.Text);
				double total  = bill+tip;
				// No people would give an infinite share, so it ends in the catch as well.
				if(people == 0) throw new DivideByZeroException();
				double result = total/people;
				// The "C" format takes its currency symbol and decimals from the current culture.
				lblOutcome.Text      = total.ToString("C");
				lblTipResult.Text    = tip.ToString("C");
				lblPeopleResult.Text = result.ToString("C");
			}
			catch(Exception)
			{
				// Every failure, whether bad input or zero people, is reported only in the total
				// display, and the tip and share labels keep whatever text they held.
				lblOutcome.Text = "Conversion Error";
			}
		}

		private void txtTip_TextChanged(object sender, System.EventArgs e)
		{
			ClearFields();
		}

		private void txtPeople_TextChanged(object sender, System.EventArgs e)
		{
			ClearFields();
		}

		private void mitCalculate_Click(object sender, System.EventArgs e)
		{
			Calculate();
		}
	}
}
