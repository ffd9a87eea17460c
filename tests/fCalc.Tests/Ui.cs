using System;
using System.Linq;
using System.Windows.Forms;

namespace fCalc.Tests
{
	/// <summary>
	/// Finds controls and menu items of a form the way the program built them.
	/// </summary>
	static class Ui
	{
		public static T Find<T>(Control parent, int index = 0) where T : Control
		{
			return parent.Controls.OfType<T>().ElementAt(index);
		}

		public static void Click(Form form, params string[] path)
		{
			Menu menu = form.Menu;
			foreach (string text in path)
				menu = menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
			((MenuItem)menu).PerformClick();
		}

		/// <summary>
		/// Runs the action once on the next dialog of type T that the program shows, while its
		/// modal loop is idle.
		/// </summary>
		public static void WhenShown<T>(Action<T> action) where T : Form
		{
			EventHandler idle = null;
			idle = (sender, e) =>
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (dialog == null)
					return;
				Application.Idle -= idle;
				action(dialog);
			};
			Application.Idle += idle;
		}
	}
}
