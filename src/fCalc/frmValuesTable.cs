/*
 * Table form that lists x and f(x) for each point of a series, evaluating the RPN calculator at
 * every x. Two checked menu items switch the shown series between the static serieChart and
 * serieRange. Set Range rebuilds serieRange from a range dialog. Enter on a row opens a
 * step-by-step calculation for that row's x. If Calculator is null when the list is filled, the
 * list stays empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace fCalc
{
	/// <summary>
	/// Summary description for frmValuesTable.
	/// </summary>
	public class frmValuesTable : fCalc.BaseForm
	{
		private System.Windows.Forms.ListView ltvTable;
		private System.Windows.Forms.MenuItem mitOK;

		/// <summary>
		/// Numbers use the G5 format, so a value of 1.23456789 shows as 1.2346.
		/// </summary>
		private string NFormat = "G5";
		private System.Windows.Forms.MenuItem mitMenu;
		private System.Windows.Forms.MenuItem mitChartValues;
		private System.Windows.Forms.MenuItem mitRangeValues;
		private System.Windows.Forms.MenuItem mitRange;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MainMenu mainMenu1;
		/// <summary>
		/// This is the series currently shown, and PopulateList writes each computed f(x) into the
		/// Y of its points.
		/// </summary>
		private Serie Serie;
		public static Serie serieChart;
		public RPNCalculations.RPNCalculator Calculator;

		public frmValuesTable()
		{
			InitializeComponent();

			this.ltvTable.Size = this.ClientSize;
			// The two columns split the list width evenly, with f(x) first and x second;
			// ltvTable_KeyPress relies on that order when it reads SubItems[1].
			int ColumnSize = ltvTable.ClientSize.Width/2;

			System.Windows.Forms.ColumnHeader header = new System.Windows.Forms.ColumnHeader();
			header.Text = "f(x)";
			header.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			header.Width = ColumnSize;
			ltvTable.Columns.Add(header);

			header = new System.Windows.Forms.ColumnHeader();
			header.Text = "x";
			header.Width = ColumnSize;
			header.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ltvTable.Columns.Add(header);
		}

		/// <summary>
		/// The default range runs from 1.0 to 2.0 in steps of 0.1. Because the field is static, a
		/// range set with Set Range carries over to later instances of this form.
		/// </summary>
		public static Serie serieRange = new Serie(1.0, 2.0, 0.1);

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
            this.mitOK = new System.Windows.Forms.MenuItem();
            this.mitMenu = new System.Windows.Forms.MenuItem();
            this.mitChartValues = new System.Windows.Forms.MenuItem();
            this.mitRangeValues = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.mitRange = new System.Windows.Forms.MenuItem();
            this.ltvTable = new System.Windows.Forms.ListView();
            this.mainMenu1.MenuItems.Add(this.mitOK);
            this.mainMenu1.MenuItems.Add(this.mitMenu);
            // 
            // mitOK
            // 
            this.mitOK.Text = "OK";
            this.mitOK.Click += new System.EventHandler(this.mitOK_Click);
            // 
            // mitMenu
            // 
            this.mitMenu.MenuItems.Add(this.mitChartValues);
            this.mitMenu.MenuItems.Add(this.mitRangeValues);
            this.mitMenu.MenuItems.Add(this.menuItem5);
            this.mitMenu.MenuItems.Add(this.mitRange);
            this.mitMenu.Text = "Menu";
            // 
            // mitChartValues
            // 
            this.mitChartValues.Text = "Chart Values";
            this.mitChartValues.Click += new System.EventHandler(this.mitChartValues_Click);
            // 
            // mitRangeValues
            // 
            this.mitRangeValues.Text = "Range Values";
            this.mitRangeValues.Click += new System.EventHandler(this.mitRangeValues_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "-";
            // 
            // mitRange
            // 
            this.mitRange.Text = "Set Range";
            this.mitRange.Click += new System.EventHandler(this.mitRange_Click);
            // 
            // ltvTable
            // 
            this.ltvTable.Font = new System.Drawing.Font("Nina", 10F, System.Drawing.FontStyle.Bold);
            this.ltvTable.FullRowSelect = true;
            this.ltvTable.Location = new System.Drawing.Point(0, 0);
            this.ltvTable.Size = new System.Drawing.Size(170, 112);
            this.ltvTable.View = System.Windows.Forms.View.Details;
            this.ltvTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ltvTable_KeyPress);
            // 
            // frmValuesTable
            // 
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.ltvTable);
            this.Menu = this.mainMenu1;
            this.Text = "Values Table";
            this.Load += new System.EventHandler(this.frmValuesTable_Load);

        }
		#endregion

        private void mitOK_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

		private void frmValuesTable_Load(object sender, System.EventArgs e)
		{
			// The form starts in chart mode, and choosing that mode already fills the list.
			mitChartValues_Click(sender, e);
			PopulateList();
		}

		private void PopulateList()
		{
			Cursor.Current = Cursors.WaitCursor;
			ltvTable.Items.Clear();

			// Check if we need to calculate the RPN expression.
			// This is not needed if the user is not using a custom
			// function.
			if(Calculator!=null)
			{
				// Redrawing is suspended while the rows are added and resumed after the loop.
				ltvTable.BeginUpdate();
	
				// We will calculate the RPN expression for each value
				// of x in the serie.
				foreach(ChartPoint point in this.Serie.Points)
				{
					// Set the calculator's X value and process the RPN
					// expression.
					Calculator.X = point.X;
					// The result is stored back in the point as well as shown in the list.
					point.Y = Calculator.ProcessTokens();

					// Create a row with f(x) and x.
					string[] values = new string[2];
					values[0] = point.Y.ToString(this.NFormat);
					values[1] = point.X.ToString(this.NFormat);
					System.Windows.Forms.ListViewItem lvw = new System.Windows.Forms.ListViewItem(values);
					ltvTable.Items.Add(lvw);
				}
				ltvTable.EndUpdate();
			}
			Cursor.Current = Cursors.Default;
		}

		private void mitRange_Click(object sender, System.EventArgs e)
		{
			frmRange range = new frmRange();
			range.Owner = this;
			// The dialog starts from the current series' first x, last x and step, so the series
			// must hold at least one point.
			range.Xmin = this.Serie.Points[0].X;
			range.Xmax = this.Serie.Points[this.Serie.Count-1].X;
			range.Step = this.Serie.Step;
			if(range.ShowDialog()==DialogResult.OK)
			{
				// A new range shows at once only in range mode; in chart mode it is used the next
				// time Range Values is chosen.
				frmValuesTable.serieRange = new Serie(range.Xmin, range.Xmax, range.Step);

				// Check if range values are in use.
				if(mitRangeValues.Checked)
				{
					this.Serie = serieRange;
					// Update displayed values.
					PopulateList();
				}
			}
			ltvTable.Focus();
		}

		private void ltvTable_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Rows exist only when Calculator was set, so a focused item means Calculator can be
			// used below.
			if(e.KeyChar=='\r' && ltvTable.FocusedItem!=null)
			{
				// There is a selected cell, open a CalculateFunctionForm
				// with the current value of x to see its calculation 
				// step by step.
				CalculateFunctionForm function = new CalculateFunctionForm();
				function.Owner = this;
				function.Calculator = Calculator;
				function.txtX.Text = ltvTable.FocusedItem.SubItems[1].Text;
				// The caret is placed after the copied x value.
				function.txtX.SelectionStart = function.txtX.Text.Length;
				function.lblFunction.Text = Calculator.Expression;
				function.Calculate();
				function.ShowDialog();

				// A form shown with ShowDialog isn't disposed when it closes, so it is disposed
				// here.
				function.Dispose();
				ltvTable.Focus();
			}
		}

		private void mitChartValues_Click(object sender, System.EventArgs e)
		{
			mitChartValues.Checked = true;
			mitRangeValues.Checked = false;
			
			// The check marks and the shown series change together, so the menu always reflects
			// which series is listed.
			this.Serie = serieChart;
			
			// Update displayed values.
			PopulateList();
		}

		private void mitRangeValues_Click(object sender, System.EventArgs e)
		{
			mitChartValues.Checked = false;
			mitRangeValues.Checked = true;
			
			this.Serie = serieRange;
			
			// Update displayed values.
			PopulateList();
		}
	}
}
