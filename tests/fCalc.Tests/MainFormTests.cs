using System.Windows.Forms;
using Xunit;

namespace fCalc.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void CalculatesTheExpressionInTheChosenMode()
		{
			using (frmMain form = new frmMain())
			{
				NTextBox expression = Ui.Find<NTextBox>(form);
				CalcLCD display = Ui.Find<CalcLCD>(form);
				expression.Text = "sin(30)";
				Ui.Click(form, "Menu", "Mode", "Deg");
				Assert.Equal("0.5", display.Text);
				Assert.Equal("DEG", display.Info);
				expression.Text = "";
				Ui.Click(form, "Menu", "Mode", "Deg");
				Assert.Equal("Empty Expression", display.Text);
			}
		}

		private class ArrowProbe : NControl
		{
			public bool Takes(Keys key) { return IsInputKey(key); }
		}

		[Fact]
		public void ArrowKeysReachTheExpressionBoxAndTheChart()
		{
			ArrowProbe control = new ArrowProbe();
			foreach (Keys key in new[] { Keys.Up, Keys.Down, Keys.Left, Keys.Right })
				Assert.True(control.Takes(key));
			Assert.False(control.Takes(Keys.Tab));
		}
	}
}
