/*
 * Converts volumes among cubic centimetres, cubic metres, litres, cubic inches, cubic feet, cubic
 * yards, gallon and gallonUS. Each method chains factor fields along cm3/m3 – litre – in3 – ft3 –
 * gallon, with yd3 reached from ft3 and gallonUS from gallon. Changing one factor therefore
 * changes every conversion that passes through it. The self-conversions return the input
 * unchanged.
 */
namespace fCalc
{
  public  class VolumeConverter
    {
      /// <summary>
      /// Each factor is the number of the second unit in one of the first; for example, L2cm3
      /// multiplies litres by _L2cm3. _ft32gallon gives gallons per cubic foot, and
      /// _gallon2gallonUS gives gallonUS per gallon.
      /// </summary>
      private static double _L2cm3         = 1000.0        ;        
      private static double _m32L          = 1000.0        ;        
      private static double _L2in3         = 61.02376      ;        
      private static double _ft32in3       = 1728.001      ;        
      private static double _yd32ft3       = 27.0          ;        
      private static double _ft32gallon    = 6.228360      ;        
      private static double _gallon2gallonUS = 1.20095     ;        


      

      public VolumeConverter()
        {}

      public static  double cm32cm3(double x)                { return x; } 
      /// <summary>
      /// Routes through litres: 1,000,000 cm3 becomes 1000 L, then 1 m3.
      /// </summary>
      public static  double cm32m3(double x)                 { return cm32L(x) / _m32L;   }
      public static double cm32L(double x)                 { return x / _L2cm3; } 
      public static double cm32in3(double x)                 { return cm32L(x) * _L2in3; } 
      public static double cm32ft3(double x)                 { return cm32in3(x) / _ft32in3; } 
      /// <summary>
      /// For example, 1,000,000 cm3 → 1000 L → 61023.76 in3 → 35.3147 ft3 → 1.30795 yd3.
      /// </summary>
      public static double cm32yd3(double x)                 { return cm32ft3(x) / _yd32ft3; } 
      public static double cm32gallon(double x)              { return cm32ft3(x) * _ft32gallon; } 
      /// <summary>
      /// Reached by scaling the gallon result, so 1000 cm3 gives about 0.21995 gallon, then 0.26415
      /// gallonUS.
      /// </summary>
      public static double cm32gallonUS(double x)            { return cm32gallon(x) * _gallon2gallonUS; }

      /// <summary>
      /// Cubic metres reuse the litre path after multiplying by _m32L, so m32in3(1) = 1000 ×
      /// 61.02376 = 61023.76 in3.
      /// </summary>
      public static double m32cm3(double x)                { return m32L(x) * _L2cm3; }
      public static double m32m3(double x)                 { return x; }
      public static double m32L(double x)                 { return x * _m32L; } 
      public static double m32in3(double x)                 { return m32L(x) * _L2in3; } 
      public static double m32ft3(double x)                 { return m32in3(x) / _ft32in3; } 
      public static double m32yd3(double x)                 { return m32ft3(x) / _yd32ft3; } 
      public static double m32gallon(double x)              { return m32ft3(x) * _ft32gallon; } 
      public static double m32gallonUS(double x)            { return m32gallon(x) * _gallon2gallonUS; }     


      public static double L2cm3(double x)                { return x * _L2cm3; }
      public static double L2m3(double x)                 { return x / _m32L;}
      public static double L2L(double x)                 { return x; } 
      public static double L2in3(double x)                 { return x * _L2in3; } 
      /// <summary>
      /// Litres reach ft3 through cubic inches: 1 L → 61.02376 in3 → 0.0353147 ft3, and multiplying
      /// by 6.22836 gives 0.21995 gallon.
      /// </summary>
      public static double L2ft3(double x)                 { return L2in3(x) / _ft32in3; } 
      public static double L2yd3(double x)                 { return L2ft3(x) / _yd32ft3; } 
      public static double L2gallon(double x)              { return L2ft3(x) * _ft32gallon; } 
      public static double L2gallonUS(double x)            { return L2gallon(x) * _gallon2gallonUS; }    
  

