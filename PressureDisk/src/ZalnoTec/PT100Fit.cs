using System;
using MathNet.Numerics;
using MathNet.Numerics.RootFinding;

namespace ZalnoTec
{
    /// <summary>
    /// Polynomials of RTD fits: C[0] + C[1]*x + C[2]*x^2 + ..., x being counts/32768.
    /// </summary>
    public static class PT100Fit
    {
        public static double evalPoly(double[] C, double x)
        {
            double y = 0;
            for (int i = C.Length - 1; i >= 0; i--)
                y = y * x + C[i];
            return y;
        }

        /// <summary>
        /// The x in 0..2 (the counts range) where evalPoly(C, x) == y, NaN when there is none.
        /// </summary>
        public static double evalPolyInverse(double[] C, double y)
        {
            double[] CD = new double[Math.Max(C.Length - 1, 1)];
            for (int i = 1; i < C.Length; i++)
                CD[i - 1] = C[i] * i;
            double x;
            if (RobustNewtonRaphson.TryFindRoot(v => evalPoly(C, v) - y, v => evalPoly(CD, v), 0, 2, 1e-12, 100, 20, out x))
                return x;
            return double.NaN;
        }

        /// <summary>
        /// Least-squares coefficients C[0..order] of y over x.
        /// </summary>
        public static double[] calcBestFitPolynomial(double[] x, double[] y, int order)
        {
            return Fit.Polynomial(x, y, order);
        }
    }
}
