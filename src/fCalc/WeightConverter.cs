/*
 * Converts masses among grams, kilograms, ton, grain, ounce and pound by chaining factor fields
 * along ton – kg – g – grain – oz – pound. Each conversion walks that line step by step from its
 * source unit to its target. As a result, a method depends only on the factors between its two
 * units. Self-conversions return the input.
 */
namespace fCalc
{
    public class WeightConverter
    {
        /// <summary>
        /// Each factor counts the second unit in one of the first: g per kg, kg per ton, grain per
        /// g, grain per oz, and oz per pound.
        /// </summary>
        private static double _kg2g      = 1000.0      ;        
        private static double _ton2kg    = 1000.0      ;        
        private static double _g2grain   = 15.43236    ;        
        private static double _oz2grain  = 437.5       ;        
        private static double _pound2oz  = 16.0        ;  


        public WeightConverter()
        {}

        public static double g2g(double x)
        {
            return x; 
        }

        public static double g2kg(double x)
        {
            return x / _kg2g; 
        }
 
        public static double g2ton(double x)
        {
            return g2kg(x) / _ton2kg ; 
        }

        public static double g2grain(double x)
        {
            return x  * _g2grain; 
        }

        public static double g2oz(double x)
        {
            // Grams reach ounces through grain: 1000 g → 15432.36 grain → 35.27397 oz → 2.204623
            // pound.
            return g2grain(x) / (_oz2grain); 
        }

        public static double g2pound(double x)
        {
            return g2oz(x) / (_pound2oz); 
        }

        public static double kg2g(double x)
        {
            return x * _kg2g ; 
        }
        public static double kg2kg(double x)
        {
            return x ; 
        }
        public static double kg2ton(double x)
        {
            return x / _ton2kg ; 
        }
        public static double kg2grain(double x)
        {
            // Kilograms go to grams first, so kg2pound(1) follows the same path and also yields
            // about 2.204623.
            return kg2g(x) * _g2grain ; 
        }
        public static double kg2oz(double x)
        {
            return kg2grain(x) / (_oz2grain); 
        }
        public static double kg2pound(double x)
        {
            return kg2oz(x) / (_pound2oz); 
        }
 
        public static double ton2g(double x)
        {
            return ton2kg(x) * _kg2g; 
        }
        public static double ton2kg(double x)
        {
            return x * _ton2kg ; 
        }
        public static double ton2ton(double x)
        {
            return x ; 
        }
        public static double ton2grain(double x)
        {
            // Tons go to kilograms and then grams before grain: 1 ton → 1,000,000 g → 15,432,360
            // grain → about 2204.62 pound.
            return ton2g(x) * _g2grain ; 
        }

        public static double ton2oz(double x)
        {
            return ton2grain(x) / _oz2grain; 
        }

        public static double ton2pound(double x)
        {
            return ton2oz(x) / (_pound2oz); 
        }

        public static double grain2g(double x)
        {
            return x / _g2grain ; 
        }
        public static double grain2kg(double x)
        {
            // Grain climbs back through grams, so 15.43236 grain is 1 g and 0.001 kg.
            return grain2g(x) / _kg2g ; 
        }
        public static double grain2ton(double x)
        {
            return grain2kg(x) / _ton2kg; 
        }
        public static double grain2grain(double x)
        {
            return x; 
        }
        
        public static double grain2oz(double x)
        {
            return x / (_oz2grain); 
        }

        public static double grain2pound(double x)
        {
            return grain2oz(x) / (_pound2oz); 
        }
 
        public static double oz2g(double x)
        {
            // Ounces reach grams via grain: 1 oz = 437.5 grain ≈ 28.3495 g.
            return oz2grain(x) / _g2grain ; 
        }
        public static double oz2kg(double x)
        {
            return oz2g(x) / _kg2g ; 
        }
        public static double oz2ton(double x)
        {
            return oz2kg(x) / _ton2kg; 
        }
        public static double oz2grain(double x)
        {
            return x * (_oz2grain); 
        }

        public static double oz2oz(double x)
        {
            return x;
        }

        public static double oz2pound(double x)
        {
            return x / (_pound2oz); 
        }

        public static double pound2g (double x)
        {
            // Pounds go down through oz and grain: 1 pound → 16 oz → 7000 grain → about 453.5917
            // g.
            return pound2grain(x) / _g2grain ; 
        }
        public static double pound2kg (double x)
        {
            return pound2g(x) / _kg2g ; 
        }
        public static double pound2ton (double x)
        {
            return pound2kg(x) / _ton2kg ; 
        }
        public static double pound2grain (double x)
        {
            return pound2oz(x) * (_oz2grain); 
        }
        
        public static double pound2oz (double x)
        {
            return x *  (_pound2oz); 
        }

        public static double pound2pound (double x)
        {
            return x ; 
        }

    }
}
