/*
 * Drives the program's dialogs through their fields and menu items: the about box, tip splitting,
 * the unit conversion tables and form, the settings and range checks, and evaluating a function at
 * a typed x. Each form is built in a using block so it is disposed, and the test fills text
 * fields, clicks a menu item through Ui, then reads back labels, the display or DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;
using RPNCalculations;
using Xunit;

namespace fCalc.Tests
{
	public class DialogTests
	{
		[Fact]
		public void AboutShowsTheIconNameAndVersion()
		{
			using (AboutForm form = new AboutForm())
			{
				Assert.NotNull(Ui.Find<PictureBox>(form).Image);
				Assert.Equal("fCalc\nver. 1.0", Ui.Find<Label>(form).Text);
			}
		}

		[Fact]
		public void TipCalculatorSplitsTheBill()
		{
			using (frmTip form = new frmTip())
			{
				CalcLCD total = Ui.Find<CalcLCD>(form);
				Ui.Find<NumericTextBox>(form, 0).Text = "40";
				Ui.Find<NumericTextBox>(form, 1).Text = "15";
				Ui.Find<NumericTextBox>(form, 2).Text = "2";
				Ui.Click(form, "Calculate");
				// A bill of 40 with 15 percent for 2 people gives a tip of 6, a total of 46 and 23
				// each, compared in the current culture's currency format.
				Assert.Equal(46.0.ToString("C"), total.Text);
				Assert.Equal(6.0.ToString("C"), Ui.Find<Label>(form, 2).Text);
				Assert.Equal(23.0.ToString("C"), Ui.Find<Label>(form, 3).Text);
				Ui.Find<NumericTextBox>(form, 0).Text = "forty";
				Ui.Click(form, "Calculate");
				Assert.Equal("Conversion Error", total.Text);
			}
		}

		[Fact]
		public void EveryUnitCategoryHasASquareTable()
		{
			foreach (Category category in Categories.Items)
			{
				int n = category.Units.Count;
				Assert.Equal(n, category.Conversions.GetLength(0));
				Assert.Equal(n, category.Conversions.GetLength(1));
				for (int i = 0; i < n; i++)
					Assert.Equal(7.5, category.Conversions[i, i](7.5));
			}
			Assert.Equal(2.54, Convert("Length", "in", "cm", 1), 4);
			Assert.Equal(453.59, Convert("Weight", "pound", "g", 1), 2);
			Assert.Equal(1000, Convert("Volume", "m\u00B3", "L", 1), 9);
			Assert.Equal(4046.873, Convert("Area", "acre", "m\u00B2", 1), 3);
			Assert.Equal(212, Convert("Temperature", "C", "F", 100), 9);
		}

		private static double Convert(string name, string from, string to, double x)
		{
			foreach (Category category in Categories.Items)
				if (category.Name == name)
					return category.Conversions[category.Units.IndexOf(from), category.Units.IndexOf(to)](x);
			throw new System.ArgumentException(name);
		}

		[Fact]
		public void UnitConverterConvertsTheValue()
		{
			using (frmUnitConverter form = new frmUnitConverter())
			{
				// The form is shown before the combo boxes are read. The test expects mm and cm to
				// be selected already, and 25 mm to read 2.5.
				form.Show();
				ComboBox from = Ui.Find<ComboBox>(form, 1);
				ComboBox to = Ui.Find<ComboBox>(form, 2);
				CalcLCD display = Ui.Find<CalcLCD>(form);
				Assert.Equal("mm", from.Text);
				Assert.Equal("cm", to.Text);
				Ui.Find<NumericTextBox>(form).Text = "25";
				Ui.Click(form, "Calculate");
				Assert.Equal("2.5", display.Text);
				Ui.Find<NumericTextBox>(form).Text = "-";
				Ui.Click(form, "Calculate");
				Assert.Equal("Conversion Error", display.Text);
			}
		}

		[Fact]
		public void SettingsRefuseABadRangeOrTooManyGrids()
		{
			using (frmSettings form = new frmSettings())
			{
				form.txtXmin.Text = "3";
				form.txtXmax.Text = "-3";
				form.txtYmin.Text = "-3";
				form.txtYmax.Text = "3";
				form.txtNoXGrids.Text = "4";
				form.txtNoYGrids.Text = "7";
				Ui.Click(form, "OK");
				// Xmin above Xmax and seven Y grids are each refused. The dialog keeps
				// DialogResult.None and turns the bad fields red, while six grids with an ordered
				// range pass.
				Assert.Equal(DialogResult.None, form.DialogResult);
				Assert.Equal(Color.Red, form.txtXmin.ForeColor);
				Assert.Equal(Color.Red, form.txtNoYGrids.ForeColor);
				form.txtXmin.Text = "-3";
				form.txtXmax.Text = "3";
				form.txtNoYGrids.Text = "6";
				Ui.Click(form, "OK");
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
		}

		[Fact]
		public void RangeRefusesAStepOfZero()
		{
			using (frmRange form = new frmRange())
			{
				form.Xmin = 1;
				form.Xmax = 2;
				form.Step = 0;
				Ui.Click(form, "OK");
				Assert.Equal(DialogResult.None, form.DialogResult);
				form.Step = 0.5;
				Ui.Click(form, "OK");
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
		}

		[Fact]
		public void CalculateFunctionEvaluatesAtTheTypedX()
		{
			RPNCalculator calc = new RPNCalculator();
			calc.Tokenize("x^2");
			using (CalculateFunctionForm form = new CalculateFunctionForm())
			{
				form.Calculator = calc;
				form.txtX.Text = "3";
				Ui.Click(form, "Calculate");
				Label result = Ui.Find<Label>(form, 2);
				Assert.Equal("9", result.Text);
				// The result label must end inside the client area, so the value stays visible.
				Assert.InRange(result.Bottom, 0, form.ClientSize.Height);
				form.txtX.Text = "three";
				Ui.Click(form, "Calculate");
				Assert.Equal(Color.Red, form.txtX.ForeColor);
			}
		}
	}
}
