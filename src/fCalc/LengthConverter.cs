/*
 * Converts lengths among mm, cm, m, km, in, ft, yard and mile through static methods built from
 * ten ratios. Most methods chain through a neighbouring unit, so a result is the product or
 * quotient of several ratios. Conversions between metric and imperial units pass through one of
 * four rounded bridge ratios, while those inside either system use exact ones.
 */
namespace fCalc {
	/// <summary>
	/// Summary description for LengthConverter.
	/// </summary>
	public class LengthConverter {
		/// <summary>
		/// Each ratio is how many of the second unit make one of the first. Multiplying by it
		/// converts from the first unit to the second, and dividing converts back.
		/// </summary>
		private static double _cm2mm = 10;
		private static double _m2cm = 100;
		private static double _km2m = 1000;
		/// <summary>
		/// These four bridge ratios between the systems are rounded decimals, so results that cross
		/// between metric and imperial are approximate.
		/// </summary>
		private static double _cm2in = 0.393701;
		private static double _m2ft = 3.28084;
		private static double _m2yard = 1.093613;
		private static double _km2mile = 0.621371;
		private static double _ft2in = 12;
		private static double _yard2ft = 3;
		private static double _mile2yard = 1760;

		/// <summary>
		/// Every member is static, so an instance is never needed.
		/// </summary>
		public LengthConverter() {}
		// convert from mm
		public static double mm2mm(double x) { return x; }
		public static double mm2cm(double x) { return x/_cm2mm; }
		/// <summary>
		/// Works in two steps: 2500 mm divided by 100 gives 25, and mm2cm divides that by 10,
		/// giving 2.5 m.
		/// </summary>
		public static double mm2m(double x) { return mm2cm(x/_m2cm); }
		public static double mm2km(double x) { return mm2m(x/_km2m); }
		/// <summary>
		/// Applies the inch ratio before the mm-to-cm step: 25.4 mm becomes 10.0000054, then
		/// 1.00000054 in.
		/// </summary>
		public static double mm2in(double x) { return mm2cm(x*_cm2in); }
		public static double mm2ft(double x) { return mm2m(x*_m2ft); }
		public static double mm2yard(double x) { return mm2m(x*_m2yard); }
		public static double mm2mile(double x) { return mm2km(x*_km2mile); }
		// convert from cm
		public static double cm2mm(double x) { return x*_cm2mm; }
		public static double cm2cm(double x) { return x; }
		public static double cm2m(double x) { return x/_m2cm; }
		public static double cm2km(double x) { return cm2m(x/_km2m); }
		public static double cm2in(double x) { return x*_cm2in; }
		public static double cm2ft(double x) { return cm2m(x*_m2ft); }
		public static double cm2yard(double x) { return cm2m(x*_m2yard); }
		public static double cm2mile(double x) { return cm2km(x*_km2mile); }
		// convert from m
		public static double m2mm(double x) { return m2cm(x)*_cm2mm; }
		public static double m2cm(double x) { return x*_m2cm; }
		public static double m2m(double x) { return x; }
		public static double m2km(double x) { return x/_km2m; }
		public static double m2in(double x) { return m2cm(x)*_cm2in; }
		public static double m2ft(double x) { return x*_m2ft; }
		public static double m2yard(double x) { return x*_m2yard; }
		/// <summary>
		/// 1609.34 m times 0.621371 is about 1000.0, and dividing by 1000 gives about 1.0 mile.
		/// </summary>
		public static double m2mile(double x) { return m2km(x*_km2mile); }
		// convert from km
		public static double km2mm(double x) { return km2cm(x)*_cm2mm; }
		public static double km2cm(double x) { return km2m(x)*_m2cm; }
		public static double km2m(double x) { return x*_km2m; }
		public static double km2km(double x) { return x; }
		public static double km2in(double x) { return km2cm(x)*_cm2in; }
		public static double km2ft(double x) { return km2m(x)*_m2ft; }
		public static double km2yard(double x) { return km2m(x)*_m2yard; }
		public static double km2mile(double x) { return x*_km2mile; }
		// convert from in
		public static double in2mm(double x) { return cm2mm(x/_cm2in); }
		public static double in2cm(double x) { return x/_cm2in; }
		public static double in2m(double x) { return cm2m(x/_cm2in); }
		public static double in2km(double x) { return cm2km(x/_cm2in); }
		public static double in2in(double x) { return x; }
		public static double in2ft(double x) { return x/_ft2in; }
		public static double in2yard(double x) { return in2ft(x)/_yard2ft; }
		/// <summary>
		/// This chain is exact: 63360 in divided by 12, then 3, then 1760 gives 1 mile.
		/// </summary>
		public static double in2mile(double x) { return in2yard(x)/_mile2yard; }
		// convert from ft
		public static double ft2mm(double x) { return ft2cm(x)*_cm2mm; }
		public static double ft2cm(double x) { return ft2m(x)*_m2cm; }
		public static double ft2m(double x) { return x/_m2ft; }
		public static double ft2km(double x) { return ft2m(x)/_km2m; }
		public static double ft2in(double x) { return x*_ft2in; }
		public static double ft2ft(double x) { return x; }
		public static double ft2yard(double x) { return x/_yard2ft; }
		public static double ft2mile(double x) { return ft2yard(x)/_mile2yard; }
		// convert from yard
		public static double yard2mm(double x) { return yard2cm(x)*_cm2mm; }
		public static double yard2cm(double x) { return yard2m(x)*_m2cm; }
		public static double yard2m(double x) { return x/_m2yard; }
		public static double yard2km(double x) { return yard2m(x)/_km2m; }
		public static double yard2in(double x) { return yard2ft(x)*_ft2in; }
		public static double yard2ft(double x) { return x*_yard2ft; }
		public static double yard2yard(double x) { return x; }
		public static double yard2mile(double x) { return x/_mile2yard; }
		// convert from mile
		public static double mile2mm(double x) { return mile2cm(x)*_cm2mm; }
		public static double mile2cm(double x) { return mile2m(x)*_m2cm; }
		public static double mile2m(double x) { return mile2km(x)*_km2m; }
		/// <summary>
		/// Every mile-to-metric conversion starts here, dividing by the rounded km-to-mile ratio,
		/// so 1 mile gives about 1.6093 km.
		/// </summary>
		public static double mile2km(double x) { return x/_km2mile; }
		public static double mile2in(double x) { return mile2ft(x)*_ft2in; }
		public static double mile2ft(double x) { return mile2yard(x)*_yard2ft; }
		public static double mile2yard(double x) { return x*_mile2yard; }
		public static double mile2mile(double x) { return x; }
	}
}