      public static double in32cm3(double x)                { return in32L(x) * _L2cm3; }
      public static double in32m3(double x)                 { return in32L(x) / _m32L;}
      public static double in32L(double x)                 { return x / _L2in3; } 
      public static double in32in3(double x)                 { return x; } 
      /// <summary>
      /// Cubic inches go straight to ft3 with one division, so 1728.001 in3 is exactly 1 ft3.
      /// </summary>
      public static double in32ft3(double x)                 { return  x / _ft32in3; } 
      public static double in32yd3(double x)                 { return in32ft3(x) / _yd32ft3; } 
      public static double in32gallon(double x)              { return in32ft3(x) * _ft32gallon; } 
      public static double in32gallonUS(double x)            { return in32gallon(x) * _gallon2gallonUS; }    
  
      public static double ft32cm3(double x)                { return ft32L(x) * _L2cm3; }
      public static double ft32m3(double x)                 { return ft32L(x) / _m32L;}
      /// <summary>
      /// Going from ft3 to litres climbs back through in3: 1 ft3 → 1728.001 in3 → about 28.317 L.
      /// </summary>
      public static double ft32L(double x)                 { return ft32in3(x) / _L2in3; } 
      public static double ft32in3(double x)                 { return x * _ft32in3; } 
      public static double ft32ft3(double x)                 { return x; } 
      public static double ft32yd3(double x)                 { return x / _yd32ft3; } 
      public static double ft32gallon(double x)              { return x * _ft32gallon; } 
      public static double ft32gallonUS(double x)            { return ft32gallon(x) * _gallon2gallonUS; }    
  
      public static double yd32cm3(double x)                { return yd32L(x) * _L2cm3; }
      public static double yd32m3(double x)                 { return yd32L(x) / _m32L;}
      public static double yd32L(double x)                 { return yd32in3(x) / _L2in3; } 
      public static double yd32in3(double x)                 { return yd32ft3(x) * _ft32in3; } 
      /// <summary>
      /// Cubic yards first become cubic feet (×27), and each other yd3 target is derived from that
      /// result.
      /// </summary>
      public static double yd32ft3(double x)                 { return x * _yd32ft3; } 
      public static double yd32yd3(double x)                 { return x; } 
      public static double yd32gallon(double x)              { return yd32ft3(x) * _ft32gallon; } 
      public static double yd32gallonUS(double x)            { return yd32gallon(x) * _gallon2gallonUS; }  

      public static double gallon2cm3(double x)           { return gallon2L(x) * _L2cm3; }
      public static double gallon2m3(double x)                 { return gallon2L(x) / _m32L;  }
      public static double gallon2L(double x)                 { return gallon2in3(x) / _L2in3; } 
      public static double gallon2in3(double x)                 { return gallon2ft3(x) * _ft32in3; } 
      /// <summary>
      /// Gallons enter the chain by dividing by _ft32gallon and then follow ft3 to in3 and litres:
      /// 1 gallon ≈ 0.160556 ft3 ≈ 277.441 in3 ≈ 4.546 L.
      /// </summary>
      public static double gallon2ft3(double x)                 { return x / _ft32gallon; } 
      public static double gallon2yd3(double x)                 { return gallon2ft3(x) / _yd32ft3; } 
      public static double gallon2gallon(double x)              { return x; } 
      public static double gallon2gallonUS(double x)            { return x * _gallon2gallonUS; }
             
      public static double gallonUS2cm3(double x)          { return gallonUS2L(x) * _L2cm3; }
      public static double gallonUS2m3(double x)                 { return gallonUS2L(x) / _m32L;}
      public static double gallonUS2L(double x)                 { return gallonUS2in3(x) / _L2in3; } 
      public static double gallonUS2in3(double x)                 { return gallonUS2ft3(x) * _ft32in3; } 
      /// <summary>
      /// gallonUS is first turned into gallon by dividing by _gallon2gallonUS, so 1 gallonUS →
      /// 0.832674 gallon → 0.133691 ft3.
      /// </summary>
      public static double gallonUS2ft3(double x)                 { return gallonUS2gallon(x) / _ft32gallon; } 
      public static double gallonUS2yd3(double x)                 { return gallonUS2ft3(x) / _yd32ft3; } 
      public static double gallonUS2gallon(double x)              { return x / _gallon2gallonUS; } 
      public static double gallonUS2gallonUS(double x)            { return x; } 
    }
}
