using System;
using System.Linq;

namespace Simplex
{
    /// <summary>
    /// Nelder-Mead minimum search. A subclass fills simplex (dimension+1 vertices) and
    /// theFunction; findMinimum returns the best vertex. The search stops once the spread of the
    /// function over the vertices has stayed below epsilon for more than epsilonSteps steps, or
    /// after maximumSteps steps.
    /// </summary>
    abstract class SimplexMinimum
    {
        protected double[][] simplex;
        protected double epsilon = 1e-10;
        protected int epsilonSteps = 10;
        protected int maximumSteps = 100000;

        public abstract double theFunction(double[] point);

        public double[] findMinimum()
        {
            int n = simplex[0].Length;
            double[] f = simplex.Select(theFunction).ToArray();
            int flat = 0;
            for (int step = 0; step < maximumSteps; step++)
            {
                Array.Sort(f, simplex);
                if (f[n] - f[0] < epsilon) { if (++flat > epsilonSteps) break; } else flat = 0;
                double[] centroid = new double[n];
                for (int i = 0; i < n; i++)
                    for (int k = 0; k < n; k++) centroid[k] += simplex[i][k] / n;
                double[] reflected = Towards(centroid, simplex[n], -1.0);
                double fr = theFunction(reflected);
                if (fr < f[0])
                {
                    double[] expanded = Towards(centroid, simplex[n], -2.0);
                    double fe = theFunction(expanded);
                    if (fe < fr) { simplex[n] = expanded; f[n] = fe; } else { simplex[n] = reflected; f[n] = fr; }
                }
                else if (fr < f[n - 1]) { simplex[n] = reflected; f[n] = fr; }
                else
                {
                    double[] contracted = fr < f[n] ? Towards(centroid, reflected, 0.5) : Towards(centroid, simplex[n], 0.5);
                    double fc = theFunction(contracted);
                    if (fc < Math.Min(fr, f[n])) { simplex[n] = contracted; f[n] = fc; }
                    else
                        for (int i = 1; i <= n; i++) { simplex[i] = Towards(simplex[0], simplex[i], 0.5); f[i] = theFunction(simplex[i]); }
                }
            }
            Array.Sort(f, simplex);
            return simplex[0];
        }

        /// <summary>from + t·(to − from)</summary>
        private static double[] Towards(double[] from, double[] to, double t)
        {
            return from.Select((v, k) => v + t * (to[k] - v)).ToArray();
        }
    }
}
