/*
 * Finds coefficients c so that the sum of c[i]·F[i](x) best matches Y in the least-squares sense,
 * by building the normal equations and solving them with Math.NET. Points are set first, then
 * fit() computes c, and only after that can fitted values and residuals be calculated.
 */
using System;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;

namespace ZalnoTec
{
    class LinearLeastSquare
    {
        /// <summary>
        /// Basis functions; fit returns one coefficient per entry, in the same order.
        /// </summary>
        private Func<double[], double>[] F;
        private double[][] X;
        private double[] Y;
        private double[] c;

        public LinearLeastSquare(Func<double[], double>[] F)
        {
            this.F = F;
        }

        public void setPoints(double[][] X, double[] Y)
        {
            if (X.Length != Y.Length) throw new IndexOutOfRangeException("X and Y length must match");
            this.X = X;
            this.Y = Y;
            // Clearing c discards the coefficients from the previous point set until fit() runs
            // again.
            c = null;
        }

        public void setPoints(double[,] X, double[] Y)
        {
            // Each row of the jagged copy holds one point's inputs.
            double[][] XX = new double[X.GetLength(0)][];
            for (int i = 0; i < X.GetLength(0); i++) {
                XX[i] = new double[X.GetLength(1)];
                for (int j = 0; j < X.GetLength(1); j++) XX[i][j] = X[i, j];
            }
            setPoints(XX, Y);
        }
        
        public double[] fit()
        {
            double[,] M = new double[F.Length, F.Length];
            double[] v = new double[F.Length];

            for (int k = 0; k < F.Length; k++) {
                for (int j = 0; j < F.Length; j++) {
                    double acc1 = 0;
                    for (int i = 0; i < Y.Length; i++) {
                        // M becomes the Gram matrix FᵀF and v becomes FᵀY. For example, F = {1,
                        // x0} with points (0,1) and (1,3) gives M = [[2,1],[1,1]] and v = [4,3],
                        // which solve to c = [1,2], the line y = 1 + 2x.
                        acc1 += F[j](X[i]) * F[k](X[i]);
                    }
                    M[k, j] = acc1;
                }
                double acc2 = 0;
                for (int i = 0; i < Y.Length; i++) {
                    acc2 += Y[i] * F[k](X[i]);
                }
                v[k] = acc2;
            }
            Matrix<double> A = DenseMatrix.OfArray(M);
            Vector<double> vv = DenseVector.OfArray(v);
            // Linearly dependent basis functions, or fewer points than functions, make M singular.
            c = A.Solve(vv).ToArray();
            return c;
        }

        public double calcFittedFunction(double[] x)
        {
            double acc = 0;
            for (int i = 0; i < F.Length; i++) {
                // Uses c from the last fit(). Called before any fit, or after setPoints, c is null
                // and this throws NullReferenceException.
                acc += c[i] * F[i](x);
            }
            return acc;
        }

        public double[] calcErrors()
        {
            double[] ret = new double[Y.Length];
            // Residuals are fitted minus observed, so a positive entry means the fit lies above
            // that point.
            for (int i = 0; i < X.Length; i++) ret[i] = calcFittedFunction(X[i]) - Y[i];
            return ret;
        }
    }
}
