using System;

namespace Numerics
{
    /// <summary>
    /// Polynomials with ascending coefficients: c[0] + c[1]·x + c[2]·x² + ...
    /// </summary>
    public static class Polynomial
    {
        public static double EvalPoly(double[] ascCoeffs, double x)
        {
            return MathNet.Numerics.Polynomial.Evaluate(x, ascCoeffs);
        }

        /// <summary>
        /// Least-squares fit of the given degree; returns degree+1 ascending coefficients.
        /// </summary>
        public static double[] PolynomialBestFit(double[] x, double[] y, uint degree)
        {
            return MathNet.Numerics.Fit.Polynomial(x, y, (int)degree);
        }
    }
}
