using System.IO;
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

		[Fact]
		public void SavedModeIsReadBackAtTheNextStart()
		{
			string config = typeof(frmMain).Assembly.Location + ".config";
			string found = File.Exists(config) ? File.ReadAllText(config) : null;
			try
			{
				using (frmMain form = new frmMain())
				{
					Ui.Click(form, "Menu", "Mode", "Rad");
					Ui.Click(form, "Menu", "Save");
				}
				Assert.Contains("value=\"rad\"", File.ReadAllText(config));
				using (frmMain form = new frmMain())
				{
					form.Show();
					Assert.Equal("RAD", Ui.Find<CalcLCD>(form).Info);
				}
			}
			finally
			{
				if (found == null)
					File.Delete(config);
				else
					File.WriteAllText(config, found);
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
