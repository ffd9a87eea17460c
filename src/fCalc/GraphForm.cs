/*
 * Plots the calculator's current function on an NChart, with a caption label below it and menu
 * commands to pan, zoom, edit axis settings, evaluate one point and show a table of values. The
 * visible range is held in the chart's XCmin, XCmax, YCmin and YCmax fields. Each command changes
 * those fields and then calls RefreshData, which rebuilds the chart's serie by setting
 * Calculator.X at every point and reading ProcessTokens.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RPNCalculations;

namespace fCalc {
	/// <summary>
	/// Summary description for GraphForm.
	/// </summary>
	public class GraphForm : BaseForm {

		private System.Windows.Forms.MenuItem mitCalculator;
		private System.Windows.Forms.MenuItem mitMenu;
		private System.Windows.Forms.MenuItem mitEvaluate;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem mitZoomIn;
		private System.Windows.Forms.MenuItem mitZoomOut;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem mitSettings;
		public NChart chart;
		public NLabel lblExpression;
		/// <summary>
		/// This calculator is also passed to the evaluation and values-table dialogs. While it is
		/// null, RefreshData leaves the chart's serie unchanged.
		/// </summary>
		public RPNCalculator Calculator;

		private System.Windows.Forms.MenuItem mitValuesTable;
		private System.Windows.Forms.MainMenu mainMenu1;

		public GraphForm() : base() {
			InitializeComponent();
			// Placement uses the base-class values left, top, xsize and fy. Heights are design
			// sizes scaled by fy and rounded, so with fy 1.5 the chart is 315 pixels high.
			chart.Left = left; chart.Top = top; chart.Width = xsize;
			chart.Height = Convert.ToInt32(Math.Round(210 * fy));
			chart.BackColor = Color.FromArgb(0xDB, 0xDE, 0xCA);
			lblExpression.Left = left; lblExpression.Top = Convert.ToInt32(Math.Round(222 * fy));
			lblExpression.Width = xsize; lblExpression.Height = Convert.ToInt32(Math.Round(35 * fy));
			lblExpression.HAlign = HAlign.Left;
		}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing) {
			 base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mitCalculator = new System.Windows.Forms.MenuItem();
			this.mitMenu = new System.Windows.Forms.MenuItem();
			this.mitEvaluate = new System.Windows.Forms.MenuItem();
			this.mitValuesTable = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mitZoomIn = new System.Windows.Forms.MenuItem();
			this.mitZoomOut = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mitSettings = new System.Windows.Forms.MenuItem();
			this.chart = new fCalc.NChart();
			this.lblExpression = new fCalc.NLabel();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.mitCalculator,
																					  this.mitMenu});
			// 
			// mitCalculator
			// 
			this.mitCalculator.Text = "Calculator";
			this.mitCalculator.Click += new System.EventHandler(this.mitCalculator_Click);
			// 
			// mitMenu
			// 
			this.mitMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.mitEvaluate,
																					  this.mitValuesTable,
																					  this.menuItem4,
																					  this.mitZoomIn,
																					  this.mitZoomOut,
																					  this.menuItem7,
																					  this.mitSettings});
			this.mitMenu.Text = "Menu";
			// 
			// mitEvaluate
			// 
			this.mitEvaluate.Text = "Calculate Function";
			this.mitEvaluate.Click += new System.EventHandler(this.mitEvaluate_Click);
			// 
			// mitValuesTable
			// 
			this.mitValuesTable.Text = "Values Table";
			this.mitValuesTable.Click += new System.EventHandler(this.mitValuesTable_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "-";
			// 
			// mitZoomIn
			// 
			this.mitZoomIn.Text = "Zoom In";
			this.mitZoomIn.Click += new System.EventHandler(this.mitZoomIn_Click);
			// 
			// mitZoomOut
			// 
			this.mitZoomOut.Text = "Zoom Out";
			this.mitZoomOut.Click += new System.EventHandler(this.mitZoomOut_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Text = "-";
			// 
			// mitSettings
			// 
			this.mitSettings.Text = "Settings";
			this.mitSettings.Click += new System.EventHandler(this.mitSettings_Click);
			// 
			// chart
			// 
			this.chart.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.chart.Font = new System.Drawing.Font("Nina", 10F, System.Drawing.FontStyle.Regular);
			this.chart.Location = new System.Drawing.Point(13, 21);
			this.chart.Size = new System.Drawing.Size(142, 123);
			this.chart.Text = "nChart1";
			this.chart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chart_KeyDown);
			// 
			// lblExpression
			// 
			this.lblExpression.Font = new System.Drawing.Font("Nina", 11F, System.Drawing.FontStyle.Regular);
			this.lblExpression.Location = new System.Drawing.Point(26, 150);
			this.lblExpression.Size = new System.Drawing.Size(114, 19);
			// 
			// GraphForm
			// 
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.chart);
			this.Controls.Add(this.lblExpression);
			this.Menu = this.mainMenu1;
			this.Text = "Graph";

		}
		#endregion

		/// <summary>
		/// Returns to the owner when there is one, bringing it to the front, otherwise hides this
		/// form. With an owner, this form itself stays visible behind it.
		/// </summary>
		private void mitCalculator_Click(object sender, System.EventArgs e) {
			if(Owner!=null) { Owner.Show(); Owner.Activate(); }
			else Hide();
		}

		/// <summary>
		/// Copies the chart's range, grid flags and grid counts into the settings dialog. Only on
		/// OK are they parsed back, in the same order, so text that does not parse makes Parse
		/// throw after the earlier fields are already stored.
		/// </summary>
		private void mitSettings_Click(object sender, System.EventArgs e) {
			frmSettings frm = new frmSettings();
			frm.Owner = this;
			frm.txtXmin.Text = Convert.ToString(chart.XCmin);
			frm.txtXmax.Text = Convert.ToString(chart.XCmax);
			frm.txtYmin.Text = Convert.ToString(chart.YCmin);
			frm.txtYmax.Text = Convert.ToString(chart.YCmax);
			frm.chkXGrid.Checked = chart.ShowGridsX;
			frm.chkYGrid.Checked = chart.ShowGridsY;
			frm.txtNoXGrids.Text = Convert.ToString(chart.XGrids);
			frm.txtNoYGrids.Text = Convert.ToString(chart.YGrids);
			if(frm.ShowDialog()==DialogResult.OK) {
				chart.XCmin = Double.Parse(frm.txtXmin.Text);
				chart.XCmax = Double.Parse(frm.txtXmax.Text);
				chart.YCmin = Double.Parse(frm.txtYmin.Text);
				chart.YCmax = Double.Parse(frm.txtYmax.Text);
				chart.ShowGridsX = frm.chkXGrid.Checked;
				chart.ShowGridsY = frm.chkYGrid.Checked;
				chart.XGrids = Int32.Parse(frm.txtNoXGrids.Text);
				chart.YGrids = Int32.Parse(frm.txtNoYGrids.Text);
				RefreshData();
			}
			// Focus goes back to the chart so the arrow keys keep reaching chart_KeyDown.
			chart.Focus();
		}

		/// <summary>
		/// Halves both ranges about their centres. For X from -3 to 3, len is 3, mid is 0 and
		/// newlen is 1.5, so the new range is -1.5 to 1.5.
		/// </summary>
		private void mitZoomIn_Click(object sender, System.EventArgs e) {
			int factor = 2;
			double len = (chart.XCmax - chart.XCmin)/2;
			double mid = chart.XCmin + len;
			double newlen = len/factor;
			chart.XCmax = mid + newlen; chart.XCmin = mid - newlen;
			len = (chart.YCmax - chart.YCmin)/2;
			mid = chart.YCmin + len;
			newlen = len/factor;
			chart.YCmax = mid + newlen; chart.YCmin = mid - newlen;
			RefreshData();
			chart.Refresh();
		}

		/// <summary>
		/// Doubles both ranges about their centres, so -3 to 3 becomes -6 to 6.
		/// </summary>
		private void mitZoomOut_Click(object sender, System.EventArgs e) {
			int factor = 2;
			double len = (chart.XCmax - chart.XCmin)/2;
			double mid = chart.XCmin + len;
			double newlen = len*factor;
			chart.XCmax = mid + newlen; chart.XCmin = mid - newlen;
			len = (chart.YCmax - chart.YCmin)/2;
			mid = chart.YCmin + len;
			newlen = len*factor;
			chart.YCmax = mid + newlen; chart.YCmin = mid - newlen;
			RefreshData();
			chart.Refresh();
		}

		/// <summary>
		/// Builds a fresh series for the current X range and fills each point's Y from the
		/// calculator. With no calculator or an empty expression, nothing changes and the
		/// old series stays.
		/// </summary>
		public void RefreshData() {
			// Graph the function in nChart
			if(Calculator != null && Calculator.ExpressionType != ExpressionType.Empty) {
				// The new serie spans XCmin to XCmax with one point per pixel column of the
				// plotting area, so its length follows the chart's current width.
				chart.CreateNewSerie();
				foreach(ChartPoint cp in chart.Serie.Points) {
					// X is set before each ProcessTokens call so the expression is evaluated at
					// this point's X.
					Calculator.X = cp.X;
					cp.Y = Calculator.ProcessTokens();
				}
			}
		}

		private void mitEvaluate_Click(object sender, System.EventArgs e) {
			CalculateFunctionForm frm = new CalculateFunctionForm();
			frm.Owner=this;
			frm.Calculator=Calculator;
			frm.lblFunction.Text=lblExpression.Text;
			frm.ShowDialog();
			chart.Focus();
		}

		/// <summary>
		/// The arrow keys pan the view by half its width or height; any other key returns at once
		/// and is left unhandled. Left with X from -3 to 3 gives length 3, so the range becomes -6
		/// to 0.
		/// </summary>
		private void chart_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			switch(e.KeyCode){
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					break;
				default:
					return;
			}
			//move chart
			if(e.KeyCode==Keys.Left) {
				double length = (chart.XCmax - chart.XCmin)/2;
				chart.XCmin = chart.XCmin - length;
				chart.XCmax = chart.XCmax-length;
			} else if(e.KeyCode==Keys.Right) {
				double length = (chart.XCmax - chart.XCmin)/2;
				chart.XCmin = chart.XCmin + length;
				chart.XCmax = chart.XCmax + length;
			} else if(e.KeyCode==Keys.Up) {
				// Up raises both Y limits, so the curve moves down on screen.
				double height = (chart.YCmax - chart.YCmin)/2;
				chart.YCmin= chart.YCmin + height;
				chart.YCmax = chart.YCmax + height;
			} else if(e.KeyCode==Keys.Down) {
				double height = (chart.YCmax - chart.YCmin)/2;
				chart.YCmin = chart.YCmin - height;
				chart.YCmax = chart.YCmax - height;
			}
			e.Handled = true;
			RefreshData();
			chart.Refresh();
		}

		private void mitValuesTable_Click(object sender, System.EventArgs e) {
			// The serie reaches the table form through a static field that is assigned before the
			// form is created. The dialog's result is not acted on.
			frmValuesTable.serieChart = chart.Serie;
			frmValuesTable frm = new frmValuesTable();
			frm.Owner = this;
			frm.Calculator = Calculator;
			if(frm.ShowDialog()==DialogResult.OK) {
			}
			chart.Focus();
		}
	}
}
