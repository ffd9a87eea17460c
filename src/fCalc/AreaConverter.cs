/*
 * Converts areas between square centimetres, square metres, ares, square inches, square feet,
 * square yards and acres. It does this through 49 static methods, one for each ordered pair of the
 * seven units, named source unit, "2", target unit. Each method applies one stored factor and
 * hands the value to a neighbouring conversion, so the units form a chain. Metric and imperial
 * units meet only at the square-inch to square-centimetre step. The same-unit methods return their
 * input unchanged.
 */
namespace fCalc
{
	public class AreaConverter
	{
		/// <summary>
		/// Each factor is how many of the smaller unit make one of the larger: 10000 cm² per m²,
		/// 100 m² per are, 6.4516 cm² per in², 144 in² per ft², 9 ft² per yd², and about 40.47 ares
		/// per acre.
		/// </summary>
		static double _m22cm2 = 10000;
		static double _are2m2 = 100;
		static double _in22cm2 = 6.4516; 
		static double _ft22in2 = 144;
		static double _yd22ft2 = 9; 
		static double _acre2are = 40.46873; 

		/// <summary>
		/// There is no instance state, and every conversion is static, so no instance is needed to
		/// call them.
		/// </summary>
		public AreaConverter()
		{
		}
		
		public static double cm22cm2(double x)
		{
			return x;
		}

		public static double cm22m2(double x)
		{
			return x / _m22cm2;
		}

		public static double cm22are(double x)
		{
			return cm22m2(x) / _are2m2;
		}

		public static double cm22in2(double x)
		{
			// Any metric-to-imperial result passes through this division by 6.4516.
			return x / _in22cm2;
		}

		public static double cm22ft2(double x)
		{
			return cm22in2(x) / _ft22in2;
		}

		public static double cm22yd2(double x)
		{
			return cm22ft2(x) / _yd22ft2;
		}

		public static double cm22acre(double x)
		{
			// 100000000 cm² becomes 10000 m², then 100 ares, then about 2.471 acres.
			return cm22are(x) / _acre2are;
		}

		public static double m22cm2(double x)
		{
			return x * _m22cm2;
		}
		
		public static double m22m2(double x)
		{
			return x;
		}

		public static double m22are(double x)
		{
			return x / _are2m2;
		}

		public static double m22in2(double x)
		{
			return m22cm2(x) / _in22cm2;
		}

		public static double m22ft2(double x)
		{
			return m22in2(x) / _ft22in2;
		}

		public static double m22yd2(double x)
		{
			return m22ft2(x) / _yd22ft2;
		}

		public static double m22acre(double x)
		{
			return m22are(x) / _acre2are;
		}

		public static double are2cm2(double x)
		{
			return are2m2(x) * _m22cm2;
		}

		public static double are2m2(double x)
		{
			return x * _are2m2;
		}

		public static double are2are(double x)
		{
			return x;
		}

		public static double are2in2(double x)
		{
			return are2cm2(x) / _in22cm2;
		}

		public static double are2ft2(double x)
		{
			return are2in2(x) / _ft22in2;
		}

		public static double are2yd2(double x)
		{
			return are2ft2(x) / _yd22ft2;
		}

		public static double are2acre(double x)
		{
			return x / _acre2are;
		}

		public static double in22cm2(double x)
		{
			return x * _in22cm2;
		}

		public static double in22m2(double x)
		{
			return in22cm2(x) / _m22cm2;
		}

		public static double in22are(double x)
		{
			return in22m2(x) / _are2m2;
		}

		public static double in22in2(double x)
		{
			return x;
		}

		public static double in22ft2(double x)
		{
			return x / _ft22in2;
		}

		public static double in22yd2(double x)
		{
			return in22ft2(x) / _yd22ft2;
		}

		public static double in22acre(double x)
		{
			return in22are(x) / _acre2are;
		}

		public static double ft22cm2(double x)
		{
			// One square foot becomes 144 in², then 929.0304 cm², so ft22m2(1) gives 0.09290304.
			return ft22in2(x) * _in22cm2;
		}

		public static double ft22m2(double x)
		{
			return ft22cm2(x) / _m22cm2;
		}

		public static double ft22are(double x)
		{
			return ft22m2(x) / _are2m2;
		}

		public static double ft22in2(double x)
		{
			return x * _ft22in2;
		}

		public static double ft22ft2(double x)
		{
			return x;
		}

		public static double ft22yd2(double x)
		{
			return x / _yd22ft2;
		}

		public static double ft22acre(double x)
		{
			return ft22are(x) / _acre2are;
		}

		public static double yd22cm2(double x)
		{
			return yd22in2(x) * _in22cm2;
		}

		public static double yd22m2(double x)
		{
			return yd22cm2(x) / _m22cm2;
		}

		public static double yd22are(double x)
		{
			return yd22m2(x) / _are2m2;
		}

		public static double yd22in2(double x)
		{
			// Square yards go to square feet first, so yd22cm2(1) gives 9 × 144 × 6.4516 =
			// 8361.2736 cm².
			return yd22ft2(x) * _ft22in2;
		}

		public static double yd22ft2(double x)
		{
			return x * _yd22ft2;
		}

		public static double yd22yd2(double x)
		{
			return x;
		}

		public static double yd22acre(double x)
		{
			return yd22are(x) / _acre2are;
		}

		public static double acre2cm2(double x)
		{
			return acre2m2(x) * _m22cm2;
		}

		public static double acre2m2(double x)
		{
			return acre2are(x) * _are2m2;
		}

		public static double acre2are(double x)
		{
			return x * _acre2are;
		}

		public static double acre2in2(double x)
		{
			// An acre reaches square inches only by way of ares, square metres and square
			// centimetres. acre2ft2(1) comes out near 43560.
			return acre2cm2(x) / _in22cm2;
		}

		public static double acre2ft2(double x)
		{
			return acre2in2(x) / _ft22in2;
		}

		public static double acre2yd2(double x)
		{
			return acre2ft2(x) / _yd22ft2;
		}

		public static double acre2acre(double x)
		{
			return x;
		}

	}
}
