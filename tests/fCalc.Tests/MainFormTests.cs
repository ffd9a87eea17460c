/*
 * Checks the main window end to end. Choosing an angle mode recalculates the expression, history
 * keeps only expressions that calculated, undo restores earlier text, and the mode survives a save
 * and restart through the config file. It also checks that Escape edits a scrolled expression and
 * that the base control accepts arrow keys.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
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
				// Picking a mode from the menu also evaluates the typed expression, so sin(30) in
				// degrees shows 0.5 with DEG as the info text.
				Assert.Equal("0.5", display.Text);
				Assert.Equal("DEG", display.Info);
				expression.Text = "";
				Ui.Click(form, "Menu", "Mode", "Deg");
				Assert.Equal("Empty Expression", display.Text);
			}
		}

		[Fact]
		public void HistoryListsTheCalculatedExpressionsNewestFirstAndCopiesOneBack()
		{
			using (frmMain form = new frmMain())
			{
				NTextBox expression = Ui.Find<NTextBox>(form);
				foreach (string text in new[] { "1+2", "3*4", "3*" })
				{
					expression.Text = text;
					Ui.Click(form, "Menu", "Mode", "Deg");
				}
				string[] listed = null;
				Ui.WhenShown<frmHistory>(history =>
				{
					listed = history.ltvTable.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
					history.ltvTable.Items[1].Focused = true;
					Ui.Click(history, "OK");
				});
				Ui.Click(form, "History");
				// The invalid "3*" is left out and entries are listed newest first. The focused
				// second row, "1+2", is copied back into the expression box on OK.
				Assert.Equal(new[] { "3*4", "1+2" }, listed);
				Assert.Equal("1+2", expression.Text);
			}
		}

		[Fact]
		public void UndoStepsTheExpressionBack()
		{
			using (frmMain form = new frmMain())
			{
				NTextBox expression = Ui.Find<NTextBox>(form);
				expression.Text = "12";
				expression.Text = "123";
				Ui.Click(form, "Menu", "Undo");
				Assert.Equal("12", expression.Text);
			}
		}

		[Fact]
		public void SavedModeIsReadBackAtTheNextStart()
		{
			string config = typeof(frmMain).Assembly.Location + ".config";
			// The existing config text is kept so that the finally block can restore it, or delete
			// a file the test created.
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

		[Fact]
		public void EscapeDeletesLeftOfTheCursorWhileTheExpressionScrolls()
		{
			using (frmMain form = new frmMain())
			{
				NTextBox expression = Ui.Find<NTextBox>(form);
				expression.Text = "1234567890123.4567890123456789";
				foreach (int position in new[] { 30, 14, 13, 14 })
					expression.CursorPosition = position;
				// OnKeyPress is protected, so reflection sends the Escape key press. The text is
				// 30 characters with the dot at index 13, so with the cursor at 14, Escape removes
				// that dot and leaves the cursor at 13.
				typeof(NTextBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(expression, new object[] { new KeyPressEventArgs((char)Keys.Escape) });
				Assert.Equal("12345678901234567890123456789", expression.Text);
				Assert.Equal(13, expression.CursorPosition);
				// Painting into a bitmap only has to finish without throwing at the scrolled
				// position.
				using (Bitmap bitmap = new Bitmap(expression.Width, expression.Height))
					expression.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
			}
		}

		private class ArrowProbe : NControl
		{
			/// <summary>
			/// The subclass exposes the protected IsInputKey, so the test can show that arrows
			/// count as input keys while Tab does not.
			/// </summary>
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
