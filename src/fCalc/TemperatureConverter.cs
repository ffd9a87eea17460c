/*
 * Converts between Celsius and Fahrenheit with F = 32 + 1.8·C and its inverse, so 100 gives 212
 * and back; C2C and F2F return the input.
 */
namespace fCalc
{
    public class  TemperatureConverter
    {
        public TemperatureConverter()
        {}

        public static double C2F(double x )
        {
            return 32 + x * 1.80; 
        }

        public static double C2C(double x)
        {
            return x; 
        }

        public static double F2C(double x)
        {
            return (x - 32) / 1.80; 
        }

        public static double F2F(double x)
        {
            return x; 
        }

    }
}
