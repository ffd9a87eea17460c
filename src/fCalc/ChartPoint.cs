/*
 * Holds one pair of double coordinates, X and Y, set at construction.
 */
namespace fCalc {
	public class ChartPoint {
		public double X;
		public double Y;

		public ChartPoint(double x, double y) {
			this.X = x;
			this.Y = y;
		}
	}
}
