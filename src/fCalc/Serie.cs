/*
 * Builds a series of evenly spaced chart points along x, each with y set to 0, from either a step
 * size or a point count.
 */
using System;

namespace fCalc
{
   public  class Serie
    {
       public ChartPoint[] Points; 
        
        public Serie( double xmin, double xmax, double step)
        {
            // Makes one point per step plus the start. For example, 0 to 1 by 0.3 gives ceil(3.33)
            // + 1 = 5 points, and the last one, at 1.2, lies past xmax.
            int num  =  Convert.ToInt32( Math.Ceiling(  ( xmax - xmin ) / step  ) ) + 1;
            Points = new ChartPoint[num]; 
            double x = xmin; 
            for (int i = 0 ; i < num; i++)
            {
                Points[i] = new ChartPoint(x,0); 
                x = x + step; 
            }
        }

        public Serie(double xmin, double xmax, int count)
        {
            double step =( xmax - xmin ) / (count -1);
            Points = new ChartPoint[count]; 
            double x = xmin;
            for (int i = 0 ; i < count; i++)
            {
                Points[i] = new ChartPoint(x,0); 
                x = x + step; 
            }
        }

        public int Count
        {
            get
            {
                return Points.Length; 
            }
        }

        public double Step
        {
            get
            {
                // Step is recomputed from the two end points, so with a single point it is 0/0,
                // which is NaN.
                return (Points[Count-1].X - Points[0].X ) / (Count -1); 
            }
        }
    }
}
