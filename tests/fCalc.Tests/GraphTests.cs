/*
 * Opens graphs from the main form and checks the plotted points, zooming and the values table
 * against the expression. Graph types the expression, clicks the Graph menu item, and returns the
 * one open graph window owned by that main form.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace fCalc.Tests
{
	public class GraphTests
	{
		private static GraphForm Graph(frmMain form, string expression)
		{
			Ui.Find<NTextBox>(form).Text = expression;
			Ui.Click(form, "Menu", "Graph");
			Assert.Equal("Function", Ui.Find<CalcLCD>(form).Text);
			// Single throws when no graph window, or more than one, belongs to the form. After
			// Close, the next call therefore proves that a new window replaced the closed one.
			return Application.OpenForms.OfType<GraphForm>().Single(g => g.Owner == form);
		}

		[Fact]
		public void GraphsTheFunctionAndOpensAgainAfterItsWindowIsClosed()
		{
			using (frmMain form = new frmMain())
			{
				GraphForm graph = Graph(form, "x*x");
				Assert.Equal("x*x", graph.lblExpression.Text);
				foreach (ChartPoint point in graph.chart.Serie.Points)
					Assert.Equal(point.X * point.X, point.Y, 9);
				graph.Close();
				Assert.NotSame(graph, Graph(form, "x*3"));
			}
		}

		[Fact]
		public void ZoomHalvesAndDoublesTheRangesAndResamples()
		{
			using (frmMain form = new frmMain())
			{
				GraphForm graph = Graph(form, "x");
				NChart chart = graph.chart;
				Ui.Click(graph, "Menu", "Zoom In");
				Assert.Equal(new[] { -1.5, 1.5, -1.5, 1.5 }, new[] { chart.XCmin, chart.XCmax, chart.YCmin, chart.YCmax });
				// With y = x, the first and last sampled Y equal the new X limits, which shows the
				// points were recomputed over the zoomed range.
				Assert.Equal(-1.5, chart.Serie.Points.First().Y, 9);
				Assert.Equal(1.5, chart.Serie.Points.Last().Y, 9);
				Ui.Click(graph, "Menu", "Zoom Out");
				Assert.Equal(new[] { -3.0, 3.0, -3.0, 3.0 }, new[] { chart.XCmin, chart.XCmax, chart.YCmin, chart.YCmax });
				Assert.Equal(3, chart.Serie.Points.Last().Y, 9);
			}
		}

		private static string[][] Rows(frmValuesTable table)
		{
			ListView list = Ui.Find<ListView>(table);
			return list.Items.Cast<ListViewItem>().Select(i => new[] { i.SubItems[0].Text, i.SubItems[1].Text }).ToArray();
		}

		[Fact]
		public void ValuesTableListsTheChartPointsAndTheRange()
		{
			using (frmMain form = new frmMain())
			{
				GraphForm graph = Graph(form, "x*2");
				string[][] chartRows = null, rangeRows = null;
				// The values table is modal, so the handler is registered before the click and
				// runs from the dialog's idle loop. The click returns only after the handler
				// presses OK.
				Ui.WhenShown<frmValuesTable>(table =>
				{
					chartRows = Rows(table);
					Ui.Click(table, "Menu", "Range Values");
					rangeRows = Rows(table);
					Ui.Click(table, "OK");
				});
				Ui.Click(graph, "Menu", "Values Table");
				ChartPoint[] points = graph.chart.Serie.Points;
				Assert.Equal(points.Select(p => new[] { (p.X * 2).ToString("G5"), p.X.ToString("G5") }), chartRows);
				// Rows hold y, then x. Range(10, 11) gives i = 10..20, so x runs from 1.0 to 2.0
				// by 0.1 and y is twice that.
				Assert.Equal(Enumerable.Range(10, 11).Select(i => new[] { (i * 0.2).ToString("G5"), (i * 0.1).ToString("G5") }), rangeRows);
			}
		}
	}
}
