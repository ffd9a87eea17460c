using System;
using System.Collections;

namespace fCalc {
	// Represents a measurement group in the calc.
	public class Category {
		/// <summary>
		/// Shown in lists through ToString.
		/// </summary>
		public String Name;
		public ArrayList Units = new ArrayList();  // All units in this category
		/// <summary>
		/// Indexed as [from, to] using positions in Units.
		/// </summary>
		public Conversion[,] Conversions;  // All possible unit conversions (a table)

		/// <summary>
		/// Returns Name so the category shows by its name when listed.
		/// </summary>
		public override String ToString() {
			return Name;
		}
	}
}
